using System;
using System.IO;
using System.Collections;
using System.Text;

namespace BriraRel.SSV
{
    class SSVStream
    {
        Stream stream;
        StreamReader reader;
        Encoding _enc;

        public SSVStream(Stream s, Encoding encoding)
        {
            stream = s;
            _enc = encoding;
        }

        public SSVStream(Stream s) : this(s, Encoding.Default) { }

        internal SSVWierszeList GetAllData(ref SSVKolumnyList kolumny)
        {
            SSVWierszeList wiersze = new SSVWierszeList();
            kolumny = new SSVKolumnyList();

            stream.Position = 0;
            reader = new StreamReader(stream, _enc);

            int wiersz = 0;
            while (!reader.EndOfStream)
            {
                string ciag;
                ciag = reader.ReadLine();

                if (wiersz == 0)
                {
                    if (Spr_czy_to_specyfikacja(ref ciag))
                    {
                        string[] args = Konwertuj(ciag);
                        SSVStatyczne.NazwyKolumn = true;
                        for (int X = 0; X < args.Length; X++)
                        {
                            kolumny.Add(new SSVKolumna(args[X]));
                        }
                        wiersze = new SSVWierszeList(kolumny);
                    }
                    else
                    {
                        SSVStatyczne.NazwyKolumn = false;
                        wiersze = new SSVWierszeList();
                    }
                    wiersz++;
                    // Without a specification the first line is already data.
                    if (SSVStatyczne.NazwyKolumn) continue;
                }
                
                if(SSVStatyczne.NazwyKolumn)
                    wiersze.Add(new SSVWiersz(kolumny, Konwertuj(ciag)));
                else
                    wiersze.Add(new SSVWiersz(Konwertuj(ciag)));

                wiersz++;
            }
            
            return wiersze;
        }

        private bool Spr_czy_to_specyfikacja(ref string ciag)
        {
            if (ciag.Contains(SSVStatyczne.WygladSpecyfikacji))
            {
                int iloscBiale = ciag.IndexOf(SSVStatyczne.WygladSpecyfikacji);
                for (int X = 0; X < iloscBiale; X++)
                {
                    if (ciag[X] != ' ')
                        return false;
                }
                ciag = ciag.Remove(ciag.IndexOf(SSVStatyczne.WygladSpecyfikacji),
                    SSVStatyczne.WygladSpecyfikacji.Length);

                return true;
            }
            return false;
        }

        internal string[] GetSSVLine(int numer)
        {
            stream.Position = 0;
            reader = new StreamReader(stream, _enc);
            string ciag = null;
            for (int X = 0; X <= numer; X++)
            {
                ciag = reader.ReadLine();
                if (ciag == null || ciag == string.Empty)
                    ciag = "";
            }

            stream.Position = 0;
            return Konwertuj(ciag);
        }
        internal string[] GetSSVLine()
        {
            reader = new StreamReader(stream, _enc);
            string ciag = reader.ReadLine();

            return Konwertuj(ciag);
        }

        internal string[] Konwertuj(string data)
        {
            if (data == null)
                return null;

            if (data.Length == 0)
                return new string[] { };
            
            ArrayList result = new ArrayList(); 
            ParseSSVFields(result, data);
            return (string[])result.ToArray(typeof(string));
        }

        /// <summary>
        /// Wypelnia i przypisuje argumenty z lini pliku SSV do tablicy
        /// </summary>
        /// <param name="result">
        /// Tablica typu ARRAY zawierajaca finalny wynki
        /// wszystkich argumentow SSV
        /// </param>
        /// <param name="data">
        /// linia pobrana w procesie parsownia
        /// </param>
        private void ParseSSVFields(ArrayList result, string data)
        {
            int startSeparatorPosition = -1;
            while (startSeparatorPosition < data.Length)
                result.Add(ParseSSVField(data, ref startSeparatorPosition));
        }

