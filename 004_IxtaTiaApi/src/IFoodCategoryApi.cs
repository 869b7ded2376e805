using System.Collections.Generic;

using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodCategoryApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;FoodCategoryModel&gt;</returns>
        List<FoodCategoryModel> FoodCategoryGetFoodCategories();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;FoodCategoryModel&gt;</returns>
        ApiResponse<List<FoodCategoryModel>> FoodCategoryGetFoodCategoriesWithHttpInfo();
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;FoodCategoryModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodCategoryModel>> FoodCategoryGetFoodCategoriesAsync();

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;FoodCategoryModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodCategoryModel>>> FoodCategoryGetFoodCategoriesAsyncWithHttpInfo();
        #endregion Asynchronous Operations
    }
}
