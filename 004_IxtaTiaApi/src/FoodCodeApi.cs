using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;

namespace IxtaTia.Api
{
    public class FoodCodeApi : ApiBase
    {
        public FoodCodeApi(string basePath) : base(basePath) { }

        public FoodCodeApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// The result is bool?, so callers must treat null separately from false.
        /// </summary>
        public async Task<bool?> FoodCodeIsCodeAlreadyUsedAsync(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null) =>
            (await FoodCodeIsCodeAlreadyUsedAsyncWithHttpInfo(code, excludeFoodItemId, foodCategoryId)).Data;

        /// <summary>
        /// All three values are named query parameters. The two ids are optional and default to
        /// null.
        /// </summary>
        public Task<ApiResponse<bool?>> FoodCodeIsCodeAlreadyUsedAsyncWithHttpInfo(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null) =>
            this.Configuration.ApiClient.CallApiAsync<bool?>(this, Method.GET, "./api/v1/FoodCode/IsCodeAlreadyUsed", null, ("code", code), ("excludeFoodItemId", excludeFoodItemId), ("foodCategoryId", foodCategoryId));

        /// <summary>
        /// Returns the raw string from the response.
        /// </summary>
        public async Task<string> FoodCodeGetUnusedFoodItemCodeAsync(Guid? foodCategoryId = null) =>
            (await FoodCodeGetUnusedFoodItemCodeAsyncWithHttpInfo(foodCategoryId)).Data;

        /// <summary>
        /// foodCategoryId is optional and sent in the query.
        /// </summary>
        public Task<ApiResponse<string>> FoodCodeGetUnusedFoodItemCodeAsyncWithHttpInfo(Guid? foodCategoryId = null) =>
            this.Configuration.ApiClient.CallApiAsync<string>(this, Method.GET, "./api/v1/FoodCode/GetUnusedFoodItemCode", null, ("foodCategoryId", foodCategoryId));
    }
}
