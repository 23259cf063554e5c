/*
 * Tests the settings window and the windows around it with xUnit facts built on a shared base
 * class. They cover locking the main window until the hidden password is given, carrying the
 * masking character into a new settings window, switching the interface language, changing both
 * passwords under the stated rules, and checking the running version against a version file read
 * from the configured update address. The first four facts start from a profile with a first and a
 * hidden password, then click named controls and read the texts back. Static flags, the current
 * culture and Settings.Default outlive one fact, so the update test restores the address it
 * changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hasla;
using Hasla.Kontrolki;
using Hasla.Properties;
using Xunit;

namespace Tests
{
    public class UstawieniaTests : HaslaBaza
    {
        [Fact]
        public void Blokada_ZlymHaslemZostajeUkrytymZnika()
        {
            Profil("dom", "haslo1", "ukryte2");
            Form1 form = Zaloguj("dom", "haslo1");
            Klik(form, "b_block");
            Assert.False(form.lista1.Visible);
            logowanie log = form.Controls.OfType<logowanie>().Single();
            Assert.Equal("Locked. Give the hidden password to unlock.", log.TekstInformacji);
            PodajHaslo(form, "haslo1");
            Assert.False(form.lista1.Visible);
            Assert.False(Statyczne.Dostep_Haslo2);
            PodajHaslo(form, "ukryte2");
            Assert.True(form.lista1.Visible);
            Assert.True(Statyczne.Dostep_Haslo2);
            Assert.Empty(form.Controls.OfType<logowanie>());

            // Escape naciśnięty na liście trafia do okna (KeyPreview)
            Message klawisz = Message.Create(form.lista1._lista.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
            // ProcessKeyMessage is non-public on Control, so reflection sends the key straight to
            // the inner list control. The assertion after it expects the list to be hidden again.
            typeof(Control).GetMethod("ProcessKeyMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form.lista1._lista, new object[] { klawisz });
            Assert.False(form.lista1.Visible);
        }

        [Fact]
        public void ZnakMaskujacy_ObowiazujeWPonownieOtwartymOknie()
        {
            Profil("dom", "haslo1", "ukryte2");
            Ustawienia ust = new Ustawienia();
            ust.Show();
            Pole<TextBox>(ust, "t_pswchar").Text = "#";
            Klik(ust, "b_accept");
            // This second window is only constructed, never shown, so the checks prove the saved
            // character is applied at construction and not on Show.
            Ustawienia drugie = new Ustawienia();
            Assert.Equal('#', Pole<MaskedTextBox>(drugie, "b_shaslo1").PasswordChar);
            Assert.Equal('#', Pole<MaskedTextBox>(drugie, "b_nhaslo2a").PasswordChar);
        }

        [Fact]
        public void Jezyk_PrzelaczaOknoUstawienIPotemForm1()
        {
            Profil("dom", "haslo1", "ukryte2");
            Form1 form = Zaloguj("dom", "haslo1");
            // The callback is passed before the b_opcje click below, which the fact relies on to
            // open the settings window it drives.
            GdyOtwarte<Ustawienia>(ust =>
            {
                Pole<ComboBox>(ust, "b_languages_list").SelectedItem = "Polski";
                Klik(ust, "b_languages");
                Assert.Equal("Zamknij", Pole<Button>(ust, "b_close").Text);
                Assert.Equal("Ustawienia", ust.Text);
                Klik(ust, "b_close");
            });
            Klik(form, "b_opcje");
            Assert.Equal("Dodaj", Pole<Button>(form, "b_add").Text);
            // Choosing "Polski" also sets the application culture, not only the window texts.
            Assert.Equal("pl-PL", Application.CurrentCulture.Name);

            GdyOtwarte<Ustawienia>(ust =>
            {
                Pole<ComboBox>(ust, "b_languages_list").SelectedItem = "English";
                Klik(ust, "b_languages");
                Klik(ust, "b_close");
            });
            // Reopening the window and choosing "English" must switch Form1 back, so the language
            // change works in both directions.
            Klik(form, "b_opcje");
            Assert.Equal("Add", Pole<Button>(form, "b_add").Text);
        }

        [Fact]
        public void ZmianaHasel_ZaNakladkaIWedlugRegul()
        {
            Profil("dom", "haslo1", "ukryte2");
            Dodaj("Jawny", "j1", false);
            Dodaj("Ukryty", "u1", true);
            Form1 form = Zaloguj("dom", "haslo1");
            Ustawienia ust = new Ustawienia();
            ust.Show();
            TabControl karty = Pole<TabControl>(ust, "tabControl1");
            // Index 2 is the third tab, the password tab. It is covered by its own logowanie
            // overlay until the hidden password is given.
            karty.SelectedIndex = 2;
            Assert.Equal("Give the hidden password to change the passwords.", karty.SelectedTab.Controls.OfType<logowanie>().Single().TekstInformacji);
            PodajHaslo(karty.SelectedTab, "ukryte2");

            Label info = Pole<Label>(ust, "b_haslo_info");
            Action<string, string, string, string> zmien = (przycisk, stare, nowe, powtorzone) =>
            {
                // The button's last character picks the field set, e.g. "b_haslo2" gives "2", so
                // the fields are "b_shaslo2", "b_nhaslo2" and "b_nhaslo2a".
                string nr = przycisk.Substring(przycisk.Length - 1);
                Pole<MaskedTextBox>(ust, "b_shaslo" + nr).Text = stare;
                Pole<MaskedTextBox>(ust, "b_nhaslo" + nr).Text = nowe;
                Pole<MaskedTextBox>(ust, "b_nhaslo" + nr + "a").Text = powtorzone;
                Klik(ust, przycisk);
            };
            zmien("b_haslo1", "zle", "nowe1", "nowe1");
            Assert.Equal("The old password is wrong.", info.Text);
            // "abc" has three characters, and "nowe1"/"nowe2" differ. Both fail with the same
            // message.
            zmien("b_haslo1", "haslo1", "abc", "abc");
            Assert.Equal("The new password needs four or more characters, typed the same twice.", info.Text);
            zmien("b_haslo1", "haslo1", "nowe1", "nowe2");
            Assert.Equal("The new password needs four or more characters, typed the same twice.", info.Text);
            // The first password is rejected as the old hidden password, so each button checks
            // only its own old password.
            zmien("b_haslo2", "haslo1", "ukryte9", "ukryte9");
            Assert.Equal("The old password is wrong.", info.Text);
            zmien("b_haslo1", "haslo1", "nowe1", "nowe1");
            Assert.Equal("First password has been changed.", info.Text);
            zmien("b_haslo2", "ukryte2", "ukryte9", "ukryte9");
            Assert.Equal("Hidden password has been changed.", info.Text);

            form.lista1.Czysc();
            form.lista1.ZaladujListe();
            // The saved entries, the hidden one included, read back unchanged and in order after
            // both password changes.
            Assert.Equal(new[] { "j1", "u1" }, form.lista1.rekordy.Select(r => r.Haslo));
            Assert.Null(Zaloguj("dom", "haslo1"));
            Assert.NotNull(Zaloguj("dom", "nowe1"));
            Assert.True(Statyczne.Io.SprHaslo2("ukryte9"));
        }

        [Fact]
        public void Aktualizacja_PorownujeWersjeZAdresuZUstawien()
        {
            // The full path lets Uri form an absolute file address.
            string plik = Path.GetFullPath("wersja.txt");
            Aktualizacja akt = new Aktualizacja();
            Label wynik = Pole<Label>(akt, "l_wynik");
            Assert.Equal("Version: 1.0.0", Pole<Label>(akt, "l_wersja").Text);
            string stary = Settings.Default.AdresAktualizacji;
            try
            {
                Settings.Default.AdresAktualizacji = new Uri(plik).AbsoluteUri;
                // The trailing newline still compares as 1.2.0.
                File.WriteAllText(plik, "1.2.0\n");
                Klik(akt, "b_sprawdz");
                Assert.Equal("A newer version is available: 1.2.0", wynik.Text);
                File.WriteAllText(plik, "1.0.0");
                Klik(akt, "b_sprawdz");
                Assert.Equal("You have the newest version.", wynik.Text);
                // With the file gone, the check reports a message instead of throwing.
                File.Delete(plik);
                Klik(akt, "b_sprawdz");
                Assert.Equal("Could not check for updates.", wynik.Text);
            }
            finally
            {
                // Settings.Default is shared by every fact, so the old address is put back even
                // when an assertion fails.
                Settings.Default.AdresAktualizacji = stary;
            }
        }
    }
}
