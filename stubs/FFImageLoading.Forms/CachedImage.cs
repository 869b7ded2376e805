// Stand-in for FFImageLoading.Forms.CachedImage: a view that loads its Source through ImageService and
// raises Error when loading fails. The phone reads what it loaded from ImageBytes / LoadError / IsLoading.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            nameof(Source), typeof(ImageSource), typeof(CachedImage), null, propertyChanged: (b, o, n) => ((CachedImage)b).Load((ImageSource)n));

        public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(
            nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty = BindableProperty.Create(
            nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        private int _loads;

        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        public Aspect Aspect { get; set; }

        public bool DownsampleToViewSize { get; set; }

        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();

        /// <summary>The bytes of the loaded Source; null while loading, after an error or without a source.</summary>
        public byte[] ImageBytes { get; private set; }

        public Exception LoadError { get; private set; }

        public bool IsLoading { get; private set; }

        private async void Load(ImageSource source)
        {
            var load = ++_loads;
            ImageBytes = null;
            LoadError = null;
            IsLoading = source != null;
            if (source == null)
                return;
            byte[] bytes = null;
            Exception error = null;
            try
            {
                // Loaded off the main thread, so Error is raised after the Source change has finished.
                bytes = await Task.Run(() => ImageService.Instance.LoadAsync(source));
            }
            catch (Exception e)
            {
                error = e;
            }
            // A newer source replaced this one while it loaded.
            if (load != _loads)
                return;
            IsLoading = false;
            ImageBytes = bytes;
            LoadError = error;
            if (error != null)
                Error?.Invoke(this, new CachedImageEvents.ErrorEventArgs(error));
        }
    }

    public static class CachedImageEvents
    {
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            public Exception Exception { get; }
        }
    }
}

namespace FFImageLoading.Work
{
    /// <summary>A transformation of the loaded image; the headless phone draws no pixels, so none is applied.</summary>
    public interface ITransformation
    {
    }
}
