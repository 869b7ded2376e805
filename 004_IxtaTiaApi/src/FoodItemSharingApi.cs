using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Dto;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FoodItemSharingApi : ApiBase
    {
        public FoodItemSharingApi(string basePath) : base(basePath) { }

        public FoodItemSharingApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Returns a plain string, not a share model.
        /// </summary>
        public async Task<string> FoodItemSharingCreateShareAsync(CreateFoodItemShareDto src) =>
            (await FoodItemSharingCreateShareAsyncWithHttpInfo(src)).Data;

        /// <summary>
        /// The DTO is the POST body.
        /// </summary>
        public Task<ApiResponse<string>> FoodItemSharingCreateShareAsyncWithHttpInfo(CreateFoodItemShareDto src) =>
            this.Configuration.ApiClient.CallApiAsync<string>(this, Method.POST, "./api/v1/FoodItemSharing/CreateShare", src);

        public async Task<FoodItemSharingModel> FoodItemSharingGetShareByShareTokenAsync(string shareToken) =>
            (await FoodItemSharingGetShareByShareTokenAsyncWithHttpInfo(shareToken)).Data;

        /// <summary>
        /// shareToken is a query parameter, so it appears in the request URL.
        /// </summary>
        public Task<ApiResponse<FoodItemSharingModel>> FoodItemSharingGetShareByShareTokenAsyncWithHttpInfo(string shareToken) =>
            this.Configuration.ApiClient.CallApiAsync<FoodItemSharingModel>(this, Method.GET, "./api/v1/FoodItemSharing/GetShareByShareToken", null, ("shareToken", shareToken));
    }
}
