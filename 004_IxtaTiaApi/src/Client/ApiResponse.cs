using System.Collections.Generic;

namespace IxtaTia.Client
{
    /// <summary>
    /// Immutable from outside: all three properties have private setters and are set only in this
    /// constructor.
    /// </summary>
    public class ApiResponse<T>
    {
        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            // Stored as given, not copied.
            Headers = headers;
            Data = data;
        }

        public int StatusCode { get; private set; }

        public IDictionary<string, string> Headers { get; private set; }

        public T Data { get; private set; }
    }
}
