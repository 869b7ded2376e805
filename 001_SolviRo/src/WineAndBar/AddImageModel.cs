using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a add image payload.
    /// </summary>
    public class AddImageModel
    {
        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageImageEntity.BeverageId"/>.
        /// </summary>
        public Guid? BeverageId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarBeverageImageEntity.BeverageFavouriteId"/>.
        /// </summary>
        public Guid? BeverageFavouriteId { get; set; }

        /// <summary>
        /// Gets or sets the image payload.
        /// </summary>
        public byte[] ImagePayload { get; set; }

        /// <summary>
        /// The image is tied to a beverage, and the favourite id is cleared, so only one owner id
        /// is ever set.
        /// </summary>
        public static AddImageModel ForBeverage(Guid beverageId, byte[] imagePayload)
        {
            return new AddImageModel()
            {
                BeverageId = beverageId,
                BeverageFavouriteId = null,
                ImagePayload = imagePayload
            };
        }

        /// <summary>
        /// The image is tied to a favourite, and the beverage id is cleared, so only one owner id
        /// is ever set.
        /// </summary>
        public static AddImageModel ForFavourite(Guid beverageFavouriteId, byte[] imagePayload)
        {
            return new AddImageModel()
            {
                BeverageFavouriteId = beverageFavouriteId,
                BeverageId = null,
                ImagePayload = imagePayload
            };
        }
    }
}
