using System;
using System.Collections.Generic;

namespace IxtaTia.Client
{
    public class Configuration
    {
        public static Configuration Default { get; set; } = new Configuration();

        /// <summary>
        /// An error status (>= 400), or no answer at all (0), becomes an ApiException.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int) response.StatusCode;
            if (status >= 400 || status == 0)
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.Content), response.Content);
            return null;
        };

        private string _basePath;

        public Configuration()
        {
            BasePath = "http://localhost";
        }

        /// <summary>
        /// Setting it gives the configuration a new ApiClient on that base URL.
        /// </summary>
        public string BasePath
        {
            get { return _basePath; }
            set
            {
                _basePath = value;
                ApiClient = new ApiClient(value);
            }
        }

        public ApiClient ApiClient { get; set; }

        /// <summary>
        /// Copied into every request. It holds no Accept: each operation adds its own.
        /// </summary>
        public IDictionary<String, String> DefaultHeader { get; set; } = new Dictionary<String, String>();

        public void AddDefaultHeader(string key, string value)
        {
            DefaultHeader[key] = value;
        }
    }
}
