using System.Globalization;
using EvleRel.Localization;
using Xamarin.Forms;

[assembly: Dependency(typeof(EvleRel.Droid.Helpers.Locale))]

namespace EvleRel.Droid.Helpers
{
    /// <summary>
    /// The phone's locale, named as Android names it ("de-DE"): the system culture, or en-US where the system names
    /// no language.
    /// </summary>
    public class Locale : ILocale
    {
        public string GetCurrent() => GetCurrentCultureInfo().Name;

        public CultureInfo GetCurrentCultureInfo() => CultureInfo.InstalledUICulture.Name == ""
            ? new CultureInfo("en-US")
            : CultureInfo.InstalledUICulture;

        public void SetLocale(CultureInfo ci)
        {
            CultureInfo.CurrentCulture = ci;
            CultureInfo.CurrentUICulture = ci;
        }

        public string GetCurrentLocaleCountryName() => GetCurrent();
    }
}
