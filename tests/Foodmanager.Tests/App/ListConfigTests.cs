using System;
using System.Collections.Generic;
using System.Linq;
using Foodmanager.Tests.Support;
using Foodmanager.ViewModels.Foods;
using Foodmanager.Views.Foods;
using Microsoft.Extensions.DependencyInjection;
using Foodmanager.Server;
using Ralmero.Forms.Controls.CheckboxCell;
using Ralmero.Forms.Navigation;
using SolviRo.Foodmanager;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.App
{
    public class ListConfigTests : AppTest
    {
        public ListConfigTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData(null, null, 0, 0)]
        [InlineData(3, 1, 3, 1)]
        public void TheSortPageShowsTheConfigAndReturnsTheTappedField(int? sortBy, int? sortDir, int shownField, int shownDirection)
        {
            var page = new SortPage(new SortViewModel.SortConfig { SortBy = sortBy, SortDir = sortDir });
            Run(async () => await Navigator.PushForResultAsync(this, page, "Sort"));
            var fields = page.FindByName<TableSection>("SortBySection").Cast<CheckBoxCell>().ToList();

            Assert.Equal(new[] { shownField }, Selected(fields));
            Assert.Equal(new[] { shownDirection }, Selected(page.FindByName<TableSection>("SortDirSection").Cast<CheckBoxCell>()));

            // Index 5 requires the sort page to offer at least six fields.
            Tap(page, fields[5]);
            Run(() => page.ToolbarItems.Single().Command.Execute(null));

            Assert.Equal(new[] { 5 }, Selected(fields));
            var config = Assert.IsType<SortViewModel.SortConfig>(Assert.Single(Results));
            // Choosing a field leaves the shown direction as it was.
            Assert.Equal((5, shownDirection), (config.SortBy, config.SortDir));
        }

        [Fact]
        public void TheFilterPageOffersAllAndTheFridgesTheUserMayUse()
        {
            var own = AddFoodItem("Soup", Soup);
            var store = Server.App.Services.GetRequiredService<Store>();
            var me = store.Users.Single(u => u.Id == store.Fridges.Single(f => f.Id == own.FridgeId).UserId);
            var other = store.AddUser(Guid.NewGuid() + "@example.com", "x");
            // Level 2 lets the user put food in, level 1 only view. Only the first should be
            // offered as a filter.
            foreach (var (name, level) in new[] { ("Used", 2), ("Viewed", 1) })
            {
                var fridge = new FridgeModel { Id = Guid.NewGuid(), UserId = other.Id, FridgeName = name };
                store.Fridges.Add(fridge);
                store.FridgeShares.Add(new FridgeShareModel { Id = Guid.NewGuid(), FridgeId = fridge.Id, SharingUserId = other.Id, ReceivingUserId = me.Id, ControlLevel = level });
            }
            var used = store.Fridges.Single(f => f.FridgeName == "Used").Id;

            var page = new FilterPage(new FilterViewModel.FilterConfig { FridgeFilter = used });
            Run(async () => await Navigator.PushForResultAsync(this, page, "Filter"));
            var cells = page.FindByName<TableSection>("FridgeFilterSection").Cast<CheckBoxCell>().ToList();

            // The fridge only viewed is left out; "All" always comes first.
            Assert.Equal(new[] { "All", "Fridge Soup", "Used" }, cells.Select(c => c.Text));
            // Index 2 is the "Used" fridge given as FridgeFilter in the config.
            Assert.Equal(new[] { 2 }, Selected(cells));

            Tap(page, cells[0]);
            Run(() => page.ToolbarItems.Single().Command.Execute(null));

            // Choosing "All" clears the filter to null rather than storing a fridge id.
            Assert.Null(Assert.IsType<FilterViewModel.FilterConfig>(Assert.Single(Results)).FridgeFilter);
        }

        /// <summary>
        /// Gives the positions of the selected cells, in order. An empty result means nothing is
        /// selected.
        /// </summary>
        private static IEnumerable<int> Selected(IEnumerable<CheckBoxCell> cells) =>
            cells.Select((cell, index) => (cell, index)).Where(x => x.cell.IsSelected).Select(x => x.index);

        private static void Tap(Page page, Cell cell) =>
            Run(() => ((ITableViewController)((ContentPage)page).Content).Model.RowSelected(cell));
    }
}
