using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{

    /// <summary>
    /// Represent a common device error</summary>
    public class CommonDeviceError : Payload<CommonDeviceError>, IDeviceError
    {
        /// <summary>
        /// Gets or sets the ErrorTypeId</summary>
        public int ErrorTypeId { get; set; }

        /// <summary>Gets or sets the ErrorId</summary>
        public int ErrorId { get; set; }
    }
}
