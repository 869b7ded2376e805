/*
 * Records one sharing of a food item by a user, with display fields for the sharer and the item,
 * and fills the two image links from ids.
 */
using System;

namespace SolviRo.Foodmanager
{
    public class FoodItemSharingModel
    {
        #region Properties
        public Guid Id { get; set; }

        public string ShareToken { get; set; }

        public string SharingUserId { get; set; }

        public Guid FoodItemId { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Deleted { get; set; }

        public string SharingUserName { get; set; }

        public string SharingUserImageThumbnailUri { get; set; }
        public string FoodItemImageUri { get; set; }
        public string FoodItemName { get; set; }

        /// <summary>
        /// Builds the sharer's thumbnail link from SharingUserId; a null, empty or whitespace id
        /// leaves the existing link as it is rather than clearing it.
        /// </summary>
        public void SetUserImageUri() {
            if (!string.IsNullOrWhiteSpace(SharingUserId)) {
                SharingUserImageThumbnailUri = string.Format("https://api.kitchenhub.example/api/v1/UserImage/GetUserImageThumbnail?userId={0}", SharingUserId);
            }
        }

        /// <summary>
        /// Guid.Empty leaves FoodItemImageUri unchanged.
        /// </summary>
        public void SetFoodItemImageUri(Guid imageId) {
            if (imageId != Guid.Empty) {
                var id = imageId.ToString();
                var foodItemImageBasicAddress = "https://images.kitchenhub.example/api/FoodItemImage/GetFoodItemImage?imageId=";
                if (!string.IsNullOrWhiteSpace(id)) {
                    // The interpolated string yields the base address followed by a literal "{0}",
                    // which string.Format then replaces with the Guid's text.
                    FoodItemImageUri = string.Format($"{foodItemImageBasicAddress}{{0}}", id);
                }
            }
        }
        #endregion
    }
}
