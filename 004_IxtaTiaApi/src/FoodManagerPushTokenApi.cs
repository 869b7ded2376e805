using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FoodManagerPushTokenApi : ApiBase
    {
        public FoodManagerPushTokenApi(string basePath) : base(basePath) { }

        public FoodManagerPushTokenApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// The model goes as the POST body. The stored token model comes back in the response.
        /// </summary>
        public async Task<FoodManagerPushTokenModel> FoodManagerPushTokenAddPushTokenAsync(FoodManagerPushTokenModel value) =>
            (await FoodManagerPushTokenAddPushTokenAsyncWithHttpInfo(value)).Data;

        public Task<ApiResponse<FoodManagerPushTokenModel>> FoodManagerPushTokenAddPushTokenAsyncWithHttpInfo(FoodManagerPushTokenModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FoodManagerPushTokenModel>(this, Method.POST, "./api/v1/FoodManagerPushToken/AddPushToken", value);

        /// <summary>
        /// Returns the inner task directly. The empty response is dropped, and failures surface to
        /// the awaiting caller.
        /// </summary>
        public Task FoodManagerPushTokenRemovePushTokenAsync(string pushtoken) =>
            FoodManagerPushTokenRemovePushTokenAsyncWithHttpInfo(pushtoken);

        /// <summary>
        /// DELETE with the token in the query rather than a body, so the token appears in the URL.
        /// </summary>
        public Task<ApiResponse<Object>> FoodManagerPushTokenRemovePushTokenAsyncWithHttpInfo(string pushtoken) =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.DELETE, "./api/v1/FoodManagerPushToken/RemovePushToken", null, ("pushtoken", pushtoken));
    }
}
