using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace BriraRel.SSV
{
    /// <summary>
    /// Metody wewnetrzne do serializacji podobiektow
    /// </summary>
    static class SSVBinary
    {
        internal static void Save(string path, OkrojonaTabela ossv)
        {
            IFormatter f = new BinaryFormatter();

            Stream s = new FileStream(path, 
                FileMode.Create, FileAccess.Write, FileShare.None);
            f.Serialize(s, ossv);
            s.Close();
        }

        internal static void SaveSet(string path, SSVSet ssvs)
        {
            IFormatter f = new BinaryFormatter();

            Stream s = new FileStream(path,
                FileMode.Create, FileAccess.Write, FileShare.None);

            f.Serialize(s, new OkrojonySet(ssvs));
            s.Close();
        }

        internal static SSVTable Load(string path)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonaTabela o2;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                o2 = (OkrojonaTabela)formatter.Deserialize(s);

            SSVTable ssv = new SSVTable();
            ssv.kolumny = o2.kolumny;
            ssv.wiersze = o2.wiersze;
            ssv.NazwaTabeli = o2.nazwaTabeli;

            return ssv;
        }

        internal static void Load(string path, ref SSVTable svtable)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonaTabela o2;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                o2 = (OkrojonaTabela)formatter.Deserialize(s);

            svtable.kolumny = o2.kolumny;
            svtable.wiersze = o2.wiersze;
            svtable.NazwaTabeli = o2.nazwaTabeli;
        }

        internal static SSVSet LoadSet(string path)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonySet o2;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                o2 = (OkrojonySet)formatter.Deserialize(s);

            return o2.Konwertuj();
        }

        internal static void LoadSet(string path, ref string Namespace, ref SSVTableList tabele)
        {
            IFormatter formatter = new BinaryFormatter();

            OkrojonySet o2;
            using (Stream s = new FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.Read))
                o2 = (OkrojonySet)formatter.Deserialize(s);
            Namespace = o2.Namespace;
            tabele.AddRange(o2.Konwertuj().Tabele);
        }
    }

    /// <summary>
    /// Klasa odchudzona o niepotrzebne metody i atrybuty do serializacji
    /// </summary>
    [Serializable]
    internal class OkrojonaTabela
    {
        public SSVKolumnyList kolumny;
        public SSVWierszeList wiersze;
        public string nazwaTabeli;

        public OkrojonaTabela(SSVTable ssv)
        {
            kolumny = ssv.Kolumny;
            wiersze = ssv.Wiersze;
            nazwaTabeli = ssv.NazwaTabeli;
        }

        public OkrojonaTabela Przerob(SSVTable ssv)
        {
            return new OkrojonaTabela(ssv);
        }

        public SSVTable Przerob()
        {
            SSVTable temp = new SSVTable();
            temp.kolumny = kolumny;
            temp.wiersze = wiersze;
            temp.NazwaTabeli = nazwaTabeli;
            return temp;
        }
    }

    [Serializable]
    internal class OkrojonySet
    {
        internal List<OkrojonaTabela> tabele;
        internal string Namespace;

        public OkrojonySet(SSVSet set)
        {
            Konwertuj(set);
        }

        public void Konwertuj(SSVSet set)
        {
            tabele = new List<OkrojonaTabela>();

            for (int X = 0; X < set.IloscTabel; X++)
            {
                tabele.Add(new OkrojonaTabela(set[X]));
            }

            Namespace = set.Namespace;
        }

        public SSVSet Konwertuj()
        {
            SSVSet set = new SSVSet();

            for (int X = 0; X < tabele.Count; X++)
            {
                set.Add(tabele[X].Przerob());
            }

            set.Namespace = Namespace;
            return set;
        }
    }
}
