using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace EvleRel.Connect
{
    /// <summary>
    /// Image transfers with a bearer token; baseUri and path are joined as they are.
    /// </summary>
    public abstract class BaseImageApi
    {
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// A non-success status throws HttpRequestException. The response is not disposed here, so
        /// the returned stream stays readable and the caller must dispose it.
        /// </summary>
        protected async Task<Stream> GetImage(string token, string baseUri, string pathAndQuery)
        {
            var response = await Send(HttpMethod.Get, token, baseUri, pathAndQuery);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// A non-success status is returned with its code, not thrown.
        /// </summary>
        protected async Task<(bool success, HttpStatusCode code)> PostImage(string token, string baseUri, string path, byte[] bytes)
        {
            using (var response = await Send(HttpMethod.Post, token, baseUri, path, new ByteArrayContent(bytes)))
            {
                return (response.IsSuccessStatusCode, response.StatusCode);
            }
        }

        protected async Task<(bool success, HttpStatusCode code)> DeleteImage(string token, string baseUri, string path)
        {
            using (var response = await Send(HttpMethod.Delete, token, baseUri, path))
            {
                return (response.IsSuccessStatusCode, response.StatusCode);
            }
        }

        /// <summary>
        /// Every request carries the token as a Bearer header. The path is appended to
        /// ApiUrl.Get(baseUri) as it is.
        /// </summary>
        protected Task<HttpResponseMessage> Send(HttpMethod method, string token, string baseUri, string path, HttpContent content = null)
        {
            var request = new HttpRequestMessage(method, ApiUrl.Get(baseUri) + path) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return Http.SendAsync(request);
        }
    }
}
