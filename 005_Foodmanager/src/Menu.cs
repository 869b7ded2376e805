/*
 * Builds the side menu's entries in display order, each a localized title paired with a command.
 * Most commands route a path through the navigation consumer, while the account entry opens the
 * profile page directly. The logout entry hands DoLogout a callback that calls
 * NotificationManager.UnregisterForNotifications with UnregisterForNotifications as its callback,
 * which then asks the server to remove the device's push token.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using EvleRel;
using Foodmanager.Localization;
using EvleRel.Router;
using EvleRel.Utils;
using Com.OneSignal.Abstractions;
using EvleRel.Connect;
using Ralmero.Forms;
using IxtaTia.Api;

using MenuItem = EvleRel.Router.MenuItem;

namespace Foodmanager
{
    public class Menu : IMenuBuilder
    {
        public List<IMenuItem> BuildMenuItems(IMenuConsumer navigation)
        {
            // A new list with new Command objects is created on every call, so the commands
            // capture the navigation instance passed in this time.
            List<IMenuItem> menuItems = new List<IMenuItem>();
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuOverviewItemLabelText,
                Action = new Command(() =>
                {
                    // In Router, "/" matches none of the named paths and reaches the fallback that
                    // shows the main page with no category filter.
                    navigation.ShowPage("/");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuDueItemLabelText,
                Action = new Command(() =>
                {
                    // Router matches this with Contains and opens the due-items page.
                    navigation.ShowPage("/FoodItem/Overdue");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuAccountItemLabelText,
                Action = new Command(() =>
                {
                    // The profile page is opened through its own method on the consumer, not
                    // through a path.
                    navigation.ShowProfilePage();
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuSettingItemLabelText,
                Action = new Command(() =>
                {
                    navigation.ShowPage("/Settings");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuHelpItemLabelText,
                Action = new Command(() =>
                {
                    navigation.ShowPage("/Help");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuFeedbackItemLabelText,
                Action = new Command(() =>
                {
                    navigation.ShowPage("/Feedback");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuImprintItemLabelText,
                Action = new Command(() =>
                {
                    navigation.ShowPage("/Imprint");
                })
            });
            menuItems.Add(new MenuItem
            {
                Title = AppResources.MenuLogOutItemLabelText,
                Action = new Command(() =>
                {
                    // Unregistration runs only once the logout is confirmed, and before it, while the
                    // current session can still reach the token removal call.
                    navigation.DoLogout(() => NotificationManager.UnregisterForNotifications(UnregisterForNotifications));
                })
            });
            return menuItems;
        }

        /// <summary>
        /// async void because it is used as a notification callback that cannot await; exceptions
        /// from the server call are routed to ErrorHandler instead of escaping.
        /// </summary>
        private async void UnregisterForNotifications(string playerId, string pushToken)
        {
            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                // Only the push token is sent; the server removes the entry for that token.
                await ApiFactory.Instance.GetApi<FoodManagerPushTokenApi>()
                    .FoodManagerPushTokenRemovePushTokenAsync(pushToken);
            }, null);
        }
    }
}
