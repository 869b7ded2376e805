// Stand-in for the ZXing.Net.Mobile.Forms package (ZXingScannerView, MobileBarcodeScanningOptions and the Android
// Init and PermissionsHandler). The phone's camera hands frames to ZXingScannerView.ProcessFrame, which decodes
// them with ZXing.Net.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool? TryHarder { get; set; }
        public bool? TryInverted { get; set; }
        /// <summary>Prefers the platform's own decoder; the phone has none, so ZXing.Net decodes either way.</summary>
        public bool? UseNativeScanning { get; set; }
        public List<BarcodeFormat> PossibleFormats { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        public ZXing.Mobile.MobileBarcodeScanningOptions Options { get; set; } = new ZXing.Mobile.MobileBarcodeScanningOptions();

        /// <summary>Frames are decoded only while scanning.</summary>
        public bool IsScanning { get; set; }

        public event Action<Result> OnScanResult;

        /// <summary>
        /// A camera frame from the phone (e.g. the pixels of ZXing's BarcodeWriterPixelData, BGRA32). Returns the
        /// decoded result, which also went to OnScanResult and ScanResultCommand; null when not scanning or nothing
        /// was found.
        /// </summary>
        public Result ProcessFrame(byte[] pixels, int width, int height, RGBLuminanceSource.BitmapFormat format)
        {
            if (!IsScanning)
                return null;
            var reader = new BarcodeReaderGeneric();
            reader.Options.TryHarder = Options.TryHarder ?? false;
            reader.Options.TryInverted = Options.TryInverted ?? false;
            reader.Options.PossibleFormats = Options.PossibleFormats;
            var result = reader.Decode(new RGBLuminanceSource(pixels, width, height, format));
            if (result == null)
                return null;
            OnScanResult?.Invoke(result);
            if (ScanResultCommand?.CanExecute(result) == true)
                ScanResultCommand.Execute(result);
            return result;
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        /// <summary>No camera renderer to register: the phone feeds ZXingScannerView.ProcessFrame itself.</summary>
        public static void Init()
        {
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        /// <summary>The scanner view asks for no permission of its own (the app asks for the camera before it opens
        /// a scanner page), so no result is awaited here.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
