using IxtaTia.Client;
using SolviRo.UserFeedback;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IFeedbackApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>UserFeedbackModel</returns>
        UserFeedbackModel FeedbackAddUserFeedback(UserFeedbackModel model);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>ApiResponse of UserFeedbackModel</returns>
        ApiResponse<UserFeedbackModel> FeedbackAddUserFeedbackWithHttpInfo(UserFeedbackModel model);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of UserFeedbackModel</returns>
        System.Threading.Tasks.Task<UserFeedbackModel> FeedbackAddUserFeedbackAsync(UserFeedbackModel model);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of ApiResponse (UserFeedbackModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<UserFeedbackModel>> FeedbackAddUserFeedbackAsyncWithHttpInfo(UserFeedbackModel model);
        #endregion Asynchronous Operations
    }
}
