/*
 * Keeps the program's shared static state (two key strings, the settings table, the Iomanip
 * instance, the main form and a culture) and provides helpers that build UI pieces and encrypt or
 * decrypt Rekord objects field by field. The one-argument ZakodujRekord and OdkodujRekord read
 * Haslo1 and Haslo2, so these must be set before either is called. KodowanieWindows forwards to
 * Io, which must be assigned first. Decoding only round-trips when it gets the same key strings
 * used for encoding, because both directions choose their key pair the same way from the record's
 * Ukryty flag.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Hasla.Kontrolki;
using System.Drawing;
using Hasla.Properties;

namespace Hasla
{
    internal class Statyczne
    {
        #region PRIVATE-FIELDS

        private static System.Globalization.CultureInfo _culture_info;

        private static string _haslo1;

        /// <summary>
        /// Settings table shared across the program; as a plain static field it stays null until
        /// something assigns it.
        /// </summary>
        internal static TabelaUstawien ListaUstawien;

        private static string _haslo2;

        private static bool _dostep_haslo2;

        private static Iomanip _io;

        private static Form1 _form1;

        #endregion PRIVATE-FIELDS

        #region PUBLIC-FIELDS

        public static int _numer = 0;

        public static List<string> _listajuzzuzytych = new List<string>();

        #endregion PUBLIC-FIELDS

        #region PUBLIC-PROPERTIES

        public static System.Globalization.CultureInfo Culture_info { get { return _culture_info; } set { _culture_info = value; } }

        #endregion PUBLIC-PROPERTIES

        #region METHODS

        /// <summary>
        /// Tworzy kontrolkę Informator i ustawia podstawowe właściwości.
        /// </summary>
        /// <param name="dlugosc"></param>
        /// <returns></returns>
        internal static Informator WlaczInformatora(int dlugosc)
        {
            // The control starts hidden with empty text and the Blad style, placed at the origin,
            // dlugosc pixels wide and 30 high; the caller must add it to a container and make it
            // visible.
            Informator informator = new Informator();
            informator.Font = new System.Drawing.Font("Verdana", 10F);
            informator.Location = new System.Drawing.Point(0, 0);
            informator.Name = "informator";
            informator.Size = new System.Drawing.Size(dlugosc, 30);
            informator.Styl = StyleInformatora.Blad;
            informator.TabIndex = 17;
            informator.Text = "";
            informator.Visible = false;
            return informator;
        }

        /// <summary>
        /// Tworzy białe tło podanego rozmiaru.
        /// </summary>
        /// <param name="size">Rozmiar tła</param>
        /// <returns></returns>
        public static System.Drawing.Image BialeTlo(System.Drawing.Size size)
        {
            // The caller owns the returned bitmap and must dispose it; only the Graphics, pen and
            // brush are disposed here.
            Image img = new Bitmap(size.Width, size.Height);

            using (Graphics G = Graphics.FromImage(img))
            using (Pen kontur = new Pen(Color.FromArgb(150, System.Drawing.Color.White)))
            using (Brush Brush = new SolidBrush(Color.FromArgb(125, Color.White)))
            {
                G.DrawRectangle(kontur, 0, 0, size.Width, size.Height);
                // The fill uses alpha 125 of 255, so the result is a half-transparent white layer
                // rather than opaque white.
                G.FillRectangle(Brush, 0, 0, size.Width, size.Height);
            }
            return img;
        }

        #endregion METHODS

        #region INTERNAL-PROPERTIES

        internal static string Haslo1 { get { return _haslo1; } set { _haslo1 = value; } }

        internal static string Haslo2 { get { return _haslo2; } set { _haslo2 = value; } }

        internal static bool Dostep_Haslo2 { get { return _dostep_haslo2; } set { _dostep_haslo2 = value; } }

        internal static Iomanip Io { get { return _io; } set { _io = value; } }

        internal static Form1 form1 { get { return _form1; } set { _form1 = value; } }

        #endregion INTERNAL-PROPERTIES

        #region INTERNAL-METHODS

        /// <summary>
        /// Zakodowuje wszystkie dane rekordu za pomocą klucza kodujacego używanego przez danego usera.
        /// </summary>
        /// <param name="r">Rekord do zakodowania</param>
        /// <returns></returns>
        internal static Rekord ZakodujRekord(Rekord r)
        {
            // Uses the current shared keys. If Haslo1 is null, or Haslo2 is null for a record with
            // Ukryty set, Encoding.UTF8.GetBytes throws ArgumentNullException.
            return ZakodujRekord(r, Haslo1, Haslo2);
        }

        /// <summary>
        /// Zakodowuje wszystkie dane za pomocą podanego kodu.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="haslo1"></param>
        /// <param name="haslo2"></param>
        /// <returns></returns>
        internal static Rekord ZakodujRekord(Rekord r, string haslo1, string haslo2)
        {
            Rekord wynik = new Rekord();
            Kodowanie kod = new Kodowanie();
            // Records with Ukryty set need both key strings. Other records derive the second key
            // from haslo1 through Kodowanie.MD5Kodowanie, so they can be read back with haslo1
            // alone.
            if (r.Ukryty)
                kod.SetBinaryKeys(Encoding.UTF8.GetBytes(haslo1), Encoding.UTF8.GetBytes(haslo2));
            else
                kod.SetBinaryKeys(Encoding.UTF8.GetBytes(haslo1), Encoding.UTF8.GetBytes(Kodowanie.MD5Kodowanie(haslo1)));
            // A new Rekord is filled, so the input record is left unchanged; every text field goes
            // through the same Kodowanie instance and key pair.
            wynik.Haslo = kod.EncryptString(r.Haslo);
            wynik.Link = kod.EncryptString(r.Link);
            wynik.Login = kod.EncryptString(r.Login);
            wynik.Mail = kod.EncryptString(r.Mail);
            wynik.Nazwa = kod.EncryptString(r.Nazwa);
            // A null tag list becomes an empty array, so encrypted records always carry a non-null
            // Tags. For example, null gives length 0, and three tags give three encrypted entries
            // in the same order.
            if (r.Tags == null)
                wynik.Tags = new string[0];
            if (r.Tags != null)
            {
                wynik.Tags = new string[r.Tags.Length];
                for (int x = 0; x < r.Tags.Length; x++)
                    wynik.Tags[x] = kod.EncryptString(r.Tags[x]);
            }
            // Ukryty is copied without encryption because OdkodujRekord reads it to choose the
            // matching key pair.
            wynik.Ukryty = r.Ukryty;
            return wynik;
        }

        /// <summary>
        /// Odkodowuje wszystkie dane z rekordu za pomocą klucza używanego przez danego usera.
        /// </summary>
        /// <param name="r">Rekord do odkodowania</param>
        /// <returns></returns>
        internal static Rekord OdkodujRekord(Rekord r)
        {
            // Depends on the same shared keys as the one-argument ZakodujRekord, so they must
            // match the keys that were in use when the record was encoded.
            return OdkodujRekord(r, Haslo1, Haslo2);
        }

        /// <summary>
        /// Odkodowuje wszystkie dane z rekordu za pomocą podanego klucza.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="haslo1"></param>
        /// <param name="haslo2"></param>
        /// <returns></returns>
        internal static Rekord OdkodujRekord(Rekord r, string haslo1, string haslo2)
        {
            Rekord wynik = new Rekord();
            Kodowanie kod = new Kodowanie();
            // This must mirror the key choice in ZakodujRekord exactly. A change to either branch
            // has to be made in both methods, or records stored earlier will no longer decode.
            if (r.Ukryty)
                kod.SetBinaryKeys(Encoding.UTF8.GetBytes(haslo1), Encoding.UTF8.GetBytes(haslo2));
            else
                kod.SetBinaryKeys(Encoding.UTF8.GetBytes(haslo1), Encoding.UTF8.GetBytes(Kodowanie.MD5Kodowanie(haslo1)));
            wynik.Haslo = kod.DecryptString(r.Haslo);
            wynik.Login = kod.DecryptString(r.Login);
            wynik.Link = kod.DecryptString(r.Link);
            wynik.Mail = kod.DecryptString(r.Mail);
            wynik.Nazwa = kod.DecryptString(r.Nazwa);
            // Null Tags yield an empty array, matching how ZakodujRekord stores them.
            wynik.Tags = new string[r.Tags == null ? 0 : r.Tags.Length];
            if (r.Tags != null)
            {
                for (int x = 0; x < r.Tags.Length; x++)
                    wynik.Tags[x] = kod.DecryptString(r.Tags[x]);
            }
            wynik.Ukryty = r.Ukryty;
            return wynik;
        }

        #region PROPERTIES

        /// <summary>
        /// Jeżeli jest true, to używa kodu UNICODE Windows, jeżeli false, to ASCII DOS.
        /// </summary>
        internal static bool KodowanieWindows { get { return Io.KodowanieWindows; } set { Io.KodowanieWindows = value; } }

        #endregion PROPERTIES

        #endregion INTERNAL-METHODS
    }
}
