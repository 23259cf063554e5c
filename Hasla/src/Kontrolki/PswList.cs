using System.Drawing;
using System.Windows.Forms;

namespace Hasla.Kontrolki
{
    /// <summary>
    /// Lista rekordów: kolumny w kolejności, w jakiej Lista.AddRow wypełnia wiersz (nazwa, login, link, mail).
    /// Rysowana samodzielnie: tekst komórki odsunięty od jej brzegu o ControlPadding.
    /// </summary>
    public class PswList : ListView
    {
        private int _controlPadding;

        public PswList()
        {
            Columns.Add("Name", 200);
            Columns.Add("Login", 160);
            Columns.Add("Link", 200);
            Columns.Add("Mail", 160);
        }

        public int ControlPadding { get { return _controlPadding; } set { _controlPadding = value; Invalidate(); } }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // w widoku Details wiersz rysują jego komórki (OnDrawSubItem)
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            bool wybrany = e.Item.Selected;
            e.Graphics.FillRectangle(wybrany ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
            Rectangle tekst = e.Bounds;
            tekst.Inflate(-_controlPadding, 0);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, tekst, wybrany ? SystemColors.HighlightText : ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
