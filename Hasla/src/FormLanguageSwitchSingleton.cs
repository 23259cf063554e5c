/*
 * Re-applies a form's localized resources for a chosen culture. ChangeLanguage loads the resources
 * of the form's own type, applies the "$this" entries to the form and then walks every nested
 * control, applying the entries keyed by each control's Name. ChangeCurrentThreadUICulture is a
 * separate call, so the thread culture changes only when a caller asks for it.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Hasla
{
    /// <summary>
    /// Przełącza język okna: zasoby okna w danej kulturze nakłada na okno i wszystkie jego kontrolki.
    /// </summary>
    internal sealed class FormLanguageSwitchSingleton
    {
        private static readonly FormLanguageSwitchSingleton _instance = new FormLanguageSwitchSingleton();

        private FormLanguageSwitchSingleton() { }

        internal static FormLanguageSwitchSingleton Instance { get { return _instance; } }

        internal void ChangeLanguage(Form form, CultureInfo ci)
        {
            ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
            resources.ApplyResources(form, "$this", ci);
            ZmienKontrolki(form.Controls, resources, ci);
        }

        private void ZmienKontrolki(Control.ControlCollection kontrolki, ComponentResourceManager resources, CultureInfo ci)
        {
            foreach (Control kontrolka in kontrolki)
            {
                // The recursion reaches controls inside panels and user controls, and all of them
                // are looked up in the same form resources by Name.
                resources.ApplyResources(kontrolka, kontrolka.Name, ci);
                ZmienKontrolki(kontrolka.Controls, resources, ci);
            }
        }

        internal void ChangeCurrentThreadUICulture(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
