/*
 * Contract for reading the current locale as a string or CultureInfo, setting it, and getting its
 * country name.
 */
using System.Globalization;

namespace EvleRel.Localization
{
    public interface ILocale
    {
        string GetCurrent();

        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);

        string GetCurrentLocaleCountryName();
    }
}
