using System;
using BriraRel.SSV;

namespace Hasla
{
    /// <summary>
    /// Klasa do operacji Input/Output
    /// </summary>
    public class Iomanip
    {
        /// <summary>
        /// Path do pliku
        /// </summary>
        private string PATH ;

        /// <summary>
        /// Kodowanie windows jeśli true ASCII jeśli false
        /// </summary>
        bool _kodowanieWindows;

        /// <summary>
        /// Konstruktor bezparametryczny
        /// </summary>
        public Iomanip()
            :this("psw.bin")
        {
            
        }
        SSVSet set = new SSVSet();
        /// <summary>
        /// Konstruktor przyjmujący ścieżkę
        /// </summary>
        /// <param name="path">path do pliku</param>
        public Iomanip(string path)
        {
            PATH = path;
            if (System.IO.File.Exists(path))
            {
                Load();
            }
            else
            {
                Stworz_nowe();
            }
        }

        /// <summary>
        /// Stwórz nowy zestaw
        /// </summary>
        void Stworz_nowe()
        {
            set = new SSVSet("Hasła");
            
            
            set.Add("Psw");
            set.Add("Hasla");
            set.Add("Linki");
            set.Add("Inne");

            set.Add("A_Tag");
            set.Add("A_Rodzaj");
            
            set.Add("Ustawienia");



            set["Psw"].AddColumn("Password");
            
            //hasło 1
            set["Psw"].AddRow();
            //hasło 2
            set["Psw"].AddRow();




            set["Hasla"].AddColumn("Rekord");
            set["Linki"].AddColumn("Rekord");
            set["Inne"].AddColumn("Rekord");

            set["A_Tag"].AddRow("Serwis internetowy");
            set["A_Tag"].AddRow("Serwis");
            set["A_Tag"].AddRow("Warez");
            set["A_Tag"].AddRow("Bank");
            set["A_Tag"].AddRow("Poczta");
            set["A_Tag"].AddRow("Programy");
            set["A_Tag"].AddRow("Blog");
            set["A_Tag"].AddRow("Hosting");
            set["A_Tag"].AddRow("Serwer");
            set["A_Tag"].AddRow("Śmieszne");
            set["A_Tag"].AddRow("Głupie");
            set["A_Tag"].AddRow("Sklepy");
            set["A_Tag"].AddRow("Komunikatory");


            set["A_Rodzaj"].AddRow("Normalny");
            set["A_Rodzaj"].AddRow("Ukryty");

            set.SaveBinary(PATH);

        }

        /// <summary>
        /// Lista autouzupełnień
        /// </summary>
        /// <param name="Rodzaj">nazwa listy, np. Tag lub Rodzaj</param>
        /// <returns></returns>
        internal string[] Autouzupelnienia(string Rodzaj)
        {
            string[] wynik=new string[set["A_"+Rodzaj].IloscRows];
            for (int i = 0; i < set["A_" + Rodzaj].IloscRows; i++)
            {
                wynik[i] = set["A_" + Rodzaj][i, 0].ToString();
            }
            return wynik;
        }

        /// <summary>
        /// Laduj dane z pliku
        /// </summary>
        void Load()
        {
            if (System.IO.File.Exists(PATH))
            {
                try
                {
                    //wczytaj zestaw z pliku
                    
                    
                        set.LoadBinary(PATH);
                    
                    

                    
                    {
                        //proba wykonania metody methoda na polu set["Ustawienia"][0,0]
                        try
                        {
                            TabelaUstawien test = (TabelaUstawien)set["Ustawienia"][0, 0];
                            test.ToString();
                        }
                        catch(Exception)
                        {
                            //jeśli nie istnieje
                            set["Ustawienia"] = ZrobUstawienia();
                        }

                        //wczytaj ustawienia
                        Statyczne.ListaUstawien = (TabelaUstawien)set["Ustawienia"][0,0];
                    }
                    
                }
                catch (Exception)
                {
                    // Nieczytelny plik nie daje pustego zestawu: błąd trafia do wołającego.
                    throw;
                }

            }
        }

        /// <summary>
        /// Zrób ustawienia
        /// </summary>
        /// <returns></returns>
        SSVTable ZrobUstawienia()
        {

            //ustawienia
            SSVTable settings = new SSVTable("Ustawienia");
            settings.AddColumn("Value");

            TabelaUstawien ustaw = new TabelaUstawien();
            ustaw.MaskujHasla = true;
            ustaw.PasswordChar = '●';

            settings.AddRow(ustaw);
            return settings;
        }

        /// <summary>
        /// Wprowadza nowy rekord
        /// </summary>
        /// <param name="rekord"></param>
        /// <param name="tabela"></param>
        internal void AddRekord(Rekord rekord, string tabela)
        {
            set[tabela].AddRow(Statyczne.ZakodujRekord(rekord));
        }

        /// <summary>
        /// Zapisuje zestaw w formacie binarnym
        /// </summary>
        internal void SaveBinary()
        {
            //ustawienia
            set["Ustawienia"] = ZrobUstawienia();
            set["Ustawienia"][0, 0] = Statyczne.ListaUstawien;

            
            //zapisz
            set.SaveBinary(PATH);
        }

