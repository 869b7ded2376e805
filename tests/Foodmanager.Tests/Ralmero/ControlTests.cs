using System.Collections.Generic;
using System.Linq;
using Ralmero.Forms.Controls.CodeView;
using Ralmero.Forms.Controls.CustomActionViewCell;
using Ralmero.Forms.Controls.IconView;
using Ralmero.Forms.Controls.Layouts;
using Ralmero.Forms.Controls.RatingControl;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    public class ControlTests : FormsTest
    {
        /// <summary>
        /// Box names in the order the code's digits fill them.
        /// </summary>
        private static readonly string[] Boxes = { "FirstPinEntry", "SecondPinEntry", "ThirdPinEntry", "FourthPinEntry" };

        /// <summary>
        /// An empty code counts as valid; a partly typed one does not.
        /// </summary>
        [Theory]
        [InlineData("1234", true)]
        [InlineData("12", false)]
        [InlineData("", true)]
        public void TheFourBoxesMakeTheCode(string typed, bool valid)
        {
            var codeView = new CodeView();
            for (var i = 0; i < typed.Length; i++)
                codeView.FindByName<Entry>(Boxes[i]).Text = typed[i].ToString();

            Assert.Equal(typed, codeView.Text);
            Assert.Equal(valid, codeView.IsValid);
            // Setting Text directly must give the same validity as typing into the boxes.
            Assert.Equal(valid, new CodeView { Text = typed }.IsValid);
        }

        [Fact]
        public void ADigitTypedIntoAFullBoxReplacesItsDigit()
        {
            var codeView = new CodeView { Text = "1234" };
            var second = codeView.FindByName<Entry>(Boxes[1]);

            // Appending to a box that already holds a digit keeps only the new digit: "2" plus "7"
            // leaves "7", so the code reads 1734.
            second.Text += "7";

            Assert.Equal("7", second.Text);
            Assert.Equal("1734", codeView.Text);
        }

        /// <summary>
        /// A disabled control ignores the tap and keeps its rating of 1.
        /// </summary>
        [Theory]
        [InlineData(true, 3)]
        [InlineData(false, 1)]
        public void ATappedStarSetsTheRatingWhileEnabled(bool enabled, int rating)
        {
            var control = new RatingControl { MaxRating = 4, Rating = 1, ActiveSource = "on.png", InactiveSource = "off.png", IsEnabled = enabled };
            // Children are the stars in order, so index 2 is the third star, and tapping it sets
            // rating 3.
            var third = (Image)control.Children[2];

            ((TapGestureRecognizer)third.GestureRecognizers.Single()).SendTapped(third);

            Assert.Equal(rating, control.Rating);
            // Stars up to the rating show the active image and the rest the inactive one.
            Assert.Equal(Enumerable.Range(1, 4).Select(i => i <= rating ? "on.png" : "off.png"),
                control.Children.Select(c => ((FileImageSource)((Image)c).Source).File));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ATappedIconRunsItsCommandOnce(bool animationChanged)
        {
            var runs = 0;
            var icon = new IconView { Command = new Command(() => runs++) };
            // Switching the animation type on and back off must not leave a second recognizer that
            // runs the command twice.
            if (animationChanged)
            {
                icon.AnimationType = IconView.AnimType.Click;
                icon.AnimationType = IconView.AnimType.None;
            }

            Run(() =>
            {
                foreach (var recognizer in icon.GestureRecognizers.OfType<TapGestureRecognizer>())
                    recognizer.SendTapped(icon);
            });

            Assert.Equal(1, runs);
        }

        [Fact]
        public void ATappedIconRestoresTheColourSetAfterItsAnimationType()
        {
            // The animation type is set before the colours; a tap must still restore the
            // Foreground set afterwards.
            var icon = new IconView { AnimationType = IconView.AnimType.Click };
            icon.Foreground = Color.Blue;
            icon.SecondColor = Color.Red;
            var changes = new List<(string, Color)>();
            icon.PropertyChanged += (sender, e) => changes.Add((e.PropertyName, e.PropertyName == "Foreground" ? icon.Foreground : icon.SecondColor));

            for (var tap = 0; tap < 2; tap++)
                Run(() => ((TapGestureRecognizer)icon.GestureRecognizers.Single()).SendTapped(icon));
            icon.SecondColor = Color.Green;

            // Foreground switches to the second colour and back to blue, and a later SecondColor
            // change does not touch Foreground.
            Assert.Equal(new[] { ("Foreground", Color.Red), ("Foreground", Color.Blue), ("Foreground", Color.Red), ("SecondColor", Color.Green) },
                changes.Where(c => c.Item1 == "Foreground" || c.Item1 == "SecondColor"));
        }

        [Fact]
        public void TheStackShowsItsItemsOnceItHasATemplateAndNoneWithoutASource()
        {
            var stack = new BindableStackLayout { ItemsSource = new[] { "Anna", "Ben" } };
            var template = new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, ".");
                return label;
            });

            // Children appear only once a template is set, even though the source came first.
            stack.ItemTemplate = template;
            Assert.Equal(new[] { "Anna", "Ben" }, stack.Children.Select(c => ((Label)c).Text));
            // A null source removes every child.
            stack.ItemsSource = null;
            Assert.Empty(stack.Children);
        }

        private class Row
        {
            public Command RemoveCommand { get; } = new Command(() => { });
        }

        [Fact]
        public void TheActionButtonsRunTheCommandsOfTheRowTheCellShows()
        {
            var first = new Row();
            var second = new Row();
            // One cell is reused for several rows, as a list does when it recycles cells.
            var cell = new ContextActionViewCell { BindingContext = first, View = new Grid() };
            var delete = new MenuItem { Text = "Delete", IsDestructive = true };
            delete.SetBinding(MenuItem.CommandProperty, "RemoveCommand");
            cell.ContextActions.Add(delete);

            // The second row comes first, so a button still bound to an earlier row would be
            // caught.
            foreach (var row in new[] { second, first })
            {
                cell.BindingContext = row;
                var button = (Button)cell.ContextActionViews.Single();
                Assert.Same(row.RemoveCommand, button.Command);
                Assert.Same(delete, button.BindingContext);
                // A destructive action gets a red button.
                Assert.Equal(("Delete", Color.Red), (button.Text, button.BackgroundColor));
            }
        }
    }
}
