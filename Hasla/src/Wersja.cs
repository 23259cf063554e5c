using System;

namespace Hasla
{
    public static class Wersja
    {
        /// <summary>
        /// String podany w postaci wersjonowania 1.2.3. w porównaniu między sobą oddaje wyższość jednej wersji nad drugą. W przypadku błędnego formatowania, zwraca -1.
        /// </summary>
        /// <param name="_wersja">Wersja zapisana w postaci ciągu</param>
        /// <returns>Wartość decydująca o wyższości wersji</returns>
        public static double ToDouble(string _wersja)
        {
            if (_wersja.Length == 0) return -1d;
            int[] tmpInt = new int[_wersja.Length];
            int j = 0;
            string dana = "";
            for (int x = 0; x < _wersja.Length; x++)
            {
                if (_wersja[x] == '.')
                {
                    if (!int.TryParse(dana, out tmpInt[j])) return -1d;
                    j++;
                    dana = "";
                }
                else 
                    if (x == _wersja.Length - 1)
                    {
                        dana += _wersja[x];
                        if (!int.TryParse(dana, out tmpInt[j])) return -1d;
                    }
                    else
                        dana += _wersja[x];
            }
            double v = 0;
            for (int x = 0; x <= j; x++)
            {
                v += tmpInt[x] * Math.Pow(1000d, 2 - x);
            }
            return v;
        }
    }
}
