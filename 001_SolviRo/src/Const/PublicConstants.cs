/*
 * Central constants for public service endpoints and default device names. Several endpoints end
 * with a query parameter name and an equals sign, so callers append the value directly, such as a
 * user id, image id or share token; the license and imprint endpoints are complete addresses.
 * DefaultDeviceNames maps device types to display names.
 */
using System.Collections.Generic;
using SolviRo.Enums;

namespace SolviRo.Const
{
    public static class PublicConstants
    {
        /// <summary>
        /// Both user image endpoints end in the userId key, so the caller appends the id; the
        /// thumbnail variant differs only in the action name.
        /// </summary>
        public const string UserImageEndpoint =
            "https://api.smartkitchen.example/api/v1/UserImage/GetUserImage?userId=";

        public const string UserImageThumbnailEndpoint =
            "https://api.smartkitchen.example/api/v1/UserImage/GetUserImageThumbnail?userId=";

        public const string FoodItemImageEndpoint =
            "https://images.smartkitchen.example/api/FoodItemImage/GetFoodItemImage?imageId=";

        /// <summary>
        /// Takes the share token appended to the API endpoint, while DeviceShareConfirmUri below
        /// points to the app page for the same token.
        /// </summary>
        public const string DeviceShareConfirmApiEndpoint = "https://api.smartkitchen.example/api/v1/DeviceSharing/ConfirmShare?shareToken=";

        public const string DeviceShareConfirmUri = "https://app.smartkitchen.example/Devices/ConfirmShare?shareToken=";

        /// <summary>
        /// These license and imprint endpoints need no parameter and are used as they stand.
        /// </summary>
        public const string FoodManagerImprint = "https://api.smartkitchen.example/api/v1/License/GetFoodManagerImprint";

        public const string FoodManagerTermsOfService = "https://api.smartkitchen.example/api/v1/License/GetFoodManagerAppLicense";

        public const string GalnotoAppImprint = "https://api.smartkitchen.example/api/v1/License/GetGalnotoAppImprint";

        public const string GalnotoAppTermsOfService = "https://api.smartkitchen.example/api/v1/License/GetGalnotoAppLicense";
        
        public const string GalnotoWabmTermsOfService = "https://api.smartkitchen.example/api/v1/License/GetWabmLicense";

        /// <summary>
        /// The food item and fridge share links sit on a separate host and also expect the share
        /// token appended.
        /// </summary>
        public const string FoodItemShareConfirmUri = "https://fm.foodapp.example/FoodItem/GetShare?shareToken=";
        public const string FridgeShareConfirmUri = "https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=";

        /// <summary>
        /// Holds six device types; a type without an entry throws KeyNotFoundException through the
        /// indexer, so TryGetValue is needed for others. Being static readonly fixes only the
        /// reference, so the dictionary's contents can still be changed at runtime.
        /// </summary>
        public static readonly Dictionary<GalnotoDeviceType, string> DefaultDeviceNames = new Dictionary<GalnotoDeviceType, string>
        {
            { GalnotoDeviceType.UndefinedOrCommon, "Undefined"},
            { GalnotoDeviceType.WineCooler, "Winecooler"},
            { GalnotoDeviceType.DemoMwoLcd, "Smart MWO with LCD"},
            { GalnotoDeviceType.DemoMwoMultiRecipe, "Smart MWO Multi Recipe"},
            { GalnotoDeviceType.SmartSousVideDemo, "Smart Sous Vide Demo"},
            { GalnotoDeviceType.SmartSousVide, "Smart Sous Vide"}
        };
    }
}
