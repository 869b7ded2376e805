using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace EvleRel.Connect
{
    public class FoodImageApi : BaseImageApi
    {
        /// <summary>
        /// Uploads the photo and returns the id the server gave it, or null when the upload failed.
        /// </summary>
        public async Task<Guid?> ProcessFoodImageUpload(string filePath)
        {
            string token = await Storage.GetAccessToken();
            var content = new ByteArrayContent(File.ReadAllBytes(filePath));

            using (var response = await Send(HttpMethod.Post, token, FoodImageApiSettings.URI, FoodImageApiSettings.ApiPath + "/AddFoodItemImage", content))
            {
                if (!response.IsSuccessStatusCode)
                    return null;

                return Guid.Parse(JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync()));
            }
        }
    }
}
