/*
 * Field panel for one record that builds a label and an input for each row in a fixed order. The
 * inputs are public so Adding can read them. Tag and kind choices come from the current profile,
 * so Statyczne.Io must be set before construction.
 */
using System.Windows.Forms;

namespace Hasla.Kontrolki
{
    /// <summary>
    /// Pola jednego rekordu: nazwa, login, hasło, mail, link, tagi i rodzaj (Normalny/Ukryty).
    /// </summary>
    public class Przegladarka : UserControl
    {
        public TextBox t_nazwa = new TextBox();
        public TextBox t_login = new TextBox();
        public TextBox t_haslo = new TextBox();
        public TextBox t_mejl = new TextBox();
        public TextBox t_link = new TextBox();
        public CheckedListBox c_tagi = new CheckedListBox();
        public ComboBox c_rodzaj = new ComboBox();

        public Przegladarka()
        {
            string[] opisy = { "Name", "Login", "Password", "Mail", "Link", "Tags", "Kind" };
            Control[] pola = { t_nazwa, t_login, t_haslo, t_mejl, t_link, c_tagi, c_rodzaj };
            int y = 8;
            for (int i = 0; i < pola.Length; i++)
            {
                Label opis = new Label();
                opis.Text = opisy[i];
                opis.SetBounds(8, y + 3, 80, 20);
                pola[i].SetBounds(92, y, 260, pola[i] == c_tagi ? 100 : 22);
                Controls.Add(opis);
                Controls.Add(pola[i]);
                // Advances by the height the control actually took, not the requested 22 or 100,
                // so an auto-sized box still leaves a 6-pixel gap.
                y += pola[i].Height + 6;
            }
            c_tagi.CheckOnClick = true;
            c_tagi.Items.AddRange(Statyczne.Io.Autouzupelnienia("Tag"));
            c_rodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            c_rodzaj.Items.AddRange(Statyczne.Io.Autouzupelnienia("Rodzaj"));
            // Needs at least one kind in the profile; on an empty list, setting index 0 throws
            // ArgumentOutOfRangeException.
            c_rodzaj.SelectedIndex = 0;
        }
    }
}
