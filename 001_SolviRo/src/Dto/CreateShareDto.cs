/*
 * Request body asking to share a device, given by id and type number, at a control level.
 */
using System.ComponentModel.DataAnnotations;

namespace SolviRo.Dto
{
    public class CreateShareDto
    {
        public string DeviceId { get; set; }

        public int DeviceTypeId { get; set; }

        public int ControlLevel { get; set; }
    }
}
