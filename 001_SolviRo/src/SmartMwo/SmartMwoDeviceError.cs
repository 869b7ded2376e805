/*
 * Device error payload holding an error type id and error id.
 */
using GalnotoInterfaces;

namespace SolviRo.SmartMwo
{
    public class SmartMwoDeviceError : SmartMwoPayload, IDeviceError
    {
        public int ErrorTypeId { get; set; }

        public int ErrorId { get; set; }
    }
}
