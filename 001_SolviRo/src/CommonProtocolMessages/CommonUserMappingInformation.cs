using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{
    /// <summary>
    ///     Represent a common identity information message</summary>
    public class CommonUserMappingInformation : Payload<CommonUserMappingInformation>, IUserMappingInformation
    {
        /// <summary>Gets or sets the device id / serial number</summary>
        public string DeviceId { get; set; }

        /// <summary>Gets or sets the type id of 4 digits</summary>
        public int DeviceTypeId { get; set; }

        /// <summary>Gets or sets the user token</summary>
        public string UniqueApiToken { get; set; }

    }
}
