/*
 * End-to-end tests of the password program, driven through its real windows. HaslaBaza gives every
 * test a fresh working directory with an empty Profiles folder, resets the session state in
 * Statyczne and the culture, and disposes all open forms afterwards. Its helpers create profiles
 * and records, log in through the Login window, read private fields by reflection and answer modal
 * dialogs. Each test builds its data on disk first, then acts on the forms and checks both the
 * window contents and what a freshly loaded Iomanip reads back from the profile file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using BriraRel.SSV;
using Hasla;
using Hasla.Kontrolki;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program w tymczasowym folderze roboczym: profile w Profiles/, okna tworzone w kodzie (pod Xvfb).
    /// </summary>
    public class HaslaBaza : IDisposable
    {
        readonly string stary = Directory.GetCurrentDirectory();
        readonly string katalog = Path.Combine(Path.GetTempPath(), "hasla_" + Guid.NewGuid().ToString("N"));

        public HaslaBaza()
        {
            Directory.CreateDirectory(Path.Combine(katalog, "Profiles"));
            // The program uses relative paths like Profiles/Psw_name.bin, so the working directory
            // itself is switched; Dispose restores the original.
            Directory.SetCurrentDirectory(katalog);
            SSVStatyczne.NazwyKolumn = false;
            // English culture so that the asserted message texts match.
            Statyczne.Culture_info = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = Statyczne.Culture_info;
            Statyczne.Haslo1 = Statyczne.Haslo2 = null;
            Statyczne.Dostep_Haslo2 = false;
            // Static session state would carry over between tests, so all of it starts empty.
            Statyczne.Io = null;
        }

        public void Dispose()
        {
            // Copied to a list first, because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Directory.SetCurrentDirectory(stary);
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        protected static Iomanip Profil(string nazwa, string haslo1, string haslo2)
        {
            Iomanip io = new Iomanip("Profiles/Psw_" + nazwa + ".bin");
            io.ZmienHasla(haslo1, haslo2);
            io.SaveBinary();
            // Makes the new profile current, which Dodaj and Przegladarka rely on.
            Statyczne.Io = io;
            return io;
        }

        protected static void Dodaj(string nazwa, string haslo, bool ukryty, params string[] tagi)
        {
            Rekord r = new Rekord { Nazwa = nazwa, Login = "login_" + nazwa, Haslo = haslo, Mail = nazwa + "@example.com", Link = "", Tags = tagi, Ukryty = ukryty };
            // Adds straight to the Hasla table and saves at once, without going through the
            // windows.
            Statyczne.Io.AddRekord(r, "Hasla");
            Statyczne.Io.SaveBinary();
        }

        /// <summary>
        /// Loguje przez okno Login, jak użytkownik po starcie programu.
        /// </summary>
        protected static Form1 Zaloguj(string profil, string haslo)
        {
            // Cleared as at program start, so access from an earlier login does not carry over.
            Statyczne.Io = null;
            Statyczne.Haslo1 = Statyczne.Haslo2 = null;
            Statyczne.Dostep_Haslo2 = false;
            // Forms open before the call are excluded, so the result is only a window this login
            // opened, or null when the login failed.
            Form1[] przed = Application.OpenForms.OfType<Form1>().ToArray();
            Login login = new Login();
            login.Show();
            ComboBox lista = Pole<ComboBox>(login, "b_lista");
            lista.SelectedItem = profil;
            Pole<MaskedTextBox>(login, "b_haslo").Text = haslo;
            login.Loguj();
            return Application.OpenForms.OfType<Form1>().Except(przed).SingleOrDefault();
        }

        protected static T Pole<T>(object o, string nazwa)
        {
            // Reads an instance field, public or private, by its exact name.
            return (T)o.GetType().GetField(nazwa, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static void Klik(object o, string przycisk)
        {
            // PerformClick raises the same Click handler that a user click would.
            Pole<Button>(o, przycisk).PerformClick();
        }

        /// <summary>
        /// Wpisuje hasło w nakładkę logowanie leżącą na danej kontrolce i zatwierdza je.
        /// </summary>
        protected static void PodajHaslo(Control gdzie, string haslo)
        {
            logowanie log = gdzie.Controls.OfType<logowanie>().Single();
            Pole<TextBox>(log, "t_haslo").Text = haslo;
            Klik(log, "b_ok");
        }

        protected static void Wybierz(Lista lista, int wiersz)
        {
            lista._lista.Items[wiersz].Selected = true;
            // The handler is called directly so the list updates its shown record as it would on
            // the selection event.
            lista._lista_SelectedIndexChanged(null, EventArgs.Empty);
        }

        protected static string[] Widoczne(Lista lista)
        {
            // The first-column text of each row, that is, the record names in display order.
            return lista._lista.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Obsługuje okno modalne otwarte przez kliknięcie: czeka, aż się pokaże, i wykonuje na nim akcję.
        /// </summary>
        protected static void GdyOtwarte<T>(Action<T> akcja) where T : Form
        {
            // Must be set up before the click: ShowDialog blocks the test until the dialog closes,
            // and this WinForms timer keeps ticking inside the dialog's message loop every 50 ms.
            System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (okno == null) return;
                // Stopped before the action runs, so a later tick cannot act on the same window or
                // a new one again.
                zegar.Stop();
                zegar.Dispose();
                akcja(okno);
            };
            zegar.Start();
        }
    }

    public class HaslaTests : HaslaBaza
    {
        [Fact]
        public void Start_LoginListujeProfile()
        {
            Profil("dom", "haslo1", "ukryte2");
            Profil("praca", "haslo1", "ukryte2");
            // Files without the Psw_ prefix, like inny.bin, are not listed, and listed names lose
            // the prefix and extension.
            File.WriteAllText("Profiles/inny.bin", "");
            Login login = new Login();
            ComboBox lista = Pole<ComboBox>(login, "b_lista");
            // Sorted here so the test does not depend on directory order.
            Assert.Equal(new[] { "dom", "praca" }, lista.Items.Cast<string>().OrderBy(s => s).ToArray());
            Assert.Equal(0, lista.SelectedIndex);
        }

        [Fact]
        public void NowyProfil_TworzyPlikILogujeDoNiego()
        {
            Login login = new Login();
            login.Show();
            Klik(login, "b_new");
            Assert.False(login.Visible);
            NewAccount okno = Application.OpenForms.OfType<NewAccount>().Single();
            Pole<TextBox>(okno, "t_nazwa").Text = "dom";
            Pole<TextBox>(okno, "t_haslo1").Text = "abc";
            Pole<TextBox>(okno, "t_haslo2").Text = "ukryte2";
            Klik(okno, "b_ok");
            // abc is shorter than four characters, so no file is written and the dialog stays
            // open.
            Assert.False(File.Exists("Profiles/Psw_dom.bin"));

            Pole<TextBox>(okno, "t_haslo1").Text = "haslo1";
            Klik(okno, "b_ok");
            Assert.True(File.Exists("Profiles/Psw_dom.bin"));
            Assert.NotNull(Application.OpenForms.OfType<Form1>().SingleOrDefault());
            Iomanip z_dysku = new Iomanip("Profiles/Psw_dom.bin");
            // A fresh Iomanip reads the file back to check both stored passwords.
            Assert.True(z_dysku.SprHaslo1("haslo1"));
            Assert.True(z_dysku.SprHaslo2("ukryte2"));

            NewAccount drugie = new NewAccount();
            drugie.Show();
            Klik(drugie, "b_anuluj");
            // Cancel without a profile shows the hidden Login again through FormClosed.
            Assert.True(login.Visible);
        }

        [Fact]
        public void Logowanie_ZleHasloPokazujeBladDobreOtwieraListe()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Poczta", "p1", false);
            Dodaj("Bank", "b1", true);

            Assert.Null(Zaloguj("dom", "zle"));
            Login login = Application.OpenForms.OfType<Login>().Last();
            Informator informator = Pole<Informator>(login, "_informator");
            // A failed login shows the error text in the Informator in error style, and its close
            // button hides it.
            Assert.True(informator.Visible);
            Assert.Equal("Wrong password!", informator.Text);
            Assert.Equal(StyleInformatora.Blad, informator.Styl);
            Pole<Button>(informator, "b_close").PerformClick();
            Assert.False(informator.Visible);

            Pole<MaskedTextBox>(login, "b_haslo").Text = "haslo1";
            // The Enter-key handler is private, so it is invoked by reflection with Keys.Return.
            login.GetType().GetMethod("b_haslo_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(login, new object[] { null, new KeyEventArgs(Keys.Return) });
            Form1 form = Application.OpenForms.OfType<Form1>().Single();
            Assert.False(login.Visible);
            // ukryty rekord dopiero po podaniu ukrytego hasła
            Assert.Equal(new[] { "Poczta" }, Widoczne(form.lista1));
            // Subitem 1 is the login and subitem 3 is the mail, following the column order Name,
            // Login, Link, Mail.
            Assert.Equal("login_Poczta", form.lista1._lista.Items[0].SubItems[1].Text);
            Assert.Equal("Poczta@example.com", form.lista1._lista.Items[0].SubItems[3].Text);

            // nieczytelny plik profilu: błąd w Informatorze, plik zostaje, jak był
            File.WriteAllText("Profiles/Psw_zly.bin", "to nie jest profil");
            Assert.Null(Zaloguj("zly", "haslo1"));
            login = Application.OpenForms.OfType<Login>().Last();
            Assert.True(login.Visible);
            Assert.True(Pole<Informator>(login, "_informator").Visible);
            Assert.Equal(StyleInformatora.Blad, Pole<Informator>(login, "_informator").Styl);
            Assert.Equal("to nie jest profil", File.ReadAllText("Profiles/Psw_zly.bin"));
        }

        [Fact]
        public void Dodawanie_ZapisujeRekordZTagamiIRodzajem()
        {
            Profil("dom", "haslo1", "ukryte2");
            Form1 form = Zaloguj("dom", "haslo1");
            // Registered before each click on b_add, since ShowDialog blocks until the handler
            // closes the dialog with OK.
            GdyOtwarte<Adding>(a =>
            {
                a.prz.t_nazwa.Text = "Sklep";
                a.prz.t_haslo.Text = "s1";
                a.prz.t_mejl.Text = "ja@example.com";
                // The test relies on Sklepy being among the tag suggestions of a new profile.
                a.prz.c_tagi.SetItemChecked(a.prz.c_tagi.Items.IndexOf("Sklepy"), true);
                Klik(a, "b_ok");
            });
            Klik(form, "b_add");
            GdyOtwarte<Adding>(a =>
            {
                a.prz.t_nazwa.Text = "Tajne";
                a.prz.t_haslo.Text = "t1";
                a.prz.c_rodzaj.SelectedItem = "Ukryty";
                Klik(a, "b_ok");
                // bez ukrytego hasła rekord czeka za nakładką logowanie
                PodajHaslo(a, "ukryte2");
                // The second OK, after the overlay accepted the hidden password, saves the record.
                Klik(a, "b_ok");
            });
            Klik(form, "b_add");
            // Both records are listed because the hidden password was given during the second add.
            Assert.Equal(new[] { "Sklep", "Tajne" }, Widoczne(form.lista1));

            Iomanip z_dysku = new Iomanip("Profiles/Psw_dom.bin");
            Rekord sklep = z_dysku.GetItem(0, "Hasla");
            Assert.Equal(new[] { "Sklepy" }, sklep.Tags);
            Assert.Equal("ja@example.com", sklep.Mail);
            // The record keeps its hidden kind on disk, and its password decodes back to t1.
            Assert.True(z_dysku.CzyUkryty(1, "Hasla"));
            Assert.Equal("t1", z_dysku.GetItem(1, "Hasla").Haslo);
        }

        [Fact]
        public void Edycja_ZmieniaWybranyRekordAAnulowanieGoZostawia()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Ukryty", "u1", true);
            Dodaj("A", "a1", false);
            Dodaj("B", "b1", false);
            Form1 form = Zaloguj("dom", "haslo1");
            // The hidden record is not listed, so row 1 is B, although B is third in the table.
            Wybierz(form.lista1, 1);
            GdyOtwarte<Adding>(a =>
            {
                Assert.Equal("B", a.prz.t_nazwa.Text);
                a.prz.t_haslo.Text = "nowe";
                Klik(a, "b_ok");
            });
            Klik(form, "bEdit");
            Wybierz(form.lista1, 0);
            // Closing without OK must leave record A unchanged.
            GdyOtwarte<Adding>(a => a.Close());
            Klik(form, "bEdit");

            // Giving hidden access directly and reloading lists all three records with decoded
            // passwords.
            Statyczne.Haslo2 = "ukryte2";
            Statyczne.Dostep_Haslo2 = true;
            form.lista1.Czysc();
            form.lista1.ZaladujListe();
            Dictionary<string, string> hasla = form.lista1.rekordy.ToDictionary(r => r.Nazwa, r => r.Haslo);
            Assert.Equal(3, hasla.Count);
            Assert.Equal("nowe", hasla["B"]);
            Assert.Equal("a1", hasla["A"]);
        }

        [Fact]
        public void Usuwanie_IKopiowanie_DzialajaNaPokazanymRekordzie()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Ukryty", "u1", true);
            Dodaj("Widoczny", "w1", false);
            Dodaj("Nastepny", "n1", false);
            Form1 form = Zaloguj("dom", "haslo1");
            Assert.Equal(new[] { "Widoczny", "Nastepny" }, Widoczne(form.lista1));
            Wybierz(form.lista1, 0);
            // bSave copies the shown record's password to the clipboard.
            Klik(form.lista1, "bSave");
            Assert.Equal("w1", Clipboard.GetText());

            Klik(form, "bDelete");
            Assert.Equal(new[] { "Nastepny" }, Widoczne(form.lista1));
            // po usunięciu następny wiersz kopiuje i usuwa swój rekord
            Wybierz(form.lista1, 0);
            Klik(form.lista1, "bSave");
            Assert.Equal("n1", Clipboard.GetText());
            Klik(form, "bDelete");
            Assert.Empty(Widoczne(form.lista1));
            // The deletes removed Widoczny and Nastepny, not the hidden record at table index 0,
            // and the count matches both in memory and in the saved file.
            Assert.Equal(1, Statyczne.Io.IloscWpisow("Hasla"));
            Assert.True(Statyczne.Io.CzyUkryty(0, "Hasla"));
            Assert.Equal(1, new Iomanip("Profiles/Psw_dom.bin").IloscWpisow("Hasla"));
        }

        [Fact]
        public void Haslo_PokazUkryjILinkBezAdresu()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Poczta", "tajne", false);
            Form1 form = Zaloguj("dom", "haslo1");
            Wybierz(form.lista1, 0);
            Label info = Pole<Label>(form.lista1, "b_info");
            // The password stays masked until bShowPswd, which toggles it.
            Assert.Equal("Password: *****", info.Text);
            Klik(form.lista1, "bShowPswd");
            Assert.Equal("tajne", info.Text);
            Klik(form.lista1, "bShowPswd");
            Assert.Equal("Password: *****", info.Text);

            string komunikat = null;
            // Catches any visible form: with an empty link, the click opens a dialog titled Error.
            GdyOtwarte<Form>(okno => { komunikat = okno.Text; okno.Close(); });
            Klik(form.lista1, "bLink");
            Assert.Equal("Error", komunikat);
        }

        [Fact]
        public void Szukanie_PoNazwieMailuITaguIPokazanieWszystkich()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Ukryty", "u1", true, "Bank");
            Dodaj("Poczta", "p1", false, "Poczta");
            Dodaj("Konto", "k1", false, "Bank");
            Form1 form = Zaloguj("dom", "haslo1");
            TextBox szukaj = Pole<TextBox>(form.lista1, "t_find");
            szukaj.Text = "Bank";
            Klik(form.lista1, "bFind");
            // The tag Bank matches, but the hidden record with the same tag stays out.
            Assert.Equal(new[] { "Konto" }, Widoczne(form.lista1));
            Wybierz(form.lista1, 0);
            Klik(form.lista1, "bSave");
            // Copying acts on the filtered row, Konto, which is third in the table.
            Assert.Equal("k1", Clipboard.GetText());
            Klik(form.lista1, "bShowPswd");
            Assert.Equal("k1", Pole<Label>(form.lista1, "b_info").Text);

            // A partial mail also matches; bShowRecords then lists every non-hidden record again.
            szukaj.Text = "Poczta@";
            Klik(form.lista1, "bFind");
            Assert.Equal(new[] { "Poczta" }, Widoczne(form.lista1));
            Klik(form.lista1, "bShowRecords");
            Assert.Equal(new[] { "Poczta", "Konto" }, Widoczne(form.lista1));
        }

        [Fact]
        public void Wyjscie_ZamykaGlowneOkno()
        {
            Profil("dom", "haslo1", "ukryte2");
            Form1 form = Zaloguj("dom", "haslo1");
            Klik(form, "b_exit");
            Assert.True(form.IsDisposed || !form.Visible);
            // Application.Exit zostawia komunikat wyjścia, który zamknąłby następne okno modalne
            Application.DoEvents();
        }

        [Fact]
        public void Wersja_PorzadkujeWersjeAZlaDajeMinusJeden()
        {
            // Each part is weighed by a power of 1000: 1.2.3 gives 1·1000000 + 2·1000 + 3 =
            // 1002003. So 1.10.0 (1010000) beats 1.2.3, and 2.0.0 (2000000) beats 1.999.999
            // (1999999).
            Assert.True(Wersja.ToDouble("1.10.0") > Wersja.ToDouble("1.2.3"));
            Assert.True(Wersja.ToDouble("2.0.0") > Wersja.ToDouble("1.999.999"));
            Assert.True(Wersja.ToDouble("1.3") > Wersja.ToDouble("1.2.5"));
            Assert.Equal(1002003d, Wersja.ToDouble("1.2.3"));
            // A non-numeric part or empty text gives -1.
            Assert.Equal(-1d, Wersja.ToDouble("1.x.3"));
            Assert.Equal(-1d, Wersja.ToDouble(""));
        }

        [Fact]
        public void Kodowanie_SzyfrujeWObieStronyIDajeMD5()
        {
            Kodowanie kod = new Kodowanie();
            // Key and IV may have any length, because SetBinaryKeys hashes both.
            kod.SetBinaryKeys(System.Text.Encoding.UTF8.GetBytes("k"), System.Text.Encoding.UTF8.GetBytes(Kodowanie.MD5Kodowanie("k")));
            // Empty text, non-ASCII letters and text longer than one AES block must all
            // round-trip.
            foreach (string tekst in new[] { "", "zażółć gęślą jaźń", new string('x', 100) })
            {
                string szyfr = kod.EncryptString(tekst);
                Assert.NotEqual(tekst, szyfr);
                Assert.Equal(tekst, kod.DecryptString(szyfr));
            }
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Kodowanie.MD5Kodowanie("abc"));
        }

        [Fact]
        public void UkrytyRekord_WymagaUkrytegoHasla()
        {
            Rekord r = new Rekord { Nazwa = "n", Login = "l", Haslo = "h", Mail = "m", Link = "", Ukryty = true };
            Rekord zakodowany = Statyczne.ZakodujRekord(r, "pierwsze", "ukryte");
            // Encoding replaces null tags with an empty array.
            Assert.Equal(new string[0], zakodowany.Tags);
            Assert.Equal("h", Statyczne.OdkodujRekord(zakodowany, "pierwsze", "ukryte").Haslo);
            // A hidden record decoded with the wrong hidden password fails with a
            // CryptographicException or one of its subtypes.
            Assert.ThrowsAny<CryptographicException>(() => Statyczne.OdkodujRekord(zakodowany, "pierwsze", "inne"));

            r.Ukryty = false;
            zakodowany = Statyczne.ZakodujRekord(r, "pierwsze", null);
            // A normal record needs no second password to encode, and decoding ignores whatever
            // second password is given.
            Assert.Equal("h", Statyczne.OdkodujRekord(zakodowany, "pierwsze", "dowolne").Haslo);
        }

        [Fact]
        public void ZmianaHasel_PrzekodowujeBazeISprawdzaMD5()
        {
            Iomanip io = Profil("dom", "haslo1", "ukryte2");
            Assert.True(io.JestHaslo());
            // The two passwords are not interchangeable.
            Assert.False(io.SprHaslo1("ukryte2"));
            Assert.False(io.SprHaslo2("haslo1"));
            Dodaj("Jawny", "j1", false);
            Dodaj("Ukryty", "u1", true);

            // Records stored before the change must decode with the new passwords, and one more is
            // added after it.
            io.ZmienHasla("nowe1", "nowe2");
            Dodaj("Po zmianie", "p1", true);
            io.SaveBinary();

            Assert.NotNull(Zaloguj("dom", "nowe1"));
            Assert.True(Statyczne.Io.SprHaslo2("nowe2"));
            // GetItem with explicit passwords decodes all three records in table order.
            Assert.Equal(new[] { "j1", "u1", "p1" }, Enumerable.Range(0, 3).Select(i => Statyczne.Io.GetItem(i, "Hasla", "nowe1", "nowe2").Haslo));
        }
    }
}
