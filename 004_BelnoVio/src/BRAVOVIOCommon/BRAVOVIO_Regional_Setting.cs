using Microsoft.Win32;

namespace BRAVOVIOCommon
{
    /// <summary>
    /// Sets the user's regional settings (HKCU\Control Panel\International), which a CultureInfo
    /// made afterwards with the user's overrides takes up.
    /// </summary>
    public class BRAVOVIO_Regional_Setting
    {
        private static void Set(string name, string value)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Control Panel\International"))
                k.SetValue(name, value);
        }

        public static string SetCurrencySeparator { set { Set("sMonDecimalSep", value); } }
        public static string SetDeciamlSeparator { set { Set("sDecimal", value); } }
        public static string SetShortDateFormat { set { Set("sShortDate", value); } }
        public static string SetTimeFormat { set { Set("sShortTime", value); } }
    }
}
