using System;

using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodManagerPushTokenApi : IApiAccessor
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
        /// <returns>FoodManagerPushTokenModel</returns>
        FoodManagerPushTokenModel FoodManagerPushTokenAddPushToken(FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>ApiResponse of FoodManagerPushTokenModel</returns>
        ApiResponse<FoodManagerPushTokenModel> FoodManagerPushTokenAddPushTokenWithHttpInfo(FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>FoodManagerPushTokenModel</returns>
        FoodManagerPushTokenModel FoodManagerPushTokenAddToken(FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>ApiResponse of FoodManagerPushTokenModel</returns>
        ApiResponse<FoodManagerPushTokenModel> FoodManagerPushTokenAddTokenWithHttpInfo(FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <returns></returns>
        void FoodManagerPushTokenDeleteToken(Guid? tokenId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> FoodManagerPushTokenDeleteTokenWithHttpInfo(Guid? tokenId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <param name="value"></param>
        /// <returns>FoodManagerPushTokenModel</returns>
        FoodManagerPushTokenModel FoodManagerPushTokenEditToken(Guid? tokenId, FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <param name="value"></param>
        /// <returns>ApiResponse of FoodManagerPushTokenModel</returns>
        ApiResponse<FoodManagerPushTokenModel> FoodManagerPushTokenEditTokenWithHttpInfo(Guid? tokenId, FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>FoodManagerPushTokenModel</returns>
        FoodManagerPushTokenModel FoodManagerPushTokenGetToken();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of FoodManagerPushTokenModel</returns>
        ApiResponse<FoodManagerPushTokenModel> FoodManagerPushTokenGetTokenWithHttpInfo();
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushtoken"></param>
        /// <returns></returns>
        void FoodManagerPushTokenRemovePushToken(string pushtoken);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushtoken"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> FoodManagerPushTokenRemovePushTokenWithHttpInfo(string pushtoken);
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
        /// <returns>Task of FoodManagerPushTokenModel</returns>
        System.Threading.Tasks.Task<FoodManagerPushTokenModel> FoodManagerPushTokenAddPushTokenAsync(FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>Task of ApiResponse (FoodManagerPushTokenModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerPushTokenModel>> FoodManagerPushTokenAddPushTokenAsyncWithHttpInfo(FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>Task of FoodManagerPushTokenModel</returns>
        System.Threading.Tasks.Task<FoodManagerPushTokenModel> FoodManagerPushTokenAddTokenAsync(FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="value"></param>
        /// <returns>Task of ApiResponse (FoodManagerPushTokenModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerPushTokenModel>> FoodManagerPushTokenAddTokenAsyncWithHttpInfo(FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodManagerPushTokenDeleteTokenAsync(Guid? tokenId);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodManagerPushTokenDeleteTokenAsyncWithHttpInfo(Guid? tokenId);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <param name="value"></param>
        /// <returns>Task of FoodManagerPushTokenModel</returns>
        System.Threading.Tasks.Task<FoodManagerPushTokenModel> FoodManagerPushTokenEditTokenAsync(Guid? tokenId, FoodManagerPushTokenModel value);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="tokenId"></param>
        /// <param name="value"></param>
        /// <returns>Task of ApiResponse (FoodManagerPushTokenModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerPushTokenModel>> FoodManagerPushTokenEditTokenAsyncWithHttpInfo(Guid? tokenId, FoodManagerPushTokenModel value);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of FoodManagerPushTokenModel</returns>
        System.Threading.Tasks.Task<FoodManagerPushTokenModel> FoodManagerPushTokenGetTokenAsync();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (FoodManagerPushTokenModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FoodManagerPushTokenModel>> FoodManagerPushTokenGetTokenAsyncWithHttpInfo();
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushtoken"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FoodManagerPushTokenRemovePushTokenAsync(string pushtoken);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushtoken"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> FoodManagerPushTokenRemovePushTokenAsyncWithHttpInfo(string pushtoken);
        #endregion Asynchronous Operations
    }
}
