namespace GalnotoInterfaces
{
    /// <summary>
    /// Maps a device to a user's api token.
    /// </summary>
    public interface IUserMappingInformation
    {
        string DeviceId { get; set; }

        int DeviceTypeId { get; set; }

        string UniqueApiToken { get; set; }
    }
}
