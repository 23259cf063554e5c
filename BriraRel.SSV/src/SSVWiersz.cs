using System;

namespace BriraRel.SSV
{
    /// <summary>
    /// Jeden wiersz danych z tabeli.
    /// </summary>
    [Serializable]
    public class SSVWiersz
    {
        /// <summary>
        /// The row number is only stored; nothing in these files reads it.
        /// </summary>
        int _numer;
        /// <summary>
        /// This is the shared column list, not a copy. Columns added or removed later change what
        /// name lookups see.
        /// </summary>
        SSVKolumnyList _kolumny;
        object[] _dane;
        /// <summary>
        /// False for rows built from a bare array. Such rows have no column list, so lookups by
        /// name or by column object throw, and only index access works.
        /// </summary>
        private bool _potrz_kolumny = true;

        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz dla podanej liczby kolumn.
        /// </summary>
        /// <param name="kolumny">Kolekcja kolumn do których należy wiersz.</param>
        /// <param name="numer">Numer tego wiersza.</param>
        /// <param name="dane_wejsciowe">Tablica danych będąca zawartością tego wiersza.</param>
        public SSVWiersz(SSVKolumnyList kolumny, int numer, object[] dane_wejsciowe)
        {
            // Must be assigned before SprawdzTypy runs, because the check reads the column count.
            _kolumny = kolumny;
            _numer = numer;
            // The array is stored by reference, so later changes the caller makes to it show up in
            // the row.
            if (SprawdzTypy(dane_wejsciowe)) _dane = dane_wejsciowe;
            else throw new SSVException("Niepoprawny typ danych wejściowych!");
        }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz dla podanej liczby kolumn.
        /// </summary>
        /// <param name="kolumny">Kolekcja kolumn do których należy wiersz.</param>
        /// <param name="dane_wejsciowe">Tablica danych będąca zawartością tego wiersza.</param>
        public SSVWiersz(SSVKolumnyList kolumny, object[] dane_wejsciowe) : this(kolumny, 0, dane_wejsciowe) { }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz dla podanej liczby kolumn.
        /// </summary>
        /// <param name="svtable">Kolekcja kolumn do których należy wiersz.</param>
        /// <param name="dane_wejsciowe">Tablica danych będąca zawartością tego wiersza.</param>
        internal SSVWiersz(SSVTable svtable, object[] dane_wejsciowe) : this(svtable.Kolumny,dane_wejsciowe) { }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz dla podanej liczby kolumn.
        /// </summary>
        /// <param name="kolumny">Kolekcja kolumn do których należy wiersz.</param>
        public SSVWiersz(SSVKolumnyList kolumny) : this(kolumny, 0, new object[kolumny.Count]) { }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz z wykorzystaniem tablicy danych wejściowych.
        /// </summary>
        /// <param name="dane_wejsciowe">Tablica danych.</param>
        public SSVWiersz(object[] dane_wejsciowe) : this(dane_wejsciowe, 0) { }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy SSVWiersz z wykorzystaniem tablicy danych wejściowych.
        /// </summary>
        /// <param name="dane_wejsciowe">Tablica danych.</param>
        /// <param name="numer">Numer tego wiersza.</param>
        public SSVWiersz(object[] dane_wejsciowe, int numer)
        {
            // _kolumny stays null. SprawdzTypy is skipped, so an array of any length is accepted.
            _potrz_kolumny = false;
            _dane = dane_wejsciowe;
            _numer = numer;
        }

        /// <summary>
        /// Only the length is compared with the column count. Types, Max_Dlugosc and distinct
        /// values are not checked. A null array throws NullReferenceException.
        /// </summary>
        private bool SprawdzTypy(object[] dane_w)
        {
            if (dane_w.Length != _kolumny.Count) return false;
            return true;
        }

        #region Właściwości
        
