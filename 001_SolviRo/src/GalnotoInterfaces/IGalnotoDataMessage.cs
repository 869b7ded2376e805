namespace GalnotoInterfaces
{
    /// <summary>
    /// The envelope of every message between app, cloud and device.
    /// </summary>
    public interface IGalnotoDataMessage : IJsonSerializer
    {
        /// <summary>Gets or sets the device type id.</summary>
        int DeviceTypeId { get; set; }

        /// <summary>Gets or sets the message type id.</summary>
        int MessageTypeId { get; set; }

        /// <summary>Gets or sets the protocol version.</summary>
        string Version { get; set; }

        /// <summary>Gets or sets the (encrypted) payload.</summary>
        string Payload { get; set; }
    }
}
