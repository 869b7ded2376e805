using System;
using System.Runtime.CompilerServices;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a shelf tray model.
    /// </summary>
    public class ShelfTrayModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        [GalnotoRequired]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the internal wine and bar <see cref="WineAndBarShelfEntity.Id"/>.
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid ShelfId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [GalnotoRequired]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the shelf tray description.
        /// </summary>
        public string Description { get; set; }
    }
}
