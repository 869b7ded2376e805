using System;
using System.IO;
using EvleRel.Connect;
using Foodmanager.Tests.Support;
using Xamarin.Essentials;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class ProfileTests : EvleRelTest
    {
        public ProfileTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void AFoodPhotoUploadAnswersTheIdTheServerKeepsItUnder()
        {
            SignIn();
            var photo = Path.Combine(FileSystem.AppDataDirectory, "food.jpg");
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE1 });
            Guid? id = null;

            // The upload answers the id the server keeps the image under. The stored bytes must
            // equal the file unchanged.
            Run(async () => id = await new FoodImageApi().ProcessFoodImageUpload(photo));

            Assert.Equal(File.ReadAllBytes(photo), Store.Images[id.Value]);
        }
    }
}
