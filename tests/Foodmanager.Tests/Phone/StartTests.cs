using Foodmanager.Tests.Support;
using Xunit;

namespace Foodmanager.Tests.Phone
{
    public class StartTests : PhoneTest
    {
        public StartTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void ANewUserRegistersLogsInAndSeesTheFoodListAndTheMenu()
        {
            // Screens are compared by their opening line only, so these checks hold whatever the
            // page lists below its title.
            Assert.StartsWith("  1 page: Sign in", Phone.Launch());

            Register();
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);
            Phone.Do("menu");
            Phone.Tap("Log out");
            Phone.Do("ok");
            Assert.StartsWith("  1 page: Sign in", Phone.Screen);

            Phone.Type("(E-mail address)", UserName);
            Phone.Type("(Password)", ServerFixture.Password);
            Phone.Tap("button: Sign in");

            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);
            // A new account owns no food, so the list shows every category image next to the
            // empty-list message.
            foreach (var category in new[] { "all", "meat", "fish", "poultry", "vegetable", "soup", "pastry", "misc" })
                Assert.True(Phone.Shows("image: category_" + category), Phone.Screen);
            Assert.True(Phone.Shows("No food items found."), Phone.Screen);
            // The menu is opened again to check it names the signed-in user and offers every
            // entry.
            Phone.Do("menu");
            Assert.True(Phone.Shows("label: " + UserName), Phone.Screen);
            foreach (var item in new[] { "Overview", "Due", "My account", "Settings", "Help", "Feedback", "Imprint", "Log out" })
                Assert.True(Phone.Shows("button: " + item), Phone.Screen);
        }
    }
}
