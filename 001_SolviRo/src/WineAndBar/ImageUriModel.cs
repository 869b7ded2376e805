using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a model that contains information for uploading specific images.
    /// </summary>
    public class ImageUriModel
    {
        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageEntity.Id"/> for identification as well.
        /// </summary>
        public Guid ImageId { get; set; }

        /// <summary>
        /// Gets or sets the URI where to upload the image.
        /// </summary>
        public string ImageUri { get; set; }
    }
}
