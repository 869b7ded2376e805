using System;

namespace IxtaTia.Client
{
    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message, object errorContent = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
        }

        /// <summary>
        /// The HTTP status of the answer, or 0 when no answer came.
        /// </summary>
        public int ErrorCode { get; set; }

        public object ErrorContent { get; private set; }
    }
}
