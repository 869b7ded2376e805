/*
 * Carries one wireless network's SSID and its signal strength as an integer.
 */
namespace SolviRo.Dto
{
    public class WifiNetworkInformation
    {
        #region Public Properties

        public string SSID { get; set; }

        public int Strength { get; set; }

        #endregion
    }
}
