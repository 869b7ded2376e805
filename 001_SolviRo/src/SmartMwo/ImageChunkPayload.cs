/*
 * Holds one chunk of an image file for a slot: the requested and delivered sizes, the chunk bytes
 * and the chunk index. The file name and extension are lower-cased when they are read.
 */
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.SmartMwo
{
    public class ImageChunkPayload : GalnotoModel
    {
        public string FileId { get; set; }

        public int SlotId { get; set; }

        public int RequestedChunkSize { get; set; }

        public int DeliveredChunkSize { get; set; }

        public byte[] ChunkPayload { get; set; }

        public int ChunkIndex { get; set; }

        private string _fileName;
        [GalnotoMinLength(1)]
        public string FileName
        {
            get { return _fileName?.ToLower(); }
            set
            {
                // A null set is stored as empty, so once the name has been set a read never
                // returns null. A read before any set returns null.
                _fileName = value ?? string.Empty;
            }
        }

        private string _fileExtension;
        [GalnotoMinLength(1)]
        public string FileExtension
        {
            get
            {
                if (_fileExtension == null) { _fileExtension = string.Empty; }
                // A leading dot is stripped and written back into the field, so ".JPG" reads as
                // "jpg". ToLower uses the current culture.
                if (_fileExtension.StartsWith(".")) { _fileExtension = _fileExtension.Substring(1); }
                return _fileExtension?.ToLower();
            }
            set
            {
                _fileExtension = value ?? string.Empty;
            }
        }
    }
}
