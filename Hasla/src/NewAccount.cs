/*
 * Profile creation dialog that validates a name and two passwords, writes a new profile file under
 * Profiles, makes it the current profile and opens the main window on it. The _utworzony flag
 * links the OK path to FormClosed: closing brings the hidden Login window back only when no
 * profile was created.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Hasla
{
    /// <summary>
    /// Nowy profil: nazwa, pierwsze hasło i drugie (ukryte). Po utworzeniu loguje do niego;
    /// zamknięte bez profilu przywraca okno Login.
    /// </summary>
    internal class NewAccount : Form
    {
        private TextBox t_nazwa = new TextBox();
        private TextBox t_haslo1 = new TextBox();
        private TextBox t_haslo2 = new TextBox();
        private Button b_ok = new Button();
        private Button b_anuluj = new Button();
        private Label l_blad = new Label();
        private bool _utworzony;

        public NewAccount()
        {
            Text = "New profile";
            ClientSize = new System.Drawing.Size(330, 190);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            string[] opisy = { "Profile name", "Password", "Hidden password" };
            TextBox[] pola = { t_nazwa, t_haslo1, t_haslo2 };
            for (int i = 0; i < pola.Length; i++)
            {
                Label opis = new Label();
                opis.Text = opisy[i];
                opis.SetBounds(10, 13 + 30 * i, 110, 20);
                pola[i].SetBounds(124, 10 + 30 * i, 196, 22);
                Controls.Add(opis);
                Controls.Add(pola[i]);
            }
            t_haslo1.PasswordChar = t_haslo2.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            l_blad.SetBounds(10, 100, 310, 40);
            l_blad.ForeColor = System.Drawing.Color.Red;
            b_ok.SetBounds(134, 150, 90, 28);
            b_ok.Text = "OK";
            b_ok.Click += new EventHandler(b_ok_Click);
            b_anuluj.SetBounds(230, 150, 90, 28);
            b_anuluj.Text = "Cancel";
            b_anuluj.Click += new EventHandler(b_anuluj_Click);
            Controls.AddRange(new Control[] { l_blad, b_ok, b_anuluj });
            AcceptButton = b_ok;
            FormClosed += new FormClosedEventHandler(NewAccount_FormClosed);
        }

        private void b_ok_Click(object sender, EventArgs e)
        {
            // The file name is built from the typed name, e.g. dom gives Profiles/Psw_dom.bin, the
            // pattern Login lists.
            string sciezka = "Profiles/Psw_" + t_nazwa.Text + ".bin";
            // Rejecting invalid file-name characters keeps path separators out, so the file lands
            // directly in Profiles; an existing file is never overwritten.
            if (t_nazwa.Text.Length == 0 || t_nazwa.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || File.Exists(sciezka))
            {
                l_blad.Text = "Give a new profile name.";
                return;
            }
            // Both passwords need four or more characters; e.g. abc is refused and no file is
            // written.
            if (t_haslo1.Text.Length < 4 || t_haslo2.Text.Length < 4)
            {
                l_blad.Text = "Each password needs four or more characters.";
                return;
            }
            Iomanip iomanip = new Iomanip(sciezka);
            iomanip.ZmienHasla(t_haslo1.Text, t_haslo2.Text);
            iomanip.SaveBinary();
            // Statyczne.Io becomes the new profile before the main window and its list are loaded.
            Statyczne.Io = iomanip;
            // Set before Close, because Close raises FormClosed, which reads this flag.
            _utworzony = true;
            Form1 form = new Form1();
            form.Show();
            form.lista1.Czysc();
            form.lista1.ZaladujListe();
            Close();
        }

        private void b_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void NewAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Requires an open form named Login; that form is shown again only when no profile was
            // made.
            if (!_utworzony)
                Application.OpenForms["Login"].Show();
        }
    }
}
