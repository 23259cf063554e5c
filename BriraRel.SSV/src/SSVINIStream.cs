/*
 * Reads and writes tables in INI form over one stream supplied by the caller. Each table is
 * written as a '[name]' header followed by 'key = value' lines taken from its rows, and saving a
 * set writes its tables one after another into the same stream. Each Load call returns the next
 * section as a table with an ID column and one row per key line, and LoadSet calls Load until it
 * returns null. The reader, the pending section name and the set flag persist across calls, so one
 * instance reads its stream from front to back only once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace BriraRel.SSV
{
    class SSVINIStream
    {
        private Stream _stream;
        private StreamReader _sr;
        private StreamWriter _sw;

        public System.Text.Encoding encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        /// <summary>
        /// True while Save(SSVSet) runs. It stops the table-level Save from rewinding, so tables
        /// are appended one after another.
        /// </summary>
        private bool set = false;
        private int nr_wiersza = 0;
        /// <summary>
        /// Index of the row being written; rows below it are the ones the duplicate-key check
        /// compares against.
        /// </summary>
        private int _akt_zapis;
        private SSVTable _data;
        private Encoding _encoding;
        /// <summary>
        /// Section name taken from the header that ended the previous table; it names the table the
        /// next Load call starts.
        /// </summary>
        private string _nastepna_nazwa;

        public SSVINIStream(Stream stream, Encoding enc)
        {
            _stream = stream;
            _encoding = enc;
        }

        /// <summary>
        /// Each Save creates its own StreamWriter over the same stream, so the last writer is
        /// flushed here or its buffered text would be lost.
        /// </summary>
        public void Close()
        {
            if (_sw != null)
                _sw.Flush();
            if (_stream != null)
                _stream.Close();
        }

        /// <summary>
        /// Zapisuje podana tabele do strumienia ini
        /// </summary>
        /// <param name="data">zapisywana tabela SSV</param>
        public void Save(SSVTable data)
        {
            _data = data;

            if (!set)
                _stream.Position = 0;

            // A new writer is made for each table and is only flushed, never closed, because
            // closing a StreamWriter also closes _stream and would cut off later tables in a set.
            _sw = new StreamWriter(_stream, _encoding);

            // Each table starts with an empty line and its bracketed name.
            AddNazwaTabeli(data.NazwaTabeli);
            _akt_zapis = 0;

            // Rows are written by cell count: two cells give 'key = value', one gives 'key = '
            // with an empty value, more give 'key = {c1, c2, ...}', and a row with no cells writes
            // nothing.
            while (_akt_zapis < data.IloscRows)
            {
                if (data.Wiersze[_akt_zapis].IloscKomorek == 2)
                {
                    AddNormalLinijka(data[_akt_zapis, 0], data[_akt_zapis, 1]);
                }
                else if (data.Wiersze[_akt_zapis].IloscKomorek == 1)
                {
                    AddNormalLinijka(data[_akt_zapis, 0], "");
                }
                else if (data.Wiersze[_akt_zapis].IloscKomorek > 2)
                {
                    AddWiersz(data.Wiersze[_akt_zapis].Dane);
                }
                _akt_zapis++;
            }

            _sw.Flush();

            // Rewinding after a lone table lets the stream be read back at once; inside a set the
            // position must stay at the end for the next table.
            if (!set)
            {
                _stream.Position = 0;
            }
        }

        public void Save(SSVSet data)
        {
            set = true;

            _stream.Position = 0;

            for (int X = 0; X < data.IloscTabel;X++)
            {
                Save(data[X]);
            }

            set = false;

            // A set with no tables never made a writer.
            if (_sw != null)
                _sw.Flush();

            _stream.Position = 0;
        }
        
        /// <summary>
        /// Dodaje normalna linijke do strumienia
        /// </summary>
        private void AddNormalLinijka(object nazwa, object wartosc)
        {
            // Only the first row with a given key is written; later rows whose column 0 is equal
            // are dropped.
            if (Spr_czy_roznowartosciowe(nazwa))
                _sw.WriteLine(string.Format("{0} = {1}", nazwa.ToString(), wartosc.ToString()));
        }

        /// <summary>
        /// Dodaje nazwe tabeli
        /// </summary>
        private void AddNazwaTabeli(string nazwa)
        {
            _sw.WriteLine();
            _sw.WriteLine("[" + nazwa + "]");
        }

        /// <summary>
        /// Dodaje linijke zlozona z kilku komorek w formacie tablicy - {}
        /// </summary>
        private void AddWiersz(object[] linijka)
        {
            if (Spr_czy_roznowartosciowe(linijka[0]))
            {
                _sw.WriteLine(string.Format("{0} = {1}", linijka[0].ToString(), BudujKolekcje(linijka)));
            }
        }

        /// <summary>
        /// Buduje z kazdego elementu tablicy string w formacie tablicowym
        /// </summary>
        private string BudujKolekcje(object[] linijka)
        {
            string ret = "{";

            // Starts at 1 because cell 0 is the key; for example, cells [k, a, b] give '{a, b}'.
            for (int X = 1; X < linijka.Length; X++)
            {
                if (X != linijka.Length - 1)
                    ret += linijka[X].ToString() + ", ";
                else ret += linijka[X].ToString();
            }

            ret += "}";

            return ret;
        }

        /// <summary>
        /// Sprawdza, czy dana linijka jest unikatowa w stosunku do innych
        /// </summary>
        private bool Spr_czy_roznowartosciowe(object nazwa)
        {
            // Compares with Equals against column 0 of every earlier row, so the cost of each
            // check grows with the row index.
            for (int X = 0; X < _akt_zapis; X++)
            {
                if (Equals(nazwa, _data[X, 0]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Przeczytuje nastepną tabele SSV ze strumienia INI
        /// </summary>
        public SSVTable Load()
        {
            // The reader is created on the first Load and then kept, so later calls continue where
            // the previous one stopped instead of rewinding.
            if (_sr == null)
            {
                _stream.Position = 0;
                _sr = new StreamReader(_stream, _encoding);
            }

            // Writes the shared NazwyKolumn flag in SSVStatyczne, which SSVStream.GetAllData also
            // sets, so the flag reflects whichever reader ran last.
            SSVStatyczne.NazwyKolumn = false;
            SSVTable temp = new SSVTable();
            temp.AddColumn("ID");
            // Without a preceding header, the first table is named Tabela1.
            temp.NazwaTabeli = _nastepna_nazwa ?? "Tabela1";

            while (!_sr.EndOfStream)
            {
                string row = _sr.ReadLine().Trim();
                // Blank lines and lines starting with ';' are skipped as comments.
                if (row.Length > 0 && row[0] != ';')
                {
                    if(row[0] == '[')
                    {
                        int indexOf = row.IndexOf("]");
                        _nastepna_nazwa = row.Substring(1, indexOf - 1).Trim();
                        // A header ends the current table only once it has rows, and its name is
                        // kept for the next call. Over an empty table the header just renames it,
                        // so '[A]' followed directly by '[B]' and 'x = 1' yields one table named
                        // B.
                        if (temp.IloscRows > 0) return temp;
                        temp.NazwaTabeli = _nastepna_nazwa;
                    }
                    else
                    {
                        object[] linia = ParsujWiersz(row);
                        temp.AddRow(linia);
                        nr_wiersza++;
                    }
                }
            }

            // Returning null when no rows were read is the end-of-input signal that LoadSet relies
            // on.
            if (temp.Wiersze.IloscRows > 0)
                return temp;

            return null;
        }

        public SSVSet LoadSet()
        {
            SSVSet ret = new SSVSet();

            SSVTable t = Load();
            while (t != null)
            {
                ret.Add(t);
                t = Load();
            }

            return ret;
        }

        /// <summary>
        /// Parsuje pojedyncza linijke SSV
        /// </summary>
        private object[] ParsujWiersz(string wiersz)
        {
            // Examples: 'k = v' gives [k, v], 'k =' gives [k], 'k = {a, b}' gives [k, a, b], and a
            // bare 'k' gives [k].
            int indexOf = wiersz.IndexOf('=');
            // A line without '=' is a key with no value.
            if (indexOf < 0) return new object[] { wiersz };

            string nazwa = wiersz.Substring(0, indexOf).Trim();
            string wartosc = wiersz.Substring(indexOf + 1, wiersz.Length - indexOf - 1).Trim();

            if (wartosc.Length <= 0)
                return new object[] { nazwa };

            if (wartosc[0] == '{')
            {
                wartosc = wartosc.Remove(0, 1);

                int indexOf2 = wartosc.IndexOf('}');
                // '{}', or a value with no closing brace, throws SSVException; any text after the
                // first '}' is dropped.
                if (indexOf2 <= 0)
                    throw new SSVException("Błąd! Zła składnia!");

                wartosc = wartosc.Remove(indexOf2);

                List<string> values = new List<string>();
                int current = 0;
                // Splits on commas. For 'a, b', the comma at 1 yields 'a' and current moves to 2;
                // no further comma is found, so the rest up to the end yields 'b'.
                while (current < indexOf2)
                {
                    int indexOf3 = wartosc.IndexOf(',', current);
                    if (indexOf3 <= 0)
                    {
                        values.Add(wartosc.Substring(current, indexOf2 - current).Trim());
                        break;
                    }
                    else
                    {
                        values.Add(wartosc.Substring(current, indexOf3 - current).Trim());
                        current = indexOf3;
                    }
                    current++;
                }

                object[] temp = new object[values.Count + 1];
                temp[0] = nazwa;
                for (int X = 0; X < values.Count; X++)
                {
                    temp[X + 1] = values[X];
                }

                return temp;
            }

            // A plain value keeps everything after the first '=', so 'k = a=b' gives [k, a=b].
            return new object[] { nazwa, wartosc };
        }
    }
}
