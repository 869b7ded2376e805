using System.Runtime.CompilerServices;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a beverage subtype model.
    /// </summary>
    public class BeverageSubTypeModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [GalnotoRequired]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the beverage type id.
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public System.Guid BeverageTypeId { get; set; }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        public string BackgroundColor { get; set; } = "#ffffff";

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        public string TextColor { get; set; } = "#000000";

        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        public int DisplayOrder { get; set; } = 0;
    }
}
