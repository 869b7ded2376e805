using System;
using System.Collections.Generic;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a beverage model.
    /// </summary>
    public class BeverageModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public BeverageModel()
        {
            // ImageUris starts as an empty list, so callers can add to it without a null check;
            // deserializing an explicit null can still replace it.
            ImageUris = new List<ImageUriModel>();
        }

        /// <summary>
        /// Gets or sets the technical user id.
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the product name.
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the shelf id this beverage is stored in.
        /// </summary>
        [GalnotoNonDefaultValue]
        public Guid ShelfId { get; set; }

        /// <summary>
        /// Gets or sets the shelf tray id this beverage is stored in.
        /// </summary>
        [GalnotoNonDefaultValue]
        public Guid ShelfTrayId { get; set; }

        /// <summary>
        /// Gets or sets the EAN code.
        /// </summary>
        public string EanCode { get; set; }

        /// <summary>
        /// Gets or sets the beverage type id this beverage belongs to.
        /// </summary>
        [GalnotoNonDefaultValue]
        public Guid BeverageTypeId { get; set; }

        /// <summary>
        /// Gets or sets the beverage type name this beverage belongs to.
        /// </summary>
        public string BeverageTypeName { get; set; }

        /// <summary>
        /// Gets or sets the beverage subtype id this beverage belongs to.
        /// </summary>
        public Guid? BeverageSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the beverage subtype name this beverage belongs to.
        /// </summary>
        public string BeverageSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the grape variety.
        /// </summary>
        public string GrapeVariety { get; set; }

        /// <summary>
        /// Gets or sets the vineyard plants.
        /// </summary>
        public string VineyardPlants { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is wine.
        /// </summary>
        public bool IsWine { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the vintage year.
        /// </summary>
        public string VintageYear { get; set; }

        /// <summary>
        /// Gets or sets the minimum quantity.
        /// </summary>
        public int MinimumQuantity { get; set; }

        /// <summary>
        /// Gets or sets the alcohol content.
        /// </summary>
        public double AlcoholContent { get; set; }

        /// <summary>
        /// Gets or sets the remembered date.
        /// </summary>
        public DateTime? RememberDate { get; set; }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer.
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the list of images.
        /// </summary>
        public List<ImageUriModel> ImageUris { get; set; }

        /// <summary>
        /// Gets or sets the opening date.
        /// </summary>
        public DateTime? OpeningDate { get; set; }

        /// <summary>
        /// Gets or sets the taken date.
        /// </summary>
        public DateTime? TakenDate { get; set; }

        /// <summary>
        /// Gets or sets the rating value.
        /// </summary>
        [GalnotoRange(0, 5)]
        public int RatingStars { get; set; }

        /// <summary>
        /// Gets or sets the location description.
        /// </summary>
        public string LocationDescription { get; set; }

        /// <summary>
        /// Gets or sets the taste orientation.
        /// </summary>
        public string TasteOrientation { get; set; }
    }
}
