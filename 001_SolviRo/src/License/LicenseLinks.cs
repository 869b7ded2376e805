/*
 * Builds the license download address for an application and language. The language shortcut is
 * resolved before the switch, so an unsupported language throws even for an unknown application.
 * Each known application appends its own endpoint and a lang query parameter. Any other value,
 * including Undefined, gets the site root without a language; for example, FoodManager with German
 * appends GetFoodManagerAppLicense with lang set to de.
 */
using SolviRo.Enums;

namespace SolviRo.License
{
    public static class LicenseLinks
    {
        public static string GetLicenseLink(GalnotoApplication app, LicenseLanguage licenseLanguage = LicenseLanguage.English)
        {
            var url = "https://api.appmaker.example/api/v1/License/";

            var lang = LanguageShortcutResolver.GetShortcutForLanguage(licenseLanguage);

            switch (app)
            {
                case GalnotoApplication.ControlApp:
                    url += "GetGalnotoAppLicense?lang=" + lang;
                    break;
                case GalnotoApplication.FoodManager:
                    url += "GetFoodManagerAppLicense?lang=" + lang;
                    break;
                case GalnotoApplication.WebPortal:
                    url += "GetPortalLicense?lang=" + lang;
                    break;
                case GalnotoApplication.WineAndBarManager:
                    url += "GetWabmLicense?lang=" + lang;
                    break;
                default:
                    url = "https://www.appmaker.example";
                    break;
            }

            return url;
        }
    }
}
