/*
 * Builds image URLs. Food item images are addressed by GUID under a base that an environment
 * variable can override, and user profile images and thumbnails by user id under a fixed base.
 */
using System;

namespace SolviRo.Utility
{
    public class ImageUrlHelper
    {
        public static string GetFoodItemImageUrl(Guid imageId)
        {
            // Guid.Empty is rejected. Any other GUID is appended in its default hyphenated form.
            if (imageId.Equals(Guid.Empty))
            {
                throw new ArgumentException("a valid imageId is required!");
            }

            // The variable is read on every call and used verbatim. "api/..." is appended with no
            // separator, so the value must end in a slash.
            var imageBaseUri = $"{Environment.GetEnvironmentVariable("FOODMANAGER_API_URL") ?? "https://images.devicecloud.example/"}api/FoodItemImage/GetFoodItemImage?imageId=";
            return $"{imageBaseUri}{imageId}";
        }

        public static string GetUserProfileImageUrl(string userId)
        {
            // Any non-blank userId is appended as given, without escaping.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new ArgumentException("a valid imageId is required!");
            }

            var imageBaseUri = $"https://api.devicecloud.example/api/v1/UserImage/GetUserImage?userId=";
            return $"{imageBaseUri}{userId}";
        }

        public static string GetUserProfileThumbnailImageUrl(string userId)
        {
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new ArgumentException("a valid imageId is required!");
            }

            var imageBaseUri = $"https://api.devicecloud.example/api/v1/UserImage/GetUserImageThumbnail?userId=";
            return $"{imageBaseUri}{userId}";
        }
    }
}
