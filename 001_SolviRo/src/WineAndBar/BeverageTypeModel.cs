using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a beverage type model.
    /// </summary>
    public class BeverageTypeModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [GalnotoRequired]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the icon file name prefix.
        /// </summary>
        public string IconFilePrefix { get; set; }

        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        public int DisplayOrder { get; set; } = 0;


        /// <summary>
        /// Describes the list of <see cref="BeverageSubTypeModel"/>.
        /// </summary>
        public List<BeverageSubTypeModel> SubTypes { get; set; }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public BeverageTypeModel()
        {
            // SubTypes starts as an empty list, so a type with no subtypes has an empty list
            // instead of null.
            this.SubTypes = new List<BeverageSubTypeModel>();
        }
    }
}
