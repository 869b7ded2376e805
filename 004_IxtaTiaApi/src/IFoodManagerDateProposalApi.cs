using System;
using System.Collections.Generic;

using IxtaTia.Client;
using SolviRo.Dto;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFoodManagerDateProposalApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="storageDate"></param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>List&lt;FoodManagerDateProposalModel&gt;</returns>
        List<FoodManagerDateProposalModel> FoodManagerDateProposalGetProposals(DateTime? storageDate, Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="storageDate"></param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;FoodManagerDateProposalModel&gt;</returns>
        ApiResponse<List<FoodManagerDateProposalModel>> FoodManagerDateProposalGetProposalsWithHttpInfo(DateTime? storageDate, Guid? foodCategoryId = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="storageDate"></param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of List&lt;FoodManagerDateProposalModel&gt;</returns>
        System.Threading.Tasks.Task<List<FoodManagerDateProposalModel>> FoodManagerDateProposalGetProposalsAsync(DateTime? storageDate, Guid? foodCategoryId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="storageDate"></param>
        /// <param name="foodCategoryId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;FoodManagerDateProposalModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FoodManagerDateProposalModel>>> FoodManagerDateProposalGetProposalsAsyncWithHttpInfo(DateTime? storageDate, Guid? foodCategoryId = null);
        #endregion Asynchronous Operations
    }
}
