using SolviRo.Enums;

namespace SolviRo.Const
{
    /// <summary>
    /// Builds localized tutorial web links for the companion apps.
    /// </summary>
    public static class TutorialLinks
    {
        /// <summary>
        ///     Get the link to the webview tutorial overview per <see cref="TutorialLanguage" /> and
        ///     <see cref="AppOperatingSystem" />
        /// </summary>
        /// <param name="language">The <see cref="TutorialLanguage" /> to use, e.g. <see cref="TutorialLanguage" />.</param>
        /// <param name="appOperatingSystem">Operating system of the consuming device e.g. IOS or Android</param>
        /// <returns>The formated link (string)</returns>
        public static string GetControlAppTutorialOverview(TutorialLanguage language, AppOperatingSystem appOperatingSystem)
        {
            var lang = string.Empty;
            var aos = string.Empty;

            switch (language)
            {
                case TutorialLanguage.English:
                    lang = "en";
                    break;
                case TutorialLanguage.German:
                    lang = "de";
                    break;
                default:
                    lang = "en";
                    break;
            }

            switch (appOperatingSystem)
            {
                case AppOperatingSystem.Android:
                    aos = "android";
                    break;
                case AppOperatingSystem.iOS:
                    aos = "ios";
                    break;
                default:
                    aos = "android";
                    break;
            }

            // The query values come only from the fixed strings above, so no escaping is needed.
            return "https://www.smartkitchen.example/Tutorials/ControlApp?callsrc=app&os=" + aos + "&lang=" + lang;
        }
        /// <summary>
        /// Get the link to the account creation tutorial widget per <see cref="TutorialLanguage"/> and <see cref="AppOperatingSystem" />.
        /// </summary>
        /// <param name="language">The <see cref="TutorialLanguage"/> to use, e.g. <see cref="TutorialLanguage"/>.</param>
        /// <param name="appOperatingSystem">Operating system of the consuming device e.g. IOS or Android</param>
        /// <returns>The formated link (string) </returns>
        public static string GetControlAppAccountCreationTutorialLink(TutorialLanguage language, AppOperatingSystem appOperatingSystem)
        {
            var lang = string.Empty;
            var aos = string.Empty;

            switch (language)
            {
                case TutorialLanguage.English:
                    lang = "en";
                    break;
                case TutorialLanguage.German:
                    lang = "de";
                    break;
                default:
                    lang = "en";
                    break;
            }

            switch (appOperatingSystem)
            {
                case AppOperatingSystem.Android:
                    aos = "android";
                    break;
                case AppOperatingSystem.iOS:
                    aos = "ios";
                    break;
                default:
                    aos = "android";
                    break;
            }

            return
                "https://www.smartkitchen.example/tutorials/Show?category=ControlApp&name=createaccount&callsrc=app&os=" + aos + "&lang=" + lang + "&hidemenu=true";
        }

        /// <summary>
        ///     Get the link to the webview tutorial overview per <see cref="TutorialLanguage" /> and
        ///     <see cref="AppOperatingSystem" />
        /// </summary>
        /// <param name="language">The <see cref="TutorialLanguage" /> to use, e.g. <see cref="TutorialLanguage" />.</param>
        /// <param name="appOperatingSystem">Operating system of the consuming device e.g. IOS or Android</param>
        /// <returns>The formated link (string)</returns>
        public static string GetFoodManagerTutorialOverview(TutorialLanguage language, AppOperatingSystem appOperatingSystem)
        {
            var lang = string.Empty;
            var aos = string.Empty;

            switch (language)
            {
                case TutorialLanguage.English:
                    lang = "en";
                    break;
                case TutorialLanguage.German:
                    lang = "de";
                    break;
                default:
                    lang = "en";
                    break;
            }

            switch (appOperatingSystem)
            {
                case AppOperatingSystem.Android:
                    aos = "android";
                    break;
                case AppOperatingSystem.iOS:
                    aos = "ios";
                    break;
                default:
                    aos = "android";
                    break;
            }

            return "https://www.smartkitchen.example/Tutorials/Foodmanager?callsrc=app&os=" + aos + "&lang=" + lang;
        }
        /// <summary>
        /// Get the link to the account creation tutorial widget per <see cref="TutorialLanguage"/> and <see cref="AppOperatingSystem" />.
        /// </summary>
        /// <param name="language">The <see cref="TutorialLanguage"/> to use, e.g. <see cref="TutorialLanguage"/>.</param>
        /// <param name="appOperatingSystem">Operating system of the consuming device e.g. IOS or Android</param>
        /// <returns>The formated link (string) </returns>
        public static string GetFoodManagerAccountCreationTutorialLink(TutorialLanguage language, AppOperatingSystem appOperatingSystem)
        {
            var lang = string.Empty;
            var aos = string.Empty;

            switch (language)
            {
                case TutorialLanguage.English:
                    lang = "en";
                    break;
                case TutorialLanguage.German:
                    lang = "de";
                    break;
                default:
                    lang = "en";
                    break;
            }

            switch (appOperatingSystem)
            {
                case AppOperatingSystem.Android:
                    aos = "android";
                    break;
                case AppOperatingSystem.iOS:
                    aos = "ios";
                    break;
                default:
                    aos = "android";
                    break;
            }

            return
                "https://www.smartkitchen.example/tutorials/Show?category=foodmanager&name=createaccount&callsrc=app&os=" + aos + "&lang=" + lang + "&hidemenu=true";
        }
        /// <summary>
        /// Get the link to the add fridge tutorial widget per <see cref="TutorialLanguage"/> and <see cref="AppOperatingSystem" />.
        /// </summary>
        /// <param name="language">The <see cref="TutorialLanguage"/> to use, e.g. <see cref="TutorialLanguage"/>.</param>
        /// <param name="appOperatingSystem">Operating system of the consuming device e.g. IOS or Android</param>
        /// <returns>The formated link (string) </returns>
        public static string GetFoodManagerFridgeTutorialLink(TutorialLanguage language, AppOperatingSystem appOperatingSystem)
        {
            var lang = string.Empty;
            var aos = string.Empty;

            switch (language)
            {
                case TutorialLanguage.English:
                    lang = "en";
                    break;
                case TutorialLanguage.German:
                    lang = "de";
                    break;
                default:
                    lang = "en";
                    break;
            }

            switch (appOperatingSystem)
            {
                case AppOperatingSystem.Android:
                    aos = "android";
                    break;
                case AppOperatingSystem.iOS:
                    aos = "ios";
                    break;
                default:
                    aos = "android";
                    break;
            }

            // The path segment "tutorials/Show" is lower case here, while the overview links use
            // "Tutorials"; the two are kept exactly as they appear.
            return
                "https://www.smartkitchen.example/tutorials/Show?category=foodmanager&name=addfridge&os=" + aos + "&lang=" + lang + "&hidemenu=true";
        }
    }
}
