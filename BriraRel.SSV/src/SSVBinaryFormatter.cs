/*
 * Saves tables and sets to files with BinaryFormatter and loads them back, going through small
 * serializable carrier classes. Saving wraps a table in OkrojonaTabela, or a set in OkrojonySet,
 * which holds one OkrojonaTabela per table plus the namespace. Loading deserializes the carrier
 * and copies its column list, row list and name into a new or caller-supplied SSVTable, or
 * rebuilds an SSVSet. Only columns, rows and names are written to the file, so no other table
 * state survives a round trip.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace BriraRel.SSV
{
    /// <summary>
    /// Metody wewnetrzne do serializacji podobiektow
    /// </summary>
    static class SSVBinary
    {
        internal static void Save(string path, OkrojonaTabela ossv)
        {
            IFormatter f = new BinaryFormatter();

            // FileMode.Create truncates an existing file, so an earlier save at the same path is
            // replaced.
            Stream s = new FileStream(path, 
                FileMode.Create, FileAccess.Write, FileShare.None);
            f.Serialize(s, ossv);
            s.Close();
        }

        internal static void SaveSet(string path, SSVSet ssvs)
        {
            IFormatter f = new BinaryFormatter();

            Stream s = new FileStream(path,
                FileMode.Create, FileAccess.Write, FileShare.None);

            // The carrier is built just before writing, so the file holds the tables present at
            // this moment, in index order.
            f.Serialize(s, new OkrojonySet(ssvs));
            s.Close();
        }

        internal static SSVTable Load(string path)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonaTabela okrojona;
            // The cast throws InvalidCastException if the file holds another serialized type, such
            // as a set file given to the table loader.
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                okrojona = (OkrojonaTabela)formatter.Deserialize(s);

            SSVTable ssv = new SSVTable();
            ssv.kolumny = okrojona.kolumny;
            ssv.wiersze = okrojona.wiersze;
            ssv.NazwaTabeli = okrojona.nazwaTabeli;

            return ssv;
        }

        /// <summary>
        /// Overwrites the columns, rows and name of the caller's table in place; the ref is never
        /// reassigned, so the caller keeps the same object.
        /// </summary>
        internal static void Load(string path, ref SSVTable svtable)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonaTabela okrojona;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                okrojona = (OkrojonaTabela)formatter.Deserialize(s);

            svtable.kolumny = okrojona.kolumny;
            svtable.wiersze = okrojona.wiersze;
            svtable.NazwaTabeli = okrojona.nazwaTabeli;
        }

        internal static SSVSet LoadSet(string path)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonySet okrojony;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                okrojony = (OkrojonySet)formatter.Deserialize(s);

            return okrojony.Konwertuj();
        }

        internal static void LoadSet(string path, ref string Namespace, ref SSVTableList tabele)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonySet okrojony;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                okrojony = (OkrojonySet)formatter.Deserialize(s);
            Namespace = okrojony.Namespace;
            // AddRange appends to the list already present, so tables loaded earlier stay and
            // SSVTableList.Add skips any table it already contains. Only the namespace is
            // replaced.
            tabele.AddRange(okrojony.Konwertuj().Tabele);
        }
    }

    /// <summary>
    /// Klasa odchudzona o niepotrzebne metody i atrybuty do serializacji
    /// </summary>
    [Serializable]
    internal class OkrojonaTabela
    {
        public SSVKolumnyList kolumny;
        public SSVWierszeList wiersze;
        public string nazwaTabeli;

        public OkrojonaTabela(SSVTable ssv)
        {
            kolumny = ssv.Kolumny;
            wiersze = ssv.Wiersze;
            nazwaTabeli = ssv.NazwaTabeli;
        }

        /// <summary>
        /// Ignores this instance's fields and builds a fresh carrier from the given table.
        /// </summary>
        public OkrojonaTabela Przerob(SSVTable ssv)
        {
            return new OkrojonaTabela(ssv);
        }

        /// <summary>
        /// Reverses the constructor: a new SSVTable receives this carrier's column list, row list
        /// and name.
        /// </summary>
        public SSVTable Przerob()
        {
            SSVTable temp = new SSVTable();
            temp.kolumny = kolumny;
            temp.wiersze = wiersze;
            temp.NazwaTabeli = nazwaTabeli;
            return temp;
        }
    }

    [Serializable]
    internal class OkrojonySet
    {
        internal List<OkrojonaTabela> tabele;
        internal string Namespace;

        public OkrojonySet(SSVSet set)
        {
            Konwertuj(set);
        }

        /// <summary>
        /// Rebuilds tabele from scratch on each call, one carrier per table in index order, and
        /// then copies the namespace.
        /// </summary>
        public void Konwertuj(SSVSet set)
        {
            tabele = new List<OkrojonaTabela>();

            for (int X = 0; X < set.IloscTabel; X++)
            {
                tabele.Add(new OkrojonaTabela(set[X]));
            }

            Namespace = set.Namespace;
        }

        /// <summary>
        /// Builds a new set with the default constructor, adds one table per carrier in stored
        /// order, then overwrites the set's default name SSVSet1 with the stored namespace.
        /// </summary>
        public SSVSet Konwertuj()
        {
            SSVSet set = new SSVSet();

            for (int X = 0; X < tabele.Count; X++)
            {
                set.Add(tabele[X].Przerob());
            }

            set.Namespace = Namespace;
            return set;
        }
    }
}
