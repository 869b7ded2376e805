namespace SolviRo.Enums
{
    /// <summary>
    /// To indicate any given network error caused by WiFi-connection or Internet connection
    /// </summary>
    public enum NetworkErrors
    {
        /// <summary>
        /// Numbered from 1; 0 is not a defined error.
        /// </summary>
        InternetConnection = 1,
        Dns = 2,
        MqttConnection = 3,
        WifiNotFound = 4,
        UpdateServerNotFound = 5
    }
}
