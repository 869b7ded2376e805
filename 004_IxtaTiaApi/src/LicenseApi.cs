using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp.Portable;
using System.Net;
using IxtaTia.Client;
using SolviRo.License;
using System.Threading.Tasks;

namespace IxtaTia.Api
{
    public class LicenseApi : ILicenseApi, IxtaTia.Client.IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that never produces an exception, but both constructors replace it
        /// with the configuration's default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        public LicenseApi(string basePath)
        {
            // Each instance built from a base path gets its own Configuration, so default headers
            // added to it do not leak into Configuration.Default.
            this.Configuration = new IxtaTia.Client.Configuration { BasePath = basePath };
            this.ExceptionFactory = IxtaTia.Client.Configuration.DefaultExceptionFactory;
        }

        public LicenseApi(IxtaTia.Client.Configuration configuration = null)
        {
            // Without an argument, the shared Configuration.Default is used. Default headers added
            // through this instance then affect every other user of that default.
            if (configuration == null)
                this.Configuration = IxtaTia.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            this.ExceptionFactory = IxtaTia.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reports the base URL of the RestClient actually in use, not the value passed to the
            // constructor, so it reflects any later change to Configuration.ApiClient.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// All calls read ApiClient and DefaultHeader from here at call time. Replacing the
        /// Configuration affects the next request, not requests already in flight.
        /// </summary>
        public IxtaTia.Client.Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only its last handler's exception, so combined
                // factories are refused on every read, including the reads inside each API call.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The dictionary is a read-only view over the live configuration headers. Later
            // additions show through it, but it cannot be used to change them.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header is added to the shared configuration, so it applies to every API object
            // using the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model">A CustomerLicenseModel. This can be received from the customer account</param>
        /// <returns></returns>
        public void LicenseAcceptNewLicense(CustomerLicenseAcceptModel model)
        {
             // The response is discarded. Failures surface only as exceptions from the exception
             // factory.
             LicenseAcceptNewLicenseWithHttpInfo(model);
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model">A CustomerLicenseModel. This can be received from the customer account</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseAcceptNewLicenseWithHttpInfo(CustomerLicenseAcceptModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling LicenseApi->LicenseAcceptNewLicense");

            // The path is relative ("./"), so it resolves against the RestClient's base URL. A
            // base path ending without "/" would replace the last segment.
            var path_ = "./api/v1/License/AcceptNewLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers start as a copy of the configured default headers, so adding Accept here
            // never changes Configuration.DefaultHeader for later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-www-form-urlencoded"
            };
            // The POST offers JSON first. SelectHeaderContentType picks from this list, so its
            // order sets the preferred body type.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            // JSON is listed first. The docs say the imprint and licence calls can return XML, and
            // the chosen Accept value decides which format the server sends.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // This uses Dictionary.Add, so Configuration.DefaultHeader must not already hold an
            // "Accept" key, or an ArgumentException is thrown before the request is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The acceptance model is serialized through the configured ApiClient, so the body
            // format follows that client's serializer.
            if (model != null && model.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(model); // http body (model) parameter
            else
                postBody = model; // byte array

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is read before the factory runs, so it is available to the returned
            // ApiResponse whenever the factory lets the response through.
            HttpStatusCode status_ = response.StatusCode;
            
            
            // The factory decides which responses count as failures. A null factory, or a null
            // result from it, means the response is returned to the caller whatever its status
            // code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseAcceptNewLicense", response);
                if (exception != null) throw exception;
            }
            
            // These calls return no model. The data is null, and only the status code and response
            // headers reach the caller.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model">A CustomerLicenseModel. This can be received from the customer account</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseAcceptNewLicenseAsync(CustomerLicenseAcceptModel model)
        {
             // The response is discarded after awaiting. Failures surface as the exception that
             // faults the task.
             await LicenseAcceptNewLicenseAsyncWithHttpInfo(model);

        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model">A CustomerLicenseModel. This can be received from the customer account</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseAcceptNewLicenseAsyncWithHttpInfo(CustomerLicenseAcceptModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling LicenseApi->LicenseAcceptNewLicense");

