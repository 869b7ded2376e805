using System;
using System.Threading.Tasks;
using IxtaTia.Client;
using SolviRo.Common;

namespace IxtaTia.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IImageUrlApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// GET: A method to get a foodItemImage url by fooditemimageid
        /// </summary>
        /// <param name="imageId">ImageId of desired fooditemimage</param>
        /// <returns>UrlResultModel</returns>
        UrlResultModel ImageUrlGetFoodItemImageUrl (Guid? imageId);

        /// <summary>
        /// GET: A method to get a foodItemImage url by fooditemimageid
        /// </summary>
        /// <param name="imageId">ImageId of desired fooditemimage</param>
        /// <returns>ApiResponse of UrlResultModel</returns>
        ApiResponse< UrlResultModel > ImageUrlGetFoodItemImageUrlWithHttpInfo (Guid? imageId);
        /// <summary>
        /// GET: A method to get a userprofileimage url by userid
        /// </summary>
        /// <returns>UrlResultModel</returns>
        UrlResultModel ImageUrlGetUserProfileImageUrl ();

        /// <summary>
        /// GET: A method to get a userprofileimage url by userid
        /// </summary>
        /// <returns>ApiResponse of UrlResultModel</returns>
        ApiResponse< UrlResultModel > ImageUrlGetUserProfileImageUrlWithHttpInfo ();
        /// <summary>
        /// GET: A method to get a userprofile thumbnail image url for the authorized user
        /// </summary>
        /// <returns>UrlResultModel</returns>
        UrlResultModel ImageUrlGetUserProfileThumbnailImageUrl ();

        /// <summary>
        /// GET: A method to get a userprofile thumbnail image url for the authorized user
        /// </summary>
        /// <returns>ApiResponse of UrlResultModel</returns>
        ApiResponse< UrlResultModel > ImageUrlGetUserProfileThumbnailImageUrlWithHttpInfo ();
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// GET: A method to get a foodItemImage url by fooditemimageid
        /// </summary>
        /// <param name="imageId">ImageId of desired fooditemimage</param>
        /// <returns>Task of UrlResultModel</returns>
        System.Threading.Tasks.Task<UrlResultModel> ImageUrlGetFoodItemImageUrlAsync (Guid? imageId);

        /// <summary>
        /// GET: A method to get a foodItemImage url by fooditemimageid
        /// </summary>
        /// <param name="imageId">ImageId of desired fooditemimage</param>
        /// <returns>Task of ApiResponse (UrlResultModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<UrlResultModel>> ImageUrlGetFoodItemImageUrlAsyncWithHttpInfo (Guid? imageId);
        /// <summary>
        /// GET: A method to get a userprofileimage url by userid
        /// </summary>
        /// <returns>Task of UrlResultModel</returns>
        System.Threading.Tasks.Task<UrlResultModel> ImageUrlGetUserProfileImageUrlAsync ();

        /// <summary>
        /// GET: A method to get a userprofileimage url by userid
        /// </summary>
        /// <returns>Task of ApiResponse (UrlResultModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<UrlResultModel>> ImageUrlGetUserProfileImageUrlAsyncWithHttpInfo ();
        /// <summary>
        /// GET: A method to get a userprofile thumbnail image url for the authorized user
        /// </summary>
        /// <returns>Task of UrlResultModel</returns>
        System.Threading.Tasks.Task<UrlResultModel> ImageUrlGetUserProfileThumbnailImageUrlAsync ();

        /// <summary>
        /// GET: A method to get a userprofile thumbnail image url for the authorized user
        /// </summary>
        /// <returns>Task of ApiResponse (UrlResultModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<UrlResultModel>> ImageUrlGetUserProfileThumbnailImageUrlAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
