using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Forms;
using Ralmero.Forms.Controls.AvatarView;
using Ralmero.Forms.Controls.InitialsView;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    public class AvatarTests : FormsTest
    {
        /// <summary>
        /// Fake HTTP handler: remembers the last requested URI and answers every request with
        /// Status and the same three bytes.
        /// </summary>
        private class ImageServer : HttpMessageHandler
        {
            public HttpStatusCode Status;
            public Uri Requested;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requested = request.RequestUri;
                return Task.FromResult(new HttpResponseMessage(Status) { Content = new ByteArrayContent(new byte[] { 1, 2, 3 }) });
            }
        }

        /// <summary>
        /// Only two initials are kept, upper-cased: middle names are dropped, "Jr." does not count
        /// as the last name, and a single word gives one letter.
        /// </summary>
        [Theory]
        [InlineData("John Ronald Tolkien", "JT")]
        [InlineData("cher", "C")]
        [InlineData("Martin Luther King Jr.", "MK")]
        public void WithoutAPictureTheAvatarShowsTheInitialsOfTheName(string name, string initials)
        {
            AvatarImage avatar = null;
            Run(() => avatar = new AvatarImage { Initials = name });

            Assert.Equal(AvatarImage.StateEnum.Initials, avatar.State);
            var initialsView = avatar.FindByName<InitialsView>("InitialsView");
            Assert.Equal(initials, initialsView.Text);
            Assert.True(initialsView.IsVisible);
        }

        [Theory]
        [InlineData(HttpStatusCode.OK, AvatarImage.StateEnum.Avatar)]
        [InlineData(HttpStatusCode.NotFound, AvatarImage.StateEnum.Initials)]
        public void ThePictureLoadsThroughTheAppsClientAndAFailedLoadShowsTheInitials(HttpStatusCode status, AvatarImage.StateEnum state)
        {
            var server = new ImageServer { Status = status };
            // ImageService is a shared instance; giving it this client sends the avatar's download
            // through the fake handler.
            ImageService.Instance.Initialize(new Configuration { HttpClient = new HttpClient(server) });
            AvatarImage avatar = null;

            Run(() => avatar = new AvatarImage { Initials = "Jane Doe", AvatarSource = new Uri("http://images.test/me?width=96") });

            // The width query must reach the server unchanged.
            Assert.Equal(new Uri("http://images.test/me?width=96"), server.Requested);
            Assert.Equal(state, avatar.State);
            var picture = avatar.FindByName<CachedImage>("AvatarView");
            Assert.Equal(state == AvatarImage.StateEnum.Avatar, picture.IsVisible);
            // A failed load leaves no image bytes, and the picture stays hidden behind the
            // initials.
            Assert.Equal(state == AvatarImage.StateEnum.Avatar ? new byte[] { 1, 2, 3 } : null, picture.ImageBytes);
        }

        [Fact]
        public void TheCircleIsPaintedInItsColourWithTextThatContrasts()
        {
            var view = new InitialsView { Text = "JT", CircleColor = Color.Navy };

            // Laying out at 40 by 40 draws the snapshot. Pixel (20, 2) lies inside the circle near
            // its top; the corner (0, 0) lies outside it and stays transparent.
            Run(() => view.Layout(new Rectangle(0, 0, 40, 40)));

            // Navy is dark, so the text turns white.
            Assert.Equal(Color.White, view.TextColor);
            Assert.Equal(new SKColor(0, 0, 128), view.Snapshot.GetPixel(20, 2));
            Assert.Equal(0, view.Snapshot.GetPixel(0, 0).Alpha);
        }

        [Fact]
        public void WithoutACircleColourAnyColourOfThePaletteIsPicked()
        {
            var view = new InitialsView();
            var picked = new HashSet<SKColor>();
            // Default is set before every pick so the palette is used each time. A thousand picks
            // make it near certain that all 19 palette colours appear.
            for (var i = 0; i < 1000; i++)
            {
                view.CircleColor = Color.Default;
                picked.Add(view.GetColorForBackground());
            }

            Assert.Equal(19, picked.Count);
            Assert.Contains(SKColors.YellowGreen, picked);
        }
    }
}
