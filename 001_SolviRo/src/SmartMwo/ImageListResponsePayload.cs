/*
 * Describes one stored image in a slot. FileId, FileDate, FileName and FileExtension carry
 * JsonIgnore, so of the members declared here only SlotId and FileSize are serialized.
 */
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;
using System;

namespace SolviRo.SmartMwo
{
    public class ImageListResponsePayload : GalnotoModel
    {
        [JsonIgnore]
        public string FileId { get; set; }
        public int SlotId { get; set; }
        public int FileSize { get; set; }

        [JsonIgnore]
        public DateTime FileDate { get; set; }

        private string _fileName;
        [GalnotoMinLength(1)]
        [JsonIgnore]
        public string FileName
        {
            // Lower-cased on read using the current culture. A null set is stored as empty.
            get { return _fileName?.ToLower(); }
            set
            {
                _fileName = value ?? string.Empty;
            }
        }

        private string _fileExtension;
        [GalnotoMinLength(1)]
        [JsonIgnore]
        public string FileExtension
        {
            get
            {
                if (_fileExtension == null) { _fileExtension = string.Empty; }
                // Strips a leading dot and saves the stripped value back into the field, so ".PNG"
                // reads as "png".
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
