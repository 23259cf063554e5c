using System;
using System.Collections.Generic;
using System.Linq;

namespace BriraRel.SSV
{
    /// <summary>
    /// Kolekcja kolumn.
    /// </summary>
    [Serializable]
    public class SSVKolumnyList
    {
        /// <summary>
        /// Position in this list is the cell index used by every row that shares the list.
        /// </summary>
        List<SSVKolumna> kolumny;
        /// <summary>
        /// Nowe wystąpienie kolekcji kolumn.
        /// </summary>
        public SSVKolumnyList()
        {
            // Starts empty. Callers hand this same instance to rows, so changes here are seen by
            // every row holding it.
            kolumny = new List<SSVKolumna>();
        }
        #region Właściwości
        /// <summary>
        /// Ilość kolumn w danej kolekcji.
        /// </summary>
        public int IloscCols { get { return kolumny.Count; } }
        /// <summary>
        /// Ilość elementów w kolekcji.
        /// </summary>
        public int Count { get { return kolumny.Count; } }
        /// <summary>
        /// Pobiera kolumnę o podanym numerze.
        /// </summary>
        /// <param name="numer_kolumny">Numer kolumny w kolekcji kolumn.</param>
        public SSVKolumna this[int numer_kolumny] { get { return kolumny[numer_kolumny]; } }
        /// <summary>
        /// Ustala index kolumny A względem B.
        /// </summary>
        /// <param name="kolumna">Kolumna porównywana.</param>
        public int IndexOf(SSVKolumna kolumna) { return kolumny.IndexOf(kolumna); }
        #endregion
        #region Metody
        /// <summary>
        /// Dodaje kolumnę do kolekcji.
        /// </summary>
        /// <param name="kolumna">Obiekt SSVKolumna do dodania.</param>
        public void Add(SSVKolumna kolumna) {kolumny.Add(kolumna);}
        /// <summary>
        /// Dodaje nową kolumnę do kolekcji.
        /// </summary>
        /// <param name="nazwa_kolumny">Nazwa dla nowej kolumny.</param>
        public void Add(string nazwa_kolumny) { Add(new SSVKolumna(nazwa_kolumny)); }
        /// <summary>
        /// Dodaje tablicę nowych kolumn do kolekcji.
        /// </summary>
        /// <param name="_kolumny">Tablica kolumn.</param>
        public void AddRange(SSVKolumna[] _kolumny) { foreach (SSVKolumna kolumna in _kolumny) Add(kolumna); }
        /// <summary>
        /// Dodaje tablicę nowych kolumn do kolekcji.
        /// </summary>
        /// <param name="nazwy_kolumn">Tablica nazw dla nowych kolumn.</param>
        public void AddRange(string[] nazwy_kolumn) { foreach (string nazwa in nazwy_kolumn) Add(nazwa); }
        /// <summary>
        /// Usuwa z kolekcji kolumnę.
        /// </summary>
        /// <param name="kolumna">Obiekt SSVKolumna.</param>
        public void Delete(SSVKolumna kolumna)
        {
            // Contains uses reference equality, because SSVKolumna does not override Equals. A
            // different object with the same name is rejected here.
            if (!kolumny.Contains(kolumna)) throw new SSVException("Ta kolumna nie istnieje!");
            // NumerKolumny matches by name and throws when no name matches.
            int nr = NumerKolumny(kolumna);
            // Removes by reference, and only the first occurrence.
            kolumny.Remove(kolumna);
        }
        /// <summary>
        /// Returns the first column with a matching name. When names repeat, the earliest index
        /// wins.
        /// </summary>
        private int NumerKolumny(SSVKolumna kolumna)
        {
            for (int i = 0; i < IloscCols; i++)
                if (kolumny[i].Nazwa == kolumna.Nazwa) return i;
            throw new SSVException("Nie ma takiej kolumny w zbiorze!");
        }
        /// <summary>
        /// Usuwa z kolekcji kolumnę.
        /// </summary>
        /// <param name="kolumna">Nazwa kolumny.</param>
        public void Delete(string kolumna)
        {
            // Deletes only the first column whose name matches.
            for (int i = 0; i < IloscCols; i++)
                if (kolumny[i].Nazwa == kolumna) { Delete(kolumny[i]); return; }
            // No name matched, so this new object is never in the list. The reference check in
            // Delete then throws "Ta kolumna nie istnieje!".
            Delete(new SSVKolumna(kolumna));
        }
        /// <summary>
        /// Usuwa z kolekcji kolumnę.
        /// </summary>
        /// <param name="numer_kolumny">Numer kolumny który chcemy usunąć (bazuje na 0).</param>
        public void Delete(int numer_kolumny)
        {
            // Only the upper bound is checked here. A negative number reaches the List indexer,
            // which throws ArgumentOutOfRangeException.
            if (numer_kolumny < IloscCols) Delete(kolumny[numer_kolumny]); else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Sprawdza czy taka kolumna istnieje w kolekcji.
        /// </summary>
        public bool Contains(SSVKolumna kolumna) { return kolumny.Contains(kolumna); }
        /// <summary>
        /// Czyści kolekcję.
        /// </summary>
        public void Clear() { kolumny.Clear(); }
        #endregion
    }
}