        /// <summary>
        /// Konwertuje dana linie i zwraca jedynie pierwszy (kolejny) argument z wiersza
        /// </summary>
        /// <param name="data">
        /// Zawieracjy caly wiersz SSV
        /// </param>
        /// <param name="startSeparatorPosition">
        /// Prowizoryczna pozycji przedzialu, bedacego 
        /// w cyklu coraz to dalej
        /// (od -1 do ... i tak az do osiagniecia 
        /// konca lini SSV)
        /// </param>
        /// <returns>
        /// zwraca argument z lini SSV
        /// </returns>
        private string ParseSSVField(string data, ref int startSeparatorPosition)
        {
            // Jesli przed ostatnim elementem konczy sie wiersz,
            //  to jest on pomijany
            if (startSeparatorPosition == data.Length - 1)
            {
                startSeparatorPosition++;
                return "";
            }

            // Szukamy argumentu, ktory zaczyna sie po przedziale lub od poczatku lini
            int fromQuote = startSeparatorPosition + 1;
            // Sprawdzenie czy nasz argument jest w cudzyslowiu
            if (data[fromQuote] == '"')
            {
                // Jezeli tak, to szukamy kolejnego argumentu
                //  jesli to ostatni znak w linii SSV, to 
                //  zwracamy (" Ostatni znak cudzysłowiowy)
                if (fromQuote == data.Length - 1)
                {
                    startSeparatorPosition = data.Length;
                    return "\"";
                }

                // a jeżeli nie, to zwracamy argument, po wczesniejszym
                //  sprawdzeniu, czy przypadkiem po cudzysłowiu nie
                //  wystepuje kolejny ("") - co oznacza, ze na wyjsciu
                //  tez ma sie tak znajdowac (stad oznaczony jest jako
                //  BIALY - pojedynczy)
                int toQuote = FindSingleQuote(data, fromQuote + 1);
                startSeparatorPosition = toQuote + 1;
                return data.Substring(fromQuote + 1, toQuote - fromQuote - 1)
                    .Replace("\"\"", "\"");
            }

            // Szukamy nastepnego separatora, ktory po nim bedzie powodowal, iz 
            //  kolejny argument nie jest ostatni w linii SSV
            int nextSeparatorPosition = data.IndexOf(SSVStatyczne.separator, fromQuote);
            if (nextSeparatorPosition == -1)
            {
                startSeparatorPosition = data.Length;
                return data.Substring(fromQuote).Trim();
            }

            startSeparatorPosition = nextSeparatorPosition;
            return data.Substring(fromQuote, nextSeparatorPosition - fromQuote).Trim();
        }

        /// <summary>
        /// Znajduje pojedynczy cudzyslow
        /// </summary>
        private int FindSingleQuote(string data, int startFrom)
        {
            int X = startFrom - 1;
            for (; (X = X + 1) < data.Length; )
            {
                if (data[X] == '"')
                {
                    if (X < data.Length - 1 && data[X + 1] == '"')
                        X++;
                    else
                        return X;
                }
            }
            return X;
        }

        void PrzygotujZawartosc(ref string[] args)
        {
            for (int X = 0; X < args.Length; X++)
            {
                for (int Y = 0; Y < args[X].Length; Y++)
                {
                    if (args[X][Y] == SSVStatyczne.separator)
                    {
                        args[X] = args[X].Remove(Y, 1);
                        Y--;
                    }
                }
            }
        }

        internal static string Konwertuj(string[] args)
        {
            string zwrot = "";
            for (int X = 0; X < args.Length; X++)
            {
                if (X != args.Length - 1)
                    zwrot += args[X] + "\t" + SSVStatyczne.separator + " ";
                else zwrot += args[X];
            }

            return zwrot;
        }

        internal static string Konwertuj(object[] args)
        {
            string[] zwrot = new string[args.Length];
            for (int X = 0; X < zwrot.Length; X++)
            {
                zwrot[X] = args[X].ToString();
            }
            return Konwertuj(zwrot);
        }

        internal static void ZmienSeparator(string path_Wejscie, string path_Wyjscie, char stary, char nowy)
        {
            using (Stream wej = new FileStream(path_Wejscie, FileMode.Open, FileAccess.Read))
            using (Stream wyj = new FileStream(path_Wyjscie, FileMode.Create, FileAccess.Write))
                ZmienSeparator(wej, wyj, stary, nowy);
        }

        internal static void ZmienSeparator(Stream stream_Wejscie, Stream stream_Wyjscie, char stary, char nowy)
        {
            if (SSVStatyczne.Spr_separator(nowy))
            {
                string ciag = "";

                StreamReader reader = new StreamReader(stream_Wejscie);
                while (!reader.EndOfStream)
                    ciag += reader.ReadLine() + Environment.NewLine;

                ciag = ciag.Replace(stary, nowy);
                ciag = ciag.Insert(0, SSVStatyczne.WygladSpecyfikacji);

                StreamWriter writer = new StreamWriter(stream_Wyjscie);
                writer.Write(ciag);
                writer.Close();
            }
            else throw new SSVException("Niepoprawny znak separatora!");
        }

        /// <summary>
        /// Konwertuje plik CSV na SSV
        /// </summary>
        /// <param name="path_Wejscie">
        /// Ścieżka pliku CSV do konwertowania
        /// </param>
        /// <param name="path_Wyjscie">
        /// Ścieżka zwracanego pliku SSV
        /// </param>
        public static void PrzekonwertujZCSV(string path_Wejscie, string path_Wyjscie)
        {
            ZmienSeparator(path_Wejscie, path_Wyjscie, ',', ';');
        }

        internal void ZapiszPlik(string specyfikacja, SSVWierszeList wiersze)
        {
            stream.SetLength(0);
            StreamWriter writer = new StreamWriter(stream);
            writer.WriteLine(specyfikacja);

            for (int X = 0; X < wiersze.Count; X++)
            {
                writer.WriteLine(Konwertuj(wiersze[X].Dane));
            }

            writer.Flush();
            stream.Position = 0;
        }

        internal void Dispose()
        {
            if(reader!=null)
                reader.Close();
            stream.Close();
            GC.SuppressFinalize(this);
        }
    }
}
