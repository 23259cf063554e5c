using System.Configuration;

namespace Hasla.Properties
{
    /// <summary>
    /// Ustawienia programu (Hasla.exe.config): adres, z którego Aktualizacja czyta numer najnowszej wersji.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [UserScopedSetting]
        [DefaultSettingValue("wersja.txt")]
        public string AdresAktualizacji
        {
            get { return (string)this["AdresAktualizacji"]; }
            set { this["AdresAktualizacji"] = value; }
        }
    }
}
