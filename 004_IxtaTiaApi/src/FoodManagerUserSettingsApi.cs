using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FoodManagerUserSettingsApi : ApiBase
    {
        public FoodManagerUserSettingsApi(string basePath) : base(basePath) { }

        public FoodManagerUserSettingsApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Reading and writing use the same model type, so a value fetched here can be edited and
        /// passed to SetUserSettings.
        /// </summary>
        public async Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsGetUserSettingsAsync() =>
            (await FoodManagerUserSettingsGetUserSettingsAsyncWithHttpInfo()).Data;

        public Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsGetUserSettingsAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<FoodManagerUserSettingsModel>(this, Method.GET, "./api/v1/FoodManagerUserSettings/GetUserSettings", null);

        public async Task<FoodManagerUserSettingsModel> FoodManagerUserSettingsSetUserSettingsAsync(FoodManagerUserSettingsModel value) =>
            (await FoodManagerUserSettingsSetUserSettingsAsyncWithHttpInfo(value)).Data;

        /// <summary>
        /// Saving is a POST, not a PUT. The settings come back in the response body.
        /// </summary>
        public Task<ApiResponse<FoodManagerUserSettingsModel>> FoodManagerUserSettingsSetUserSettingsAsyncWithHttpInfo(FoodManagerUserSettingsModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FoodManagerUserSettingsModel>(this, Method.POST, "./api/v1/FoodManagerUserSettings/SetUserSettings", value);
    }
}
