using System.Collections.Generic;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a shelf model.
    /// </summary>
    public class ShelfModel : GalnotoBusinessModelBase
    {
        public ShelfModel()
        {
            // ShelfTrays starts as an empty list, so a shelf with no trays has an empty list
            // instead of null.
            ShelfTrays = new List<ShelfTrayModel>();
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [GalnotoRequired]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the shelf description.
        /// </summary>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        [GalnotoRequired]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the storage site.
        /// </summary>
        public string StorageSite { get; set; }

        /// <summary>
        /// Gets or sets the storage place.
        /// </summary>
        public string StoragePlace { get; set; }

        /// <summary>
        /// Provides a list of child's.
        /// </summary>
        public List<ShelfTrayModel> ShelfTrays { get; set; }
    }
}
