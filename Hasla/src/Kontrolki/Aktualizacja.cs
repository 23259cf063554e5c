using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Hasla.Properties;

namespace Hasla.Kontrolki
{
    /// <summary>
    /// Karta aktualizacji: wersja programu i porównanie jej z najnowszą, czytaną spod adresu z ustawień.
    /// </summary>
    public class Aktualizacja : UserControl
    {
        private Label l_wersja = new Label();
        private Button b_sprawdz = new Button();
        private Label l_wynik = new Label();

        public Aktualizacja()
        {
            l_wersja.SetBounds(12, 12, 400, 20);
            l_wersja.Text = "Version: " + Wersja_programu;
            b_sprawdz.SetBounds(12, 40, 160, 26);
            b_sprawdz.Text = "Check for updates";
            b_sprawdz.Click += new EventHandler(b_sprawdz_Click);
            l_wynik.SetBounds(12, 74, 400, 40);
            Controls.AddRange(new Control[] { l_wersja, b_sprawdz, l_wynik });
        }

        internal static string Wersja_programu { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(3); } }

        private void b_sprawdz_Click(object sender, EventArgs e)
        {
            string najnowsza;
            try
            {
                // Any download failure, including a bad address in the settings, shows the failure
                // text and stops.
                using (WebClient klient = new WebClient())
                    najnowsza = klient.DownloadString(Settings.Default.AdresAktualizacji).Trim();
            }
            catch (Exception)
            {
                l_wynik.Text = "Could not check for updates.";
                return;
            }
            // A negative result is taken as an unreadable version. Both sides pass through the
            // same conversion before comparing.
            double nowa = Wersja.ToDouble(najnowsza);
            if (nowa < 0)
                l_wynik.Text = "Could not check for updates.";
            else if (nowa > Wersja.ToDouble(Wersja_programu))
                l_wynik.Text = "A newer version is available: " + najnowsza;
            else
                l_wynik.Text = "You have the newest version.";
        }
    }
}
