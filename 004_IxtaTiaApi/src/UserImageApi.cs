using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;

namespace IxtaTia.Api
{
    public class UserImageApi : ApiBase
    {
        public UserImageApi(string basePath) : base(basePath) { }

        public UserImageApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Takes no parameters, so the request carries no id and no body. The empty response is
        /// discarded.
        /// </summary>
        public Task UserImageDeleteUserImageAsync() =>
            UserImageDeleteUserImageAsyncWithHttpInfo();

        public Task<ApiResponse<Object>> UserImageDeleteUserImageAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<Object>(this, Method.DELETE, "./api/v1/UserImage/DeleteUserImage", null);
    }
}
