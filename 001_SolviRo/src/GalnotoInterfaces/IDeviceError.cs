namespace GalnotoInterfaces
{
    /// <summary>
    /// An error reported by a device.
    /// </summary>
    public interface IDeviceError
    {
        int ErrorTypeId { get; set; }

        int ErrorId { get; set; }
    }
}