            var path_ = "./api/v1/License/AcceptNewLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-www-form-urlencoded"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Serialized the same way as in the blocking form, so both forms send identical
            // bodies.
            if (model != null && model.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(model); // http body (model) parameter
            else
                postBody = model; // byte array

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            // The factory runs after the awaited response. A returned exception faults the task
            // instead of being thrown synchronously.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseAcceptNewLicense", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil Imprint. Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetGalnotoAppImprint(string lang = null, bool? addTags = null)
        {
             // The response is discarded. An error status shows only through an exception from the
             // factory.
             LicenseGetGalnotoAppImprintWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil Imprint. Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetGalnotoAppImprintWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetGalnotoAppImprint";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // The list is empty because a GET sends no body. The content type chosen from it has
            // nothing to describe.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The parameter is added only when lang is non-null. Leaving it out lets the server
            // apply its own default language.
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            // addTags is nullable so that "not sent" differs from false. Only a non-null value
            // adds the query parameter.
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetGalnotoAppImprint", response);
                if (exception != null) throw exception;
            }
            
            // The imprint body is not deserialized, so the data is always null here. Callers get
            // only the status code and headers.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil Imprint. Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetGalnotoAppImprintAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded. An error status shows only as a faulted task.
             await LicenseGetGalnotoAppImprintAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil Imprint. Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetGalnotoAppImprintAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetGalnotoAppImprint";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The parameter is sent only when lang is non-null, the same as in the blocking form.
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            // An exception produced here faults the returned task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetGalnotoAppImprint", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetGalnotoAppLicense(string lang = null, bool? addTags = null)
        {
             // The response is discarded, and errors appear only as exceptions from the factory.
             LicenseGetGalnotoAppLicenseWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetGalnotoAppLicenseWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetGalnotoAppLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetGalnotoAppLicense", response);
                if (exception != null) throw exception;
            }
            
            // The licence body is not deserialized, so the data is always null. Only the status
            // code and headers are returned.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetGalnotoAppLicenseAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded, and errors appear only as a faulted task.
             await LicenseGetGalnotoAppLicenseAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return an GalnotoMobil License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetGalnotoAppLicenseAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetGalnotoAppLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetGalnotoAppLicense", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an FoodManager License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetFoodManagerAppLicense(string lang = null, bool? addTags = null)
        {
             // The response is discarded, and errors appear only as exceptions from the factory.
             LicenseGetFoodManagerAppLicenseWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return an FoodManager License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetFoodManagerAppLicenseWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetFoodManagerAppLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetFoodManagerAppLicense", response);
                if (exception != null) throw exception;
            }
            
            // The body is not read, so the data is null. Only the status code and headers come
            // back.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an FoodManager License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetFoodManagerAppLicenseAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded, and errors appear only as a faulted task.
             await LicenseGetFoodManagerAppLicenseAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return an FoodManager License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetFoodManagerAppLicenseAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetFoodManagerAppLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetFoodManagerAppLicense", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an FoodManager Imprint. Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetFoodManagerImprint(string lang = null, bool? addTags = null)
        {
             // The response is discarded, and errors appear only as exceptions from the factory.
             LicenseGetFoodManagerImprintWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return an FoodManager Imprint. Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetFoodManagerImprintWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetFoodManagerImprint";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetFoodManagerImprint", response);
                if (exception != null) throw exception;
            }
            
            // The body is not read, so the data is null. Only the status code and headers come
            // back.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return an FoodManager Imprint. Return type can be set with the Accept header (application/json or application/xml)
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetFoodManagerImprintAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded, and errors appear only as a faulted task.
             await LicenseGetFoodManagerImprintAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return an FoodManager Imprint. Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetFoodManagerImprintAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetFoodManagerImprint";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetFoodManagerImprint", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return a Portal License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetPortalLicense(string lang = null, bool? addTags = null)
        {
             // The response is discarded, and errors appear only as exceptions from the factory.
             LicenseGetPortalLicenseWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return a Portal License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetPortalLicenseWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetPortalLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetPortalLicense", response);
                if (exception != null) throw exception;
            }
            
            // The body is not read, so the data is null. Only the status code and headers come
            // back.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return a Portal License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetPortalLicenseAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded, and errors appear only as a faulted task.
             await LicenseGetPortalLicenseAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return a Portal License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetPortalLicenseAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetPortalLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetPortalLicense", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return a WABM License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns></returns>
        public void LicenseGetWabmLicense(string lang = null, bool? addTags = null)
        {
             // The response is discarded, and errors appear only as exceptions from the factory.
             LicenseGetWabmLicenseWithHttpInfo(lang, addTags);
        }

