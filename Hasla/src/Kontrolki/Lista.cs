using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Resources;

namespace Hasla.Kontrolki
{
    public partial class Lista : UserControl //klasa lisyt w której obracają się rekordy
    {
        #region Resources

        private ResourceManager rm = new ResourceManager(typeof(Lista));
        #endregion
        /// <summary>
        /// -1 means the selection never changed and -2 that it was cleared; 0 and above is the
        /// selected row in _lista.
        /// </summary>
        private int _wyb_row = -1;
        public List<Rekord> rekordy = new List<Rekord>();
        private bool _pokazywane_haslo = false;

        public Lista()
        {
            InitializeComponent();
            _lista.Font = new System.Drawing.Font("Verdana", 10f);
            _lista.Dock = DockStyle.Fill;
            bSave.Enabled = false;
            bLink.Enabled = false;
            bShowPswd.Enabled = false;
            bShowRecords.Enabled = false;
        }
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            _lista.Height = this.Height - 21;
        }
        public void Czysc()
        {
            _lista.Items.Clear(); //czyszczenie listy 
            rekordy.Clear();
        }
        public void CzyscWidok() //czysci tylko liste z GUI lista zawierająca wyniki szukania
        {
            _lista.Items.Clear();
        }
        public void ZaladujListe()
        {
            int ilosc = Statyczne.Io.IloscWpisow(RodzajWyswietlaniaPrzegladarki.Hasla.ToString());
            for (int i = 0; i < ilosc; i++)
            {
                // An entry is shown if it is not hidden, or if it is hidden and Dostep_Haslo2 is
                // set. The row tag is the storage index i, and rekordy keeps the storage order
                // with null for an entry not shown, so the tag indexes both rekordy and the store.
                Rekord rekord = null;
                if ((Statyczne.Io.CzyUkryty(i,RodzajWyswietlaniaPrzegladarki.Hasla.ToString()) && Statyczne.Dostep_Haslo2) ||
                    Statyczne.Io.CzyUkryty(i,RodzajWyswietlaniaPrzegladarki.Hasla.ToString())==false)
                {
                    rekord = Statyczne.Io.GetItem(i,RodzajWyswietlaniaPrzegladarki.Hasla.ToString());
                    AddRow(rekord, i);
                }
                rekordy.Add(rekord);
            }
        }
        public void AddRow(Rekord rekord)
        {
            AddRow(rekord, _lista.Items.Count);
        }
        public void AddRow(Rekord rekord, int numer)
        {
            // Sub-items go in column order: name, login, link, mail.
            _lista.BeginUpdate();
            var li = new EXListViewItem(rekord.Nazwa);
            li.SubItems.Add(rekord.Login);
            li.Tag = numer;
            li.SubItems.Add(rekord.Link);
            li.SubItems.Add(rekord.Mail);
            li.Tag = numer;
            _lista.Items.Add(li);
            _lista.EndUpdate();
        }
        /// <summary>
        /// The record that the selected row shows, found through the row's tag.
        /// </summary>
        private Rekord Wybrany { get { return rekordy[(int)_lista.Items[_wyb_row].Tag]; } }
        public void _lista_SelectedIndexChanged(object sender, EventArgs e) //wykonuje się za każdym razem gdy zmienia się wybrany wiersz
        {
            if (_lista.SelectedIndices.Count > 0)
                _wyb_row = _lista.SelectedIndices[0];
            else
                _wyb_row = -2;// nie wybrano żadnego wiersza -2 gdyż -1 oznacza że nie został jeszcze zmieniony

            //włączanie buttonów na cały okres działania aplikacji
            if (_wyb_row > -1)
            {
                bSave.Enabled = true;
                bLink.Enabled = true;
                if (Wybrany.Haslo.Length > 0)
                    bShowPswd.Enabled = true;
            }else if(_wyb_row!=-2)// nie wybrano żadnego wiersza
            {
                bSave.Enabled = false;
                bLink.Enabled = false;
                bShowPswd.Enabled = false;
            }

            WybWiersza();
        }
        private void WybWiersza()
        {
            if (_wyb_row > -1)
            {
                // Picking a row always starts with the password masked.
                _pokazywane_haslo = false;
                b_info.Text = rm.GetString("Password")+ZakropkowanieHasla(Wybrany.Haslo);
            }
        }
        /// <summary>
        /// One asterisk per character, so "abc" gives "***" and the length stays visible.
        /// </summary>
        private string ZakropkowanieHasla(string psw)
        {
            string wyjscie = "";
            for (int i = 0; i < psw.Length; i++)
            {
                wyjscie += "*";
            }
            return wyjscie;
        }

