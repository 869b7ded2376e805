using System;
using IxtaTia.Client;

namespace EvleRel.Connect
{
    public class ApiFactory
    {
        public static ApiFactory Instance { get; } = new ApiFactory();

        /// <summary>
        /// Builds the API with a new configuration on every call, so a refreshed token is used.
        /// </summary>
        public T GetApi<T>() where T : IApiAccessor
        {
            var configuration = new Configuration { BasePath = ApiUrl.Get() };
            configuration.AddDefaultHeader("Authorization", "Bearer " + Storage.GetAccessToken().Result);

            return (T)Activator.CreateInstance(typeof(T), configuration);
        }
    }
}
