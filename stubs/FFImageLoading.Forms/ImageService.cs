// Stand-in for FFImageLoading's ImageService, Configuration and CacheType: images are fetched through the
// HttpClient the app configures (or read from a file path) each time a CachedImage gets a source.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using Xamarin.Forms;

namespace FFImageLoading
{
    public class ImageService
    {
        private static readonly HttpClient DefaultHttpClient = new HttpClient();

        public static ImageService Instance { get; } = new ImageService();

        private Configuration _config = new Configuration();

        public void Initialize(Configuration configuration)
        {
            _config = configuration;
        }

        /// <summary>Nothing is kept between loads, so there is nothing to drop: every load fetches anew.</summary>
        public Task InvalidateCacheAsync(CacheType cacheType) => Task.CompletedTask;

        internal Task<byte[]> LoadAsync(ImageSource source)
        {
            switch (source)
            {
                case UriImageSource uri:
                    return (_config.HttpClient ?? DefaultHttpClient).GetByteArrayAsync(uri.Uri);
                case FileImageSource file:
                    return File.ReadAllBytesAsync(file.File);
                default:
                    throw new NotSupportedException($"{source.GetType().Name} is not loaded by the image service.");
            }
        }
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public HttpClient HttpClient { get; set; }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}
