using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace BriraRel.SSV
{
    /// <summary>
    /// Tabela przechowująca wszystkie informacje w formacie SSV.
    /// </summary>
    public class SSVTable
    {
        /// <summary>
        /// Holds the stream from the last Load or Save(path). Save() writes back to it and Dispose
        /// closes it.
        /// </summary>
        Stream _stream;
        string nazwa;
        /// <summary>
        /// The same list object is shared with the row list and with each row. Loading can replace
        /// it with a different list.
        /// </summary>
        internal SSVKolumnyList kolumny;
        internal SSVWierszeList wiersze;
        #region Właściwości
        /// <summary>
        /// Nazwa tabeli.
        /// </summary>
        public string NazwaTabeli { get { return nazwa; } set { nazwa = value; } }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka bazując na 0.</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka bazując na 0.</param>
        public object this[int nr_wiersza, int nr_kolumny]
        {
            get { return GetItem(nr_wiersza, nr_kolumny); }
            set { SetItem(value, nr_wiersza, nr_kolumny); }
        }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka bazując na 0.</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public object this[int nr_wiersza, SSVKolumna kolumna]
        {
            get { return GetItem(nr_wiersza, kolumna); }
            set { SetItem(value, nr_wiersza, kolumna); }
        }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka bazując na 0.</param>
        /// <param name="nazwa_kolumny">Nazwa kolumn, do której należy komórka.</param>
        public object this[int nr_wiersza, string nazwa_kolumny]
        {
            get { return GetItem(nr_wiersza, nazwa_kolumny); }
            set { SetItem(value, nr_wiersza, nazwa_kolumny); }
        }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="ID_wiersza">Numer wiersza zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID), do którego należy komórka bazując na 0.</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka.</param>
        public object this[string ID_wiersza, int nr_kolumny]
        {
            get { return GetItem(ID_wiersza, nr_kolumny); }
            set { SetItem(value, ID_wiersza, nr_kolumny); }
        }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="ID_wiersza">Numer wiersza zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID), do którego należy komórka bazując na 0.</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public object this[string ID_wiersza, SSVKolumna kolumna]
        {
            get { return GetItem(ID_wiersza, kolumna); }
            set { SetItem(value, ID_wiersza, kolumna); }
        }
        /// <summary>
        /// Komórka w tabeli.
        /// </summary>
        /// <param name="ID_wiersza">Numer wiersza zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID), do którego należy komórka bazując na 0.</param>
        /// <param name="nazwa_kolumny">Nazwa kolumn, do której należy komórka.</param>
        public object this[string ID_wiersza, string nazwa_kolumny]
        {
            get { return GetItem(ID_wiersza, nazwa_kolumny); }
            set { SetItem(value, ID_wiersza, nazwa_kolumny); }
        }
        /// <summary>
        /// Kolumny bieżącej instancji SSVTable.
        /// </summary>
        public SSVKolumnyList Kolumny { get { return kolumny; } }
        /// <summary>
        /// Wiersze bieżącej instancji SSVTable.
        /// </summary>
        public SSVWierszeList Wiersze { get { return wiersze; } }
        /// <summary>
        /// Oblicza ilość wierszy bieżącej instancji SSVTable.
        /// </summary>
        public int IloscRows { get { return wiersze.Count; } }
        /// <summary>
        /// Oblicza ilość kolumn bieżącej instancji SSVTable.
        /// </summary>
        public int IloscCols { get { return kolumny.Count; } }
        #endregion
        /// <summary>
        /// Cursor for the parameterless GetSSVRow. Starting at -1 makes the first call return row
        /// 0.
        /// </summary>
        int _akt_numer = -1;
        /// <summary>
        /// Tworzy nowe wystąpienie klasy SSVTable domyślną nazwą.
        /// </summary>
        public SSVTable()
        {
            // The row list is built on the same column list, so rows see columns added later.
            kolumny = new SSVKolumnyList();
            wiersze = new SSVWierszeList(kolumny);
            // The default name is later overwritten by NazwaTabeli in the named constructor.
            NazwaTabeli = "Tabela1";
        }
        /// <summary>
        /// Tworzy i inicjalizuje nowe wystąpienie klasy SSVTable z obiektu DataTable.
        /// </summary>
        /// <param name="dt">Tablica danych.</param>
        public SSVTable(DataTable dt)
        {
            // This constructor does not chain to the default one. Konwertuj creates both lists and
            // takes the name from TableName.
            Konwertuj(dt);
        }
        /// <summary>
        /// Tworzy nowe wystąpienie klasy SSVTable.
        /// </summary>
        /// <param name="nazwa_tabeli">Nazwa tabeli.</param>
        public SSVTable(string nazwa_tabeli) : this() { NazwaTabeli = nazwa_tabeli; }

        #region Pliki
        /// <summary>
        /// Ładuje tabelę z pliku SSV.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        public void Load(string path)
        {
            // Any earlier name is replaced by "Tabela1".
            Load(path, Encoding.Default, "Tabela1");
        }
        /// <summary>
        /// Ładuje tabelę z pliku SSV.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        /// <param name="enc">Określenie kodowania.</param>
        public void Load(string path, Encoding enc)
        {
            Load(path, enc, "Tabela1");
        }
        private string ConvPath(string path)
        {
            return "";
        }
        /// <summary>
        /// Ładuje tabelę z pliku SSV.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        /// <param name="enc">Określenie kodowania.</param>
        /// <param name="nazwa">Nazwa tabeli.</param>
        public void Load(string path, Encoding enc, string nazwa)
        {
            // OpenOrCreate turns a missing file into an empty one. The stream stays open in
            // _stream so that a later Save() can write to it; the previous one is closed first.
            if (_stream != null) _stream.Close();
            Stream fss = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            Load(fss, enc);
            // The name is set after the data loads, so a failed load leaves the old name in place.
            this.nazwa = nazwa;
        }
        /// <summary>
        /// Ładuje tabelę z pliku SSV.
        /// </summary>
        /// <param name="stream">Strumień wejściowy.</param>
        internal void Load(Stream stream)
        {
            Load(stream, Encoding.Default);
        }
        /// <summary>
        /// Ładuje tabelę z pliku SSV.
        /// </summary>
        /// <param name="stream">Strumień wejściowy.</param>
        /// <param name="enc">Określenie kodowania.</param>
        internal void Load(Stream stream, Encoding enc)
        {
            // The stream is stored before the CanRead check, so a stream that cannot be read still
            // ends up in _stream.
            _stream = stream;
            if (!stream.CanRead)
            {
                throw new SSVException("Nie można odczytać strumienia!");
            }
            SSVStream ssvs = new SSVStream(stream, enc);
            // kolumny is passed by ref, so the reader may replace the list. The returned rows are
            // tied to whatever list it leaves behind.
            wiersze = ssvs.GetAllData(ref kolumny);
        }
        /// <summary>
        /// Ładuje tabelę w formacie SSVBinary (a nie SSV znanym z pliku tekstowego).
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        public void LoadBinary(string path)
        {
            // The binary file is read into a temporary table whose lists are taken over. Disposing
            // it only closes that table's stream, so the lists stay usable.
            SSVTable sb = SSVBinary.Load(path);
            this.kolumny = sb.kolumny;
            this.wiersze = sb.wiersze;
            nazwa = sb.nazwa;
            sb.Dispose();
        }
        /// <summary>
        /// Ładuje tabelę z pliku *SSVINI.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        public void LoadINI(string path)
        {
            SSVINI si = new SSVINI();
            // Rows and columns are replaced, but the table name is left unchanged.
            this.wiersze = si.Open(path,ref kolumny);
        }
        /// <summary>
        /// Zapisuje tabelę do pliku w formacie SSV.
        /// </summary>
        public void Save()
        {
            // Requires an earlier Load(...) or Save(path) to have set _stream.
            if (_stream == null) throw new SSVException("Nie można zapisać danych. Aby tego dokonać musisz użyć ZapiszPlik(sciezkadostepu)");
            SSVStream ssvs = new SSVStream(_stream);
            // The header specification is built from the current columns, then the rows are
            // written.
            ssvs.ZapiszPlik(SSVStatyczne.ZrobSpecyfikacje(this.kolumny), this.wiersze);
        }
        /// <summary>
        /// Zapisuje tabelę do pliku w formacie SSVINI.
        /// </summary>
        /// <param name="path">Scieżka dostępu do pliku.</param>
        public void SaveINI(string path)
        {
            SSVINI sbs = new SSVINI();
            sbs.Save(path, this);
        }
        /// <summary>
        /// Zapisuje tabelę do nowego pliku.
        /// </summary>
        /// <param name="nazwa_pliku">Ścieżka dostępu do nowego pliku w formacie SSV.</param>
        public void Save(string nazwa_pliku)
        {
            // Replaces _stream, so later calls to Save() target this file. The previous stream is
            // closed first.
            if (_stream != null) _stream.Close();
            _stream = new FileStream(nazwa_pliku, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            Save();
        }

        /// <summary>
        /// Zapisuje tabelę do nowego pliku.
        /// </summary>
        /// <param name="nazwa_pliku">Ścieżka dostępu do nowego pliku w formacie SSVBinary.</param>
        public void SaveBinary(string nazwa_pliku)
        {
            // The binary format is written from a reduced copy of the table, not from this
            // instance.
            OkrojonaTabela ot = new OkrojonaTabela(this);
            SSVBinary.Save(nazwa_pliku, ot);
        }
        #endregion
        #region Operacje na wierszach

        /// <summary>
        /// Dodaje wiersz w podanym miejscu.
        /// </summary>
        /// <param name="wiersz">Obiekt reprezentujący wiersz.</param>
        /// <param name="miejsce">Numer wiersza bazując na 0.</param>
        public void InsertRow(SSVWiersz wiersz, int miejsce)
        {
            InsertRow(wiersz, miejsce, false);
        }
        /// <summary>
        /// Dodaje wiersz w podanym miejscu.
        /// </summary>
        /// <param name="wiersz">NObiekt reprezentujący wiersz.</param>
        /// <param name="miejsce">Numer wiersza bazując na 0.</param>
        /// <param name="zastap">Podczas tej operacji dojdzie do zastąpienia istniejacego wiersza.</param>
        public void InsertRow(SSVWiersz wiersz, int miejsce, bool zastap)
        {
            // The place must be below the row count, so this cannot append at the end; AddRow does
            // that. A negative place is not caught here.
            if (miejsce >= IloscRows) { throw new SSVIndexOutOfRange(); }
            // The old row is removed first so the new one lands at the same index and the row
            // count stays the same.
            if (zastap) wiersze.Delete(miejsce);
            wiersze.Insert(wiersz, miejsce);
        }
        /// <summary>
        /// Dodaje wiersz w podanym miejscu.
        /// </summary>
        /// <param name="wiersz">Tablica danych reprezentująca wiersz.</param>
        /// <param name="miejsce">Numer wiersza bazując na 0.</param>
        public void InsertRow(object[] wiersz, int miejsce)
        {
            InsertRow(wiersz, miejsce, false);
        }
        /// <summary>
        /// Dodaje wiersz w podanym miejscu.
        /// </summary>
        /// <param name="wiersz">Tablica danych reprezentująca wiersz.</param>
        /// <param name="miejsce">Numer wiersza bazując na 0.</param>
        /// <param name="zastap">Podczas tej operacji dojdzie do zastąpienia istniejacego wiersza.</param>
        public void InsertRow(object[] wiersz, int miejsce, bool zastap)
        {
            // The row is bound to this table's columns. A length that differs from the column
            // count throws in the SSVWiersz constructor.
            InsertRow(new SSVWiersz(this.kolumny, wiersz), miejsce, zastap);
        }
        /// <summary>
        /// Dodaje wiersz.
        /// </summary>
        /// <param name="wiersz">Obiekt reprezentujący wiersz.</param>
        public void AddRow(SSVWiersz wiersz)
        {
            // SSVStatyczne.NazwyKolumn is static and shared by every table. When it is set, rows
            // are added with no length check at all.
            if (SSVStatyczne.NazwyKolumn)
                wiersze.Add(wiersz);
            else
                if (wiersz.IloscKomorek == IloscCols) wiersze.Add(wiersz);
            else throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
        }
        /// <summary>
        /// Dodaje wiersz.
        /// </summary>
        /// <param name="dane">Tablica danych reprezentująca wiersz.</param>
        public void AddRow(params object[] dane)
        {
            // With names on, the row must match the column count (enforced by the constructor).
            // Otherwise a columnless row of any length is stored.
            if (SSVStatyczne.NazwyKolumn)
                wiersze.Add(new SSVWiersz(kolumny, dane));
            else wiersze.Add(new SSVWiersz(dane));
        }
        /// <summary>
        /// Dodaje wiersze.
        /// </summary>
        /// <param name="_wiersze">Tablica obiektów reprezentujących wiersz.</param>
        public void AddRows(SSVWiersz[] _wiersze)
        {
            if (SSVStatyczne.NazwyKolumn)
                wiersze.AddRange(_wiersze);
            else
            {
                // Every row is validated before any is added, so one bad row leaves the table
                // unchanged.
                foreach (SSVWiersz wiersz in _wiersze)
                    if (wiersz.IloscKomorek != IloscCols) throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
                wiersze.AddRange(_wiersze);
            }
        }
        /// <summary>
        /// Dodaje wiersze.
        /// </summary>
        /// <param name="_wiersze">Lista obiektów reprezentujących wiersz.</param>
        public void AddRows(List<SSVWiersz> _wiersze)
        {
            if (SSVStatyczne.NazwyKolumn)
                wiersze.AddRange(_wiersze);
            else
            {
                // Same all-or-nothing validation as the array overload.
                foreach (SSVWiersz wiersz in _wiersze)
                    if (wiersz.IloscKomorek != IloscCols) throw new SSVException("Ilość komórek w wierszu nie zgadza się z ilością kolumn!");
                wiersze.AddRange(_wiersze);
            }
        }
        /// <summary>
        /// Dodaje pusty wiersz.
        /// </summary>
        public void AddRow()
        {
            // One empty cell per column, which the SSVWiersz constructor accepts with names on.
            AddRow(new object[IloscCols]);
        }
        /// <summary>
        /// Usuwa wiersz.
        /// </summary>
        /// <param name="wiersz">Obiekt reprezentujący wiersz.</param>
        public void DeleteRow(SSVWiersz wiersz)
        {
            // Containment and removal both use the row reference, not the row contents.
            if (wiersze.Contains(wiersz)) wiersze.Delete(wiersz);
            else throw new SSVNotInArray();
        }
        /// <summary>
        /// Usuwa wiersz w podanym miejscu.
        /// </summary>
        /// <param name="nr_wiersz">Numer wiersza bazując na 0.</param>
        public void DeleteRow(int nr_wiersz)
        {
            // Only the upper bound is checked. A negative number goes straight to the row list.
            if (nr_wiersz < IloscRows) wiersze.Delete(nr_wiersz);
            else throw new SSVIndexOutOfRange();
        }
        #endregion
        #region Operacje na komórkach
        /// <summary>
        /// Odczytuje wartość komórki.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka.</param>
        public object GetItem(int nr_wiersza, int nr_kolumny)
        {
            // The column bound uses this row's own array length, not the column count, so rows of
            // different lengths are each checked against themselves.
            if (nr_wiersza < IloscRows)
            {
                if (nr_kolumny < wiersze[nr_wiersza].Dane.Length)
                    return wiersze[nr_wiersza].PobierzWartosc(nr_kolumny);
                else throw new SSVIndexOutOfRange();
            }
            else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Pobiera komórkę.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public object GetItem(int nr_wiersza, SSVKolumna kolumna)
        {
            if (nr_wiersza < IloscRows)
            {
                // Checked by reference, then indexed by reference. A different object with the
                // same name gives SSVNotInArray.
                if (kolumny.Contains(kolumna))
                    return wiersze[nr_wiersza].PobierzWartosc(kolumny.IndexOf(kolumna));
                else throw new SSVNotInArray();
            }
            else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Pobiera komórkę.
        /// </summary>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="nazwa_kolumny">Nazwa kolumny, do której należy komórka.</param>
        public object GetItem(int nr_wiersza, string nazwa_kolumny)
        {
            // An unknown name throws SSVNotInArray before the row number is looked at.
            int nr = NumerKolumny(nazwa_kolumny);
            return GetItem(nr_wiersza, nr);
        }
        /// <summary>
        /// Pobiera komórkę.
        /// </summary>
        /// <param name="IDWiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public object GetItem(string IDWiersza, SSVKolumna kolumna)
        {
            // The row is found by the text of its ID cell; the first matching row is used.
            int nr = WierszZawierajacy(IDWiersza);
            return GetItem(nr, kolumna);
        }
        /// <summary>
        /// Pobiera komórkę.
        /// </summary>
        /// <param name="IDWiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka.</param>
        public object GetItem(string IDWiersza, int nr_kolumny)
        {
            int nr = WierszZawierajacy(IDWiersza);
            return GetItem(nr, nr_kolumny);
        }
        /// <summary>
        /// Pobiera komórkę.
        /// </summary>
        /// <param name="IDWiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="nazwa_kolumny">Nazwa kolumny, do której należy komórka.</param>
        public object GetItem(string IDWiersza, string nazwa_kolumny)
        {
            int nr = WierszZawierajacy(IDWiersza);
            int kol = NumerKolumny(nazwa_kolumny);
            return GetItem(nr, kol);
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka.</param>
        public void SetItem(object value, int nr_wiersza, int nr_kolumny)
        {
            if (nr_wiersza < IloscRows)
            {
                // As with reading, the bound is this row's own cell count.
                if (nr_kolumny < wiersze[nr_wiersza].Dane.Length)
                    wiersze[nr_wiersza].ZmienWartosc(value, nr_kolumny);
                else throw new SSVIndexOutOfRange();
            }
            else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public void SetItem(object value, int nr_wiersza, SSVKolumna kolumna)
        {
            if (nr_wiersza < IloscRows)
            {
                // Reference check, as in GetItem.
                if (kolumny.Contains(kolumna))
                    wiersze[nr_wiersza].ZmienWartosc(value, kolumny.IndexOf(kolumna));
                else throw new SSVNotInArray();
            }
            else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="nr_wiersza">Numer wiersza, do którego należy komórka.</param>
        /// <param name="nazwa_kolumny">Nazwa kolumny, do której należy komórka.</param>
        public void SetItem(object value, int nr_wiersza, string nazwa_kolumny)
        {
            // An unknown name throws SSVNotInArray.
            SetItem(value, nr_wiersza, NumerKolumny(nazwa_kolumny));
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="ID_wiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="nazwa_kolumny">Nazwa kolumny, do której należy komórka.</param>
        public void SetItem(object value, string ID_wiersza, string nazwa_kolumny)
        {
            int nr = WierszZawierajacy(ID_wiersza);
            SetItem(value, nr, NumerKolumny(nazwa_kolumny));
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="ID_wiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="nr_kolumny">Numer kolumny, do której należy komórka.</param>
        public void SetItem(object value, string ID_wiersza, int nr_kolumny)
        {
            int nr = WierszZawierajacy(ID_wiersza);
            SetItem(value, nr, nr_kolumny);
        }
        /// <summary>
        /// Zapisuje komórkę.
        /// </summary>
        /// <param name="value">Wartość tej komórki.</param>
        /// <param name="ID_wiersza">Numer wiersza, do którego należy komórka zawarty w kolumnie z ID (np. pierwsza kolumna do potwierdzenia to ID).</param>
        /// <param name="kolumna">Kolumna, do której należy komórka.</param>
        public void SetItem(object value, string ID_wiersza, SSVKolumna kolumna)
        {
            int nr = WierszZawierajacy(ID_wiersza);
            SetItem(value, nr, kolumny.IndexOf(kolumna));
        }

        #endregion
        #region Operacje na kolumnach
        /// <summary>
        /// Dodaje kolumnę
        /// </summary>
        /// <param name="kolumna">Obiekt reprezentujący kolumnę</param>
        public void AddColumn(SSVKolumna kolumna)
        {
            // Names must be unique. The comparison is ordinal and case-sensitive, so "Id" and "ID"
            // can both exist.
            for (int i = 0; i < kolumny.Count; i++)
                if (kolumny[i].Nazwa == kolumna.Nazwa) throw new SSVException("Nazwy kolumn nie mogą się powtarzać!");
            kolumny.Add(kolumna);
            // After the column is appended, every row is widened by one cell so indices stay
            // aligned.
            KomorkiDodajKolumne();
        }
        /// <summary>
        /// Dodaje kolumnę
        /// </summary>
        /// <param name="nazwa_kolumny">Nazwa nowej kolumny.</param>
        public void AddColumn(string nazwa_kolumny)
        {
            AddColumn(new SSVKolumna(nazwa_kolumny));
        }
        /// <summary>
        /// Dodaje wiele kolumn
        /// </summary>
        /// <param name="_kolumny">Tablica kolumn do dodania.</param>
        public void AddColumns(SSVKolumna[] _kolumny)
        {
            foreach (SSVKolumna kolumna in _kolumny) AddColumn(kolumna);
        }
        /// <summary>
        /// Dodaje wiele kolumn
        /// </summary>
        /// <param name="nazwy_kolumn">Tablica nazw nowych kolumn.</param>
        public void AddColumns(string[] nazwy_kolumn)
        {
            foreach (string nazwa in nazwy_kolumn) AddColumn(nazwa);
        }
        /// <summary>
        /// Usuwa kolumnę.
        /// </summary>
        /// <param name="kolumna">Obiekt reprezentujący kolumnę.</param>
        public void DeleteColumn(SSVKolumna kolumna)
        {
            // Reference check: only a column object that is actually in the list passes.
            if (!kolumny.Contains(kolumna)) throw new SSVException("Ta kolumna nie istnieje!");
            // The index must be read before removal, because afterwards the name can no longer be
            // found.
            int nr = NumerKolumny(kolumna);
            kolumny.Delete(kolumna);
            // The same index is then removed from every row so cells stay under the right columns.
            KomorkiUsunKolumne(nr);
        }
        /// <summary>
        /// Usuwa kolumnę.
        /// </summary>
        /// <param name="kolumna">Nazwa kolumny.</param>
        public void DeleteColumn(string kolumna)
        {
            for (int i = 0; i < IloscCols; i++)
                if (kolumny[i].Nazwa == kolumna) { DeleteColumn(kolumny[i]); return; }
            // No name matched. This new object is not in the list, so the call throws "Ta kolumna
            // nie istnieje!".
            DeleteColumn(new SSVKolumna(kolumna));
        }
        /// <summary>
        /// Usuwa kolumnę.
        /// </summary>
        /// <param name="numer_kolumny">Numer kolumny do usunięcia bazując na 0</param>
        public void DeleteColumn(int numer_kolumny)
        {
            // Only the upper bound is checked, as in the other numeric deletes.
            if (numer_kolumny < IloscCols) DeleteColumn(kolumny[numer_kolumny]); else throw new SSVIndexOutOfRange();
        }
        #endregion
        #region Operacje na tablicy wiekszej

        /// <summary>
        /// Wyświetla informacje o tabeli w konsoli.
        /// </summary>
        public void WypiszWKonsoli()
        {
            for (int i = 0; i < IloscRows; i++)
            {
                Console.WriteLine("---------------------------------");
                // Prints each row's own cells, so rows of different lengths print different
                // numbers of values.
                for (int j = 0; j < wiersze[i].IloscKomorek; j++)
                    Console.Write(wiersze[i].PobierzWartosc(j) + "; ");
                Console.WriteLine();
            }
        }
        /// <summary>
        /// Pobiera wiersz na podstawie podanego numeru.
        /// </summary>
        /// <param name="numer_wiersza">Numer wiersza do pobrania bazując na 0.</param>
        public string[] GetSSVRow(int numer_wiersza)
        {
            // A row read from text is a string[] and is returned as it is; any other row's cells
            // are turned into text.
            if (numer_wiersza < IloscRows) return wiersze[numer_wiersza].Dane as string[] ?? Array.ConvertAll(wiersze[numer_wiersza].Dane, Convert.ToString);
            else throw new SSVIndexOutOfRange();
        }
        /// <summary>
        /// Pobiera następne
        /// </summary>
        public string[] GetSSVRow()
        {
            // Wraps back to 0 after the last row. On an empty table, -1 equals IloscRows - 1, so
            // the cursor becomes 0 and row 0 then throws SSVIndexOutOfRange.
            if (_akt_numer == IloscRows - 1) _akt_numer = 0; else _akt_numer++;
            return GetSSVRow(_akt_numer);
        }
        #endregion
        #region Konwertuj

        /// <summary>
        /// Konwertuje obiekt DataTable na SSVTable.
        /// </summary>
        public void Konwertuj(DataTable datatable)
        {
            // The existing list object is cleared and reused, so anything already holding it sees
            // the new columns.
            if (kolumny != null)
                kolumny.Clear();
            else
                kolumny = new SSVKolumnyList();
            nazwa = datatable.TableName;
            for (int i = 0; i < datatable.Columns.Count; i++)
                kolumny.Add(new SSVKolumna(datatable.Columns[i].ColumnName, datatable.Columns[i].DataType));
            if (wiersze != null)
                wiersze.Clear();
            else
                wiersze = new SSVWierszeList(kolumny);
            // Each row gets the ItemArray of the DataRow, whose length equals the column count, so
            // the length check passes.
            for(int i = 0; i < datatable.Rows.Count;i++)
                wiersze.Add(new SSVWiersz(kolumny, datatable.Rows[i].ItemArray));
            // Switches on the global flag for every table, not just this one.
            SSVStatyczne.NazwyKolumn = true;
        }
        /// <summary>
        /// Konwertuje obiekt DataSet na SSVTable.
        /// </summary>
        public void Konwertuj(DataSet dataset)
        {
            for (int i = 0; i < dataset.Tables.Count; i++)
            {
                Konwertuj(dataset.Tables[i]);
                // Each table is written to a file named after its TableName, relative to the
                // working directory. When the loop ends, this instance holds the last table.
                this.Save(dataset.Tables[i].TableName);
            }
        }
        /// <summary>
        /// Konwertuje bieżącą tabelę SSVTable na DataTable obiekt.
        /// </summary>
        public DataTable Konwertuj()
        {
            return Konw();
        }
        /// <summary>
        /// Konwertuje bieżącą tabelę SSVTable na DataTable obiekt.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do nowego pliku w formacie SSV.</param>
        public DataTable Konwertuj(string path)
        {
            if (File.Exists(path))
            {
                SSVStream ssvs = new SSVStream(new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite));
                // Rows, and possibly columns, are replaced by the file contents before the
                // conversion runs.
                this.wiersze = ssvs.GetAllData(ref kolumny);
                DataTable dt = Konw();
                // Only the file opened here is closed; the table's own stream stays open.
                ssvs.Dispose();
                return dt;
            }
            else throw new SSVException("Dany plik nie istnieje!");
        }
        #endregion
        #region Moje dodatki do instancji SSVTable private

        internal int KolumnaID
        {
            get
            {
                // Returns the first column flagged as ID, or 0 when none is flagged.
                for (int i = 0; i < IloscCols; i++)
                    if (kolumny[i].ID) return i;
                return 0;
            }
        }
        /// <summary>
        /// == on object compares references, so boxed numbers match only when they are the very
        /// same object.
        /// </summary>
        private int WierszZawierajacy(object IDWiersza, int IDkolumny)
        {
            for (int i = 0; i < this.IloscRows; i++)
                if (IDWiersza == wiersze[i][IDkolumny]) return i;
            throw new SSVNotInArray();
        }
        /// <summary>
        /// Rows are matched by text, so 5 and "5" are treated as equal; the first match wins. A
        /// null cell or null argument throws NullReferenceException.
        /// </summary>
        private int WierszZawierajacy(object IDWiersza)
        {
            int IDkolumny = KolumnaID;
            for (int i = 0; i < this.IloscRows; i++)
                if (IDWiersza.ToString() == wiersze[i][IDkolumny].ToString()) return i;
            throw new SSVNotInArray();
        }
        private int NumerKolumny(string nazwa)
        {
            // The first column with a matching name wins; an unknown name throws SSVNotInArray.
            for (int i = 0; i < IloscCols; i++)
                if (nazwa == kolumny[i].Nazwa) return i;
            throw new SSVNotInArray();
        }
        private void KomorkiDodajKolumne()
        {
            for (int i = 0; i < wiersze.Count; i++)
            {
                // Each row is copied into an array sized to the new column count. The last cell
                // starts as an empty string, not null.
                object[] _dane = new object[IloscCols];
                for (int j = 0; j < wiersze[i].IloscKomorek; j++)
                    _dane[j] = wiersze[i][j];
                _dane[IloscCols - 1] = string.Empty;
                wiersze[i].Dane = _dane;
            }
        }
        private void KomorkiUsunKolumne(int numerUsuniety)
        {
            for (int i = 0; i < wiersze.Count; i++)
            {
                // The same index is removed from every row. A row shorter than that index throws
                // ArgumentOutOfRangeException.
                List<object> wiersz = new List<object>(wiersze[i].Dane);
                wiersz.RemoveAt(numerUsuniety);
                wiersze[i].Dane = wiersz.ToArray();
            }
        }
        private int NumerKolumny(SSVKolumna kolumna)
        {
            for (int i = 0; i < IloscCols; i++)
                if (kolumny[i].Nazwa == kolumna.Nazwa) return i;
            throw new SSVException("Nie ma takiej kolumny w zbiorze!");
        }
        /// <summary>
        /// Pads rows of different lengths to the longest one and adds a column per position. For
        /// example, rows of 2 and 4 cells both become 4 cells, the padding is empty strings, and
        /// "Kolumna 0" to "Kolumna 3" are appended after any existing columns.
        /// </summary>
        private void PrzygotujWszystkieWiersze()
        {
            int max = 0;
            for (int i = 0; i < wiersze.Count; i++)
                if (wiersze[i].IloscKomorek > max) { max = wiersze[i].IloscKomorek; }
            for (int i = 0; i < wiersze.Count; i++)
            {
                object[] _dane = new object[max];
                for (int j = 0; j < wiersze[i].IloscKomorek; j++) _dane[j] = wiersze[i][j];
                for (int j = wiersze[i].IloscKomorek; j < max; j++) _dane[j] = string.Empty;
                wiersze[i].Dane = _dane;
            }
            for (int i = 0; i < max; i++)
                kolumny.Add(new SSVKolumna("Kolumna " + i));
        }

        private DataTable Konw()
        {
            DataTable dt = new DataTable(NazwaTabeli);
            // Columns are added by name only, so every DataTable column gets the default string
            // type.
            for (int i = 0; i < IloscCols; i++)
                dt.Columns.Add(kolumny[i].Nazwa);
            // Rows.Add converts each value to the column type. A row with more cells than columns
            // throws ArgumentException.
            for (int i = 0; i < IloscRows; i++)
                dt.Rows.Add(wiersze[i].Dane);
            return dt;
        }
        #endregion
        #region Object i dispose

        /// <summary>
        /// Zwalnia wszystie zasoby wykorzystywane przez bieżąca instancję SSVTable.
        /// </summary>
        public void Dispose()
        {
            // Only the stream is closed. The column and row lists stay usable afterwards.
            if (_stream != null) _stream.Close();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Zwraca ciąg znaków, który przedstawia bieżącą instancję SSVTable.
        /// </summary>
        public override string ToString()
        {
            return Info.Informacja(this);
        }
        #endregion
    }
}