        /// <summary>
        /// (Admin) Return a WABM License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> LicenseGetWabmLicenseWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetWabmLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetWabmLicense", response);
                if (exception != null) throw exception;
            }
            
            // The body is not read, so the data is null. Only the status code and headers come
            // back.
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (Admin) Return a WABM License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task LicenseGetWabmLicenseAsync(string lang = null, bool? addTags = null)
        {
             // Awaited and discarded, and errors appear only as a faulted task.
             await LicenseGetWabmLicenseAsyncWithHttpInfo(lang, addTags);

        }

        /// <summary>
        /// (Admin) Return a WABM License (EU License Agreement) Return type can be set with the Accept header (application/json or application/xml) 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="lang">Request result language (optional)</param>
        /// <param name="addTags">Additional information about the return value (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> LicenseGetWabmLicenseAsyncWithHttpInfo(string lang = null, bool? addTags = null)
        {

            var path_ = "./api/v1/License/GetWabmLicense";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (lang != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lang", lang)); // query parameter
            if (addTags != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "addTags", addTags)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseGetWabmLicense", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageShortcut">Defines the language of the info text. Default is english/United States</param>
        /// <returns>LicenseInformationModel</returns>
        public LicenseInformationModel LicenseIsNewLicenseAvailable(string languageShortcut = null)
        {
             // Only the model is returned, and the status code and headers are dropped. Use the
             // WithHttpInfo form when those are needed.
             ApiResponse<LicenseInformationModel> localVarResponse = LicenseIsNewLicenseAvailableWithHttpInfo(languageShortcut);
             return localVarResponse.Data;
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageShortcut">Defines the language of the info text. Default is english/United States</param>
        /// <returns>ApiResponse of LicenseInformationModel</returns>
        public ApiResponse<LicenseInformationModel> LicenseIsNewLicenseAvailableWithHttpInfo(string languageShortcut = null)
        {

            var path_ = "./api/v1/License/IsNewLicenseAvailable";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The parameter is sent only when given. Without it, the docs say the info text
            // defaults to English (United States).
            if (languageShortcut != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageShortcut", languageShortcut)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            // The response is handed to the factory before deserialization. A failing status is
            // therefore raised as an exception rather than turned into an empty or partial model.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseIsNewLicenseAvailable", response);
                if (exception != null) throw exception;
            }
            
            // This is the only call whose body is read. It is deserialized into
            // LicenseInformationModel through the configured ApiClient, and the status code and
            // headers are returned alongside it.
            return new ApiResponse<LicenseInformationModel>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                (LicenseInformationModel) this.Configuration.ApiClient.Deserialize(response, typeof(LicenseInformationModel)));
            
        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageShortcut">Defines the language of the info text. Default is english/United States</param>
        /// <returns>Task of LicenseInformationModel</returns>
        public async System.Threading.Tasks.Task<LicenseInformationModel> LicenseIsNewLicenseAvailableAsync(string languageShortcut = null)
        {
             // Only the model is returned, and the status code and headers are dropped. Use the
             // WithHttpInfo form when those are needed.
             ApiResponse<LicenseInformationModel> localVarResponse = await LicenseIsNewLicenseAvailableAsyncWithHttpInfo(languageShortcut);
             return localVarResponse.Data;

        }

        /// <summary>
        /// (For MS and Admins only) Returns the original licenses 
        /// </summary>
        /// <exception cref="IxtaTia.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageShortcut">Defines the language of the info text. Default is english/United States</param>
        /// <returns>Task of ApiResponse (LicenseInformationModel)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<LicenseInformationModel>> LicenseIsNewLicenseAvailableAsyncWithHttpInfo(string languageShortcut = null)
        {

            var path_ = "./api/v1/License/IsNewLicenseAvailable";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The parameter is sent only when given, so the server's default language applies
            // otherwise.
            if (languageShortcut != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageShortcut", languageShortcut)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            HttpStatusCode status_ = response.StatusCode;
            
            
            // Same check as the blocking form. The factory runs after the awaited response and
            // before the body is deserialized.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("LicenseIsNewLicenseAvailable", response);
                if (exception != null) throw exception;
            }
            
            // Deserialized exactly as in the blocking form, so both forms yield the same model for
            // the same response.
            return new ApiResponse<LicenseInformationModel>((int) status_, 
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                (LicenseInformationModel) this.Configuration.ApiClient.Deserialize(response, typeof(LicenseInformationModel)));
            
        }

    }

}
