using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{

    /// <summary>
    /// Represent a common firmware update message</summary>
    public class CommonFirmwareUpdateMessage : Payload<CommonFirmwareUpdateMessage>, IFirmwareUpdateMessage
    {
        /// <summary>Gets or sets the FTP host</summary>
        public string Host { get; set; }

        /// <summary>Gets or sets the FTP Port</summary>
        public int Port { get; set; }

        /// <summary>Gets or sets the FTP user</summary>
        public string FtpUser { get; set; }

        /// <summary>Gets or sets the FTP user password</summary>
        public string FtpPassword { get; set; }

        /// <summary>Gets or sets the OTA File path</summary>
        public string OtaFile { get; set; }

        /// <summary>Gets or sets the delay in seconds</summary>
        public int Delay { get; set; }
    }
}
