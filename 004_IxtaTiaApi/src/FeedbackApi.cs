using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.UserFeedback;

namespace IxtaTia.Api
{
    public class FeedbackApi : ApiBase
    {
        public FeedbackApi(string basePath) : base(basePath) { }

        public FeedbackApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Only the response body is returned. The model goes as the POST body.
        /// </summary>
        public async Task<UserFeedbackModel> FeedbackAddUserFeedbackAsync(UserFeedbackModel model) =>
            (await FeedbackAddUserFeedbackAsyncWithHttpInfo(model)).Data;

        public Task<ApiResponse<UserFeedbackModel>> FeedbackAddUserFeedbackAsyncWithHttpInfo(UserFeedbackModel model) =>
            this.Configuration.ApiClient.CallApiAsync<UserFeedbackModel>(this, Method.POST, "./api/v1/Feedback/AddUserFeedback", model);
    }
}
