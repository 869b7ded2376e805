using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodManagerUserSettingsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// POST: A method to save a new setting
        /// </summary>
        /// <param name="value">Setting with wifi key encrypted by pin.  (optional)</param>
        /// <returns>FoodManagerUserSettingsModel</returns>
        FoodManagerUserSettingsModel FoodManagerUserSettingsAddSettings (FoodManagerUserSettingsModel value);

        /// <summary>
        /// POST: A method to save a new setting
        /// </summary>
        /// <param name="value">Setting with wifi key encrypted by pin.  (optional)</param>
        /// <returns>ApiResponse of FoodManagerUserSettingsModel</returns>
        ApiResponse< FoodManagerUserSettingsModel > FoodManagerUserSettingsAddSettingsWithHttpInfo (FoodManagerUserSettingsModel value);
        /// <summary>
        /// DELETE: A method to delete user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns></returns>
        void FoodManagerUserSettingsDeleteSettings (Guid? settingsId);

        /// <summary>
        /// DELETE: A method to delete user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> FoodManagerUserSettingsDeleteSettingsWithHttpInfo (Guid? settingsId);
        /// <summary>
        /// PUT: A method to save a existing setting
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <param name="value">Settings object with tray properties. (optional)</param>
        /// <returns>FoodManagerUserSettingsModel</returns>
        FoodManagerUserSettingsModel FoodManagerUserSettingsEditSettings (Guid? settingsId, FoodManagerUserSettingsModel value);

        /// <summary>
        /// PUT: A method to save a existing setting
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <param name="value">Settings object with tray properties. (optional)</param>
        /// <returns>ApiResponse of FoodManagerUserSettingsModel</returns>
        ApiResponse< FoodManagerUserSettingsModel > FoodManagerUserSettingsEditSettingsWithHttpInfo (Guid? settingsId, FoodManagerUserSettingsModel value);
        /// <summary>
        /// GET: A method to get one user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>FoodManagerUserSettingsModel</returns>
        FoodManagerUserSettingsModel FoodManagerUserSettingsGetSettings (Guid? settingsId);

        /// <summary>
        /// GET: A method to get one user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>ApiResponse of FoodManagerUserSettingsModel</returns>
        ApiResponse< FoodManagerUserSettingsModel > FoodManagerUserSettingsGetSettingsWithHttpInfo (Guid? settingsId);
        /// <summary>
        /// GET: A method to get user settings
        /// </summary>
        /// <returns>FoodManagerUserSettingsModel</returns>
        FoodManagerUserSettingsModel FoodManagerUserSettingsGetUserSettings ();

        /// <summary>
        /// GET: A method to get user settings
        /// </summary>
        /// <returns>ApiResponse of FoodManagerUserSettingsModel</returns>
        ApiResponse< FoodManagerUserSettingsModel > FoodManagerUserSettingsGetUserSettingsWithHttpInfo ();
        /// <summary>
        /// POST: A method to save the user settings
        /// </summary>
        /// <param name="value">Hash for local users with clear local wifi password and masterkey (optional)</param>
        /// <returns>FoodManagerUserSettingsModel</returns>
        FoodManagerUserSettingsModel FoodManagerUserSettingsSetUserSettings (FoodManagerUserSettingsModel value);

        /// <summary>
        /// POST: A method to save the user settings
        /// </summary>
        /// <param name="value">Hash for local users with clear local wifi password and masterkey (optional)</param>
        /// <returns>ApiResponse of FoodManagerUserSettingsModel</returns>
        ApiResponse< FoodManagerUserSettingsModel > FoodManagerUserSettingsSetUserSettingsWithHttpInfo (FoodManagerUserSettingsModel value);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// POST: A method to save a new setting
        /// </summary>
        /// <param name="value">Setting with wifi key encrypted by pin.  (optional)</param>
        /// <returns>Task of FoodManagerUserSettingsModel</returns>
        System.Threading.Tasks.Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsAddSettingsAsync (FoodManagerUserSettingsModel value);

        /// <summary>
        /// POST: A method to save a new setting
        /// </summary>
        /// <param name="value">Setting with wifi key encrypted by pin.  (optional)</param>
        /// <returns>Task of ApiResponse (FoodManagerUserSettingsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsAddSettingsAsyncWithHttpInfo (FoodManagerUserSettingsModel value);
        /// <summary>
        /// DELETE: A method to delete user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodManagerUserSettingsDeleteSettingsAsync (Guid? settingsId);

        /// <summary>
        /// DELETE: A method to delete user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> FoodManagerUserSettingsDeleteSettingsAsyncWithHttpInfo (Guid? settingsId);
        /// <summary>
        /// PUT: A method to save a existing setting
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <param name="value">Settings object with tray properties. (optional)</param>
        /// <returns>Task of FoodManagerUserSettingsModel</returns>
        System.Threading.Tasks.Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsEditSettingsAsync (Guid? settingsId, FoodManagerUserSettingsModel value);

        /// <summary>
        /// PUT: A method to save a existing setting
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <param name="value">Settings object with tray properties. (optional)</param>
        /// <returns>Task of ApiResponse (FoodManagerUserSettingsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsEditSettingsAsyncWithHttpInfo (Guid? settingsId, FoodManagerUserSettingsModel value);
        /// <summary>
        /// GET: A method to get one user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>Task of FoodManagerUserSettingsModel</returns>
        System.Threading.Tasks.Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsGetSettingsAsync (Guid? settingsId);

        /// <summary>
        /// GET: A method to get one user settings
        /// </summary>
        /// <param name="settingsId">SettingsId of desired setting</param>
        /// <returns>Task of ApiResponse (FoodManagerUserSettingsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsGetSettingsAsyncWithHttpInfo (Guid? settingsId);
        /// <summary>
        /// GET: A method to get user settings
        /// </summary>
        /// <returns>Task of FoodManagerUserSettingsModel</returns>
        System.Threading.Tasks.Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsGetUserSettingsAsync ();

        /// <summary>
        /// GET: A method to get user settings
        /// </summary>
        /// <returns>Task of ApiResponse (FoodManagerUserSettingsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsGetUserSettingsAsyncWithHttpInfo ();
        /// <summary>
        /// POST: A method to save the user settings
        /// </summary>
        /// <param name="value">Hash for local users with clear local wifi password and masterkey (optional)</param>
        /// <returns>Task of FoodManagerUserSettingsModel</returns>
        System.Threading.Tasks.Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsSetUserSettingsAsync (FoodManagerUserSettingsModel value);

        /// <summary>
        /// POST: A method to save the user settings
        /// </summary>
        /// <param name="value">Hash for local users with clear local wifi password and masterkey (optional)</param>
        /// <returns>Task of ApiResponse (FoodManagerUserSettingsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsSetUserSettingsAsyncWithHttpInfo (FoodManagerUserSettingsModel value);
        #endregion Asynchronous Operations
    }
}
