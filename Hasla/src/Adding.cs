/*
 * Dialog that collects one new record through an embedded Przegladarka and, on OK, appends it to
 * the table named by the enum value given to the constructor, then writes the profile to disk. A
 * record of kind "Ukryty" is saved only once the hidden password has been given in this session.
 * Until then OK covers the dialog with a logowanie overlay and saves nothing, so OK must be
 * pressed again after the overlay goes. Cancel and Esc close with DialogResult.Cancel and leave
 * the data untouched.
 */
using System;
using System.Windows.Forms;
using Hasla.Kontrolki;

namespace Hasla
{
    /// <summary>
    /// Okno nowego rekordu. OK zapisuje rekord w tabeli danego rodzaju; Anuluj niczego nie zapisuje.
    /// </summary>
    public class Adding : Form
    {
        public Przegladarka prz = new Przegladarka();
        private Button b_ok = new Button();
        private Button b_anuluj = new Button();
        private RodzajWyswietlaniaPrzegladarki _rodzaj;

        public Adding(RodzajWyswietlaniaPrzegladarki rodzaj)
        {
            _rodzaj = rodzaj;
            Text = "Record";
            ClientSize = new System.Drawing.Size(370, 330);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            prz.SetBounds(0, 0, 370, 284);
            b_ok.SetBounds(176, 292, 90, 28);
            b_ok.Text = "OK";
            b_ok.Click += new EventHandler(b_ok_Click);
            b_anuluj.SetBounds(272, 292, 90, 28);
            b_anuluj.Text = "Cancel";
            // Setting DialogResult on the button closes a modally shown dialog without a handler;
            // CancelButton below gives Esc the same effect.
            b_anuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { prz, b_ok, b_anuluj });
            CancelButton = b_anuluj;
        }

        private void b_ok_Click(object sender, EventArgs e)
        {
            bool ukryty = (string)prz.c_rodzaj.SelectedItem == "Ukryty";
            // ukryty rekord koduje się ukrytym hasłem, znanym dopiero po przejściu nakładki logowanie
            if (ukryty && !Statyczne.Dostep_Haslo2)
            {
                logowanie log = new logowanie();
                log.PokazywaneH1 = false;
                log.TekstInformacji = "A hidden record needs the hidden password.";
                Controls.Add(log);
                log.Dock = DockStyle.Fill;
                log.BringToFront();
                return;
            }
            Rekord rekord = new Rekord();
            rekord.Nazwa = prz.t_nazwa.Text;
            rekord.Login = prz.t_login.Text;
            rekord.Haslo = prz.t_haslo.Text;
            rekord.Mail = prz.t_mejl.Text;
            rekord.Link = prz.t_link.Text;
            // Tags hold only the checked items, in list order; with none checked the array is
            // empty, not null.
            rekord.Tags = new string[prz.c_tagi.CheckedItems.Count];
            prz.c_tagi.CheckedItems.CopyTo(rekord.Tags, 0);
            rekord.Ukryty = ukryty;
            // The enum value's name is the table name, e.g. Hasla. SaveBinary right after it makes
            // the new record persist even if the program ends before another save.
            Statyczne.Io.AddRekord(rekord, _rodzaj.ToString());
            Statyczne.Io.SaveBinary();
            DialogResult = DialogResult.OK;
        }
    }
}
