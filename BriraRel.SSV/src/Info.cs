/*
 * Builds readable text summaries. A table becomes its name, its row and column counts, and one
 * line per column giving its name and data type. A set becomes a namespace line followed by each
 * table's summary in index order.
 */
using System;

namespace BriraRel.SSV
{
    class Info
    {
        public static string Informacja(SSVTable svtable)
        {
            string zwrot = svtable.NazwaTabeli + ": \r\n";
            zwrot = zwrot + "Liczba wierszy: " +
                        svtable.IloscRows + "; " +
                        "Liczba kolumn: " + svtable.IloscCols + Environment.NewLine;
            zwrot = zwrot + "Kolumny: " + "\r\n";

            //info o kolumnach

            for (int X = 0; X < svtable.IloscCols;X++)
            {
                zwrot = zwrot + svtable.Kolumny[X].Nazwa + ", " +
                    svtable.Kolumny[X].Typ_Danych.ToString() + "\r\n";
            }

            return zwrot;
        }

        public static string Informacja(SSVSet svset)
        {
            string zwrot = "Namespace: " + svset.Namespace + "\r\n";

            for (int X = 0; X < svset.IloscTabel; X++)
            {
                // The set indexer throws SSVIndexOutOfRange outside 0..IloscTabel-1, and the loop
                // bound keeps X inside that range.
                zwrot += Informacja(svset[X]);
            }

            return zwrot;
        }
    }
}
