using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Dto;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FridgeSharingApi : ApiBase
    {
        public FridgeSharingApi(string basePath) : base(basePath) { }

        public FridgeSharingApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Returns a plain string, not a share model. The DTO is the POST body.
        /// </summary>
        public async Task<string> FridgeSharingCreateShareAsync(CreateFridgeShareDto src) =>
            (await FridgeSharingCreateShareAsyncWithHttpInfo(src)).Data;

        public Task<ApiResponse<string>> FridgeSharingCreateShareAsyncWithHttpInfo(CreateFridgeShareDto src) =>
            this.Configuration.ApiClient.CallApiAsync<string>(this, Method.POST, "./api/v1/FridgeSharing/CreateShare", src);

        /// <summary>
        /// fridgeId is nullable but required. It goes in the query string.
        /// </summary>
        public async Task<List<FridgeShareModel>> FridgeSharingGetSharesOfFridgeAsync(Guid? fridgeId) =>
            (await FridgeSharingGetSharesOfFridgeAsyncWithHttpInfo(fridgeId)).Data;

        public Task<ApiResponse<List<FridgeShareModel>>> FridgeSharingGetSharesOfFridgeAsyncWithHttpInfo(Guid? fridgeId) =>
            this.Configuration.ApiClient.CallApiAsync<List<FridgeShareModel>>(this, Method.GET, "./api/v1/FridgeSharing/GetSharesOfFridge", null, ("fridgeId", fridgeId));

        /// <summary>
        /// The share to update is identified only through src. No id is passed separately.
        /// </summary>
        public async Task<FridgeShareModel> FridgeSharingUpdateShareAsync(UpdateFridgeShareDto src) =>
            (await FridgeSharingUpdateShareAsyncWithHttpInfo(src)).Data;

        public Task<ApiResponse<FridgeShareModel>> FridgeSharingUpdateShareAsyncWithHttpInfo(UpdateFridgeShareDto src) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeShareModel>(this, Method.PUT, "./api/v1/FridgeSharing/UpdateShare", src);

        /// <summary>
        /// Completes when the DELETE does. The response body is discarded, but failures still reach
        /// the awaiting caller.
        /// </summary>
        public Task FridgeSharingDeleteShareAsync(Guid? shareId) =>
            FridgeSharingDeleteShareAsyncWithHttpInfo(shareId);

        public Task<ApiResponse<Object>> FridgeSharingDeleteShareAsyncWithHttpInfo(Guid? shareId) =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.DELETE, "./api/v1/FridgeSharing/DeleteShare", null, ("shareId", shareId));

        /// <summary>
        /// The token is a query parameter and so part of the URL.
        /// </summary>
        public async Task<FridgeShareModel> FridgeSharingGetShareByShareTokenAsync(string shareToken) =>
            (await FridgeSharingGetShareByShareTokenAsyncWithHttpInfo(shareToken)).Data;

        public Task<ApiResponse<FridgeShareModel>> FridgeSharingGetShareByShareTokenAsyncWithHttpInfo(string shareToken) =>
            this.Configuration.ApiClient.CallApiAsync<FridgeShareModel>(this, Method.GET, "./api/v1/FridgeSharing/GetShareByShareToken", null, ("shareToken", shareToken));

        /// <summary>
        /// ConfirmShare is a PUT with no body, so only the token in the query identifies the share.
        /// The response is discarded.
        /// </summary>
        public Task FridgeSharingConfirmShareAsync(string shareToken) =>
            FridgeSharingConfirmShareAsyncWithHttpInfo(shareToken);

        public Task<ApiResponse<Object>> FridgeSharingConfirmShareAsyncWithHttpInfo(string shareToken) =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.PUT, "./api/v1/FridgeSharing/ConfirmShare", null, ("shareToken", shareToken));
    }
}
