using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFridgeTrayTypeApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// GET: A method to get a available all tray types.
        /// </summary>
        /// <returns>List&lt;FridgeTrayTypeModel&gt;</returns>
        List<FridgeTrayTypeModel> FridgeTrayTypeGetTrayTypes ();

        /// <summary>
        /// GET: A method to get a available all tray types.
        /// </summary>
        /// <returns>ApiResponse of List&lt;FridgeTrayTypeModel&gt;</returns>
        ApiResponse< List<FridgeTrayTypeModel> > FridgeTrayTypeGetTrayTypesWithHttpInfo ();
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// GET: A method to get a available all tray types.
        /// </summary>
        /// <returns>Task of List&lt;FridgeTrayTypeModel&gt;</returns>
        System.Threading.Tasks.Task<List<FridgeTrayTypeModel>> FridgeTrayTypeGetTrayTypesAsync ();

        /// <summary>
        /// GET: A method to get a available all tray types.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;FridgeTrayTypeModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<FridgeTrayTypeModel>>> FridgeTrayTypeGetTrayTypesAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