        /// <summary>
        /// Ordinal, case-sensitive substring match on each tag; an empty tag array gives false.
        /// </summary>
        private bool TagContains(string tekst, string[] tagi)
        {
            foreach (var tag in tagi)
            {
                if (tag.Contains(tekst))
                    return true;
            }
            return false;
        }
        private void ZnajdzWedlugTekstu(string tekst)
        {
            // Only the view is cleared, and rekordy keeps every loaded entry. The tag is the
            // record's position in rekordy, counted over all records, so a match at rekordy[3]
            // gets tag 3. Empty search text matches every shown record.
            CzyscWidok();
            int licznik = 0;
            foreach (var rekord in rekordy)
            {
                if (rekord != null && (rekord.Nazwa.Contains(tekst) || rekord.Mail.Contains(tekst) || TagContains(tekst,rekord.Tags)))
                {
                    AddRow(rekord, licznik);
                }
                licznik++;
            }
        }
        // wydarzenia
        private void bSave_Click(object sender, EventArgs e)
        {
            if (_wyb_row < 0)
                return;
            // Passing true keeps the password on the clipboard after the application exits.
            Clipboard.SetDataObject(Wybrany.Haslo, true);
        }

        private void bLink_Click(object sender, EventArgs e)
        {
            if (_wyb_row < 0)
                return;
            string link = Wybrany.Link;
            if (link.Length > 0)
            {
                try
                {
                    using (var p = new Process())
                    {
                        // Shell execute opens the link with its registered handler, such as the
                        // default browser for a URL. Any failure to start shows the same message as an
                        // empty link.
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.FileName = link;
                        p.Start();
                    }
                }
                catch // błąd, podano nielegalny link
                {
                    MessageBox.Show("Illegal/Empty Link provided", "Error");
                }
            }
            else // pusty link
            {
                MessageBox.Show("Illegal/Empty Link provided", "Error");
            }
        }
        public void DeleteRecord()
        {
            if (_lista.SelectedIndices.Count > 0)
                _wyb_row = _lista.SelectedIndices[0];
            else
                _wyb_row = -2;// nie wybrano żadnego wiersza -2 gdyż -1 oznacza że nie został jeszcze zmieniony

            // Only entries with a non-empty password are deleted, and the store is saved to disk
            // before the view and rekordy are rebuilt from it.
            if (_wyb_row > -1 && Wybrany.Haslo.Length > 0)
            { 
                Statyczne.Io.RemoveItem((int)_lista.Items[_wyb_row].Tag,RodzajWyswietlaniaPrzegladarki.Hasla.ToString());
                Statyczne.Io.SaveBinary();
                Czysc();
                ZaladujListe();
            }
        }

        private void bShowPswd_Click(object sender, EventArgs e)
        {
            if (_wyb_row > -1)
            {
                if (_pokazywane_haslo == false)
                {
                    b_info.Text = Wybrany.Haslo;
                }
                else
                {
                    b_info.Text = rm.GetString("Password") + ZakropkowanieHasla(Wybrany.Haslo);
                }
                _pokazywane_haslo = !_pokazywane_haslo;
            }
        }

        private void bFind_Click(object sender, EventArgs e)
        {
            ZnajdzWedlugTekstu(t_find.Text);
            bShowRecords.Enabled = true;
        }
        private void bShowRecords_Click(object sender, EventArgs e)
        {
            if (bShowRecords.Enabled == true)
            {
                // Reloads the full list from storage and disables the button until the next
                // search.
                Czysc();
                ZaladujListe();
                bShowRecords.Enabled = false;
            }
        }

    }
}
