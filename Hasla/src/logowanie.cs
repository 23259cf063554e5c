using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hasla
{
    /// <summary>
    /// Nakładka prosząca o hasło. Poprawne hasło zwalnia ją (Dispose), na co czekają wywołujący;
    /// przy złym nakładka zostaje.
    /// </summary>
    public class logowanie : UserControl
    {
        private Label l_info = new Label();
        private TextBox t_haslo = new TextBox();
        private Button b_ok = new Button();
        private Label l_blad = new Label();
        private bool _pokazywaneH1 = true;

        public logowanie()
        {
            BackColor = SystemColors.Control;
            l_info.SetBounds(20, 20, 400, 40);
            t_haslo.SetBounds(20, 64, 200, 22);
            t_haslo.PasswordChar = Statyczne.ListaUstawien.PasswordChar;
            t_haslo.KeyDown += new KeyEventHandler(t_haslo_KeyDown);
            b_ok.SetBounds(230, 62, 80, 26);
            b_ok.Text = "OK";
            b_ok.Click += new EventHandler(b_ok_Click);
            l_blad.SetBounds(20, 94, 400, 20);
            l_blad.ForeColor = Color.Red;
            Controls.AddRange(new Control[] { l_info, t_haslo, b_ok, l_blad });
        }

        public string TekstInformacji { get { return l_info.Text; } set { l_info.Text = value; } }

        /// <summary>
        /// true: pyta o pierwsze hasło; false: o drugie (ukryte), które po podaniu otwiera dostęp do ukrytych rekordów.
        /// </summary>
        public bool PokazywaneH1 { get { return _pokazywaneH1; } set { _pokazywaneH1 = value; } }

        private void t_haslo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                b_ok_Click(sender, e);
        }

        private void b_ok_Click(object sender, EventArgs e)
        {
            if (_pokazywaneH1 ? Statyczne.Io.SprHaslo1(t_haslo.Text) : Statyczne.Io.SprHaslo2(t_haslo.Text))
            {
                if (!_pokazywaneH1)
                {
                    Statyczne.Haslo2 = t_haslo.Text;
                    Statyczne.Dostep_Haslo2 = true;
                }
                // fokus przechodzi dalej, zanim pole hasła zniknie razem z nakładką
                Parent.SelectNextControl(this, true, true, true, true);
                Dispose();
            }
            else
            {
                l_blad.Text = "Wrong password!";
                t_haslo.Clear();
            }
        }
    }
}
