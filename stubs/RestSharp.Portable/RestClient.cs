// Stand-in for RestSharp.Portable: Method, RestRequest, IRestResponse, FileParameter and RestClient, sending
// requests over HttpClient. Every answer is returned whatever its status; a transport failure gives status 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RestSharp.Portable
{
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE
    }

    public interface IRestResponse
    {
        HttpStatusCode StatusCode { get; }
        IEnumerable<KeyValuePair<string, string>> Headers { get; }
        string Content { get; }
        byte[] RawBytes { get; }
    }

    /// <summary>A file to upload; the client names the type but sends none.</summary>
    public class FileParameter
    {
    }

    public class RestRequest
    {
        public RestRequest(string resource, Method method)
        {
            Resource = resource;
            Method = method;
        }

        public string Resource { get; }
        public Method Method { get; }
        public List<KeyValuePair<string, string>> Query { get; } = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        /// <summary>A string (sent with ContentType) or a byte[]; null sends no body.</summary>
        public object Body { get; set; }
        public string ContentType { get; set; }
    }

    public class RestClient
    {
        private static readonly HttpClient Http = new HttpClient();

        public RestClient(Uri baseUrl)
        {
            BaseUrl = baseUrl;
        }

        public Uri BaseUrl { get; }

        /// <summary>
        /// The library's client throws on an unsuccessful status unless IgnoreResponseStatusCode is
        /// set; this one returns every answer, and a transport failure as status 0.
        /// </summary>
        public async Task<IRestResponse> Execute(RestRequest request)
        {
            var uri = new UriBuilder(new Uri(BaseUrl, request.Resource))
            {
                Query = string.Join("&", request.Query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")))
            }.Uri;
            var message = new HttpRequestMessage(new HttpMethod(request.Method.ToString()), uri);
            foreach (var header in request.Headers)
                message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            if (request.Body is byte[] bytes)
                message.Content = new ByteArrayContent(bytes);
            else if (request.Body != null)
                message.Content = new StringContent((string) request.Body, Encoding.UTF8, request.ContentType);
            try
            {
                using (var response = await Http.SendAsync(message).ConfigureAwait(false))
                {
                    var raw = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    return new RestResponse
                    {
                        StatusCode = response.StatusCode,
                        Headers = response.Headers.Concat(response.Content.Headers)
                            .Select(h => new KeyValuePair<string, string>(h.Key, string.Join(", ", h.Value))).ToList(),
                        RawBytes = raw,
                        Content = Encoding.UTF8.GetString(raw)
                    };
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return new RestResponse { StatusCode = 0, Headers = new KeyValuePair<string, string>[0], Content = e.Message };
            }
        }

        private class RestResponse : IRestResponse
        {
            public HttpStatusCode StatusCode { get; set; }
            public IEnumerable<KeyValuePair<string, string>> Headers { get; set; }
            public string Content { get; set; }
            public byte[] RawBytes { get; set; }
        }
    }
}
