/*
 * Small shared UI types: the message style enum used by Informator, a Button that only stores an
 * image offset and a pressed flag, and a ListViewItem built from its text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hasla.Kontrolki
{
    public enum StyleInformatora { Blad, Informacja, Uwaga }

    /// <summary>
    /// Przycisk okien programu; projektant ustawia mu przesunięcie obrazu i stan wciśnięcia.
    /// </summary>
    public class SpecialButton : Button
    {
        private Point _adjustImageLocation;
        private bool _pressedButton;

        public Point AdjustImageLocation { get { return _adjustImageLocation; } set { _adjustImageLocation = value; } }

        public bool PressedButton { get { return _pressedButton; } set { _pressedButton = value; } }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string tekst) : base(tekst) { }
    }
}
