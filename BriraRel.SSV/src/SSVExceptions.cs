/*
 * Defines the library's exceptions: a base SSVException carrying a message, plus subclasses for an
 * index outside a collection and for an element missing from one, each with its own fixed message.
 */
using System;

namespace BriraRel.SSV
{
    public class SSVException : ApplicationException
    {
        public SSVException(string informacja)
            : base(informacja) { }
    }

    public class SSVIndexOutOfRange : SSVException
    {
        public SSVIndexOutOfRange()
            : base("Indeks wykracza poza granicę tablicy;p ") { }
    }

    public class SSVNotInArray : SSVException
    {
        public SSVNotInArray()
            : base("Podany element nie znajduje się w tablicy! ") { }

        public SSVNotInArray(string element, string tablica)
            : base(string.Format("Element {0} nie znajduje się w tablicy {1}! ", element, tablica)) { }
    }
}
