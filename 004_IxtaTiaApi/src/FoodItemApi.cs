using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FoodItemApi : ApiBase
    {
        public FoodItemApi(string basePath) : base(basePath) { }

        public FoodItemApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// categoryId, sortBy and sortDirection are passed as plain ints. Their meaning is fixed by
        /// the server, not by this class.
        /// </summary>
        public async Task<List<FoodItemModel>> FoodItemGetFoodItemsOfUserAsync(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null) =>
            (await FoodItemGetFoodItemsOfUserAsyncWithHttpInfo(qry, categoryId, sortBy, sortDirection, fridgeId)).Data;

        public Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsOfUserAsyncWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null) =>
            this.Configuration.ApiClient.CallApiAsync<List<FoodItemModel>>(this, Method.GET, "./api/v1/FoodItem/GetFoodItemsOfUser", null, ("qry", qry), ("categoryId", categoryId), ("sortBy", sortBy), ("sortDirection", sortDirection), ("fridgeId", fridgeId));

        /// <summary>
        /// Same query as GetFoodItemsOfUser plus searchInHistory. Keep the two parameter lists in
        /// step when either changes.
        /// </summary>
        public async Task<List<FoodItemModel>> FoodItemGetFoodItemsOfUserForCloningAsync(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null) =>
            (await FoodItemGetFoodItemsOfUserForCloningAsyncWithHttpInfo(qry, categoryId, sortBy, sortDirection, fridgeId, searchInHistory)).Data;

        public Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsOfUserForCloningAsyncWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null) =>
            this.Configuration.ApiClient.CallApiAsync<List<FoodItemModel>>(this, Method.GET, "./api/v1/FoodItem/GetFoodItemsOfUserForCloning", null, ("qry", qry), ("categoryId", categoryId), ("sortBy", sortBy), ("sortDirection", sortDirection), ("fridgeId", fridgeId), ("searchInHistory", searchInHistory));

        /// <summary>
        /// foodItemId is nullable but has no default, so callers must pass it explicitly.
        /// </summary>
        public async Task<FoodItemModel> FoodItemGetFoodItemAsync(Guid? foodItemId) =>
            (await FoodItemGetFoodItemAsyncWithHttpInfo(foodItemId)).Data;

        public Task<ApiResponse<FoodItemModel>> FoodItemGetFoodItemAsyncWithHttpInfo(Guid? foodItemId) =>
            this.Configuration.ApiClient.CallApiAsync<FoodItemModel>(this, Method.GET, "./api/v1/FoodItem/GetFoodItem", null, ("foodItemId", foodItemId));

        public async Task<FoodItemModel> FoodItemAddFoodItemAsync(FoodItemModel value) =>
            (await FoodItemAddFoodItemAsyncWithHttpInfo(value)).Data;

        /// <summary>
        /// The model is the POST body. The result comes from the response, not from value.
        /// </summary>
        public Task<ApiResponse<FoodItemModel>> FoodItemAddFoodItemAsyncWithHttpInfo(FoodItemModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FoodItemModel>(this, Method.POST, "./api/v1/FoodItem/AddFoodItem", value);

        public async Task<FoodItemModel> FoodItemEditFoodItemAsync(Guid? foodItemId, FoodItemModel value) =>
            (await FoodItemEditFoodItemAsyncWithHttpInfo(foodItemId, value)).Data;

        /// <summary>
        /// Id in the query, model in the body. Nothing here checks that they refer to the same
        /// item.
        /// </summary>
        public Task<ApiResponse<FoodItemModel>> FoodItemEditFoodItemAsyncWithHttpInfo(Guid? foodItemId, FoodItemModel value) =>
            this.Configuration.ApiClient.CallApiAsync<FoodItemModel>(this, Method.PUT, "./api/v1/FoodItem/EditFoodItem", value, ("foodItemId", foodItemId));

        /// <summary>
        /// Returns the inner task unawaited. The empty response is discarded, but failures still
        /// reach whoever awaits it.
        /// </summary>
        public Task FoodItemTakeFoodItemAsync(Guid? foodItemId) =>
            FoodItemTakeFoodItemAsyncWithHttpInfo(foodItemId);

        /// <summary>
        /// PUT with no body. Only the id in the query identifies the item.
        /// </summary>
        public Task<ApiResponse<Object>> FoodItemTakeFoodItemAsyncWithHttpInfo(Guid? foodItemId) =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.PUT, "./api/v1/FoodItem/TakeFoodItem", null, ("foodItemId", foodItemId));

        public async Task<List<FoodItemModel>> FoodItemGetDueAndOverdueFoodItemsOfUserAsync() =>
            (await FoodItemGetDueAndOverdueFoodItemsOfUserAsyncWithHttpInfo()).Data;

        /// <summary>
        /// Takes no parameters, so the server alone decides which items count as due or overdue.
        /// </summary>
        public Task<ApiResponse<List<FoodItemModel>>> FoodItemGetDueAndOverdueFoodItemsOfUserAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<List<FoodItemModel>>(this, Method.GET, "./api/v1/FoodItem/GetDueAndOverdueFoodItemsOfUser", null);

        public async Task<FoodItemModel> FoodItemGetItemByScanResultAsync(QrCodeScanModel model) =>
            (await FoodItemGetItemByScanResultAsyncWithHttpInfo(model)).Data;

        /// <summary>
        /// Sent as POST so the scan model travels in the body rather than the query string.
        /// </summary>
        public Task<ApiResponse<FoodItemModel>> FoodItemGetItemByScanResultAsyncWithHttpInfo(QrCodeScanModel model) =>
            this.Configuration.ApiClient.CallApiAsync<FoodItemModel>(this, Method.POST, "./api/v1/FoodItem/GetItemByScanResult", model);
    }
}
