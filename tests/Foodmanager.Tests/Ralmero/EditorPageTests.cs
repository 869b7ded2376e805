using System;
using System.Linq;
using Ralmero.Forms.Controls.Pages.EditorPageFactory;
using Ralmero.Forms.Controls.Pages.EditorPageFactory.Options;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    public class EditorPageTests : FormsTest
    {
        [Theory]
        [InlineData("1234", "1234")]
        [InlineData("12", null)]
        public void TheEntryReturnsTheEnteredValueOnceItIsValid(string typed, string result)
        {
            string returned = null;
            var options = new SingleLineEntryOptions
            {
                Keyboard = Keyboard.Numeric,
                StyleClass = new[] { "pin" },
                ValidationOptions = new ValidationOptions { ValidationCallback = text => text.Length == 4, Text = "Four digits" }
            };
            // The callback runs only when the entry is completed with text that passes
            // ValidationCallback.
            var page = EditorPageFactory.CreateNewEditorPage<SingleLineEntry>("PIN", new Action<string>(value => returned = value), options);
            var entry = Descendants(page).OfType<Entry>().Single();

            entry.Text = typed;
            // Completing the entry is what triggers validation and the callback.
            entry.SendCompleted();

            Assert.Equal(result, returned);
            Assert.Same(Keyboard.Numeric, entry.Keyboard);
            var error = Descendants(page).OfType<Label>().Single(l => l.Text == "Four digits");
            // The label holding the validation Text is visible only when the value was rejected.
            Assert.Equal(result == null, error.IsVisible);
        }

        [Fact]
        public void TheListReturnsTheTappedItemOfAnyItemsSource()
        {
            object returned = null;
            var page = EditorPageFactory.CreateNewEditorPage<ListEditor>("Fridge", new Action<object>(item => returned = item),
                new ListEditorOptions { ItemsSource = new[] { "Kitchen", "Cellar" }.Select(name => name.ToUpper()) });
            var list = Descendants(page).OfType<ListView>().Single();

            list.SelectedItem = "CELLAR";

            Assert.Equal("CELLAR", returned);
            // For two items the list asks for a height of 80.
            Assert.Equal(80, list.HeightRequest);
        }

        [Fact]
        public void TheBackButtonIsReportedToTheOptionsHandler()
        {
            var pressed = 0;
            var page = EditorPageFactory.CreateNewEditorPage<MultiLineEntry>("Note", new Action<string>(_ => { }),
                new MultiLineEntryOptions { BackButtonPressed = (sender, e) => pressed++ });

            // Each back-button press reaches the options handler exactly once.
            page.SendBackButtonPressed();

            Assert.Equal(1, pressed);
        }
    }
}
