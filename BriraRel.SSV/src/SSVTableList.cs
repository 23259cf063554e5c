using System;
using System.Collections.Generic;
using System.Data;

namespace BriraRel.SSV
{
    /// <summary>
    /// Lista obiektow typu SSVTable
    /// </summary>
    public class SSVTableList
    {
        private List<SSVTable> _tabele;

        // indeksator
        public SSVTable this[int numer_tabeli]
        {
            get
            {
                if (!(numer_tabeli < 0 || numer_tabeli >= IloscTabel))
                    return _tabele[numer_tabeli];
                else throw new SSVIndexOutOfRange();
            }
            set
            {
                if (!(numer_tabeli < 0 || numer_tabeli >= IloscTabel))
                    _tabele[numer_tabeli] = value;
            }
        }

        // konstruktor 1
        public SSVTableList()
        {
            _tabele = new List<SSVTable>();
        }

        // konstruktor 2
        public SSVTableList(SSVTable svtable)
            : this() { _tabele.Add(svtable); }

        // konstruktor 3
        public SSVTableList(SSVTable[] tabele)
            : this() { _tabele.AddRange(tabele); }

        // konstruktor 4
        public SSVTableList(SSVTableList tabele)
            : this() { _tabele.AddRange(tabele._tabele); }

        internal SSVTableList(List<SSVTable> tabele) : this() { _tabele = tabele; }

        public int IloscTabel
        {
            get { return _tabele.Count; }
        }

        #region metody dodajace i odejmujace tabele
        public void Add()
        {
            Add(new SSVTable());
        }

        /// <summary>
        /// Dodaje tabele do kolekcji
        /// </summary>
        /// <param name="svtable">
        /// Dodawana tabela nie musi byc zainicjalizowana,
        /// bo swoja inicjalizacje otrzyma po wykonaniu metody
        /// </param>
        public void Add(SSVTable svtable)
        {
            if (!_tabele.Contains(svtable))
                _tabele.Add(svtable);
        }

        public void Add(DataTable dt)
        {
            _tabele.Add(new SSVTable(dt));
        }

        /// <summary>
        /// Dodaje i inicjalizuje tabele ze zbioru danych DataSet
        /// </summary>
        public void AddRange(DataSet ds)
        {
            for (int X = 0; X < ds.Tables.Count; X++)
            {
                Add(ds.Tables[X]);
            }
        }

        /// <summary>
        /// Dodaje wszystkie tablice z innego zestawu danych SSVSet
        /// </summary>
        /// <param name="svset">
        /// Zestaw SSVSet z tablicami
        /// </param>
        public void AddRange(SSVSet svset)
        {
            for (int X = 0; X < svset.IloscTabel; X++)
            {
                Add(svset[X]);
            }
        }

        /// <summary>
        /// Dodaje liste tabel
        /// </summary>
        /// <param name="tabele"></param>
        public void AddRange(SSVTable[] tabele)
        {
            for (int X = 0; X < tabele.Length; X++)
            {
                Add(tabele[X]);
            }
        }

        /// <summary>
        /// Dodaje liste tabel
        /// </summary>
        public void AddRange(SSVTableList tabele)
        {
            AddRange(tabele._tabele);
        }

        /// <summary>
        /// Dodaje liste tabel
        /// </summary>
        internal void AddRange(List<SSVTable> tabele)
        {
            for (int X = 0; X < tabele.Count; X++)
            {
                Add(tabele[X]);
            }
        }

        /// <summary>
        /// Usuwa wskazana tabele, o ile taka istnieje
        /// </summary>
        /// <param name="svtable">
        /// Usuwana tabela
        /// </param>
        public void Delete(SSVTable svtable)
        {
            if (_tabele.Contains(svtable))
                _tabele.Remove(svtable);
        }

        /// <summary>
        /// Usuwa tabele na podanym numerze
        /// </summary>
        /// <param name="numer">
        /// Indeks tabeli
        /// </param>
        public void Delete(int numer)
        {
            if (!(numer < 0 || numer >= IloscTabel))
                _tabele.RemoveAt(numer);
        }

        public void Delete(string nazwa)
        {
            Delete(NumerTabeli(nazwa));
        }
        #endregion

        /// <summary>
        /// Zwraca informacje o tym,
        /// czy dana tabela znajduje
        /// sie w zbiorze tabel
        /// </summary>
        /// <param name="value">
        /// Nazwa tabeli
        /// </param>
        /// <returns>
        /// </returns>
        public bool Contains(string value)
        {
            for (int X = 0; X < _tabele.Count; X++)
            {
                if (_tabele[X].NazwaTabeli == value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Zwraca informacje o tym,
        /// czy dana tabela znajduje
        /// sie w zbiorze tabel -
        /// podaje jej numer w zbiorze
        /// </summary>
        /// <param name="value">
        /// Nazwa tabeli
        /// </param>
        /// <returns>
        /// </returns>
        internal int NumerTabeli(string value)
        {
            for (int X = 0; X < _tabele.Count; X++)
            {
                if (_tabele[X].NazwaTabeli == value)
                    return X;
            }
            return -1;
        }
    }
}
