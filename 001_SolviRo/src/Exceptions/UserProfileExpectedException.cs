using System;

namespace SolviRo.Exceptions
{
    /// <summary>
    /// A method required the current UserProfile to be set
    /// </summary>
    public class UserProfileExpectedException : Exception
    {
        /// <summary>
        /// Message falls back to the framework's default text.
        /// </summary>
        public UserProfileExpectedException() : base() { }
        public UserProfileExpectedException(string message) : base(message) { }
        /// <summary>
        /// Cause stays reachable through InnerException.
        /// </summary>
        public UserProfileExpectedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
