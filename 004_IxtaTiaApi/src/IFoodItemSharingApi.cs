using System;

using IxtaTia.Client;
using SolviRo.Foodmanager;
using SolviRo.Dto;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodItemSharingApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="src"></param>
        /// <returns>string</returns>
        string FoodItemSharingCreateShare(CreateFoodItemShareDto src);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="src"></param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse<string> FoodItemSharingCreateShareWithHttpInfo(CreateFoodItemShareDto src);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns></returns>
        void FoodItemSharingDeleteShare(Guid? shareId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> FoodItemSharingDeleteShareWithHttpInfo(Guid? shareId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>FoodItemSharingModel</returns>
        FoodItemSharingModel FoodItemSharingGetShareById(Guid? shareId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>ApiResponse of FoodItemSharingModel</returns>
        ApiResponse<FoodItemSharingModel> FoodItemSharingGetShareByIdWithHttpInfo(Guid? shareId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareToken"></param>
        /// <returns>FoodItemSharingModel</returns>
        FoodItemSharingModel FoodItemSharingGetShareByShareToken(string shareToken);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareToken"></param>
        /// <returns>ApiResponse of FoodItemSharingModel</returns>
        ApiResponse<FoodItemSharingModel> FoodItemSharingGetShareByShareTokenWithHttpInfo(string shareToken);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="src"></param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> FoodItemSharingCreateShareAsync(CreateFoodItemShareDto src);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="src"></param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> FoodItemSharingCreateShareAsyncWithHttpInfo(CreateFoodItemShareDto src);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodItemSharingDeleteShareAsync(Guid? shareId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodItemSharingDeleteShareAsyncWithHttpInfo(Guid? shareId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>Task of FoodItemSharingModel</returns>
        System.Threading.Tasks.Task<FoodItemSharingModel> FoodItemSharingGetShareByIdAsync(Guid? shareId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareId"></param>
        /// <returns>Task of ApiResponse (FoodItemSharingModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemSharingModel>> FoodItemSharingGetShareByIdAsyncWithHttpInfo(Guid? shareId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareToken"></param>
        /// <returns>Task of FoodItemSharingModel</returns>
        System.Threading.Tasks.Task<FoodItemSharingModel> FoodItemSharingGetShareByShareTokenAsync(string shareToken);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="shareToken"></param>
        /// <returns>Task of ApiResponse (FoodItemSharingModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodItemSharingModel>> FoodItemSharingGetShareByShareTokenAsyncWithHttpInfo(string shareToken);
        #endregion Asynchronous Operations
    }
}
