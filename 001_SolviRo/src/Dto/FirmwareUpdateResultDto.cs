using System;
using SolviRo.Attributes;

namespace SolviRo.Dto
{
    /// <summary>
    /// Returns firmware update information 
    /// </summary>
    [Obsolete("07/2017 - Please use 'GalnotoFirmwareUpdateInformation' ")]
    public class FirmwareUpdateResultDto
    {
        /// <summary>
        /// Device type ID for what this firmware is valid
        /// </summary>
        public int DeviceTypeId { get; set; }
        /// <summary>
        /// Image Title
        /// </summary>
        public string UpdateFileName { get; set; }
        /// <summary>Galnoto5 device needs a max delay between impulses  </summary>
        public int DelayInSeconds { get; set; }
        
    }
}
