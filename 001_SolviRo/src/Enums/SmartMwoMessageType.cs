/*
 * Mwo message codes from 2000: cooking steps and status, cooking events, image listing with
 * chunked image transfer, then image refresh and its outcomes.
 */
namespace SolviRo.Enums
{
    public enum SmartMwoMessageType
    {
        SendCookingSteps = 2000,
        RequestStatusWithUtcTime =2001,
        CookingStarted =2002,
        CookingFinished=2003,
        CookingInterrupted =2004,

        RequestImageList=2005,
        ImageListResponse=2006,
        GetImageChunk=2007,
        ImageChunk=2008,

        TriggerImageRefresh=2009,
        RequestStoredImagesList=2010,
        StoredImagesListResponse=2011,
        ImageRefreshAcknowledged=2012,
        ImageRefreshFailed=2013,
    }
}
