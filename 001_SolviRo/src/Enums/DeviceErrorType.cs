namespace SolviRo.Enums
{
    /// <summary>
    /// Different type of device errors
    /// </summary>
    public enum DeviceErrorType
    {
        /// <summary>
        /// Numbered from 1, so 0 is not a defined error type.
        /// </summary>
        NetworkError = 1,
        DeviceError = 2
    }
}
