using System;
using System.Collections.Generic;

using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodItemApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>FoodItemModel</returns>
        FoodItemModel FoodItemAddFoodItem(FoodItemModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>ApiResponse of FoodItemModel</returns>
        ApiResponse<FoodItemModel> FoodItemAddFoodItemWithHttpInfo(FoodItemModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="objectname"> (optional)</param>
        /// <returns>string</returns>
        string FoodItemAddFoodItemImage(string objectname = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="objectname"> (optional)</param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse<string> FoodItemAddFoodItemImageWithHttpInfo(string objectname = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns></returns>
        void FoodItemDeleteFoodItem(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> FoodItemDeleteFoodItemWithHttpInfo(Guid? foodItemId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <param name="value"></param>
        /// <returns>FoodItemModel</returns>
        FoodItemModel FoodItemEditFoodItem(Guid? foodItemId, FoodItemModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <param name="value"></param>
        /// <returns>ApiResponse of FoodItemModel</returns>
        ApiResponse<FoodItemModel> FoodItemEditFoodItemWithHttpInfo(Guid? foodItemId, FoodItemModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;FoodItemModel&gt;</returns>
        List<FoodItemModel> FoodItemGetDueAndOverdueFoodItemsOfUser();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;FoodItemModel&gt;</returns>
        ApiResponse<List<FoodItemModel>> FoodItemGetDueAndOverdueFoodItemsOfUserWithHttpInfo();
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>FoodItemModel</returns>
        FoodItemModel FoodItemGetFoodItem(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>ApiResponse of FoodItemModel</returns>
        ApiResponse<FoodItemModel> FoodItemGetFoodItemWithHttpInfo(Guid? foodItemId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="imageId"></param>
        /// <param name="width"> (optional)</param>
        /// <returns>Object</returns>
        object FoodItemGetFoodItemImage(Guid? imageId, int? width = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="imageId"></param>
        /// <param name="width"> (optional)</param>
        /// <returns>ApiResponse of Object</returns>
        ApiResponse<object> FoodItemGetFoodItemImageWithHttpInfo(Guid? imageId, int? width = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="categoryId"></param>
        /// <returns>List&lt;FoodItemModel&gt;</returns>
        List<FoodItemModel> FoodItemGetFoodItemsByCategory(int? categoryId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="categoryId"></param>
        /// <returns>ApiResponse of List&lt;FoodItemModel&gt;</returns>
        ApiResponse<List<FoodItemModel>> FoodItemGetFoodItemsByCategoryWithHttpInfo(int? categoryId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="fridgeTrayId"></param>
        /// <returns>List&lt;FoodItemModel&gt;</returns>
        List<FoodItemModel> FoodItemGetFoodItemsByFridgeTrayId(Guid? fridgeTrayId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="fridgeTrayId"></param>
        /// <returns>ApiResponse of List&lt;FoodItemModel&gt;</returns>
        ApiResponse<List<FoodItemModel>> FoodItemGetFoodItemsByFridgeTrayIdWithHttpInfo(Guid? fridgeTrayId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <returns>List&lt;FoodItemModel&gt;</returns>
        List<FoodItemModel> FoodItemGetFoodItemsOfUser(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;FoodItemModel&gt;</returns>
        ApiResponse<List<FoodItemModel>> FoodItemGetFoodItemsOfUserWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <param name="searchInHistory"> (optional)</param>
        /// <returns>List&lt;FoodItemModel&gt;</returns>
        List<FoodItemModel> FoodItemGetFoodItemsOfUserForCloning(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <param name="searchInHistory"> (optional)</param>
        /// <returns>ApiResponse of List&lt;FoodItemModel&gt;</returns>
        ApiResponse<List<FoodItemModel>> FoodItemGetFoodItemsOfUserForCloningWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>FoodItemModel</returns>
        FoodItemModel FoodItemGetItemByScanResult(QrCodeScanModel model);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>ApiResponse of FoodItemModel</returns>
        ApiResponse<FoodItemModel> FoodItemGetItemByScanResultWithHttpInfo(QrCodeScanModel model);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns></returns>
        void FoodItemTakeFoodItem(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> FoodItemTakeFoodItemWithHttpInfo(Guid? foodItemId);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>Task of FoodItemModel</returns>
        System.Threading.Tasks.Task<FoodItemModel> FoodItemAddFoodItemAsync(FoodItemModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>Task of ApiResponse (FoodItemModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemModel>> FoodItemAddFoodItemAsyncWithHttpInfo(FoodItemModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="objectname"> (optional)</param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> FoodItemAddFoodItemImageAsync(string objectname = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="objectname"> (optional)</param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> FoodItemAddFoodItemImageAsyncWithHttpInfo(string objectname = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodItemDeleteFoodItemAsync(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodItemDeleteFoodItemAsyncWithHttpInfo(Guid? foodItemId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <param name="value"></param>
        /// <returns>Task of FoodItemModel</returns>
        System.Threading.Tasks.Task<FoodItemModel> FoodItemEditFoodItemAsync(Guid? foodItemId, FoodItemModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <param name="value"></param>
        /// <returns>Task of ApiResponse (FoodItemModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemModel>> FoodItemEditFoodItemAsyncWithHttpInfo(Guid? foodItemId, FoodItemModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;FoodItemModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodItemModel>> FoodItemGetDueAndOverdueFoodItemsOfUserAsync();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;FoodItemModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodItemModel>>> FoodItemGetDueAndOverdueFoodItemsOfUserAsyncWithHttpInfo();
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of FoodItemModel</returns>
        System.Threading.Tasks.Task<FoodItemModel> FoodItemGetFoodItemAsync(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of ApiResponse (FoodItemModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemModel>> FoodItemGetFoodItemAsyncWithHttpInfo(Guid? foodItemId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="imageId"></param>
        /// <param name="width"> (optional)</param>
        /// <returns>Task of Object</returns>
        System.Threading.Tasks.Task<object> FoodItemGetFoodItemImageAsync(Guid? imageId, int? width = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="imageId"></param>
        /// <param name="width"> (optional)</param>
        /// <returns>Task of ApiResponse (Object)</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodItemGetFoodItemImageAsyncWithHttpInfo(Guid? imageId, int? width = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="categoryId"></param>
        /// <returns>Task of List&lt;FoodItemModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodItemModel>> FoodItemGetFoodItemsByCategoryAsync(int? categoryId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="categoryId"></param>
        /// <returns>Task of ApiResponse (List&lt;FoodItemModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsByCategoryAsyncWithHttpInfo(int? categoryId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="fridgeTrayId"></param>
        /// <returns>Task of List&lt;FoodItemModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodItemModel>> FoodItemGetFoodItemsByFridgeTrayIdAsync(Guid? fridgeTrayId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="fridgeTrayId"></param>
        /// <returns>Task of ApiResponse (List&lt;FoodItemModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsByFridgeTrayIdAsyncWithHttpInfo(Guid? fridgeTrayId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <returns>Task of List&lt;FoodItemModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodItemModel>> FoodItemGetFoodItemsOfUserAsync(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;FoodItemModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsOfUserAsyncWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <param name="searchInHistory"> (optional)</param>
        /// <returns>Task of List&lt;FoodItemModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodItemModel>> FoodItemGetFoodItemsOfUserForCloningAsync(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="qry"> (optional)</param>
        /// <param name="categoryId"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="sortDirection"> (optional)</param>
        /// <param name="fridgeId"> (optional)</param>
        /// <param name="searchInHistory"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;FoodItemModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodItemModel>>> FoodItemGetFoodItemsOfUserForCloningAsyncWithHttpInfo(string qry = null, int? categoryId = null, int? sortBy = null, int? sortDirection = null, Guid? fridgeId = null, bool? searchInHistory = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of FoodItemModel</returns>
        System.Threading.Tasks.Task<FoodItemModel> FoodItemGetItemByScanResultAsync(QrCodeScanModel model);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of ApiResponse (FoodItemModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemModel>> FoodItemGetItemByScanResultAsyncWithHttpInfo(QrCodeScanModel model);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodItemTakeFoodItemAsync(Guid? foodItemId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodItemId"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodItemTakeFoodItemAsyncWithHttpInfo(Guid? foodItemId);
        #endregion Asynchronous Operations
    }
}
