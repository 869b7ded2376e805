/*
 * Maps navigation paths to pages: each recognized path pushes a page, opens a modal, or replaces
 * the app's root through App, always on the main thread, and then returns true. Exact comparisons
 * come first, then substring checks in a fixed order, so the first match wins. A path nothing
 * matched falls through to the main page, with an optional category id read from the arguments.
 * HandleError shows one generic localized alert whatever the exception.
 */
using SolviRo.Common;
using SolviRo.Foodmanager;
using EvleRel;
using EvleRel.Connect;
using EvleRel.Views.Feedback;
using EvleRel.Views.WebContent;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Views.Account;
using Foodmanager.Views.Foods;
using Foodmanager.Views.Settings;
using Foodmanager.Views.Share;

using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Acr.UserDialogs;
using System.Threading.Tasks;
using Foodmanager.Views;
using IxtaTia.Api;

namespace Foodmanager
{
    public class Router : IRouteDispatcher
    {
        private object _lock;

        public Router()
        {
            _lock = new object();
        }

        public async Task<bool> HandleUriAsync(string path, INavigation context, Dictionary<string, string> arguments)
        {
            // Exact, case-sensitive comparison; login replaces the root page instead of pushing
            // onto the given navigation stack.
            if (path.Equals("/Login"))
            {
                await Device.InvokeOnMainThreadAsync(() =>
                {
                    (Xamarin.Forms.Application.Current as App).ShowLoginPage();
                });
                return true;
            }
          
            if (path.Equals("/Help"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(WebPage.WithTutorial(false));
                });
                return true;
            }
            if (path.Equals("/Imprint"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(WebPage.WithImprintContent(true));
                });
                return true;
            }
            if (path.Equals("/Settings"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(new SettingsPage());
                });
                return true;

            }
            // Contains lets the path carry extra segments; arguments must hold "shareToken" or the
            // indexer throws inside the main-thread call.
            if (path.Contains("/FoodItem/GetShare"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    // The share is fetched inside the main-thread lambda, so the page push waits
                    // for the server reply.
                    FoodItemSharingModel share = await ApiFactory.Instance.GetApi<FoodItemSharingApi>()
                        .FoodItemSharingGetShareByShareTokenAsync(arguments["shareToken"]);
                    // The detail page gets a model with only its Id set.
                    await context.PushAsync(new DetailPage(new FoodItemModel { Id = share.FoodItemId }));
                });
                return true;
            }
            if (path.Contains("/Fridge/ConfirmShare"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    // Shown modally inside its own NavigationPage so the confirm page has a
                    // navigation bar.
                    await context.PushModalAsync(new NavigationPage(new Views.Share.ConfirmPage(arguments["shareToken"])));
                });
                return true;
            }
            if (path.Contains("/FoodItem/Overdue"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(new DuePage());
                });
                return true;
            }
            // Checked after the FoodItem paths, so a path containing both "/FoodItem/Overdue" and
            // "/Feedback" opens the due page.
            if (path.Contains("/Feedback"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(new FeedbackPage());
                });
                return true;
            }
            if (path.Contains("/FoodItem/Item"))
            {
                // Takes the last path segment: for "/FoodItem/Item/abc" itemId is "abc", and
                // Guid.Parse then throws a FormatException before any page is pushed.
                string itemId = path.Substring(path.LastIndexOf('/') + 1);
                Guid foodItemId = Guid.Parse(itemId);
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushAsync(new DetailPage(new FoodItemModel { Id = foodItemId }));
                });
                return true;
            }
            if (path.Contains("/Account/RequestConfirmationEmail"))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await context.PushModalAsync(new NavigationPage(new Views.Account.ConfirmPage()));
                });
                return true;
            }
            // Fallback for every other path, including "/".
            await Device.InvokeOnMainThreadAsync(() =>
            {
                int? foodCategoryId = null;
                // Unlike the share branches, this one tolerates null arguments or a missing key.
                if (arguments != null && arguments.ContainsKey("categoryId"))
                {
                    string arg = arguments["categoryId"];
                    // "12" gives category 12; a non-numeric value such as "x" leaves it null, so
                    // the main page opens unfiltered.
                    if (int.TryParse(arg, out int id))
                    {
                        foodCategoryId = id;
                    }
                }
                (Xamarin.Forms.Application.Current as App).ShowMainPage(foodCategoryId);
            });
            return true;
        }

        /// <summary>
        /// Shows the generic error alert on the main thread.
        /// </summary>
        public Task HandleError(Exception ex)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                // The exception is not read; every error produces the same message.
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null, null);
            });
        }

    }
}
