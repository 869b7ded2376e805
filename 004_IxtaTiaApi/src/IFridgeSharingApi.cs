using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.Foodmanager;
using SolviRo.Dto;

namespace IxtaTia.Api
{
  
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFridgeSharingApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// PUT: Confirms a share by post to the current logged in user
        /// </summary>
        /// <param name="shareToken"></param>
        /// <returns></returns>
        void FridgeSharingConfirmShare (string shareToken);

        /// <summary>
        /// PUT: Confirms a share by post to the current logged in user
        /// </summary>
        /// <param name="shareToken"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> FridgeSharingConfirmShareWithHttpInfo (string shareToken);
        /// <summary>
        /// POST: A method to add a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>string</returns>
        string FridgeSharingCreateShare (CreateFridgeShareDto src);

        /// <summary>
        /// POST: A method to add a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse< string > FridgeSharingCreateShareWithHttpInfo (CreateFridgeShareDto src);
        /// <summary>
        /// DELETE: A method to delete a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns></returns>
        void FridgeSharingDeleteShare (Guid? shareId);

        /// <summary>
        /// DELETE: A method to delete a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> FridgeSharingDeleteShareWithHttpInfo (Guid? shareId);
        /// <summary>
        /// GET: A method to get a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>FridgeShareModel</returns>
        FridgeShareModel FridgeSharingGetShareById (Guid? shareId);

        /// <summary>
        /// GET: A method to get a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>ApiResponse of FridgeShareModel</returns>
        ApiResponse< FridgeShareModel > FridgeSharingGetShareByIdWithHttpInfo (Guid? shareId);
        /// <summary>
        /// GET: A method to get a fridge share by its share token
        /// </summary>
        /// <param name="shareToken">shareToken of desired fridge share</param>
        /// <returns>FridgeShareModel</returns>
        FridgeShareModel FridgeSharingGetShareByShareToken (string shareToken);

        /// <summary>
        /// GET: A method to get a fridge share by its share token
        /// </summary>
        /// <param name="shareToken">shareToken of desired fridge share</param>
        /// <returns>ApiResponse of FridgeShareModel</returns>
        ApiResponse< FridgeShareModel > FridgeSharingGetShareByShareTokenWithHttpInfo (string shareToken);
        /// <summary>
        /// GET: A method to get fridge shares of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>List&lt;FridgeShareModel&gt;</returns>
        List<FridgeShareModel> FridgeSharingGetSharesOfFridge (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get fridge shares of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>ApiResponse of List&lt;FridgeShareModel&gt;</returns>
        ApiResponse< List<FridgeShareModel> > FridgeSharingGetSharesOfFridgeWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// PUT: A method to update a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>FridgeShareModel</returns>
        FridgeShareModel FridgeSharingUpdateShare (UpdateFridgeShareDto src);

        /// <summary>
        /// PUT: A method to update a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>ApiResponse of FridgeShareModel</returns>
        ApiResponse< FridgeShareModel > FridgeSharingUpdateShareWithHttpInfo (UpdateFridgeShareDto src);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// PUT: Confirms a share by post to the current logged in user
        /// </summary>
        /// <param name="shareToken"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FridgeSharingConfirmShareAsync (string shareToken);

        /// <summary>
        /// PUT: Confirms a share by post to the current logged in user
        /// </summary>
        /// <param name="shareToken"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> FridgeSharingConfirmShareAsyncWithHttpInfo (string shareToken);
        /// <summary>
        /// POST: A method to add a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> FridgeSharingCreateShareAsync (CreateFridgeShareDto src);

        /// <summary>
        /// POST: A method to add a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> FridgeSharingCreateShareAsyncWithHttpInfo (CreateFridgeShareDto src);
        /// <summary>
        /// DELETE: A method to delete a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FridgeSharingDeleteShareAsync (Guid? shareId);

        /// <summary>
        /// DELETE: A method to delete a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> FridgeSharingDeleteShareAsyncWithHttpInfo (Guid? shareId);
        /// <summary>
        /// GET: A method to get a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>Task of FridgeShareModel</returns>
        System.Threading.Tasks.Task<FridgeShareModel> FridgeSharingGetShareByIdAsync (Guid? shareId);

        /// <summary>
        /// GET: A method to get a fridge share
        /// </summary>
        /// <param name="shareId">ShareId of desired fridge share</param>
        /// <returns>Task of ApiResponse (FridgeShareModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeShareModel>> FridgeSharingGetShareByIdAsyncWithHttpInfo (Guid? shareId);
        /// <summary>
        /// GET: A method to get a fridge share by its share token
        /// </summary>
        /// <param name="shareToken">shareToken of desired fridge share</param>
        /// <returns>Task of FridgeShareModel</returns>
        System.Threading.Tasks.Task<FridgeShareModel> FridgeSharingGetShareByShareTokenAsync (string shareToken);

        /// <summary>
        /// GET: A method to get a fridge share by its share token
        /// </summary>
        /// <param name="shareToken">shareToken of desired fridge share</param>
        /// <returns>Task of ApiResponse (FridgeShareModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeShareModel>> FridgeSharingGetShareByShareTokenAsyncWithHttpInfo (string shareToken);
        /// <summary>
        /// GET: A method to get fridge shares of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of List&lt;FridgeShareModel&gt;</returns>
        System.Threading.Tasks.Task<List<FridgeShareModel>> FridgeSharingGetSharesOfFridgeAsync (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get fridge shares of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of ApiResponse (List&lt;FridgeShareModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FridgeShareModel>>> FridgeSharingGetSharesOfFridgeAsyncWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// PUT: A method to update a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>Task of FridgeShareModel</returns>
        System.Threading.Tasks.Task<FridgeShareModel> FridgeSharingUpdateShareAsync (UpdateFridgeShareDto src);

        /// <summary>
        /// PUT: A method to update a fridge share
        /// </summary>
        /// <param name="src"></param>
        /// <returns>Task of ApiResponse (FridgeShareModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeShareModel>> FridgeSharingUpdateShareAsyncWithHttpInfo (UpdateFridgeShareDto src);
        #endregion Asynchronous Operations
    }
}
