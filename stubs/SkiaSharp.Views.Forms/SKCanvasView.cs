// Stand-in for SkiaSharp.Views.Forms: SKCanvasView paints through the real SkiaSharp onto a raster surface
// of the view's size, on the main thread, once laid out and after each InvalidateSurface. The phone reads
// the pixels of the last paint from Snapshot.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        private bool _paintQueued;

        public SKBitmap Snapshot { get; private set; }

        public void InvalidateSurface()
        {
            if (_paintQueued)
                return;
            _paintQueued = true;
            Device.BeginInvokeOnMainThread(Paint);
        }

        /// <summary>
        /// This stub has no PaintSurface event and this method does nothing, so only subclasses
        /// that override it draw anything. In SkiaSharp.Views.Forms, this method raises
        /// PaintSurface.
        /// </summary>
        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }

        private void Paint()
        {
            _paintQueued = false;
            var info = new SKImageInfo((int)Math.Round(Width), (int)Math.Round(Height));
            if (info.Width <= 0 || info.Height <= 0)
                return;
            var bitmap = new SKBitmap(info);
            using (var surface = SKSurface.Create(info, bitmap.GetPixels(), bitmap.RowBytes))
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
            Snapshot = bitmap;
        }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color) =>
            new SKColor(ToByte(color.R), ToByte(color.G), ToByte(color.B), ToByte(color.A));

        public static Color ToFormsColor(this SKColor color) =>
            Color.FromRgba(color.Red, color.Green, color.Blue, color.Alpha);

        private static byte ToByte(double component) => (byte)Math.Round(component * 255);
    }
}
