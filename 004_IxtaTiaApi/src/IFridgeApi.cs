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
    public interface IFridgeApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// POST: A method to save a new fridge for a authorized user
        /// </summary>
        /// <param name="value">An created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>FridgeModel</returns>
        FridgeModel FridgeAddFridge (FridgeModel value);

        /// <summary>
        /// POST: A method to save a new fridge for a authorized user
        /// </summary>
        /// <param name="value">An created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>ApiResponse of FridgeModel</returns>
        ApiResponse< FridgeModel > FridgeAddFridgeWithHttpInfo (FridgeModel value);
        /// <summary>
        /// POST: Creates a fridge with three trays and default food, user additionally to the fridge and foodmanager container.
        /// </summary>
        /// <returns></returns>
        void FridgeCreateStandardSetup ();

        /// <summary>
        /// POST: Creates a fridge with three trays and default food, user additionally to the fridge and foodmanager container.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> FridgeCreateStandardSetupWithHttpInfo ();
        /// <summary>
        /// DELETE: A method to delete fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>FridgeModel</returns>
        FridgeModel FridgeDeleteFridge (string fridgeId);

        /// <summary>
        /// DELETE: A method to delete fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>ApiResponse of FridgeModel</returns>
        ApiResponse< FridgeModel > FridgeDeleteFridgeWithHttpInfo (string fridgeId);
        /// <summary>
        /// PUT: A method to edit a exiting fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <param name="value">A created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>FridgeModel</returns>
        FridgeModel FridgeEditFridge (Guid? fridgeId, FridgeModel value);

        /// <summary>
        /// PUT: A method to edit a exiting fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <param name="value">A created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>ApiResponse of FridgeModel</returns>
        ApiResponse< FridgeModel > FridgeEditFridgeWithHttpInfo (Guid? fridgeId, FridgeModel value);
        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>FridgeModel</returns>
        FridgeModel FridgeGetFridge (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>ApiResponse of FridgeModel</returns>
        ApiResponse< FridgeModel > FridgeGetFridgeWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// GET: A method to get all fridges of the user
        /// </summary>
        /// <returns>List&lt;FridgeModel&gt;</returns>
        List<FridgeModel> FridgeGetFridgesOfUser ();

        /// <summary>
        /// GET: A method to get all fridges of the user
        /// </summary>
        /// <returns>ApiResponse of List&lt;FridgeModel&gt;</returns>
        ApiResponse< List<FridgeModel> > FridgeGetFridgesOfUserWithHttpInfo ();
        /// <summary>
        /// GET: A method to check if user have a fridge with 2 trays
        /// </summary>
        /// <returns>bool?</returns>
        bool? FridgeHasFridgeWithTrays ();

        /// <summary>
        /// GET: A method to check if user have a fridge with 2 trays
        /// </summary>
        /// <returns>ApiResponse of bool?</returns>
        ApiResponse< bool? > FridgeHasFridgeWithTraysWithHttpInfo ();
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// POST: A method to save a new fridge for a authorized user
        /// </summary>
        /// <param name="value">An created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>Task of FridgeModel</returns>
        System.Threading.Tasks.Task<FridgeModel> FridgeAddFridgeAsync (FridgeModel value);

        /// <summary>
        /// POST: A method to save a new fridge for a authorized user
        /// </summary>
        /// <param name="value">An created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>Task of ApiResponse (FridgeModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeModel>> FridgeAddFridgeAsyncWithHttpInfo (FridgeModel value);
        /// <summary>
        /// POST: Creates a fridge with three trays and default food, user additionally to the fridge and foodmanager container.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task FridgeCreateStandardSetupAsync ();

        /// <summary>
        /// POST: Creates a fridge with three trays and default food, user additionally to the fridge and foodmanager container.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> FridgeCreateStandardSetupAsyncWithHttpInfo ();
        /// <summary>
        /// DELETE: A method to delete fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of FridgeModel</returns>
        System.Threading.Tasks.Task<FridgeModel> FridgeDeleteFridgeAsync (string fridgeId);

        /// <summary>
        /// DELETE: A method to delete fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of ApiResponse (FridgeModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeModel>> FridgeDeleteFridgeAsyncWithHttpInfo (string fridgeId);
        /// <summary>
        /// PUT: A method to edit a exiting fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <param name="value">A created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>Task of FridgeModel</returns>
        System.Threading.Tasks.Task<FridgeModel> FridgeEditFridgeAsync (Guid? fridgeId, FridgeModel value);

        /// <summary>
        /// PUT: A method to edit a exiting fridge
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <param name="value">A created fridge object, needed properties are: Name, FridgeTrayModel, DeviceIp, DeviceTypeId, Temperature1 and Temperature2 (optional)</param>
        /// <returns>Task of ApiResponse (FridgeModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeModel>> FridgeEditFridgeAsyncWithHttpInfo (Guid? fridgeId, FridgeModel value);
        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of FridgeModel</returns>
        System.Threading.Tasks.Task<FridgeModel> FridgeGetFridgeAsync (Guid? fridgeId);

        /// <summary>
        /// GET: A method to get a fridge of the user
        /// </summary>
        /// <param name="fridgeId">FridgeId of desired fridge</param>
        /// <returns>Task of ApiResponse (FridgeModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<FridgeModel>> FridgeGetFridgeAsyncWithHttpInfo (Guid? fridgeId);
        /// <summary>
        /// GET: A method to get all fridges of the user
        /// </summary>
        /// <returns>Task of List&lt;FridgeModel&gt;</returns>
        System.Threading.Tasks.Task<List<FridgeModel>> FridgeGetFridgesOfUserAsync ();

        /// <summary>
        /// GET: A method to get all fridges of the user
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;FridgeModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FridgeModel>>> FridgeGetFridgesOfUserAsyncWithHttpInfo ();
        /// <summary>
        /// GET: A method to check if user have a fridge with 2 trays
        /// </summary>
        /// <returns>Task of bool?</returns>
        System.Threading.Tasks.Task<bool?> FridgeHasFridgeWithTraysAsync ();

        /// <summary>
        /// GET: A method to check if user have a fridge with 2 trays
        /// </summary>
        /// <returns>Task of ApiResponse (bool?)</returns>
        System.Threading.Tasks.Task<ApiResponse<bool?>> FridgeHasFridgeWithTraysAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
