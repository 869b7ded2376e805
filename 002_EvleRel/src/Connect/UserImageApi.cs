/*
 * Wraps the profile image endpoint. Each method builds a route from UserImageApiSettings and
 * passes it, with an access token, to BaseImageApi's GetImage, PostImage or DeleteImage. The
 * upload path reads the stored token from Storage, reads the file's bytes, and then posts them.
 * Post and delete return only the success flag and drop the status code.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace EvleRel.Connect
{
    public class UserImageApi : BaseImageApi
    {
        public async Task ProcessProfileImageUpload(string filePath)
        {
            string token = await Storage.GetAccessToken();

            // The whole file is read into memory. A missing file throws here, before any request
            // is made.
            byte[] bytes = File.ReadAllBytes(filePath);

            await PostUserImage(token, bytes);
        }

        public async Task<Stream> GetUserImageThumbnail(string accessToken, string userId)
        {
            // userId is appended to the query without URL encoding, so characters such as & or
            // spaces go in as they are.
            return await GetImage(accessToken, 
                                 UserImageApiSettings.URI, 
                                 UserImageApiSettings.ApiPath + "/GetUserImageThumbnail?userId=" + userId);
        }

        public async Task<Stream> GetUserImage(string accessToken, string userId)
        {
            return await GetImage(accessToken, 
                                 UserImageApiSettings.URI,
                                 UserImageApiSettings.ApiPath + "/GetUserImage?userId=" + userId);
        }

        public async Task<bool> PostUserImage(string accessToken, byte[] imageBytes)
        {
            var (success, httpStatusCode) = await PostImage(accessToken,
                                                            UserImageApiSettings.URI,
                                                            UserImageApiSettings.ApiPath + "/AddUserImage",
                                                            imageBytes);
            return success;
        }

        public async Task<bool> DeleteUserImage(string accessToken, string userId)
        {
            var (success, httpStatusCode) = await DeleteImage(accessToken, 
                                                             UserImageApiSettings.URI,
                                                             UserImageApiSettings.ApiPath + "/DeleteUserImage?userId=" + userId);
            return success;
        }
    }
}
