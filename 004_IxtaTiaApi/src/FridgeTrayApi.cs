using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FridgeTrayApi : ApiBase
    {
        public FridgeTrayApi(string basePath) : base(basePath) { }

        public FridgeTrayApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// fridgeId is nullable but has no default, so callers must pass it explicitly.
        /// </summary>
        public async Task<List<FridgeTrayModel>> FridgeTrayGetTraysOfFridgeAsync(Guid? fridgeId) =>
            (await FridgeTrayGetTraysOfFridgeAsyncWithHttpInfo(fridgeId)).Data;

        public Task<ApiResponse<List<FridgeTrayModel>>> FridgeTrayGetTraysOfFridgeAsyncWithHttpInfo(Guid? fridgeId) =>
            this.Configuration.ApiClient.CallApiAsync<List<FridgeTrayModel>>(this, Method.GET, "./api/v1/FridgeTray/GetTraysOfFridge", null, ("fridgeId", fridgeId));

        /// <summary>
        /// Same calling pattern as GetTraysOfFridge, but keyed by tray id and returning a single
        /// tray.
        /// </summary>
        public async Task<FridgeTrayModel> FridgeTrayGetFridgeTrayAsync(Guid? fridgeTrayId) =>
            (await FridgeTrayGetFridgeTrayAsyncWithHttpInfo(fridgeTrayId)).Data;

        public Task<ApiResponse<FridgeTrayModel>> FridgeTrayGetFridgeTrayAsyncWithHttpInfo(Guid? fridgeTrayId) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeTrayModel>(this, Method.GET, "./api/v1/FridgeTray/GetFridgeTray", null, ("fridgeTrayId", fridgeTrayId));

        /// <summary>
        /// Takes no parameters, unlike GetTraysOfFridge. The result type is
        /// FridgeAndTrayInformationModel, not FridgeTrayModel.
        /// </summary>
        public async Task<List<FridgeAndTrayInformationModel>> FridgeTrayGetUseableTraysAsync() =>
            (await FridgeTrayGetUseableTraysAsyncWithHttpInfo()).Data;

        public Task<ApiResponse<List<FridgeAndTrayInformationModel>>> FridgeTrayGetUseableTraysAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<List<FridgeAndTrayInformationModel>>(this, Method.GET, "./api/v1/FridgeTray/GetUseableTrays", null);

        public async Task<FridgeTrayModel> FridgeTrayAddFridgeTrayAsync(FridgeTrayModel value) =>
            (await FridgeTrayAddFridgeTrayAsyncWithHttpInfo(value)).Data;

        /// <summary>
        /// The model is the POST body. The tray comes back in the response.
        /// </summary>
        public Task<ApiResponse<FridgeTrayModel>> FridgeTrayAddFridgeTrayAsyncWithHttpInfo(FridgeTrayModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeTrayModel>(this, Method.POST, "./api/v1/FridgeTray/AddFridgeTray", value);

        public async Task<FridgeTrayModel> FridgeTrayEditFridgeTrayAsync(Guid? fridgeTrayId, FridgeTrayModel value) =>
            (await FridgeTrayEditFridgeTrayAsyncWithHttpInfo(fridgeTrayId, value)).Data;

        /// <summary>
        /// Id in the query, model in the body. Nothing here checks that they refer to the same
        /// tray.
        /// </summary>
        public Task<ApiResponse<FridgeTrayModel>> FridgeTrayEditFridgeTrayAsyncWithHttpInfo(Guid? fridgeTrayId, FridgeTrayModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeTrayModel>(this, Method.PUT, "./api/v1/FridgeTray/EditFridgeTray", value, ("fridgeTrayId", fridgeTrayId));

        /// <summary>
        /// Returns the inner task unawaited. The empty response is dropped, but failures reach
        /// whoever awaits it.
        /// </summary>
        public Task FridgeTrayDeleteFridgeTrayAsync(Guid? fridgeTrayId) =>
            FridgeTrayDeleteFridgeTrayAsyncWithHttpInfo(fridgeTrayId);

        public Task<ApiResponse<Object>> FridgeTrayDeleteFridgeTrayAsyncWithHttpInfo(Guid? fridgeTrayId) =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.DELETE, "./api/v1/FridgeTray/DeleteFridgeTray", null, ("fridgeTrayId", fridgeTrayId));
    }
}
