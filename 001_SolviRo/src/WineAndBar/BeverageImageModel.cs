using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a beverage image model.
    /// </summary>
    public class BeverageImageModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageEntity.Id"/> this image belongs to.
        /// </summary>
        public Guid? BeverageId { get; set; }


        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageFavouriteEntity.Id"/> this image belongs to.
        /// </summary>
        public Guid? BeverageFavouriteId { get; set; }

        /// <summary>
        /// Gets or sets the technical user id.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }
    }
}
