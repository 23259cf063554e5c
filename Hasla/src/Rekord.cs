using System;

namespace Hasla
{
    /// <summary>
    /// Jeden wpis: dane konta, przechowywane zakodowane w tabeli zestawu.
    /// </summary>
    [Serializable]
    public class Rekord
    {
        public string Nazwa;
        public string Login;
        public string Haslo;
        public string Mail;
        public string Link;
        public string[] Tags;
        /// <summary>
        /// Ukryty rekord jest kodowany drugim (ukrytym) hasłem.
        /// </summary>
        public bool Ukryty;
    }

    public enum TrybPracy { Nic, Hasla }

    /// <summary>
    /// Nazwa rodzaju jest nazwą tabeli, w której leżą jego rekordy.
    /// </summary>
    public enum RodzajWyswietlaniaPrzegladarki { Hasla }
}
