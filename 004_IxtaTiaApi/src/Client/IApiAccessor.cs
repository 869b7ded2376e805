using System;
using RestSharp.Portable;

namespace IxtaTia.Client
{
    /// <summary>
    /// Maps a response to the exception its call throws, or to null when the call succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IRestResponse response);

    public interface IApiAccessor
    {
        Configuration Configuration { get; set; }

        String GetBasePath();

        ExceptionFactory ExceptionFactory { get; set; }
    }
}
