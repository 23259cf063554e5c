using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using System.Data;

namespace BriraRel.SSV
{
    [Serializable()]
    public class SSVSet
    {
        private SSVTableList _tabele;
        private string _namespace;

        public string Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }

        internal SSVTableList Tabele
        {
            get { return _tabele; }
        }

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

        public SSVTable this[string nazwa_tabeli]
        {
            get
            {
                int nt = _tabele.NumerTabeli(nazwa_tabeli);
                if (nt > -1)
                    return _tabele[nt];
                else throw new SSVIndexOutOfRange();
            }
            set
            {
                int nt = _tabele.NumerTabeli(nazwa_tabeli);
                if (nt > -1)
                    _tabele[nt] = value;
            }
        }

        public int IloscTabel
        {
            get { return _tabele.IloscTabel; }
        }

        // konstruktor
        public SSVSet() : this("SSVSet1", new SSVTableList()) { }

        public SSVSet(string nazwa)
            : this(nazwa, new SSVTableList()) { }
        // konstruktor 1

        public SSVSet(SSVTableList tabele) : this("SSVSet1",tabele) { }
        // konstruktor 2

        // pelny konstruktor
        public SSVSet(string nazwa, SSVTableList tabele)
        {
            _namespace = nazwa;
            _tabele = tabele;
        }

        // kontruktor 3
        public SSVSet(DataSet dataset)
        {
            _namespace = dataset.DataSetName;
            ReadDataSet(dataset);
        }

        #region zaladowanie i zapis z/do pliku XML
        /// <summary>
        ///  Importuje i ładuje zawartość pliku XML do zbioru danych.
        /// </summary>
        /// <param name="path">
        /// Ścieżka do pliku XML
        /// </param>
        public void ReadXML(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path, XmlReadMode.Auto);
            ReadDataSet(ds);
        }

        /// <summary>
        ///  Zapisuje zawartość zbioru danych do pliku XML.
        /// </summary>
        /// <param name="path">
        /// Ścieżka do pliku XML
        /// </param>
        public void WriteXML(string path)
        {
            ReadSSVSet().WriteXml(path, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Importuje zbiór DataSet
        /// </summary>
        /// <param name="ds"></param>
        private void ReadDataSet(DataSet ds)
        {
            _tabele = new SSVTableList();
            for (int X = 0; X < ds.Tables.Count; X++)
            {
                _tabele.Add(new SSVTable(ds.Tables[X]));
            }
        }

        /// <summary>
        /// Tworzy i zwraca obiekt DataSet na podstawie tego obiektu
        /// </summary>
        private DataSet ReadSSVSet()
        {
            DataSet ds = new DataSet(Namespace);

            for (int X = 0; X < IloscTabel; X++)
            {
                ds.Tables.Add(this[X].Konwertuj());
            }
            
            return ds;
        }
        #endregion

        #region zapisywanie i ladowanie z pliku binarnego
        /// <summary>
        /// Zapisuje zbior danych do pliku binarnego
        /// </summary>
        public void SaveBinary(string path)
        {
            SSVBinary.SaveSet(path, this);
        }

        /// <summary>
        /// Laduje zbior danych z pliku binarnego
        /// </summary>
        public void LoadBinary(string path)
        {
            SSVBinary.LoadSet(path, ref _namespace, ref _tabele);
        }
        #endregion

        #region dodawanie i usuwanie tabel

        public void Add()
        {
            _tabele.Add();
        }

        /// <summary>
        /// Dodaje tabelę SSV do zbioru tabel
        /// </summary>
        public void Add(SSVTable svtable)
        {
            _tabele.Add(svtable);
        }

        /// <summary>
        /// Dodaje tabelę o podanej nazwie, w przypadku jej nieistnienia
        /// </summary>
        public void Add(string nazwa_tabeli)
        {
            if (!_tabele.Contains(nazwa_tabeli))
                _tabele.Add(new SSVTable(nazwa_tabeli));
        }

        public void Add(DataTable dt)
        {
            _tabele.Add(dt);
        }

        /// <summary>
        /// Dodaje i inicjalizuje tabele ze zbioru danych DataSet
        /// </summary>
        /// <param name="ds"></param>
        public void AddRange(DataSet ds)
        {
            _tabele.AddRange(ds);
        }

        /// <summary>
        /// Dodaje tabele z innego zbioru SSVSet
        /// </summary>
        /// <param name="svset"></param>
        public void AddRange(SSVSet svset)
        {
            _tabele.AddRange(svset);
        }

        /// <summary>
        /// Dodaje liste tabel
        /// </summary>
        /// <param name="tabele"></param>
        public void AddRange(SSVTable[] tabele)
        {
            _tabele.AddRange(tabele);
        }

        /// <summary>
        /// Dodaje liste tabel
        /// </summary>
        public void AddRange(SSVTableList tabele)
        {
            _tabele.AddRange(tabele);
        }

        /// <summary>
        /// Usuwa podany obiekt tabeli
        /// </summary>
        public void Delete(SSVTable svtable)
        {
            _tabele.Delete(svtable);
        }

        /// <summary>
        /// Usuwa tabele na podanym numerze
        /// </summary>
        public void Delete(int numer)
        {
            _tabele.Delete(numer);
        }

        /// <summary>
        /// Usuwa tabele z podana nazwa
        /// </summary>
        /// <param name="nazwa"></param>
        public void Delete(string nazwa)
        {
            _tabele.Delete(nazwa);
        }
        #endregion

        #region metody ogolne

        public override string ToString()
        {
            return Info.Informacja(this);
        }
        
        /// <summary>
        /// zwalnia dysk. zasoby wewnetrznych
        /// listach obiektow
        /// </summary>
        public void Dispose()
        {
            for (int X = 0; X < _tabele.IloscTabel; X++)
            {
                this[X].Dispose();
            }
            GC.SuppressFinalize(this);
        }

        #endregion

        #region zapisywanie i ladowanie z pliku INI
        public void SaveINI(string path)
        {
            SSVINI iniEdit = new SSVINI();
            iniEdit.SaveSet(path, this);
        }

        public void LoadINI(string path)
        {
            SSVINI iniEdit = new SSVINI();

            SSVSet tempSet = iniEdit.OpenSet(path);

            _namespace = tempSet._namespace;
            _tabele = tempSet._tabele;
        }
        #endregion
    }
}
