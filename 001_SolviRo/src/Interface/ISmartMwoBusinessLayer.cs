using System.Collections.Generic;
using SolviRo.SmartMwo;


namespace SolviRo.Interface
{
    /// <summary>
    /// Each method returns a string for the matching SmartMwo message type.
    /// </summary>
    public interface ISmartMwoBusinessLayer
    : GalnotoInterfaces.IGalnotoBusinessLayer
    {
        /// <summary>
        /// Payload should contain all relevant information mostly per app-frontend / mews
        /// </summary>
        /// <returns></returns>
        string CookingStarted();
        /// <summary>
        /// Parameterless, so any cooking payload comes from the implementation's own state.
        /// </summary>
        string CookingFinished();
        string CookingInterrupted();

        /// <summary>
        /// Request for images
        /// </summary>
        /// <returns></returns>
        string RequestImageList();
        /// <summary>
        /// Responds to RequestImageList with the given images.
        /// </summary>
        string ImageListResponse(List<ImageListResponsePayload> images);
        /// <summary>
        /// Requests one chunk of an image as described by req.
        /// </summary>
        string GetImageChunk(ImageChunkRequest req);
        string ImageChunk(ImageChunkPayload payload);

        /// <summary>
        /// Soft refresh of image list
        /// </summary>
        /// <returns></returns>
        string TriggerImageRefresh(TriggerImageRefreshPayload req);

        /// <summary>
        /// Stored images differ from the refreshed list requested by RequestImageList.
        /// </summary>
        string RequestStoredImagesList();
        string StoredImagesListResponse();

        /// <summary>
        /// Acknowledged and failed are the two outcomes of TriggerImageRefresh.
        /// </summary>
        string ImageRefreshAcknowledged();
        string ImageRefreshFailed();
    }
}
