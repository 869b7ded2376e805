/*
 * Request for one chunk of a slot's image, by size and index. FileId carries JsonIgnore, so it
 * stays out of the serialized request.
 */
using Newtonsoft.Json;

namespace SolviRo.SmartMwo
{
    public class ImageChunkRequest : Payload
    {
        public int ChunkSize { get; set; }
        public int ChunkIndex { get; set; }

        [JsonIgnore]
        public string FileId { get; set; }

        public int SlotId { get; set; }
    }
}
