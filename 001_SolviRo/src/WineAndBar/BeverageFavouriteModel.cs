using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a beverage model.
    /// </summary>
    public class BeverageFavouriteModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// ImageUris starts as an empty list, so callers can add to it without a null check;
        /// deserializing an explicit null can still replace it.
        /// </summary>
        public BeverageFavouriteModel()
        {
            ImageUris = new List<ImageUriModel>();
        }

        /// <summary>
        /// Gets or sets the technical user id.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the product name.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the EAN code.
        /// </summary>
        public string EanCode { get; set; }


        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageTypeEntity.Id"/> this beverage belongs to.
        /// </summary>
        [GalnotoNonDefaultValue]
        public Guid BeverageTypeId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageTypeEntity.Name"/> this beverage belongs to.
        /// </summary>
        /// <remarks>This property will be populated by anything (only for client side reference).</remarks>
        public string BeverageTypeName { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageSubTypeEntity.Id"/> this beverage belongs to.
        /// </summary>
        public Guid? BeverageSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageSubTypeEntity.Name"/> this beverage belongs to.
        /// </summary>
        /// <remarks>This property will be populated (only for client side reference).</remarks>
        public string BeverageSubTypeName { get; set; }


        /// <summary>
        /// This is free text and has no validation attributes.
        /// </summary>
        public string GrapeVariety { get; set; }

        /// <summary>
        /// This is free text and has no validation attributes.
        /// </summary>
        public string VineyardPlants { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is wine.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is wine; otherwise, <c>false</c>.
        /// </value>
        public bool IsWine { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public int Quantity { get; set; } = 0;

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
        public int MinimumQuantity { get; set; } = 0;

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
        /// Creates a list of images.
        /// </summary>
        public List<ImageUriModel> ImageUris { get; set; }

        /// <summary>
        /// Gets or sets the rating value.
        /// </summary>
        [GalnotoRange(0, 5)]
        public int RatingStars { get; set; } = 0;

        /// <summary>
        /// Gets or sets the taste orientation.
        /// </summary>
        public string TasteOrientation { get; set; }

    }
}
