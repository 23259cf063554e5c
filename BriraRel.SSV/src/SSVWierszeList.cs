using System.Collections.Generic;

namespace BriraRel.SSV
{
    /// <summary>
    /// Lista używana w obiekcie SSV
    /// </summary>
    [System.Serializable]
    public class SSVWierszeList
    {
        private List<SSVWiersz> wiersze;
        private SSVKolumnyList kolumny;
        /// <summary>
        /// Must be set, either through the constructor or here, before rows are added while column
        /// names are in use, because the checks read its column count.
        /// </summary>
        internal SSVKolumnyList Kolumny { get { return kolumny; } set { kolumny = value; } }

        /// <summary>
        /// Tworzy nowy obiekt <c>SSVWierszeList</c>
        /// </summary>
        public SSVWierszeList()
        {
            wiersze = new List<SSVWiersz>();
        }
        /// <summary>
        /// Tworzy nowy obiekt <c>SSVWierszeList</c>
        /// </summary>
        /// <param name="_Kolumny"><c>SSVKolumnyList</c> używane tylko wewnętrznie</param>
        public SSVWierszeList(SSVKolumnyList _Kolumny)
            : this()
        {
            kolumny = _Kolumny;
        }
        /// <summary>
        /// Ilość wierszy
        /// </summary>
        public int IloscRows
        {
            // Gives the same value as Count.
            get
            {
                return wiersze.Count;
            }
        }
        /// <summary>
        /// Ilość wierszy w tablicy
        /// </summary>
        public int Count
        {
            get
            {
                return wiersze.Count;
            }
        }
        /// <summary>
        /// Lista wierszy
        /// </summary>
        /// <param name="numer_wiersza"> Numer wierszu</param>
        public SSVWiersz this[int numer_wiersza]
        {
            get
            {
                return wiersze[numer_wiersza];
            }
        }
        /// <summary>
        /// Wstaw dany wiersz na daną pozycję.
        /// "Wpycha" wiersz na daną pozycje.
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        /// <param name="miejsce">Numer pozycji</param>
        public void Insert(SSVWiersz wiersz, int miejsce)
        {
            Insert(wiersz, miejsce, false);
        }
        /// <summary>
        /// Wstaw dany wiersz na daną pozycję
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        /// <param name="miejsce">Numer pozycji</param>
        /// <param name="zastap">Zastępowanie starego wierszu?</param>
        public void Insert(SSVWiersz wiersz, int miejsce, bool zastap)
        {
            // The position must already hold a row, so Insert can never append: with 3 rows,
            // positions 0 to 2 are accepted and 3 throws SSVIndexOutOfRange. Use Add to append. A
            // negative position is not caught here; the List call below rejects it with
            // ArgumentOutOfRangeException.
            if (miejsce >= IloscRows)
            {
                throw new SSVIndexOutOfRange();
            }
            // Removing first and then inserting at the same position keeps the count unchanged.
            // With 3 rows, replacing at 1 leaves 3 rows, while a plain insert at 1 gives 4 rows
            // and moves old rows 1 and 2 to 2 and 3.
            if (zastap)
                wiersze.RemoveAt(miejsce);
            wiersze.Insert(miejsce, wiersz);
        }
        /// <summary>
        /// Wstaw dany wiersz na daną pozycję
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        /// <param name="miejsce">Numer pozycji</param>
        public void Insert(object[] wiersz, int miejsce)
        {
            Insert(wiersz, miejsce, false);
        }
        /// <summary>
        /// Wstaw dany wiersz na daną pozycję
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        /// <param name="miejsce">Numer pozycji</param>
        /// <param name="zastap">Zastępowanie starego wierszu?</param>
        public void Insert(object[] wiersz, int miejsce, bool zastap)
        {
            // As in Add, a row built while column names are in use is bound to the column list.
            Insert(SSVStatyczne.NazwyKolumn ? new SSVWiersz(kolumny, wiersz) : new SSVWiersz(wiersz), miejsce, zastap);
        }
        /// <summary>
        /// Wstaw nowy wiersz na koniec tabeli
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        public void Add(SSVWiersz wiersz)
        {
            // NazwyKolumn is a static setting, so this check follows the global mode rather than
            // anything stored in this list.
            if (!SSVStatyczne.NazwyKolumn)
                wiersze.Add(wiersz);
            else if (wiersz.IloscKomorek == kolumny.IloscCols || wiersz.IloscKomorek <= 0)
                wiersze.Add(wiersz);
            else throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
        }
        /// <summary>
        /// Wstaw nowy wiersz na koniec tabeli
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        public void Add(object[] wiersz)
        {
            // When column names are in use, the row is built together with the column list, so
            // this path depends on kolumny being set.
            if (SSVStatyczne.NazwyKolumn)
                wiersze.Add(new SSVWiersz(kolumny, wiersz));
            else wiersze.Add(new SSVWiersz(wiersz));
        }
        /// <summary>
        /// Wstaw nowe wierszy na koniec tabeli
        /// </summary>
        /// <param name="_wiersze">Wierszy</param>
        public void AddRange(SSVWiersz[] _wiersze)
        {
            if (!SSVStatyczne.NazwyKolumn)
                wiersze.AddRange(_wiersze);
            else
            {
                // Every row is checked before any is added, so one mismatched row throws and
                // leaves the list unchanged. Unlike Add, rows with no cells are not let through
                // here.
                foreach (SSVWiersz wiersz in _wiersze)
                    if (wiersz.IloscKomorek != kolumny.IloscCols)
                        throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
                wiersze.AddRange(_wiersze);
            }
        }
        /// <summary>
        /// Wstaw nowe wierszy na koniec tabeli
        /// </summary>
        /// <param name="_wiersze">Wierszy</param>
        public void AddRange(List<SSVWiersz> _wiersze)
        {
            if (!SSVStatyczne.NazwyKolumn)
                wiersze.AddRange(_wiersze);
            else
            {
                foreach (SSVWiersz wiersz in _wiersze)
                    if (wiersz.IloscKomorek != kolumny.IloscCols)
                        throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
                wiersze.AddRange(_wiersze);
            }
        }
        /// <summary>
        /// Dodaj nowy wolny wiersz na koniec tabeli
        /// </summary>
        public void Add()
        {
            if (SSVStatyczne.NazwyKolumn)
                Add(new object[kolumny.IloscCols]);
            else
                Add(new object[1]);
        }
        /// <summary>
        /// Usuń dany wiersz z tabeli
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        public void Delete(SSVWiersz wiersz)
        {
            // Checking Contains first makes a missing row throw SSVNotInArray instead of being
            // silently ignored.
            if (wiersze.Contains(wiersz)) wiersze.Remove(wiersz); else throw new SSVNotInArray();
        }
        /// <summary>
        /// Usuń wiersz o danym numerze
        /// </summary>
        /// <param name="nr_wiersz">Numer wiersza</param>
        public void Delete(int nr_wiersz)
        {
            // Only the upper bound is checked here. A negative number is rejected by List.RemoveAt
            // with ArgumentOutOfRangeException.
            if (nr_wiersz < IloscRows) wiersze.RemoveAt(nr_wiersz); else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Czy istnieja dany wiersz w tabeli
        /// </summary>
        /// <param name="wiersz">Wiersz</param>
        public bool Contains(SSVWiersz wiersz)
        {
            return wiersze.Contains(wiersz);
        }
        /// <summary>
        /// Wszytskie wiersze zostają usunięte
        /// </summary>
        public void Clear()
        {
            wiersze.Clear();
        }
    }
}
