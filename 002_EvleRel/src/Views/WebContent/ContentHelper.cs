/*
 * Computes, on each access, the tutorial language, two-letter language code and operating system
 * from the locale service and the Xamarin runtime.
 */
using SolviRo.Const;
using SolviRo.Enums;
using EvleRel.Localization;

namespace EvleRel.Views.WebContent
{
    public static class ContentHelper
    {
        /// <summary>
        /// This is a substring match: a culture such as en-US gives English, and any other, such as
        /// de-DE, gives German.
        /// </summary>
        public static TutorialLanguage Language => EvleRel.Resolve<ILocale>().GetCurrent().Contains("en")
            ? TutorialLanguage.English
            : TutorialLanguage.German;

        public static string LanguageCode => EvleRel.Resolve<ILocale>().GetCurrentCultureInfo().TwoLetterISOLanguageName;

        public static AppOperatingSystem OperatingSystem =>
            Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS
                ? AppOperatingSystem.iOS
                : AppOperatingSystem.Android;
    }
}
