using System.Linq;
using Acr.UserDialogs;
using Android.OS;
using Foodmanager.Localization;
using Foodmanager.Tests.Support;
using Foodmanager.Views.Foods;
using Ralmero.Forms.Navigation;
using SolviRo.Foodmanager;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace Foodmanager.Tests.App
{
    public class ScannerTests : AppTest
    {
        public ScannerTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData("{\"CategoryId\":1001,\"FoodCode\":\"1234\"}", 1001, "1234")]
        [InlineData("{\"categoryid\":1004,\"foodcode\":\"98765\"}", 1004, "98765")]
        [InlineData("{\"CategoryId\":1002}", 1002, null)]
        [InlineData("not a food code", null, null)]
        [InlineData("{\"CategoryId\":5,\"FoodCode\":\"1234\"}", null, null)]
        [InlineData("{\"CategoryId\":1001,\"FoodCode\":\"12\"}", null, null)]
        public void InCreateModeAFoodCodeGoesBackAndAnyOtherCodeIsRefused(string text, int? category, string code)
        {
            // The true argument opens the page in create mode, which the test name says hands a
            // scanned food code back as the page's result.
            var page = new FoodCodeScannerPage(true);
            Run(async () => await Navigator.PushForResultAsync(this, page, "Scan"));

            Scan(page, text);

            // A null category marks text the page must refuse: plain text, a category it does not
            // accept, or a two-digit food code.
            if (category == null)
            {
                Assert.Equal(AppResources.NoGalnotoQrCodeMsg, Dialog.Message);
                Run(() => Dialog.Answer(0));
                Assert.Empty(Results);
                // After the refusal is answered, the scanner keeps running so another code can be
                // tried.
                Assert.True(Scanner(page).IsScanning);
                return;
            }
            // An old code's hint shows once per run.
            foreach (var hint in UserDialogs.Open.ToList())
                Run(() => hint.Answer(0));
            var model = Assert.IsType<QrCodeScanModel>(Assert.Single(Results));
            Assert.Equal((category.Value, code), (model.CategoryId, model.FoodCode));
            // Once it has a result, the page removes itself from the navigation stack.
            Assert.DoesNotContain(page, Navigator.NavigationStack);
        }

        private static ZXingScannerView Scanner(Page page) => page.FindByName<ZXingScannerView>("Scanner");

        /// <summary>
        /// The camera sees the text as a QR code.
        /// </summary>
        private static void Scan(Page page, string text)
        {
            // A 200 by 200 QR image of the text is fed to the scanner view in place of a camera
            // frame. A null result from ProcessFrame means the image was not decoded.
            var frame = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 200, Height = 200 } }.Write(text);
            Looper.MainLooper.Post(() => Assert.NotNull(Scanner(page).ProcessFrame(frame.Pixels, frame.Width, frame.Height, RGBLuminanceSource.BitmapFormat.BGRA32)));
            // The frame is posted to the main looper, so it has to be drained before dialogs and
            // results are checked.
            Looper.MainLooper.RunUntilIdle(2000);
        }
    }
}
