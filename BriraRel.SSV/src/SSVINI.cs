using System.Text;
using System.IO;

namespace BriraRel.SSV
{
    /// <summary>
    /// Each call opens a new FileStream and hands it to SSVINIStream, and closes it once the
    /// table or set has been read or written.
    /// </summary>
    internal class SSVINI
    {
        SSVINIStream ssvis;
        /// <summary>
        /// On .NET Framework, Encoding.Default is the system ANSI code page. Files read or written
        /// here depend on the regional settings of the machine.
        /// </summary>
        Encoding _enc = Encoding.Default;
        /// <summary>
        /// Tworzy nową instancje klasy SSVINI
        /// </summary>
        public SSVINI()
        { }
        /// <summary>
        /// Otwiera plik w formacie SSVINI
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        public SSVTable Open(string path)
        {
            // A missing path throws FileNotFoundException; no file is created.
            ssvis = new SSVINIStream(new FileStream(path, FileMode.Open, FileAccess.ReadWrite),_enc);
            SSVTable wynik = ssvis.Load();
            ssvis.Close();
            return wynik;
        }
        /// <summary>
        /// Ładuje plik jako SSVSet
        /// </summary>
        public SSVSet OpenSet(string path)
        {
            ssvis = new SSVINIStream(new FileStream(path, FileMode.Open, FileAccess.ReadWrite),_enc);
            SSVSet wynik = ssvis.LoadSet();
            ssvis.Close();
            return wynik;
        }
        /// <summary>
        /// Otwiera plik w formacie SSVINI
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku.</param>
        public SSVWierszeList Open(string path, ref SSVKolumnyList kolumny)
        {
            // The caller's column list is replaced by the loaded table's list, so the returned
            // rows and the caller's columns share one list object. A file with no rows gives an
            // empty table.
            SSVTable tabela = Open(path) ?? new SSVTable();
            kolumny = tabela.Kolumny;
            return tabela.Wiersze;
        }
        /// <summary>
        /// Zapisuje tabelę jako SSVINI.
        /// </summary>
        /// <param name="path">Ścieżka dostępu do pliku docelowego.</param>
        /// <param name="ssvtable">Tabela do zapisu.</param>
        public void Save(string path, SSVTable ssvtable)
        {
            // FileMode.Create truncates an existing file before writing.
            ssvis = new SSVINIStream(new FileStream(path, FileMode.Create, FileAccess.ReadWrite),_enc);
            ssvis.Save(ssvtable);
            ssvis.Close();
        }
        /// <summary>
        /// Zapisuje SSVSet jako plik INI
        /// </summary>
        public void SaveSet(string path, SSVSet ssvset)
        {
            // Same as Save: any existing file is truncated, and the stream is closed once writing
            // finishes.
            ssvis = new SSVINIStream(new FileStream(path, FileMode.Create, FileAccess.ReadWrite), _enc);
            ssvis.Save(ssvset);
            ssvis.Close();
        }
    }
}
