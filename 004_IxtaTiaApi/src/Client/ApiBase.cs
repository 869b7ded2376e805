using System;

namespace IxtaTia.Client
{
    /// <summary>
    /// The accessor part every generated API class repeats (see LicenseApi), written once for the others.
    /// </summary>
    public abstract class ApiBase : IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gives this accessor its own Configuration with that base path, instead of the shared
        /// default.
        /// </summary>
        protected ApiBase(string basePath) : this(new Configuration { BasePath = basePath })
        {
        }

        protected ApiBase(Configuration configuration = null)
        {
            this.Configuration = configuration ?? Configuration.Default;
            // Every accessor starts with Configuration.DefaultExceptionFactory, replacing the
            // field's factory that always returns null.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate would return only its last factory's exception, so reading
                // one throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }
    }
}
