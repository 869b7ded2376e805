using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FridgeApi : ApiBase
    {
        public FridgeApi(string basePath) : base(basePath) { }

        public FridgeApi(Configuration configuration = null) : base(configuration) { }

        public async Task<List<FridgeModel>> FridgeGetFridgesOfUserAsync() =>
            (await FridgeGetFridgesOfUserAsyncWithHttpInfo()).Data;

        /// <summary>
        /// Takes no arguments. Which fridges are returned is decided by the server.
        /// </summary>
        public Task<ApiResponse<List<FridgeModel>>> FridgeGetFridgesOfUserAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<List<FridgeModel>>(this, Method.GET, "./api/v1/Fridge/GetFridgesOfUser", null);

        /// <summary>
        /// The result is bool?, so null must be handled apart from false.
        /// </summary>
        public async Task<bool?> FridgeHasFridgeWithTraysAsync() =>
            (await FridgeHasFridgeWithTraysAsyncWithHttpInfo()).Data;

        public Task<ApiResponse<bool?>> FridgeHasFridgeWithTraysAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<bool?>(this, Method.GET, "./api/v1/Fridge/HasFridgeWithTrays", null);

        /// <summary>
        /// fridgeId is nullable but has no default, so callers must pass it explicitly.
        /// </summary>
        public async Task<FridgeModel> FridgeGetFridgeAsync(Guid? fridgeId) =>
            (await FridgeGetFridgeAsyncWithHttpInfo(fridgeId)).Data;

        public Task<ApiResponse<FridgeModel>> FridgeGetFridgeAsyncWithHttpInfo(Guid? fridgeId) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeModel>(this, Method.GET, "./api/v1/Fridge/GetFridge", null, ("fridgeId", fridgeId));

        public async Task<FridgeModel> FridgeAddFridgeAsync(FridgeModel value) =>
            (await FridgeAddFridgeAsyncWithHttpInfo(value)).Data;

        public Task<ApiResponse<FridgeModel>> FridgeAddFridgeAsyncWithHttpInfo(FridgeModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeModel>(this, Method.POST, "./api/v1/Fridge/AddFridge", value);

        public async Task<FridgeModel> FridgeEditFridgeAsync(Guid? fridgeId, FridgeModel value) =>
            (await FridgeEditFridgeAsyncWithHttpInfo(fridgeId, value)).Data;

        /// <summary>
        /// Id in the query, model in the body. Nothing here checks that they refer to the same
        /// fridge.
        /// </summary>
        public Task<ApiResponse<FridgeModel>> FridgeEditFridgeAsyncWithHttpInfo(Guid? fridgeId, FridgeModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeModel>(this, Method.PUT, "./api/v1/Fridge/EditFridge", value, ("fridgeId", fridgeId));

        /// <summary>
        /// Takes the id as a string, while GetFridge and EditFridge take Guid?. The value is sent
        /// as given in the query, and a FridgeModel is read from the DELETE response.
        /// </summary>
        public async Task<FridgeModel> FridgeDeleteFridgeAsync(string fridgeId) =>
            (await FridgeDeleteFridgeAsyncWithHttpInfo(fridgeId)).Data;

        public Task<ApiResponse<FridgeModel>> FridgeDeleteFridgeAsyncWithHttpInfo(string fridgeId) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeModel>(this, Method.DELETE, "./api/v1/Fridge/DeleteFridge", null, ("fridgeId", fridgeId));
    }
}
