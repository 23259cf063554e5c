/*
 * Lets the user pick a profile and enter its password, then opens the main window with that
 * profile's entries. LoadProfile fills the combo box from the Profiles/Psw_*.bin file names. Loguj
 * opens the chosen file through Iomanip and checks the password; on success it stores both in
 * Statyczne before the list loads. Errors go to the informator added in the constructor, and other
 * windows take over by hiding this form rather than closing it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace Hasla
{
    internal partial class Login : Form
    {
        #region Resources
        
        private ResourceManager rm = new ResourceManager(typeof(Login));
        #endregion

        public Login()
        {
            var ustawienia = new TabelaUstawien();
            ustawienia.MaskujHasla = true;
            ustawienia.PasswordChar = '\x25cf';
            // The shared settings are set before any control is built.
            Statyczne.ListaUstawien = ustawienia;
            InitializeComponent();
            LoadProfile();
            // With no profiles nothing is selected, and Loguj then returns at once.
            if (b_lista.Items.Count > 0) { b_lista.SelectedIndex = 0; }// zaznaczenie wybrania pierwszego elementu listy
            WlaczInformatora();
        }
        private void WlaczInformatora()
        {
            this.Controls.Add(_informator = Statyczne.WlaczInformatora(this.Width));
        }
        private void LoadProfile()
        {
            DirectoryInfo dir = new DirectoryInfo("Profiles");
            foreach (var file in dir.GetFiles("*.bin"))
            {
                if (file.Name.StartsWith("Psw_"))
                {
                    // Cuts the 4-character "Psw_" prefix and the 4-character ".bin" suffix, so
                    // "Psw_Work.bin" (12 characters) gives Substring(4, 4) = "Work".
                    string nazwa = file.Name.Substring(4, file.Name.Length - 8);
                    b_lista.Items.Add(nazwa);
                }
            }

        }
        private void b_new_Click(object sender, EventArgs e)
        {
            this.Hide();
            NewAccount okno = new NewAccount();
            okno.Show();
        }

        private void b_login_Click(object sender, EventArgs e)
        {
            Loguj();
        }
        private void b_haslo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Loguj();
        }
        public void Loguj()
        {
            if (b_lista.SelectedIndex < 0)
                return;
            Iomanip iomanip;
            try
            {
                // Rebuilds the file path from the name LoadProfile cut out.
                iomanip = new Iomanip("Profiles/Psw_" + b_lista.Items[b_lista.SelectedIndex] + ".bin");
            }
            catch (Exception ex) // nieczytelny plik profilu
            {
                _informator.Pokaz(ex.Message, Kontrolki.StyleInformatora.Blad);
                return;
            }
            if (iomanip.SprHaslo1(b_haslo.Text))
            {
                Statyczne.Haslo1 = b_haslo.Text;
                this.Hide();
                // Io must be set before ZaladujListe below, which reads its entries through
                // Statyczne.Io.
                Statyczne.Io = iomanip;
                //logowanie poprawne
                Form1 form = new Form1();
                form.Show(); //pokazanie nowego okna
                form.lista1.Czysc();
                form.lista1.ZaladujListe();
            }
            else{
                _informator.Pokaz(rm.GetString("bad_password1"),Kontrolki.StyleInformatora.Blad);
            }
        }
        private void b_exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the program, while Hide keeps it running.
            Application.Exit();
        }
    }

}
