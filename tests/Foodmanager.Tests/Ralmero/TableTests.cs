using System.Collections.Generic;
using System.Linq;
using Ralmero.Forms.Controls.CheckboxCell;
using Ralmero.Forms.Controls.CheckBoxRatingCell;
using Ralmero.Forms.Controls.Table;
using Ralmero.Forms.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    public class TableTests : FormsTest
    {
        /// <summary>
        /// Minimal view model for the table; each setter raises PropertyChanged so the table's
        /// bindings follow.
        /// </summary>
        private class Fridges : ViewModel
        {
            private bool _isLoading;
            private bool _isEmpty;
            private List<string> _items;

            public string Hint => "No fridges yet";

            public bool IsLoading { get => _isLoading; set { _isLoading = value; OnPropertyChanged(); } }

            public bool IsEmpty { get => _isEmpty; set { _isEmpty = value; OnPropertyChanged(); } }

            public List<string> Items { get => _items; set { _items = value; OnPropertyChanged(); } }
        }

        private static DataTemplate TextTemplate(string path) => new DataTemplate(() =>
        {
            var cell = new TextCell();
            cell.SetBinding(TextCell.TextProperty, path);
            return cell;
        });

        /// <summary>
        /// Builds a table with one fixed text cell per section, bound to a Fridges context.
        /// Loading, placeholder and item cells go into the target section ahead of its fixed cell.
        /// </summary>
        private static DynamicTableView NewTable(params string[] sectionCells)
        {
            var table = new DynamicTableView { Root = new TableRoot() };
            table.SetValue(DynamicTableView.LoadingTemplateProperty, new DataTemplate(() => new TextCell { Text = "Loading" }));
            // The placeholder shows the view model's Hint.
            table.SetValue(DynamicTableView.PlaceholderTemplateProperty, TextTemplate("Hint"));
            // "." binds each item itself.
            table.SetValue(DynamicTableView.ItemTemplateProperty, TextTemplate("."));
            table.SetBinding(DynamicTableView.IsLoadingProperty, "IsLoading");
            table.SetBinding(DynamicTableView.IsEmptyProperty, "IsEmpty");
            table.SetBinding(DynamicTableView.SourceProperty, "Items");
            foreach (var text in sectionCells)
                table.Root.Add(new TableSection { new TextCell { Text = text } });
            return table;
        }

        private static IEnumerable<string> Texts(TableSection section) => section.Cast<TextCell>().Select(c => c.Text);

        [Fact]
        public void TheTargetSectionShowsTheLoadingCellThenThePlaceholderThenOneCellPerItem()
        {
            var table = NewTable("Due days", "Add fridge");
            table.TargetSectionIndex = 1;
            var fridges = new Fridges { IsLoading = true };
            table.BindingContext = fridges;
            // While loading, only the loading cell precedes the fixed cell, and other sections
            // stay untouched.
            Assert.Equal(new[] { "Loading", "Add fridge" }, Texts(table.Root[1]));

            Run(() =>
            {
                fridges.IsLoading = false;
                fridges.IsEmpty = true;
            });
            // The placeholder replaces the loading cell instead of adding to it.
            Assert.Equal(new[] { "No fridges yet", "Add fridge" }, Texts(table.Root[1]));

            Run(() =>
            {
                fridges.IsEmpty = false;
                fridges.Items = new List<string> { "Kitchen", "Cellar" };
            });
            // One cell per item, in list order, replaces the placeholder; section 0 keeps only its
            // own cell.
            Assert.Equal(new[] { "Kitchen", "Cellar", "Add fridge" }, Texts(table.Root[1]));
            Assert.Equal(new[] { "Due days" }, Texts(table.Root[0]));
        }

        [Fact]
        public void TheItemsGoToTheSectionAtTheTargetIndexWhenTheyArrive()
        {
            var table = NewTable("Name", "Share", "Add tray");
            table.TargetSectionIndex = 1;
            // Removing section 1 shifts "Add tray" to index 1. Items go to whatever section holds
            // the target index when they arrive.
            table.Root.RemoveAt(1);
            table.BindingContext = new Fridges { Items = new List<string> { "Top" } };
            Assert.Equal(new[] { "Top", "Add tray" }, Texts(table.Root[1]));

            // Changing the index moves the item cells to the front of the new section and removes
            // them from the old one.
            table.TargetSectionIndex = 0;
            Assert.Equal(new[] { "Top", "Name" }, Texts(table.Root[0]));
            Assert.Equal(new[] { "Add tray" }, Texts(table.Root[1]));
        }

        [Theory]
        [InlineData(true, true, "on.png")]
        [InlineData(false, false, "off.png")]
        public void ATappedCheckBoxTogglesWhenItMayAndRunsItsCommand(bool automatically, bool selected, string image)
        {
            var runs = 0;
            var cell = new CheckBoxCell
            {
                SelectedImage = "on.png",
                DeselectedImage = "off.png",
                CanChangeStateAutomatically = automatically,
                Command = new Command(() => runs++)
            };
            var table = new TableView { Root = new TableRoot { new TableSection { cell } } };

            ((ITableViewController)table).Model.RowSelected(cell);

            Assert.Equal(1, runs);
            Assert.Equal(selected, cell.IsSelected);
            Assert.Equal(image, ((FileImageSource)Descendants(cell.View).OfType<Image>().Single().Source).File);
        }

        [Fact]
        public void ARatingCellShowsItsTextsAndStars()
        {
            var cell = new CheckBoxRatingCell { MaxRating = 4, ActiveSource = "star.png", InactiveSource = "dim.png" };
            Run(() =>
            {
                cell.Text = "Kitchen";
                cell.SecondaryText = "Top";
                cell.Rating = 2;
            });

            var view = Descendants(cell.View).ToList();
            Assert.Equal(new[] { "Kitchen", "Top" }, view.OfType<Label>().Select(l => l.Text));
            // Only the first four images are compared, which are the stars in order: rating 2 of 4
            // gives two active and two inactive.
            var stars = view.OfType<Image>().Select(i => ((FileImageSource)i.Source)?.File);
            Assert.Equal(new[] { "star.png", "star.png", "dim.png", "dim.png" }, stars.Take(4));
        }
    }
}
