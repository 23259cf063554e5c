/*
 * Tests of the SSV table library. They cover round trips of SSVTable and SSVSet through the SSV
 * text format, INI, binary files, DataTable/DataSet and XML, plus editing of cells, rows, columns
 * and table lists. Each test gets a fresh temporary directory from the constructor, and Dispose
 * removes it. The static SSVStatyczne.NazwyKolumn flag is shared by every table and changed by
 * loading, so the constructor resets it and the assembly attribute runs tests one at a time.
 */
using System;
using System.Data;
using System.IO;
using BriraRel.SSV;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class BibliotekaTests : IDisposable
    {
        readonly string katalog = Path.Combine(Path.GetTempPath(), "ssv_" + Guid.NewGuid().ToString("N"));

        public BibliotekaTests()
        {
            Directory.CreateDirectory(katalog);
            // flaga jest wspolna dla wszystkich tabel; kazdy test zaczyna od stanu programu
            SSVStatyczne.NazwyKolumn = false;
        }

        public void Dispose()
        {
            // A table still holding one of its files open can make the delete fail; that
            // IOException is swallowed so leftover handles do not fail the test.
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        string Plik(string nazwa) { return Path.Combine(katalog, nazwa); }

        static SSVTable Osoby()
        {
            SSVTable t = new SSVTable("Osoby");
            t.AddColumns(new[] { "ID", "Imie", "Miasto" });
            t.AddRow("1", "Jan", "Krakow");
            t.AddRow("2", "Ewa", "Gdansk");
            return t;
        }

        /// <summary>
        /// Saves the two-row Osoby table, disposes it and loads the file into a fresh table, which
        /// stays bound to that file for a later Save().
        /// </summary>
        static SSVTable ZapisaneIWczytane(string plik)
        {
            SSVTable o = Osoby();
            o.Save(plik);
            o.Dispose();
            SSVTable t = new SSVTable();
            t.Load(plik);
            return t;
        }

        [Fact]
        public void SSV_ZapisIOdczytDajaTeSameKomorki()
        {
            string plik = Plik("osoby.ssv");
            SSVTable t = Osoby();
            t.Save(plik);
            t.Dispose();
            // Saved files start with a header line of column names after //, each name followed by
            // a tab and a semicolon.
            Assert.StartsWith("//ID\t;Imie\t;Miasto", File.ReadAllText(plik));

            SSVTable w = new SSVTable();
            w.Load(plik);
            Assert.Equal(3, w.IloscCols);
            Assert.Equal("Krakow", w[0, "Miasto"]);
            // Row indexes count data rows only: row 1 is the second person and column 1 is Imie.
            Assert.Equal("Ewa", w[1, 1]);
            // Save without a path writes back to the loaded file, and the reload below sees the
            // same cells.
            w.Save();
            w.Dispose();
            w = new SSVTable();
            w.Load(plik);
            Assert.Equal("Gdansk", w[1, 2]);
            w.Dispose();
        }

        [Fact]
        public void SSV_SaveBezSciezkiNadpisujePlikIDzialaPonownie()
        {
            string plik = Plik("osoby.ssv");
            SSVTable t = ZapisaneIWczytane(plik);
            t.DeleteRow(0);
            t.Save();
            t.Save();
            t.Dispose();
            // The file holds the header plus the one row left after DeleteRow(0); saving twice
            // duplicates nothing.
            Assert.Equal(2, File.ReadAllLines(plik).Length);
            // A table that was never loaded or saved has no file to write to.
            Assert.Throws<SSVException>(() => new SSVTable().Save());

            // Load i Save(sciezka) do innego pliku zwalniaja poprzedni
            string drugi = Plik("drugi.ssv");
            t = ZapisaneIWczytane(plik);
            t.Load(plik);
            t.Save(drugi);
            // Opening with FileShare.None throws if any handle is still open, so this line itself
            // checks that Save(drugi) released plik.
            new FileStream(plik, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            t.Load(plik);
            new FileStream(drugi, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            t.Dispose();
        }

        [Fact]
        public void SSV_PolaWCudzyslowieZachowujaSeparatorICudzyslow()
        {
            string plik = Plik("cytaty.ssv");
            // The header here has no tabs. The quoted first field holds the separator and the
            // second holds a doubled quote, which reads back as one quote.
            File.WriteAllText(plik, "//A;B\n\"a;b\";\"x\"\"y\"\n");
            SSVTable t = new SSVTable();
            t.Load(plik);
            Assert.Equal(new[] { "a;b", "x\"y" }, t.GetSSVRow(0));
            t.Dispose();

            // bez naglowka pierwsza linia jest juz wierszem
            File.WriteAllText(plik, "a;b\nc;d\n");
            // A disposed table can be loaded again.
            t.Load(plik);
            Assert.Equal(2, t.IloscRows);
            Assert.Equal(new[] { "a", "b" }, t.GetSSVRow(0));
            t.Dispose();
        }

        [Fact]
        public void INI_TabelaIZbiorDwochTabel()
        {
            string plik = Plik("t.ini");
            SSVTable t = new SSVTable("Opcje");
            t.AddRow("kolor", "niebieski");
            // Rows may differ in length when the table has no columns; a row with several values
            // is written as key = {v1, v2, v3}.
            t.AddRow("rozmiar", "10", "20", "30");
            t.SaveINI(plik);
            Assert.Contains("rozmiar = {10, 20, 30}", File.ReadAllText(plik));
            SSVTable w = new SSVTable();
            w.LoadINI(plik);
            Assert.Equal("niebieski", w[0, 1]);
            // Loaded INI rows keep the key as their first value, so the value sits in column 1.
            Assert.Equal(new object[] { "rozmiar", "10", "20", "30" }, w.Wiersze[1].Dane);
            // zapis z powrotem do wczytanego pliku
            w.AddRow("jezyk", "pl");
            w.SaveINI(plik);
            SSVTable ponownie = new SSVTable();
            ponownie.LoadINI(plik);
            // SaveINI on a table loaded from INI rewrites that file, and the added row comes back
            // at index 2.
            Assert.Equal("pl", ponownie[2, 1]);

            string plikZbioru = Plik("s.ini");
            SSVSet s = new SSVSet("Zbior");
            s.Add(t);
            SSVTable druga = new SSVTable("Inne");
            druga.AddRow("klucz", "wartosc");
            s.Add(druga);
            s.SaveINI(plikZbioru);
            SSVSet ws = new SSVSet();
            ws.LoadINI(plikZbioru);
            Assert.Equal(2, ws.IloscTabel);
            // Tables keep their saved order and can be reached by index or by name.
            Assert.Equal("Opcje", ws[0].NazwaTabeli);
            Assert.Equal(2, ws["Opcje"].IloscRows);
            Assert.Equal("wartosc", ws["Inne"][0, 1]);
            ws.SaveINI(plikZbioru);
            SSVSet wsPonownie = new SSVSet();
            wsPonownie.LoadINI(plikZbioru);
            Assert.Equal("wartosc", wsPonownie["Inne"][0, 1]);

            // pusta tabela i pusty zbior wracaja puste; brak pliku to blad, a plik nie powstaje
            new SSVTable("Pusta").SaveINI(plik);
            // LoadINI replaces earlier rows: w held three rows and now holds none.
            w.LoadINI(plik);
            Assert.Equal(0, w.IloscRows);
            new SSVSet().SaveINI(plikZbioru);
            ws.LoadINI(plikZbioru);
            Assert.Equal(0, ws.IloscTabel);
            Assert.Throws<FileNotFoundException>(() => w.LoadINI(Plik("brak.ini")));
            Assert.False(File.Exists(Plik("brak.ini")));
        }

        [Fact]
        public void INI_OdczytPoWczytaniuSSVZNaglowkiem()
        {
            // wczytanie pliku z naglowkiem wlacza wspolna flage nazw kolumn
            ZapisaneIWczytane(Plik("osoby.ssv")).Dispose();
            string plik = Plik("m.ini");
            SSVTable t = new SSVTable("Miasta");
            t.AddColumns(new[] { "ID", "Nazwa" });
            t.AddRow("1", "Gdansk");
            t.AddRow("2", "Torun");
            t.SaveINI(plik);
            SSVTable w = new SSVTable();
            w.LoadINI(plik);
            // With the flag on, the second INI row still comes back as exactly its two values.
            Assert.Equal(new object[] { "2", "Torun" }, w.Wiersze[1].Dane);
        }

        [Fact]
        public void Binarny_TabelaIZbiorZachowujaNazwy()
        {
            string plik = Plik("t.bin");
            Osoby().SaveBinary(plik);
            SSVTable t = new SSVTable();
            t.LoadBinary(plik);
            Assert.Equal("Osoby", t.NazwaTabeli);
            // Binary files keep the table name and the column names, so cells are found by name
            // after loading.
            Assert.Equal("Gdansk", t[1, "Miasto"]);

            SSVSet s = new SSVSet("Zbior");
            s.Add(Osoby());
            // Add with a name creates an empty table, which survives the round trip with zero
            // rows.
            s.Add("Pusta");
            s.SaveBinary(plik);
            SSVSet w = new SSVSet();
            w.LoadBinary(plik);
            Assert.Equal("Zbior", w.Namespace);
            Assert.Equal("Jan", w["Osoby"][0, 1]);
            Assert.Equal(0, w["Pusta"].IloscRows);
        }

        [Fact]
        public void DataTableIXml_PrzechodzaWObieStrony()
        {
            DataTable dt = new DataTable("Ceny");
            dt.Columns.Add("Towar");
            dt.Columns.Add("Cena", typeof(int));
            dt.Rows.Add("chleb", 4);
            SSVTable t = new SSVTable(dt);
            // Columns built from a DataTable keep their types, so the cell holds the int 4 while
            // GetSSVRow below gives its text.
            Assert.Equal(typeof(int), t.Kolumny[1].Typ_Danych);
            Assert.Equal(4, t[0, "Cena"]);
            DataTable z = t.Konwertuj();
            Assert.Equal("Ceny", z.TableName);
            Assert.Equal("chleb", z.Rows[0]["Towar"]);
            Assert.Equal(new[] { "chleb", "4" }, t.GetSSVRow(0));

            // z nazwami kolumn puste i wstawione wiersze dostaja kolumny tabeli
            SSVTable n = new SSVTable(dt);
            n.AddRow();
            n.Wiersze.Add();
            n.Wiersze.Insert(new object[] { "maslo", 7 }, 0);
            // The four rows are chleb, the two empty rows and maslo inserted at index 0.
            Assert.Equal(4, n.IloscRows);
            Assert.Equal(7, n.Wiersze[0].PobierzWartosc("Cena"));
            // Insert needs one value per column, so a single value for two columns throws.
            Assert.Throws<SSVException>(() => n.Wiersze.Insert(new object[] { "ser" }, 0));

            DataSet ds = new DataSet("Sklep");
            ds.Tables.Add(dt);
            SSVSet s = new SSVSet(ds);
            string xml = Plik("s.xml");
            s.WriteXML(xml);
            SSVSet w = new SSVSet();
            w.ReadXML(xml);
            Assert.Equal("chleb", w["Ceny"][0, 0]);
            // AddRange with a DataSet appends its tables to the set read from XML.
            w.AddRange(new DataSet { Tables = { new DataTable("Druga") } });
            Assert.Equal(2, w.IloscTabel);

            string ssv = Plik("c.ssv");
            t.Save(ssv);
            t.Dispose();
            SSVTable k = ZapisaneIWczytane(Plik("osoby.ssv"));
            DataTable zPliku = k.Konwertuj(ssv);
            // Converting a file reads its values as text, so Cena comes back as the string 4.
            Assert.Equal("4", zPliku.Rows[0]["Cena"]);
            // zamkniety jest tylko plik konwersji; wlasny plik tabeli dalej przyjmuje Save()
            new FileStream(ssv, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            k.Save();
            k.Dispose();
            Assert.Throws<SSVException>(() => new SSVTable().Konwertuj(Plik("brak.ssv")));
        }

        [Fact]
        public void Edycja_KomorkiWierszeKolumnyITabele()
        {
            SSVTable t = new SSVTable("T");
            t.AddColumns(new[] { "Imie", "KlientID" });
            t.AddRow("Jan", "7");
            t.AddRow("Ewa", "9");
            t.Kolumny[1].ID = true;
            // kolumna z ID nie jest pierwsza: wiersz szukany po jej tekscie
            Assert.Equal("Ewa", t["9", "Imie"]);
            t["7", 0] = "Janek";
            Assert.Equal("Janek", t[0, t.Kolumny[0]]);
            Assert.Throws<SSVNotInArray>(() => t["5", 0]);

            t.InsertRow(new object[] { "Ola", "3" }, 1);
            Assert.Equal("Ola", t[1, 0]);
            // With the third argument true no row is added, and the count stays at 3.
            t.InsertRow(new object[] { "Ala", "4" }, 1, true);
            Assert.Equal(3, t.IloscRows);
            t.DeleteRow(t.Wiersze[1]);
            Assert.Equal("Ewa", t[1, 0]);

            t.AddColumn("Miasto");
            // A new column fills the existing rows with empty strings.
            Assert.Equal(string.Empty, t[1, "Miasto"]);
            t.DeleteColumn("Imie");
            Assert.Equal(new object[] { "9", string.Empty }, t.Wiersze[1].Dane);
            Assert.Throws<SSVException>(() => t.AddColumn("Miasto"));
            Assert.Throws<SSVException>(() => t.DeleteColumn("Brak"));
            Assert.Throws<SSVIndexOutOfRange>(() => t[5, 0]);
            // InsertRow needs the index of an existing row: with two rows, 2 is out of range, so
            // it cannot append.
            Assert.Throws<SSVIndexOutOfRange>(() => t.InsertRow(new object[] { "x", "y" }, 2));
            Assert.Throws<SSVNotInArray>(() => t[0, "Brak"]);

            SSVSet s = new SSVSet();
            s.Add("A");
            // A second Add with the same name adds nothing, so the set ends up holding A and t.
            s.Add("A");
            s.AddRange(new[] { t });
            Assert.Equal(2, s.IloscTabel);
            s.Delete("A");
            Assert.Same(t, s[0]);
            Assert.Throws<SSVIndexOutOfRange>(() => s["A"]);
            // Deleting an unknown name changes nothing.
            s.Delete("Brak");
            Assert.Equal(1, s.IloscTabel);
            SSVTableList lista = new SSVTableList(t);
            // The copy has its own list holding the same table objects: deleting from lista leaves
            // kopia holding t.
            SSVTableList kopia = new SSVTableList(lista);
            lista.Delete(t);
            Assert.Equal(0, lista.IloscTabel);
            Assert.Same(t, kopia[0]);
        }

        [Fact]
        public void Odczyt_InfoKonsolaIKursorWierszy()
        {
            string plik = Plik("osoby.ssv");
            SSVTable t = ZapisaneIWczytane(plik);
            // ToString lists the row and column counts and each column's name and type.
            Assert.Contains("Liczba wierszy: 2; Liczba kolumn: 3", t.ToString());
            Assert.Contains("Miasto, System.String", t.ToString());

            StringWriter konsola = new StringWriter();
            TextWriter stara = Console.Out;
            // Console output is redirected and restored in finally, even if the table throws.
            Console.SetOut(konsola);
            try { t.WypiszWKonsoli(); } finally { Console.SetOut(stara); }
            Assert.Contains("2; Ewa; Gdansk; ", konsola.ToString());

            Assert.Equal("Ewa", t.GetSSVRow(1)[1]);
            // Without an index, GetSSVRow walks a cursor that starts at row 0 and wraps after the
            // last row; the indexed call above does not move it.
            Assert.Equal("1", t.GetSSVRow()[0]);
            Assert.Equal("2", t.GetSSVRow()[0]);
            Assert.Equal("1", t.GetSSVRow()[0]);
            Assert.Throws<SSVIndexOutOfRange>(() => t.GetSSVRow(2));
            t.Dispose();
        }
    }
}
