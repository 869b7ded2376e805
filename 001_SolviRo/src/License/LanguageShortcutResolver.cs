/*
 * Maps LicenseLanguage values to two-letter shortcuts and back, with one dictionary as the only
 * list of supported languages.
 */
using System.Collections.Generic;
using System.Linq;
using SolviRo.Enums;

namespace SolviRo.License
{
    public static class LanguageShortcutResolver
    {
        /// <summary>
        /// English and German are the only entries, so GetShortcutForLanguage throws
        /// KeyNotFoundException for any other language.
        /// </summary>
        private static readonly Dictionary<LicenseLanguage, string> Shortcuts = new Dictionary<LicenseLanguage, string>
        {
            {LicenseLanguage.English, "en"},
            {LicenseLanguage.German, "de"}
        };

        public static List<string> GetAvailableLanguageShortcuts()
        {
            return Shortcuts.Values.ToList();
        }

        public static string GetShortcutForLanguage(LicenseLanguage language)
        {
            return Shortcuts[language];
        }

        public static LicenseLanguage GetLanguageByShortcut(string languageShortcut = "")
        {
            // Lower-casing first lets "DE" match "de"; null or blank input falls back to "en".
            languageShortcut = languageShortcut?.ToLower();

            if (string.IsNullOrWhiteSpace(languageShortcut))
            {
                languageShortcut = "en";
            }

            LicenseLanguage responseLanguage;

            try
            {
                // An unknown shortcut does not throw: FirstOrDefault returns a default pair, so
                // the result is the LicenseLanguage whose underlying value is 0.
                var result = Shortcuts.FirstOrDefault(x => x.Value.Equals(languageShortcut));
                responseLanguage = result.Key;
            }
            catch (System.Exception)
            {
                responseLanguage = LicenseLanguage.English;
            }

            return responseLanguage;
        }
    }
}
