/*
 * Draws a filled circle centered in the canvas, with a diameter equal to the canvas's smaller
 * side, and centers the Text string on it in a contrasting color. OnPaintSurface resolves both
 * colors through GetColorForBackground and then GetColorForText, so the text contrast is judged
 * against the circle color already chosen. A color left at Color.Default is picked on first paint,
 * either at random from the table or as black or white. It is then written back to its bindable
 * property, so later paints reuse it instead of picking again. Every property change invalidates
 * the surface, which queues a repaint.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.InitialsView
{
    /// <summary>
    /// Initials view
    /// 
    /// This is a view that displays a colored circle with a contrast text color
    /// </summary>
    public class InitialsView : SKCanvasView
    {
        /// <summary>
        /// Candidate circle colors; GetColorForBackground picks an index uniformly from these 19
        /// entries, 0 through 18.
        /// </summary>
        private readonly List<SKColor> _colorTable = new List<SKColor>{
            SKColors.Crimson,
            SKColors.Brown,
            SKColors.Coral,
            SKColors.CornflowerBlue,
            SKColors.DarkOrange,
            SKColors.DarkSeaGreen,
            SKColors.DarkSlateBlue,
            SKColors.DarkSlateGray,
            SKColors.DodgerBlue,
            SKColors.Goldenrod,
            SKColors.GreenYellow,
            SKColors.LightSeaGreen,
            SKColors.LimeGreen,
            SKColors.MediumSlateBlue,
            SKColors.MediumSeaGreen,
            SKColors.OliveDrab,
            SKColors.SlateBlue,
            SKColors.Tomato,
            SKColors.YellowGreen
        };

        /// <summary>
        /// Masking the ticks to their low 28 bits keeps the cast to int non-negative.
        /// </summary>
        private readonly Random _random = new Random((int)(DateTime.Now.Ticks & 0x0fffffff));

        /// <summary>
        /// All four properties share this changed callback, so any new value redraws the view.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            "TextColor",
            typeof(Xamarin.Forms.Color),
            typeof(InitialsView),
            Xamarin.Forms.Color.Default,
            BindingMode.OneWay,
            null,
            (bindable, oldvalue, newvalue) => (bindable as InitialsView).InvalidateSurface()
        );

        public Xamarin.Forms.Color TextColor
        {
            set { SetValue(TextColorProperty, value); }
            get { return (Xamarin.Forms.Color)GetValue(TextColorProperty); }
        }

        public static readonly BindableProperty CircleColorProperty = BindableProperty.Create(
            "CircleColor",
            typeof(Xamarin.Forms.Color),
            typeof(InitialsView),
            Xamarin.Forms.Color.Default,
            BindingMode.OneWay,
            null,
            (bindable, oldvalue, newvalue) => (bindable as InitialsView).InvalidateSurface()
        );

        public Xamarin.Forms.Color CircleColor
        {
            set { SetValue(CircleColorProperty, value); }
            get { return (Xamarin.Forms.Color)GetValue(CircleColorProperty); }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            "Text",
            typeof(string),
            typeof(InitialsView),
            string.Empty,
            BindingMode.OneWay,
            null,
            (bindable, oldvalue, newvalue) => (bindable as InitialsView).InvalidateSurface()
        );

        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
        }


        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(
            "FontFamily",
            typeof(string),
            typeof(InitialsView),
            string.Empty,
            BindingMode.OneWay,
            null,
            (bindable, oldvalue, newvalue) => (bindable as InitialsView).InvalidateSurface()
        );

        public string FontFamily
        {
            set { SetValue(FontFamilyProperty, value); }
            get { return (string)GetValue(FontFamilyProperty); }
        }


        /// <summary>
        /// The text offset
        /// </summary>
        private const float _textOffset = 1.25f;

        /// <summary>
        /// Called by the Surface
        /// </summary>
        /// <param name="e">event arguments with SKSurface and SKImageInfo</param>
        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var surface = e.Surface;
            var canvas = surface.Canvas;

            var info = e.Info;

            // Erase
            canvas.Clear();

            // Draw the Circle in an enclosing square
            using var paint = new SKPaint
            {
                IsAntialias = true,
                Style = SKPaintStyle.Fill,
                Color = GetColorForBackground()
            };

            // The radius is half the smaller side, so the circle always fits; for a 200 by 100
            // canvas the center is (100, 50) and the radius 50.
            canvas.DrawCircle(0.5f * info.Width, 0.5f * info.Height, 0.5f * Math.Min(info.Height, info.Width), paint);

            // Draw the "Text"
            using var typeface = SKTypeface.FromFamilyName(FontFamily);
            // TextSize is 0.5 * min / 1.25, which is 0.4 of the smaller side; a 100-pixel side
            // gives 40-pixel text.
            using var textPaint = new SKPaint
            {
                IsAntialias = true,
                Style = SKPaintStyle.Fill,
                Color = GetColorForText(),
                TextSize = 0.5f * Math.Min(info.Height, info.Width) / _textOffset,
                TextAlign = SKTextAlign.Center,
                Typeface = typeface
            };

            // DrawText takes y as the baseline, so the baseline is pushed to 0.625 of the height
            // to lower the glyphs toward the visual center; at a height of 100 it falls at 62.5.
            canvas.DrawText(Text, 0.5f * info.Width, 0.5f * info.Height * _textOffset, textPaint);
        }

        public InitialsView()
        {
        }

        public SKColor GetColorForText()
        {
            // Only an explicitly set text color is returned unchanged.
            if (TextColor != Xamarin.Forms.Color.Default)
                return TextColor.ToSKColor();

            // A dark circle, with luminosity below 0.5, gets white text; any other gets black.
            var c = CircleColor.Luminosity < 0.5
                ? SKColors.White
                : SKColors.Black;

            // Storing the choice fires the property's changed callback and queues one more paint,
            // which then takes the early return above.
            TextColor = c.ToFormsColor();

            return c;
        }

        public SKColor GetColorForBackground()
        {
            if (CircleColor != Xamarin.Forms.Color.Default)
                return CircleColor.ToSKColor();

            // Next(Count) returns 0 to Count - 1, so the index is always in range.
            var index = _random.Next(_colorTable.Count);
            var c = _colorTable[index];
            // Saving the pick keeps the color stable across repaints; without it each paint would
            // draw a new random color.
            CircleColor = c.ToFormsColor();

            return c;
        }
    }
}
