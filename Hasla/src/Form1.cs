/*
 * Main window of the password list. The Add and Edit buttons open an Adding dialog and then clear
 * and reload lista1. The lock button or Escape covers the list with a logowanie control, and the
 * _blokada flag stays set until that control is disposed. The options button opens Ustawienia, and
 * afterwards this form re-applies any new culture left in Statyczne.Culture_info.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Hasla.Kontrolki;
using System.Resources;

namespace Hasla
{
    public partial class Form1 : Form
    {
        #region rm-jezyki
        ResourceManager rm = new ResourceManager(typeof(Form1));
        #endregion

        /// <summary>
        /// Starts at Nic. b_hasla_Click reloads the list and sets Hasla only when the mode is
        /// already something other than Nic.
        /// </summary>
        private TrybPracy _tryb = TrybPracy.Nic;
        /// <summary>
        /// True while a logowanie overlay covers the list. Blokuj sets it and log_Disposed clears
        /// it.
        /// </summary>
        private bool _blokada;

        public Form1()
        {
            // Controls must exist, and the form's size must be applied from resources, before
            // WlaczInformatora reads this.Width.
            InitializeComponent();
            Zaloguj();
            WlaczInformatora();
        }
        private void WlaczInformatora()
        {
            // The Informator from Statyczne is kept in _informator and also added to this form's
            // controls, sized from the current width.
            this.Controls.Add(_informator = Statyczne.WlaczInformatora(this.Width));
        }

        internal void Zaloguj()
        {
        }

        internal void Zarejestrowano()
        {
        }

        private void Dodaj()
        {
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole message loop, so any other open forms close
            // with it.
            Application.Exit();
        }
        private void b_add_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when ShowDialog returns. The list is then rebuilt whatever
            // the dialog result was.
            using (Adding add = new Adding(KtoraKarta()))
                add.ShowDialog();
            lista1.Czysc();
            lista1.ZaladujListe();
        }

        private RodzajWyswietlaniaPrzegladarki KtoraKarta()
        {
            // Always Hasla, so every Adding dialog opened from here starts in the passwords view.
            return RodzajWyswietlaniaPrzegladarki.Hasla;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused child does. The flag check
            // keeps a second overlay from being stacked.
            if(e.KeyCode == Keys.Escape && !_blokada)
                Blokuj();
        }

        private void b_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_opcje_Click(object sender, EventArgs e)
        {
            using (Ustawienia ust = new Ustawienia())
                ust.ShowDialog();

            // Compares the LCID with the culture the settings dialog may have stored. Only on a
            // change does it switch the culture, relabel this form and set the thread UI culture.
            if (Application.CurrentCulture.LCID != Statyczne.Culture_info.LCID)
            {
                Application.CurrentCulture = Statyczne.Culture_info;
                FormLanguageSwitchSingleton.Instance.ChangeLanguage(this, Statyczne.Culture_info);
                FormLanguageSwitchSingleton.Instance.ChangeCurrentThreadUICulture(Statyczne.Culture_info);
            }
        }

        private void b_hasla_Click(object sender, EventArgs e)
        {
            if (_tryb != TrybPracy.Nic)
            {
                lista1.Czysc();
                lista1.ZaladujListe();
                _tryb = TrybPracy.Hasla;
            }
        }

        private void b_block_Click(object sender, EventArgs e)
        {
            if (!_blokada)
                Blokuj();
        }

        /// <summary>
        /// The overlay takes the list's exact bounds and all four anchors, so it resizes with the
        /// window. The Disposed handler is the only shown path that clears _blokada and shows the
        /// list again.
        /// </summary>
        private void Blokuj()
        {
            lista1.Visible = false;
            logowanie log = new logowanie();
            log.PokazywaneH1 = false;
            log.TekstInformacji = rm.GetString("dont_have_access");
            this.Controls.Add(log);
            log.Location = lista1.Location;
            log.Size = lista1.Size;
            log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            log.BringToFront();
            log.Disposed += new EventHandler(log_Disposed);
            _blokada = true;
        }
        /// <summary>
        /// Runs when the overlay is disposed, undoing what Blokuj did.
        /// </summary>
        private void log_Disposed(object sender, EventArgs e)
        {
            _blokada = false;
            lista1.Visible = true;
        }

        private void lista1_Load(object sender, EventArgs e)
        {

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void b_add_Click_1(object sender, EventArgs e)
        {
            using (Adding add = new Adding(KtoraKarta()))
                add.ShowDialog();
            lista1.Czysc();
            lista1.ZaladujListe();
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            using (Adding add = new Adding(KtoraKarta()))
                add.ShowDialog();
            lista1.Czysc();
            lista1.ZaladujListe();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            lista1.DeleteRecord();
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            // n is the record index kept in the Tag of the first selected row. It is set to -2
            // when nothing is selected, so the check below skips editing. Example: a selected row
            // with Tag 3 gives n = 3, and rekordy[3] fills the dialog.
            int n = -1;

            if (lista1._lista.SelectedIndices.Count > 0)
            {
                n = (int)lista1._lista.SelectedItems[0].Tag;
            }
            else
            {
                n = -2;
            }
            if (n > -1)
            {
                // Only records with a non-empty Haslo open for editing.
                if (lista1.rekordy[n].Haslo.Length > 0)
                {
                    Adding add = new Adding(KtoraKarta());
                    add.prz.t_nazwa.Text = lista1.rekordy[n].Nazwa;
                    add.prz.t_login.Text = lista1.rekordy[n].Login;
                    add.prz.t_haslo.Text = lista1.rekordy[n].Haslo;
                    add.prz.t_mejl.Text = lista1.rekordy[n].Mail;
                    add.prz.t_link.Text = lista1.rekordy[n].Link;
                    // A cancelled dialog leaves the record as it was.
                    if (add.ShowDialog() != DialogResult.OK)
                    {
                        add.Dispose();
                        return;
                    }
                    // The replacement record is built from the dialog's text boxes before the
                    // dialog is disposed.
                    Rekord r = new Rekord();
                    r.Nazwa = add.prz.t_nazwa.Text;
                    r.Login = add.prz.t_login.Text;
                    r.Haslo = add.prz.t_haslo.Text;
                    r.Mail = add.prz.t_mejl.Text;
                    r.Link = add.prz.t_link.Text;
                    add.Dispose();
                    // The dialog stored the edited record; the old one is removed, the rebuilt one
                    // shown at n, and the view is then rebuilt from scratch.
                    lista1.DeleteRecord();
                    lista1.AddRow(r, n);
                    lista1.Czysc();
                    lista1.ZaladujListe();
                }
            }
        }
    }
}
