/*
 * Checks a runtime permission, requests it when needed and runs a success action once it is
 * granted. If the user denies it and the platform allows a rationale, a retry dialog can restart
 * the whole check; otherwise the system message is shown.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using EvleRel.Localization;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace EvleRel.Utils
{
    public static class PermissionManager
    {
        /// <summary>
        /// Static and only ever incremented, so one retry limit is shared by every permission and
        /// call for the life of the process.
        /// </summary>
        private static int _permissionRetryCounter;

        public static async Task CheckPermission(Permission permission, string dialogMessage,
            string dialogMessageSystem, System.Action onSuccessAction = null)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);

            if (status != PermissionStatus.Granted)
            {
                var result = await CrossPermissions.Current.RequestPermissionsAsync(permission);
                // If the request result lacks this permission, the status from the first check is
                // kept.
                if (result.ContainsKey(permission)) status = result[permission];

                if (status != PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permission))
                    {
                        // The limit is checked after the dialog, so the prompt still shows once
                        // the limit is reached; the counter starts at 0 and must be at most 5, so
                        // up to six retries run.
                        if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
                        {
                            Message = dialogMessage,
                            OkText = LocalizationService.Instance["Retry"],
                            CancelText = LocalizationService.Instance["Ignore"],
                            Title = LocalizationService.Instance["Hint"]
                        }) && _permissionRetryCounter <= 5)
                        {
                            _permissionRetryCounter++;
                            // A grant in this nested call runs onSuccessAction there, while this
                            // call's status stays not granted, so the action is not run twice.
                            await CheckPermission(permission, dialogMessage, dialogMessageSystem, onSuccessAction);
                        }
                    }
                    else if (status != PermissionStatus.Granted)
                    {
                        await UserDialogs.Instance.AlertAsync(new AlertConfig
                        {
                            Message = dialogMessageSystem,
                            OkText = LocalizationService.Instance["_Ok"],
                            Title = LocalizationService.Instance["Hint"]
                        });
                    }
                }
            }

            if (status == PermissionStatus.Granted) onSuccessAction?.Invoke();
        }
    }
}
