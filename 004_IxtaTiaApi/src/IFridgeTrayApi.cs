using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
  
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFridgeTrayApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// POST: A method to save a new fridgetray for a authorized user
        /// </summary>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>FridgeTrayModel</returns>
        FridgeTrayModel FridgeTrayAddFridgeTray (FridgeTrayModel value);

        /// <summary>
        /// POST: A method to save a new fridgetray for a authorized user
        /// </summary>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>ApiResponse of FridgeTrayModel</returns>
        ApiResponse< FridgeTrayModel > FridgeTrayAddFridgeTrayWithHttpInfo (FridgeTrayModel value);
        /// <summary>
        /// DELETE: A method to delete fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns></returns>
        void FridgeTrayDeleteFridgeTray (Guid? fridgeTrayId);

        /// <summary>
        /// DELETE: A method to delete fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> FridgeTrayDeleteFridgeTrayWithHttpInfo (Guid? fridgeTrayId);
        /// <summary>
        /// PUT: A method to edit a exiting fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>FridgeTrayModel</returns>
        FridgeTrayModel FridgeTrayEditFridgeTray (Guid? fridgeTrayId, FridgeTrayModel value);

        /// <summary>
        /// PUT: A method to edit a exiting fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>ApiResponse of FridgeTrayModel</returns>
        ApiResponse< FridgeTrayModel > FridgeTrayEditFridgeTrayWithHttpInfo (Guid? fridgeTrayId, FridgeTrayModel value);
        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>FridgeTrayModel</returns>
        FridgeTrayModel FridgeTrayGetFridgeTray (Guid? fridgeTrayId);

        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>ApiResponse of FridgeTrayModel</returns>
        ApiResponse< FridgeTrayModel > FridgeTrayGetFridgeTrayWithHttpInfo (Guid? fridgeTrayId);
        /// <summary>
        /// GET: A method to get all trays of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>List&lt;FridgeTrayModel&gt;</returns>
        List<FridgeTrayModel> FridgeTrayGetTraysOfFridge (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get all trays of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>ApiResponse of List&lt;FridgeTrayModel&gt;</returns>
        ApiResponse< List<FridgeTrayModel> > FridgeTrayGetTraysOfFridgeWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// GET: A method to get all useable fridge/trays for the current user.
        /// </summary>
        /// <returns>List&lt;FridgeAndTrayInformationModel&gt;</returns>
        List<FridgeAndTrayInformationModel> FridgeTrayGetUseableTrays ();

        /// <summary>
        /// GET: A method to get all useable fridge/trays for the current user.
        /// </summary>
        /// <returns>ApiResponse of List&lt;FridgeAndTrayInformationModel&gt;</returns>
        ApiResponse< List<FridgeAndTrayInformationModel> > FridgeTrayGetUseableTraysWithHttpInfo ();
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// POST: A method to save a new fridgetray for a authorized user
        /// </summary>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>Task of FridgeTrayModel</returns>
        System.Threading.Tasks.Task<FridgeTrayModel> FridgeTrayAddFridgeTrayAsync (FridgeTrayModel value);

        /// <summary>
        /// POST: A method to save a new fridgetray for a authorized user
        /// </summary>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>Task of ApiResponse (FridgeTrayModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeTrayModel>> FridgeTrayAddFridgeTrayAsyncWithHttpInfo (FridgeTrayModel value);
        /// <summary>
        /// DELETE: A method to delete fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FridgeTrayDeleteFridgeTrayAsync (Guid? fridgeTrayId);

        /// <summary>
        /// DELETE: A method to delete fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> FridgeTrayDeleteFridgeTrayAsyncWithHttpInfo (Guid? fridgeTrayId);
        /// <summary>
        /// PUT: A method to edit a exiting fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>Task of FridgeTrayModel</returns>
        System.Threading.Tasks.Task<FridgeTrayModel> FridgeTrayEditFridgeTrayAsync (Guid? fridgeTrayId, FridgeTrayModel value);

        /// <summary>
        /// PUT: A method to edit a exiting fridgetray
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <param name="value">An created fridgeTray object, needed properties are: Name, fridgeTrayTypeModel, Location and DeviceKey (optional)</param>
        /// <returns>Task of ApiResponse (FridgeTrayModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeTrayModel>> FridgeTrayEditFridgeTrayAsyncWithHttpInfo (Guid? fridgeTrayId, FridgeTrayModel value);
        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>Task of FridgeTrayModel</returns>
        System.Threading.Tasks.Task<FridgeTrayModel> FridgeTrayGetFridgeTrayAsync (Guid? fridgeTrayId);

        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeTrayId">FridgeTrayId of desired fridge</param>
        /// <returns>Task of ApiResponse (FridgeTrayModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeTrayModel>> FridgeTrayGetFridgeTrayAsyncWithHttpInfo (Guid? fridgeTrayId);
        /// <summary>
        /// GET: A method to get all trays of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of List&lt;FridgeTrayModel&gt;</returns>
        System.Threading.Tasks.Task<List<FridgeTrayModel>> FridgeTrayGetTraysOfFridgeAsync (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get all trays of a fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of ApiResponse (List&lt;FridgeTrayModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FridgeTrayModel>>> FridgeTrayGetTraysOfFridgeAsyncWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// GET: A method to get all useable fridge/trays for the current user.
        /// </summary>
        /// <returns>Task of List&lt;FridgeAndTrayInformationModel&gt;</returns>
        System.Threading.Tasks.Task<List<FridgeAndTrayInformationModel>> FridgeTrayGetUseableTraysAsync ();

        /// <summary>
        /// GET: A method to get all useable fridge/trays for the current user.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;FridgeAndTrayInformationModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FridgeAndTrayInformationModel>>> FridgeTrayGetUseableTraysAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
