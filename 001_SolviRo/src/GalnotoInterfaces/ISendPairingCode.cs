namespace GalnotoInterfaces
{
    /// <summary>
    /// The pairing code sent to a device.
    /// </summary>
    public interface ISendPairingCode
    {
        string PairingCode { get; set; }
    }
}
