/*
 * Serializable settings holding the password mask character and a flag that says whether passwords
 * are masked.
 */
using System;

namespace Hasla
{
    [Serializable]
    internal class TabelaUstawien
    {
        private char _pswchar;

        private bool _maskhasla;

        public char PasswordChar { get { return _pswchar; } set { _pswchar = value; } }

        public bool MaskujHasla { get { return _maskhasla; } set { _maskhasla = value; } }
    }
}