        /// <summary>
        /// Dane zawarte w wierszu.
        /// </summary>
        public object[] Dane { get { return _dane; } set { _dane = value; } }
        /// <summary>
        /// Pobiera daną podaną jako słowo z konstruktora SSVWiersz(object).
        /// </summary>
        /// <param name="nr">Numer bazujący na 0.</param>
        public object this[int nr] { get { return PobierzWartosc(nr); } set{ZmienWartosc(value, nr); } }
        /// <summary>
        /// Ilość komórek w wierszu.
        /// </summary>
        public int IloscKomorek { get { return _dane.Length; } }

        #endregion
        #region Metody
        
        /// <summary>
        /// Pobiera daną podaną jako słowo z konstruktora SSVWiersz(object).
        /// </summary>
        /// <param name="nr_kolumny">Numer bazując na 0.</param>
        public object PobierzWartosc(int nr_kolumny)
        {
            // No range check here. An out-of-range index throws IndexOutOfRangeException from the
            // array.
            return _dane[nr_kolumny];
        }
        /// <summary>
        /// Pobiera daną podaną jako słowo z konstruktora SSVWiersz(object).
        /// </summary>
        /// <param name="kolumna">Obiekt kolumna.</param>
        public object PobierzWartosc(SSVKolumna kolumna)
        {
            // Resolves through the name, so any column object with a matching name works, even one
            // that is not in the list.
            if (_potrz_kolumny)
                return PobierzWartosc(kolumna.Nazwa);
            else throw new SSVException("W wybranej specyfikacji nie występują kolumny! Odwołanie może następować wyłącznie poprzez podanie numeru komórki w wierszu.");
        }
        /// <summary>
        /// Pobiera daną podaną jako słowo z konstruktora SSVWiersz(object).
        /// </summary>
        /// <param name="nazwa_kolumny">Nazwa kolumny.</param>
        public object PobierzWartosc(string nazwa_kolumny)
        {
            if (_potrz_kolumny)
            {
                // The first column with a matching name wins.
                for (int i = 0; i < _kolumny.Count; i++)
                    if (_kolumny[i].Nazwa == nazwa_kolumny) return PobierzWartosc(i);
                throw new SSVException("Kolumna o podanej nazwie nie istnieje!");
            }
            else throw new SSVException("W wybranej specyfikacji nie występują kolumny! Odwołanie może następować wyłącznie poprzez podanie numeru komórki w wierszu.");
        }
        /// <summary>
        /// Zmienia wartość komórki w kolumnie.
        /// </summary>
        /// <param name="value">Nowa wartość komórki w kolumnie.</param>
        /// <param name="nr_kolumny">Numer kolumny bazując na 0.</param>
        public void ZmienWartosc(object value, int nr_kolumny)
        {
            // No type, length or distinctness check is made on the value.
            _dane[nr_kolumny] = value;
        }
        /// <summary>
        /// Zmienia wartość komórki w kolumnie.
        /// </summary>
        /// <param name="value">Nowa wartość komórki w kolumnie.</param>
        /// <param name="kolumna">Obiekt kolumny.</param>
        public void ZmienWartosc(object value, SSVKolumna kolumna)
        {
            // Like the read path, this resolves through the name rather than the object reference.
            if (_potrz_kolumny)
                ZmienWartosc(value, kolumna.Nazwa);
            else throw new SSVException("W wybranej specyfikacji nie występują kolumny! Odwołanie może następować wyłącznie poprzez podanie numeru komórki w wierszu.");
        }

        /// <summary>
        /// Zmienia wartość komórki w kolumnie.
        /// </summary>
        /// <param name="value">Nowa wartość komórki w kolumnie.</param>
        /// <param name="nazwa_kolumny">Nazwa kolumny.</param>
        public void ZmienWartosc(object value, string nazwa_kolumny)
        {
            if (_potrz_kolumny)
            {
                // The first column with a matching name receives the value.
                for (int i = 0; i < _kolumny.Count; i++)
                    if (_kolumny[i].Nazwa == nazwa_kolumny) { ZmienWartosc(value, i); return; }
                throw new SSVException("Kolumna o podanej nazwie nie istnieje!");
            }
            else throw new SSVException("W wybranej specyfikacji nie występują kolumny! Odwołanie może następować wyłącznie poprzez podanie numeru komórki w wierszu.");
        }
        #endregion
    }
}
