/*
 * Payload that names an image slot by number and adds nothing else.
 */
namespace SolviRo.SmartMwo
{
    public class ImageRefreshStatusPayload : Payload
    {
        public int SlotId { get; set; }
    }
}
