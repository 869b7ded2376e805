using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Account;

namespace IxtaTia.Api
{
    public class UserDetailsApi : ApiBase
    {
        public UserDetailsApi(string basePath) : base(basePath) { }

        public UserDetailsApi(Configuration configuration = null) : base(configuration) { }

        public async Task<UserDetailsModel> UserDetailsGetAsync() =>
            (await UserDetailsGetAsyncWithHttpInfo()).Data;

        /// <summary>
        /// The route is this fixed string, not derived from the method name.
        /// </summary>
        public Task<ApiResponse<UserDetailsModel>> UserDetailsGetAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<UserDetailsModel>(this, Method.GET, "./api/v1/UserDetails/Get", null);

        /// <summary>
        /// Post and Put both send the whole model as the body. They differ only in HTTP method and
        /// path.
        /// </summary>
        public async Task<UserDetailsModel> UserDetailsPostAsync(UserDetailsModel model) =>
            (await UserDetailsPostAsyncWithHttpInfo(model)).Data;

        public Task<ApiResponse<UserDetailsModel>> UserDetailsPostAsyncWithHttpInfo(UserDetailsModel model) =>
            this.Configuration.ApiClient.CallApiAsync<UserDetailsModel>(this, Method.POST, "./api/v1/UserDetails/Post", model);

        /// <summary>
        /// Returns the model from the response body, not the one passed in.
        /// </summary>
        public async Task<UserDetailsModel> UserDetailsPutAsync(UserDetailsModel model) =>
            (await UserDetailsPutAsyncWithHttpInfo(model)).Data;

        public Task<ApiResponse<UserDetailsModel>> UserDetailsPutAsyncWithHttpInfo(UserDetailsModel model) =>
            this.Configuration.ApiClient.CallApiAsync<UserDetailsModel>(this, Method.PUT, "./api/v1/UserDetails/Put", model);
    }
}
