using System.Threading.Tasks;
using IxtaTia.Client;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMqttLogApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Get the mqqt logs by deviceId
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        /// <param name="messageTypeId">Optional filter for specific MqttMessageType (optional)</param>
        /// <param name="resultCount">Limit the count of results (optional)</param>
        /// <returns>object</returns>
        object MqttLogGetLogsByDeviceId (string deviceId, int? messageTypeId = null, int? resultCount = null);

        /// <summary>
        /// Get the mqqt logs by deviceId
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        /// <param name="messageTypeId">Optional filter for specific MqttMessageType (optional)</param>
        /// <param name="resultCount">Limit the count of results (optional)</param>
        /// <returns>ApiResponse of object</returns>
        ApiResponse<object> MqttLogGetLogsByDeviceIdWithHttpInfo (string deviceId, int? messageTypeId = null, int? resultCount = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Get the mqqt logs by deviceId
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        /// <param name="messageTypeId">Optional filter for specific MqttMessageType (optional)</param>
        /// <param name="resultCount">Limit the count of results (optional)</param>
        /// <returns>Task of object</returns>
        System.Threading.Tasks.Task<object> MqttLogGetLogsByDeviceIdAsync (string deviceId, int? messageTypeId = null, int? resultCount = null);

        /// <summary>
        /// Get the mqqt logs by deviceId
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        /// <param name="messageTypeId">Optional filter for specific MqttMessageType (optional)</param>
        /// <param name="resultCount">Limit the count of results (optional)</param>
        /// <returns>Task of ApiResponse (object)</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> MqttLogGetLogsByDeviceIdAsyncWithHttpInfo (string deviceId, int? messageTypeId = null, int? resultCount = null);
        #endregion Asynchronous Operations
    }
}
