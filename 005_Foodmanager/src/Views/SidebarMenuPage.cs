/*
 * Sidebar page that registers the device for OneSignal notifications when constructed. Once the
 * registration callback delivers a player id and push token, the token is saved locally and then
 * sent to the server, and failures go to ErrorHandler instead of escaping the async void callback.
 */
using System;

using Xamarin.Forms;

using Ralmero.Forms.Navigation;

using Foodmanager;

using EvleRel.Views;
using EvleRel.Utils;
using Com.OneSignal.Abstractions;
using SolviRo.Foodmanager;
using SolviRo.Common;
using Ralmero.Forms;
using EvleRel.Connect;
using EvleRel;
using IxtaTia.Api;

namespace Foodmanager.Views
{
    public class SidebarMenuPage : EvleRel.Views.SidebarMenuPage
    {
        public SidebarMenuPage(NavigationService navigation) : base(navigation)
        {
            NotificationManager.RegisterForNotifications(Constants.ONESIGNAL_APP_ID, RegisterForNotifications);
        }

        private async void RegisterForNotifications(string playerId, string pushToken)
        {
            var newTokenObj = new FoodManagerPushTokenModel
            {
                UserId = Guid.NewGuid().ToString(),
                PushUserId = playerId,
                Token = pushToken
            };
            // Nothing is stored or sent when the model reports itself invalid.
            if (newTokenObj.IsValid)
            {
                await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
                {
                    // Stored before the server call, so the token stays saved locally even if the
                    // upload fails.
                    await Storage.SetPushToken(newTokenObj.Token);
                    await ApiFactory.Instance.GetApi<FoodManagerPushTokenApi>()
                        .FoodManagerPushTokenAddPushTokenAsync(newTokenObj);

                }, null);
            }
        }
    }
}
