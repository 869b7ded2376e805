using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.License;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILicenseApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// POST: A method to accept the new license for a user
        /// </summary>
        /// <param name="model">CustomerLicenseAcceptModel with licenseid and customerid (optional)</param>
        /// <returns></returns>
        void LicenseAcceptNewLicense (CustomerLicenseAcceptModel model);

        /// <summary>
        /// POST: A method to accept the new license for a user
        /// </summary>
        /// <param name="model">CustomerLicenseAcceptModel with licenseid and customerid (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseAcceptNewLicenseWithHttpInfo (CustomerLicenseAcceptModel model);
        /// <summary>
        /// GET: A method to get the galnoto app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetGalnotoAppImprint (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the galnoto app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetGalnotoAppImprintWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the galnoto app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetGalnotoAppLicense (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the galnoto app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetGalnotoAppLicenseWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the food manager app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetFoodManagerAppLicense (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the food manager app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetFoodManagerAppLicenseWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the food manager app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetFoodManagerImprint (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the food manager app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetFoodManagerImprintWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the portal license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetPortalLicense (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the portal license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetPortalLicenseWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the wabm license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns></returns>
        void LicenseGetWabmLicense (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the wabm license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> LicenseGetWabmLicenseWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to check if a new license is available for a user
        /// </summary>
        /// <param name="languageShortcut">Optional languageShortcut for specific language (optinal)</param>
        /// <returns>LicenseInformationModel</returns>
        LicenseInformationModel LicenseIsNewLicenseAvailable (string languageShortcut = null);

        /// <summary>
        /// GET: A method to check if a new license is available for a user
        /// </summary>
        /// <param name="languageShortcut">Optional languageShortcut for specific language (optinal)</param>
        /// <returns>ApiResponse of LicenseInformationModel</returns>
        ApiResponse< LicenseInformationModel > LicenseIsNewLicenseAvailableWithHttpInfo (string languageShortcut = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// POST: A method to accept the new license for a user
        /// </summary>
        /// <param name="model">CustomerLicenseAcceptModel with licenseid and customerid (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseAcceptNewLicenseAsync (CustomerLicenseAcceptModel model);

        /// <summary>
        /// POST: A method to accept the new license for a user
        /// </summary>
        /// <param name="model">CustomerLicenseAcceptModel with licenseid and customerid (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseAcceptNewLicenseAsyncWithHttpInfo (CustomerLicenseAcceptModel model);
        /// <summary>
        /// GET: A method to get the galnoto app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetGalnotoAppImprintAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the galnoto app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetGalnotoAppImprintAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the galnoto app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetGalnotoAppLicenseAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the galnoto app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetGalnotoAppLicenseAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the food manager app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetFoodManagerAppLicenseAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the food manager app license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetFoodManagerAppLicenseAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the food manager app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetFoodManagerImprintAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the food manager app imprint.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetFoodManagerImprintAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the portal license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetPortalLicenseAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the portal license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetPortalLicenseAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to get the wabm license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task LicenseGetWabmLicenseAsync (string lang = null, bool? addTags = null);

        /// <summary>
        /// GET: A method to get the wabm license.
        /// </summary>
        /// <param name="lang">Language of acceptet license (optional)</param>
        /// <param name="addTags">True if result should be extendet with html license tags (for html mail) (optional, default to false)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetWabmLicenseAsyncWithHttpInfo (string lang = null, bool? addTags = null);
        /// <summary>
        /// GET: A method to check if a new license is available for a user
        /// </summary>
        /// <param name="languageShortcut">Optional languageShortcut for specific language (optinal)</param>
        /// <returns>Task of LicenseInformationModel</returns>
        System.Threading.Tasks.Task<LicenseInformationModel> LicenseIsNewLicenseAvailableAsync (string languageShortcut = null);

        /// <summary>
        /// GET: A method to check if a new license is available for a user
        /// </summary>
        /// <param name="languageShortcut">Optional languageShortcut for specific language (optinal)</param>
        /// <returns>Task of ApiResponse (LicenseInformationModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<LicenseInformationModel>> LicenseIsNewLicenseAvailableAsyncWithHttpInfo (string languageShortcut = null);
        #endregion Asynchronous Operations
    }
}
