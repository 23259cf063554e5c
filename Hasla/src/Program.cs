using System;
using System.IO;
using System.Windows.Forms;

namespace Hasla
{
    static class Program
    {
        /// <summary>
        /// Punkt startowy: okno logowania z profilami z folderu Profiles.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Statyczne.Culture_info = Application.CurrentCulture;
            Directory.CreateDirectory("Profiles");
            Application.Run(new Login());
        }
    }
}
