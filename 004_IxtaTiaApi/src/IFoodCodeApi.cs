using System;

using IxtaTia.Client;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodCodeApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>string</returns>
        string FoodCodeGetUnusedFoodItemCode(Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse<string> FoodCodeGetUnusedFoodItemCodeWithHttpInfo(Guid? foodCategoryId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="code"></param>
        /// <param name="excludeFoodItemId"> (optional)</param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>bool?</returns>
        bool? FoodCodeIsCodeAlreadyUsed(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="code"></param>
        /// <param name="excludeFoodItemId"> (optional)</param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>ApiResponse of bool?</returns>
        ApiResponse<bool?> FoodCodeIsCodeAlreadyUsedWithHttpInfo(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> FoodCodeGetUnusedFoodItemCodeAsync(Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> FoodCodeGetUnusedFoodItemCodeAsyncWithHttpInfo(Guid? foodCategoryId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="code"></param>
        /// <param name="excludeFoodItemId"> (optional)</param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of bool?</returns>
        System.Threading.Tasks.Task<bool?> FoodCodeIsCodeAlreadyUsedAsync(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="code"></param>
        /// <param name="excludeFoodItemId"> (optional)</param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of ApiResponse (bool?)</returns>
        System.Threading.Tasks.Task<ApiResponse<bool?>> FoodCodeIsCodeAlreadyUsedAsyncWithHttpInfo(string code, Guid? excludeFoodItemId = null, Guid? foodCategoryId = null);
        #endregion Asynchronous Operations
    }
}
