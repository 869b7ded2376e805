// Stand-in for the Xam.Plugin.Media package (CrossMedia, MediaFile and the options the app passes). A photo
// request stays pending until the phone answers it with a file, which is copied into the app data folder as the
// camera or the gallery picker would store it, or cancels it (null).
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full,
        MaxWidthHeight
    }

    public enum CameraDevice
    {
        Rear,
        Front
    }

    public class PickMediaOptions
    {
        public int CompressionQuality { get; set; } = 100;
        public PhotoSize PhotoSize { get; set; }
        public int? MaxWidthHeight { get; set; }
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public bool? AllowCropping { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    /// <summary>A photo request waiting for the phone: from the camera (with its options) or from the gallery.</summary>
    public class PhotoRequest
    {
        private readonly TaskCompletionSource<MediaFile> _file = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal PhotoRequest(StoreCameraMediaOptions camera)
        {
            Camera = camera;
        }

        /// <summary>Null for the gallery.</summary>
        public StoreCameraMediaOptions Camera { get; }
        internal Task<MediaFile> Result => _file.Task;

        /// <summary>The phone returns the photo at sourcePath, or null when the user cancels.</summary>
        public void Answer(string sourcePath)
        {
            CrossMedia.Current.Pending = null;
            if (sourcePath == null)
            {
                _file.TrySetResult(null);
                return;
            }
            var folder = Path.Combine(FileSystem.AppDataDirectory, Camera?.Directory ?? "");
            Directory.CreateDirectory(folder);
            var target = Path.Combine(folder, Camera == null ? Path.GetFileName(sourcePath) : Camera.Name ?? $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}.jpg");
            File.Copy(sourcePath, target, true);
            _file.TrySetResult(new MediaFile(target));
        }
    }

    public class MediaImplementation
    {
        /// <summary>The photo request the phone has to answer, null when there is none.</summary>
        public PhotoRequest Pending { get; internal set; }

        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Request(new PhotoRequest(options));

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Request(new PhotoRequest(null));

        private Task<MediaFile> Request(PhotoRequest request)
        {
            if (Pending != null)
                throw new InvalidOperationException("Only one photo request can be active at a time.");
            Pending = request;
            return request.Result;
        }
    }
}
