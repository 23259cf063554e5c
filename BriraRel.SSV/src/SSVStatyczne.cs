/*
 * Holds settings and state shared by the SSV readers and writers: the field separator, a flag
 * recording whether the last parsed input had column names, the '//' prefix that marks a column
 * specification line, and the tab option used when building that line.
 */
namespace BriraRel.SSV
{
    static class SSVStatyczne
    {
        internal static char separator = ';';
        static bool _nazwyKolumn;
        const string _wygladSpecyfikacji = "//";
        private static SSVSet _ssvset;
        private static SSVTable _ssvtable;

        internal static bool NazwyKolumn
        {
            get { return _nazwyKolumn; }
            set { _nazwyKolumn = value; }
        }

        internal static SSVSet SSVset
        {
            get { return _ssvset; }
            set { _ssvset = value; }
        }
        public static SSVTable SsvTable
        {
            get { return _ssvtable; }
            set { _ssvtable = value; }
        }

        internal static bool Spr_separator(char znak)
        {
            // Accepts any character that is not a letter or digit and is not '/', '"' or a space,
            // so ',' and '|' pass while 'a' and '5' are rejected.
            if (!char.IsNumber(znak) && !char.IsLetterOrDigit(znak) && (znak != '/' && znak != '"' && znak != ' '))
            {
                return true;
            }
            return false;
        }

        static bool _dodatkowa_tabulacja = true;
        internal static bool Dodatkowa_Tabulacja
        {
            get { return _dodatkowa_tabulacja; }
            set { _dodatkowa_tabulacja = value; }
        }

        internal static string WygladSpecyfikacji { get { return _wygladSpecyfikacji; } }

        /// <summary>
        /// Example: columns A, B and C with the tab option on give '//A\t;B\t;C', and the last name
        /// gets no separator.
        /// </summary>
        internal static string ZrobSpecyfikacje(SSVKolumnyList kolumny)
        {
            string zwrot = _wygladSpecyfikacji;
            string tab = " ";
            if (_dodatkowa_tabulacja)
                tab = "\t";
            for (int X = 0; X < kolumny.Count; X++)
            {
                if (X < kolumny.Count - 1)
                    zwrot += kolumny[X].Nazwa + tab + separator;
                else zwrot += kolumny[X].Nazwa;
            }

            return zwrot;
        }
    }
}
