namespace GalnotoInterfaces
{
    /// <summary>
    /// Tells a device where to load its new firmware from.
    /// </summary>
    public interface IFirmwareUpdateMessage
    {
        string Host { get; set; }

        int Port { get; set; }

        string FtpUser { get; set; }

        string FtpPassword { get; set; }

        string OtaFile { get; set; }

        int Delay { get; set; }
    }
}
