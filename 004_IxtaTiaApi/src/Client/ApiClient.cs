using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp.Portable;

namespace IxtaTia.Client
{
    public class ApiClient
    {
        private static readonly String[] MediaTypes = { "application/json", "text/json", "application/xml", "text/xml" };

        public ApiClient(String basePath = "http://localhost")
        {
            RestClient = new RestClient(new Uri(basePath));
        }

        public RestClient RestClient { get; set; }

        public Object CallApi(String path, Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams, String contentType)
        {
            // Blocks on the async call. GetAwaiter().GetResult() rethrows the original exception
            // rather than an AggregateException.
            return CallApiAsync(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType)
                .GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends the request and returns its IRestResponse whatever the status; the caller's ExceptionFactory judges it.
        /// </summary>
        public async Task<Object> CallApiAsync(String path, Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams, String contentType)
        {
            // Values are URI-escaped before they replace "{name}". A placeholder with no value
            // stays in the path.
            foreach (var param in pathParams)
                path = path.Replace("{" + param.Key + "}", Uri.EscapeDataString(param.Value));
            var request = new RestRequest(path, method) { Body = postBody, ContentType = contentType };
            request.Query.AddRange(queryParams);
            foreach (var param in headerParams)
                request.Headers.Add(param.Key, param.Value);
            return await RestClient.Execute(request);
        }

        /// <summary>
        /// One operation as the generated code sends it: JSON body, the query values that are set, Accept and
        /// the default headers, the accessor's ExceptionFactory, then the data deserialized (none for void).
        /// </summary>
        public async Task<ApiResponse<T>> CallApiAsync<T>(IApiAccessor api, Method method, String path, Object body,
            params (String Name, Object Value)[] query)
        {
            var queryParams = new List<KeyValuePair<String, String>>();
            // Null query values are left out. The rest go through ParameterToString.
            foreach (var param in query.Where(q => q.Value != null))
                queryParams.AddRange(ParameterToKeyValuePairs("", param.Name, param.Value));
            // A copy, so adding Accept leaves the defaults unchanged. A default header already
            // named Accept makes Add throw.
            var headerParams = new Dictionary<String, String>(api.Configuration.DefaultHeader);
            headerParams.Add("Accept", SelectHeaderAccept(MediaTypes));
            // A byte[] body is sent as it is; any other object is sent as JSON text.
            Object postBody = body == null || body is byte[] ? body : Serialize(body);

            IRestResponse response = (IRestResponse) await CallApiAsync(path, method, queryParams, postBody, headerParams,
                new Dictionary<String, String>(), new Dictionary<String, FileParameter>(), new Dictionary<String, String>(),
                SelectHeaderContentType(MediaTypes));

            // With no factory, every status, errors included, goes on to deserialization.
            if (api.ExceptionFactory != null)
            {
                // "./api/v1/Fridge/GetFridge" is the operation "FridgeGetFridge"
                Exception exception = api.ExceptionFactory(path.Replace("./api/v1/", "").Replace("/", ""), response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<T>((int) response.StatusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                typeof(T) == typeof(Object) ? default(T) : (T) Deserialize(response, typeof(T)));
        }

        public String Serialize(Object obj)
        {
            return obj != null ? JsonConvert.SerializeObject(obj) : null;
        }

        /// <summary>
        /// byte[] gets the raw bytes, string the raw content (a JSON string stays quoted), anything else is
        /// read as JSON; an empty body gives null.
        /// </summary>
        public Object Deserialize(IRestResponse response, Type type)
        {
            // Checked before the empty test, so byte[] gets RawBytes even for an empty body.
            if (type == typeof(byte[]))
                return response.RawBytes;
            if (String.IsNullOrEmpty(response.Content))
                return null;
            if (type == typeof(String))
                return response.Content;
            return JsonConvert.DeserializeObject(response.Content, type);
        }

        /// <summary>
        /// DateTime as ISO 8601 ("o"); anything else through Convert.ToString (bool "True"/"False", Guid "D").
        /// </summary>
        public string ParameterToString(Object obj)
        {
            if (obj is DateTime dateTime)
                return dateTime.ToString("o");
            return Convert.ToString(obj);
        }

        public IEnumerable<KeyValuePair<String, String>> ParameterToKeyValuePairs(string collectionFormat, string name, object value)
        {
            // collectionFormat is not used: a value always gives exactly one pair.
            return new[] { new KeyValuePair<String, String>(name, ParameterToString(value)) };
        }

        public String SelectHeaderAccept(String[] accepts)
        {
            // An empty list gives null and JSON wins when offered. Otherwise all types are joined,
            // as in "application/xml,text/xml".
            if (accepts.Length == 0)
                return null;
            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";
            return String.Join(",", accepts);
        }

        public String SelectHeaderContentType(String[] contentTypes)
        {
            // JSON when the list is empty or offers it; otherwise the first type.
            if (contentTypes.Length == 0 || contentTypes.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";
            return contentTypes[0];
        }
    }
}
