/*
 * Settings dialog. The constructor applies Statyczne.Culture_info and gives the mask character to
 * its text box and to all six password inputs. Accept stores a new mask character. The two
 * password-change groups go through ZmianaHasla, which checks the old password with Statyczne.Io,
 * saves and reports in b_haslo_info. The third tab is covered by a logowanie control unless
 * Statyczne.Dostep_Haslo2 is set. The language button stores a culture that Form1 compares after
 * this dialog closes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;


namespace Hasla
{
    partial class Ustawienia : Form
    {
        #region rm-jezyki
        ResourceManager rm = new ResourceManager(typeof(Ustawienia));
        #endregion

        public Ustawienia()
        {
            // The application culture is set before the controls are built.
            Application.CurrentCulture = Statyczne.Culture_info;
            InitializeComponent();

            this.t_pswchar.Text = Statyczne.ListaUstawien.PasswordChar.ToString();

            LadujJezyki();
            WlaczInformatora();

            // All six masked boxes share the one mask character from the settings.
            this.b_shaslo1.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            this.b_shaslo2.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            this.b_nhaslo2.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            this.b_nhaslo1.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            this.b_nhaslo1a.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            this.b_nhaslo2a.PasswordChar = Statyczne.ListaUstawien.PasswordChar;

        }
        private void LadujJezyki()
        {
            // Selects the list item equal to "English"; the items themselves come from resources.
            b_languages_list.SelectedItem = "English";
        }
        private void WlaczInformatora()
        {
            this.Controls.Add(_informator = Statyczne.WlaczInformatora(this.Width));
        }

        #region przyciski
        /// <summary>
        /// Only text of exactly one character is taken. Empty or longer text, such as "ab", leaves
        /// the setting as it was.
        /// </summary>
        private void b_accept_Click(object sender, EventArgs e)
        {
            //Zmiana symbolu zastepujacego hasło jest wprowadzana przed zamknietem okna sterowania
            if (t_pswchar.Text.Length == 1)
                Statyczne.ListaUstawien.PasswordChar = t_pswchar.Text[0];
            
            this.Close();
        }
        #endregion

        /// <summary>
        /// pierwsze picks the password. True checks with SprHaslo1 and changes the first password;
        /// false uses SprHaslo2 and the second. The new password must be over 3 characters and
        /// equal to its confirmation: "abcd"/"abcd" passes, while "abc" gives bad_new_psw1.
        /// </summary>
        private void ZmianaHasla(bool pierwsze, string shaslo, string nhaslo1, string nhaslo2)
        {
            if ((pierwsze && Statyczne.Io.SprHaslo1(shaslo)) || (!pierwsze && Statyczne.Io.SprHaslo2(shaslo)))
            {
                if (nhaslo1.Length > 3 && nhaslo1 == nhaslo2)
                {
                    if (pierwsze)
                        Statyczne.Io.ZmienHasloPierwsze(nhaslo1);
                    else
                        Statyczne.Io.ZmienHasloDrugie(nhaslo1);
                    // The change is written out only after it succeeds.
                    Statyczne.Io.SaveBinary();
                    string sg;
                    if (pierwsze)
                        sg = groupBox3.Text;
                    else
                        sg = groupBox4.Text;

                    // The message begins with the caption of the group box that was used.
                    b_haslo_info.Text = sg + rm.GetString("has_been_changed");
                }
                else
                {
                    b_haslo_info.Text = rm.GetString("bad_new_psw1");
                }
            }
            else
            {
                b_haslo_info.Text = rm.GetString("bad_old_psw1");
            }
        }

        private void b_haslo1_Click(object sender, EventArgs e)
        {
            ZmianaHasla(true, b_shaslo1.Text, b_nhaslo1.Text, b_nhaslo1a.Text);
        }

        private void b_haslo2_Click(object sender, EventArgs e)
        {
            ZmianaHasla(false, b_shaslo2.Text, b_nhaslo2.Text, b_nhaslo2a.Text);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is the password-change tab. Each time it is selected without Dostep_Haslo2,
            // a new logowanie is docked over it.
            if (tabControl1.SelectedIndex == 2)       //hasla
            {
                if (!Statyczne.Dostep_Haslo2)
                {
                    logowanie log = new logowanie();
                    log.TekstInformacji = rm.GetString("zm_psw_podaj_ukryte1");
                    log.PokazywaneH1 = false;
                    this.tabControl1.SelectedTab.Controls.Add(log);
                    log.Dock = DockStyle.Fill;
                    log.BringToFront();
                }
            }
        }

        private void b_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void b_languages_Click(object sender, EventArgs e)
        {
            CultureInfo ci = null;

            // "Polski" maps to pl-PL; any other item maps to en-US.
            if (b_languages_list.SelectedItem.ToString() == "Polski")
                ci = new CultureInfo("pl-PL");
            else
                ci = new CultureInfo("en-US");
            
            // Relabels only this dialog. Form1 applies the stored culture after ShowDialog
            // returns, by comparing its LCID.
            Statyczne.Culture_info = ci;
            FormLanguageSwitchSingleton.Instance.ChangeLanguage(this, ci);
        }
    }
}
