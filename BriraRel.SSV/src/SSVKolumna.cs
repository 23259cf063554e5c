using System;
using System.Linq;
namespace BriraRel.SSV
{
    /// <summary>
    /// Klasa przechowująca informacje o kolumnie.
    /// </summary>
    [Serializable]
    public class SSVKolumna
    {
        #region Zmienne
        /// <summary>
        /// Header name. Assigning through the Nazwa property can also switch on the ID flag, but
        /// the constructors write this field directly and never set it.
        /// </summary>
        string _nazwa;
        Type _typ_danych;
        bool _ID;
        /// <summary>
        /// Maximum length of a single cell. 0 means no limit. The value is only stored; nothing in
        /// these files enforces it.
        /// </summary>
        int _max_dl;
        bool _rozne_wart;
        #endregion
        #region Konstruktory
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy dla kolumny.
        /// </summary>
        /// <param name="nazwa">Nazwa reprezentowana w nagłówku kolumny.</param>
        /// <param name="typ_danych">Typ przechowywanych danych w kolumnie.</param>
        /// <param name="max_dlugosc">Maksymalna długość pojedynczej komórki kolumny (0 nieograniczone).</param>
        /// <param name="rozne_wartosci">Oznacza czy ma być wymagane by każda komórka przechowywała różne dane.</param>
        public SSVKolumna(string nazwa, Type typ_danych,int max_dlugosc,bool rozne_wartosci)
        {
            // The values are stored exactly as given. A negative length or a null type is kept
            // without any check.
            _nazwa = nazwa;
            _typ_danych = typ_danych;
            _max_dl = max_dlugosc;
            _rozne_wart = rozne_wartosci;
        }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy dla kolumny.
        /// </summary>
        /// <param name="nazwa">Nazwa reprezentowana w nagłówku kolumny.</param>
        /// <param name="typ_danych">Typ przechowywanych danych w kolumnie.</param>
        /// <param name="max_dlugosc">Maksymalna długość pojedynczej komórki kolumny (0 nieograniczone).</param>
        public SSVKolumna(string nazwa, Type typ_danych, int max_dlugosc)
            : this(nazwa, typ_danych, max_dlugosc, false)
        { }

        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy dla kolumny.
        /// </summary>
        /// <param name="nazwa">Nazwa reprezentowana w nagłówku kolumny.</param>
        /// <param name="typ_danych">Typ przechowywanych danych w kolumnie.</param>
        public SSVKolumna(string nazwa, Type typ_danych)
        {
            // This overload leaves the length at 0 (unlimited) and distinct values off, which are
            // the field defaults.
            _nazwa = nazwa;
            _typ_danych = typ_danych;
        }
        /// <summary>
        /// Inicjalizuje nowe wystąpienie klasy dla kolumny.
        /// </summary>
        /// <param name="nazwa">Nazwa reprezentowana w nagłówku kolumny.</param>
        public SSVKolumna(string nazwa)
            : this(nazwa, typeof(String))
        { }
        #endregion
        #region Właściwości

        /// <summary>
        /// Nazwa z nagłówka kolumny.
        /// </summary>
        public string Nazwa
        {
            get{return _nazwa;}
            set
            {
                _nazwa = value;

                // Any name containing "ID" marks the column as an ID column. The match is ordinal
                // and case-sensitive at any position, so "KlientID" and "IDENT" both qualify but
                // "Id" does not. Renaming to a name without "ID" never clears the flag. A null
                // value throws after the field has already been assigned.
                if (value.Contains("ID")) _ID = true;
            }
        }
        /// <summary>
        /// Wskazuje czy to ID.
        /// </summary>
        public bool ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Typ danych w kolumnie.
        /// </summary>
        public Type Typ_Danych { get { return _typ_danych; } set { _typ_danych = value; } }

        /// <summary>
        /// Maksymalna długość pojedynczej komórki w kolumnie.
        /// </summary>
        public int Max_Dlugosc { get { return _max_dl; } set { _max_dl = value; } }
        /// <summary>
        /// Oznacza czy ma być wymagane by każda komórka przechowywała różne dane w tej kolumnie.
        /// </summary>
        public bool Rozroznialne_Wartosci { get { return _rozne_wart; } set { _rozne_wart = value; } }

        #endregion
    }
}
