/*
 * Builds titled pages that show a web address in a transparent web view, optionally below a logo.
 * Static factories choose the address from the running app and from ContentHelper's language, code
 * and platform, add a lang query where needed, and pass a localized title to the constructor.
 * Navigation handlers are attached while the page is shown and detached when it disappears.
 */
using SolviRo.Const;
using SolviRo.Enums;
using SolviRo.License;
using EvleRel.Controls;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Xamarin.Forms;

namespace EvleRel.Views.WebContent
{
    public class WebPage : GradientPage
    {
        private readonly WebView _webView;

        public static WebPage WithTermsOfServiceContent(bool showLogo = true)
        {
            // Each app maps to its own license endpoint; an app value with no matching arm makes
            // the switch expression throw at runtime.
            var licenseLink = EvleRel.App switch
            {
                GalnotoApplication.ControlApp => "https://api.appbackend.example/api/v1/License/GetGalnotoAppLicense",
                GalnotoApplication.FoodManager => "https://api.appbackend.example/api/v1/License/GetFoodManagerAppLicense",
                GalnotoApplication.WineAndBarManager => "https://api.appbackend.example/api/v1/License/GetWabmLicense",
            };

            // For example, with an English culture this appends ?lang=en to the chosen license
            // address.
            var url = $"{licenseLink}?lang={ContentHelper.LanguageCode}";
            return new WebPage(LocalizationService.Instance["RegisterAgbLabel"], url, showLogo);
        }

        public static WebPage WithImprintContent(bool showLogo = true)
        {
            // Only ControlApp gets its own imprint; FoodManager, WineAndBarManager and any other
            // app share the FoodManager imprint.
            var imprintLink = EvleRel.App == GalnotoApplication.ControlApp ? PublicConstants.GalnotoAppImprint : PublicConstants.FoodManagerImprint;
            return new WebPage(LocalizationService.Instance["RegisterImpLabel"], $"{imprintLink}?lang={ContentHelper.LanguageCode}", showLogo);
        }

        public static WebPage WithAccountCreationTutorial(bool showLogo = false)
        {
            // WineAndBarManager reuses the FoodManager link, and the getters take language and
            // platform directly instead of a lang query string.
            var tutorialLink = EvleRel.App switch
            {
                GalnotoApplication.FoodManager => TutorialLinks.GetFoodManagerAccountCreationTutorialLink(ContentHelper.Language, ContentHelper.OperatingSystem),
                GalnotoApplication.ControlApp => TutorialLinks.GetControlAppAccountCreationTutorialLink(ContentHelper.Language, ContentHelper.OperatingSystem),
                GalnotoApplication.WineAndBarManager => TutorialLinks.GetFoodManagerAccountCreationTutorialLink(ContentHelper.Language, ContentHelper.OperatingSystem),
            };

            return new WebPage(LocalizationService.Instance["RegisterHelpLabel"], tutorialLink, showLogo);
        }

        public static WebPage WithFridgeTutorial(bool showLogo = false)
        {
            // Every app gets the FoodManager fridge tutorial here.
            var tutorialLink = TutorialLinks.GetFoodManagerFridgeTutorialLink(ContentHelper.Language, ContentHelper.OperatingSystem);
            return new WebPage(LocalizationService.Instance["RegisterHelpLabel"], tutorialLink, showLogo);
        }

        /// <summary>
        /// Tutorial factories default showLogo to false, while the terms and imprint pages default
        /// it to true.
        /// </summary>
        public static WebPage WithTutorial(bool showLogo = false)
        {
            var tutorialLink = EvleRel.App switch
            {
                GalnotoApplication.FoodManager => TutorialLinks.GetFoodManagerTutorialOverview(ContentHelper.Language, ContentHelper.OperatingSystem),
                GalnotoApplication.ControlApp => TutorialLinks.GetControlAppTutorialOverview(ContentHelper.Language, ContentHelper.OperatingSystem),
                GalnotoApplication.WineAndBarManager => TutorialLinks.GetFoodManagerTutorialOverview(ContentHelper.Language, ContentHelper.OperatingSystem),
            };

            return new WebPage(LocalizationService.Instance["RegisterHelpLabel"], tutorialLink, showLogo);
        }

        public WebPage(string title, string url, bool showLogo = false)
        {
            this.Title = title;
            // When requested, the logo is added before the web view, so it sits above it in the
            // stack.
            var webStack = new StackLayout();

            if (showLogo)
            {
                // If the GalnotoLogo resource is not an ImageSource, the cast yields null and the
                // image shows nothing.
                webStack.Children.Add(new Image { Margin = new Thickness(0, 10, 0, 0), Source = Application.Current.Resources["GalnotoLogo"] as ImageSource });
            }

            // Assigning a string to Source converts it implicitly to a URL web view source, so
            // loading starts from the given url.
            _webView = new TransparentWebView
            {
                Source = url,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            webStack.Children.Add(_webView);

            // Content is set last, so the page shows the finished stack with the logo and the web
            // view together.
            Content = webStack;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Handlers are subscribed on each appearance and removed in OnDisappearing, so
            // repeated show and hide cycles don't stack duplicate subscriptions.
            _webView.Navigating += this.OnPageLoadStart;
            _webView.Navigated += this.OnPageLoadFinished;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            _webView.Navigating -= this.OnPageLoadStart;
            _webView.Navigated -= this.OnPageLoadFinished;
        }

        private void OnPageLoadStart(object sender, WebNavigatingEventArgs e)
        {
        }

        private void OnPageLoadFinished(object sender, WebNavigatedEventArgs e)
        {
        }
    }
}
