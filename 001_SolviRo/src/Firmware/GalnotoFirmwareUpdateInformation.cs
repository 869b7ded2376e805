/*
 * Describes a firmware update for one device type: its version text, the update file name and a
 * delay given in whole seconds.
 */
namespace SolviRo.Firmware
{
    public class GalnotoFirmwareUpdateInformation
    {
        #region Public Properties

        public int DeviceTypeId { get; set; }
        
        public string UpdateVersion { get; set; }
        
        public string UpdateFileName { get; set; }

        public int DelayInSeconds { get; set; }

        #endregion
    }       
}
