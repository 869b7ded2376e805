/*
 * Maps an HTTP accept-language shortcut to a WineAndBarLanguage, falling back to English.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a utility for handling language.
    /// </summary>
    public class WineAndBarLanguageUtility
    {
        /// <remarks>Default to English.</remarks>
        public static WineAndBarLanguage GetByHttpAcceptLanguageShortcut(string acceptLanguageShortcut)
        {
            // Null or whitespace throws instead of taking the English default.
            if (string.IsNullOrWhiteSpace(acceptLanguageShortcut))
            {
                throw new ArgumentException("Parameter is required", nameof(acceptLanguageShortcut));
            }

            // Comparison ignores case, so "DE" gives German. Only the exact text "de" matches, so
            // "de-DE" or "fr" fall through to English just like "en".
            switch (acceptLanguageShortcut.ToLower())
            {
                case "de":
                    return WineAndBarLanguage.German;
                case "en":
                    return WineAndBarLanguage.English;
                default:
                    return WineAndBarLanguage.English;
            }
        }
    }
}