        /// <summary>
        /// Save xml
        /// </summary>
        /// <param name="path"></param>
        internal void SaveXML(string path)
        {
            set.WriteXML(path);
        }

        /// <summary>
        /// Zmiana hasła 1
        /// </summary>
        /// <param name="haslo"></param>
        internal void ZmienHasloPierwsze(string haslo)
        {
            set["Psw"][0, 0] = Kodowanie.MD5Kodowanie(haslo);
            PrzekodujCalaBaze(Statyczne.Haslo1, Statyczne.Haslo2,haslo,Statyczne.Haslo2);
            Statyczne.Haslo1 = haslo;
        }

        /// <summary>
        /// przekoduje całą bazę jeszcze raz inaczej
        /// </summary>
        void PrzekodujCalaBaze(string stare_haslo1, string stare_haslo2, string haslo1, string haslo2)
        {
            string[] zestaw = { "Hasla", "Linki", "Inne" };

            for (int j = 0; j < zestaw.Length; j++)
            {
                for (int i = 0; i < IloscWpisow(zestaw[j]); i++)
                {
                    SetItem(i, GetItem(i, zestaw[j], stare_haslo1,stare_haslo2), zestaw[j], haslo1,haslo2);
                }
            }

        }

        /// <summary>
        /// Zmiana hasła 2
        /// </summary>
        /// <param name="haslo"></param>
        internal void ZmienHasloDrugie(string haslo)
        {
            set["Psw"][1, 0] = Kodowanie.MD5Kodowanie(haslo);
            PrzekodujCalaBaze(Statyczne.Haslo1, Statyczne.Haslo2, Statyczne.Haslo1, haslo);
            Statyczne.Haslo2 = haslo;
        }

        /// <summary>
        /// Zmień oba hasła
        /// </summary>
        /// <param name="haslo1"></param>
        /// <param name="haslo2"></param>
        internal void ZmienHasla(string haslo1, string haslo2)
        {
            ZmienHasloPierwsze(haslo1);
            ZmienHasloDrugie(haslo2);
        }

        /// <summary>
        /// Sprawdza czy mamy ustalone hasło
        /// </summary>
        internal bool JestHaslo()
        {
            if (set["Psw"][0, 0] != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sprawdza czy w oknie wprowadzono poprawne hasło
        /// </summary>
        /// <param name="haslo"></param>
        /// <returns></returns>
        internal bool SprHaslo1(string haslo)
        {
            if(set["Psw"][0, 0].ToString() == Kodowanie.MD5Kodowanie(haslo))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Sprawdza czy w oknie wprowadzono poprawne hasło
        /// </summary>
        /// <param name="haslo"></param>
        /// <returns></returns>
        internal bool SprHaslo2(string haslo)
        {
            if (set["Psw"][1, 0].ToString() == Kodowanie.MD5Kodowanie(haslo))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pobiera ilość rzędów
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        internal int IloscWpisow(string tabela)
        {
            return set[tabela].IloscRows;
        }

        /// <summary>
        /// Pobiera wpis
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="tabela"></param>
        /// <returns></returns>
        internal Rekord GetItem(int wiersz, string tabela)
        {
            return Statyczne.OdkodujRekord((Rekord)set[tabela][wiersz, 0]);
        }

        /// <summary>
        /// Pobiera wpis od razu odkodowany
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="tabela"></param>
        /// <returns></returns>
        internal Rekord GetItem(int wiersz, string tabela,string haslo1,string haslo2)
        {
            return Statyczne.OdkodujRekord((Rekord)set[tabela][wiersz, 0],haslo1,haslo2);
        }

        /// <summary>
        /// Czy rekord iest ukryty
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="tabela"></param>
        /// <returns></returns>
        internal bool CzyUkryty(int wiersz, string tabela)
        {
            return ((Rekord)set[tabela][wiersz, 0]).Ukryty;
        }

        /// <summary>
        /// Ustawia wpis
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="rekord"></param>
        /// <param name="tabela"></param>
        internal void SetItem(int wiersz, Rekord rekord, string tabela)
        {
            if (wiersz < set[tabela].IloscRows)
            {
                set[tabela][wiersz, 0] = Statyczne.ZakodujRekord(rekord);
            }
        }
        /// <summary>
        /// Ustawia wpis
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="rekord"></param>
        /// <param name="tabela"></param>
        internal void SetItem(int wiersz, Rekord rekord, string tabela, string haslo1, string haslo2)
        {
            if (wiersz < set[tabela].IloscRows)
            {
                set[tabela][wiersz, 0] = Statyczne.ZakodujRekord(rekord,haslo1,haslo2);
            }
        }

        /// <summary>
        /// Usuwanie wpisu
        /// </summary>
        /// <param name="wiersz"></param>
        /// <param name="tabela"></param>
        internal void RemoveItem(int wiersz, string tabela)
        {
            set[tabela].DeleteRow(wiersz);
        }

        /// <summary>
        /// Kodowanie windows jeśli true ASCII jeśli false
        /// </summary>
        internal bool KodowanieWindows
        {
            get { return _kodowanieWindows; }
            set
            {
                _kodowanieWindows = value;
                SaveBinary();
            }
        }
    }
}
