/*
 * Routes URIs either into the app or to the external browser. A lazily created singleton holds the
 * resolved route dispatcher. Links on the app's share hosts are reduced to a path and query
 * arguments, then dispatched with the current page's navigation, and the dispatcher's own error
 * handler receives its failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvleRel.Controls.Pages;
using SolviRo.Const;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvleRel.Router
{
    public class ApplicationRouter
    {
        private static ApplicationRouter _instance;
        private readonly IRouteDispatcher _dispatcher;

        /// <summary>
        ///     Private singleton constructor (mapping dependency resolver)
        /// </summary>
        private ApplicationRouter()
        {
            _dispatcher = EvleRel.Resolve<IRouteDispatcher>();
        }

        public static ApplicationRouter Instance
        {
            get
            {
                _instance = _instance ?? new ApplicationRouter();

                return _instance;
            }
        }

        /// <summary>
        /// Fire-and-forget wrapper for callers that cannot await; the bool result is discarded.
        /// </summary>
        public async void HandleUri(Uri uri)
        {
            await HandleUriAsync(uri);
        }

        public async Task<bool> HandleUriAsync(Uri uri, INavigation context = null)
        {
            // A link to one of the app's own hosts stays in-app when its path holds one of these
            // words anywhere, e.g. "/x/Fridge/3"; links to other hosts open in the browser.
            if (new[] {PublicConstants.FoodItemShareConfirmUri, PublicConstants.DeviceShareConfirmUri}.Any(a => new Uri(a).Host == uri.Host)
                && new[] {"Login", "Help", "Imprint", "Settings", "FoodItem", "Fridge", "FoodItem", "Device", "Account", "Feedback"}
                .Any(q => uri.AbsolutePath.Contains(q)))
            {
                return await HandleUriAsync(uri.AbsolutePath, context, ParseQueryParams(uri));
            }

            await Browser.OpenAsync(uri, BrowserLaunchMode.External);

            return true;
        }

        public async Task<bool> HandleUriAsync(string path, INavigation context = null,
            Dictionary<string, string> arguments = null)
        {
            // With no context given, navigation is taken from the main page at call time.
            context ??= GetCurrentContext(Application.Current.MainPage);

            try
            {
                return await _dispatcher.HandleUriAsync(path, context, arguments);
            }
            catch (Exception e)
            {
                await _dispatcher.HandleError(e);

                // A failure still returns true, after the dispatcher's error handler has run.
                return true;
            }
        }

        private INavigation GetCurrentContext(Page page)
        {
            // A master-detail page navigates through its Navigator rather than its own Navigation;
            // a null page yields null.
            if (page is CustomMasterDetailPage master)
            {
                return master.Navigator;
            }

            return page?.Navigation;
        }

        public Dictionary<string, string> ParseQueryParams(Uri uri)
        {
            var queryString = uri.Query;
            if (string.IsNullOrEmpty(queryString))
                return null;

            // Substring(1) drops the leading '?'. Each part splits on every '=', and the value is
            // only the text between the first '=' and any second one, so "?a=1&b" gives {a: "1",
            // b: null}. A repeated key makes ToDictionary throw.
            var queryParts =
                from part in queryString.Substring(1).Split('&')
                select part.Split('=');

            return queryParts.ToDictionary(q => q.FirstOrDefault(), q => q.Skip(1).FirstOrDefault());
        }
    }
}
