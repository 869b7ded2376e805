using IxtaTia.Client;
using SolviRo.Firmware;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFirmwareUpdateApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceTypeId"></param>
        /// <param name="currentVersion"></param>
        /// <returns>GalnotoFirmwareUpdateInformation</returns>
        GalnotoFirmwareUpdateInformation FirmwareUpdateGetUpdateInformation(int? deviceTypeId, string currentVersion);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceTypeId"></param>
        /// <param name="currentVersion"></param>
        /// <returns>ApiResponse of GalnotoFirmwareUpdateInformation</returns>
        ApiResponse<GalnotoFirmwareUpdateInformation> FirmwareUpdateGetUpdateInformationWithHttpInfo(int? deviceTypeId, string currentVersion);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceTypeId"></param>
        /// <param name="currentVersion"></param>
        /// <returns>Task of GalnotoFirmwareUpdateInformation</returns>
        System.Threading.Tasks.Task<GalnotoFirmwareUpdateInformation> FirmwareUpdateGetUpdateInformationAsync(int? deviceTypeId, string currentVersion);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceTypeId"></param>
        /// <param name="currentVersion"></param>
        /// <returns>Task of ApiResponse (GalnotoFirmwareUpdateInformation)</returns>
        System.Threading.Tasks.Task<ApiResponse<GalnotoFirmwareUpdateInformation>> FirmwareUpdateGetUpdateInformationAsyncWithHttpInfo(int? deviceTypeId, string currentVersion);
        #endregion Asynchronous Operations
    }
}
