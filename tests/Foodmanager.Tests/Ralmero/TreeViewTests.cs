using System.Linq;
using Ralmero.Forms.Controls.TreeView;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    public class TreeViewTests : FormsTest
    {
        public TreeViewTests()
        {
            // The cells use the DarkGrayBackgroundColor resource, so an application holding it
            // must exist before they are built.
            new Application { Resources = new ResourceDictionary { ["DarkGrayBackgroundColor"] = Color.DarkGray } };
        }

        [Fact]
        public void ATappedSectionExpandsAndItsChildrenSitOneLevelDeeper()
        {
            var section = new TreeNode { Title = "Orders" };
            var order = new TreeNode { Title = "No. 1" };
            section.Add(order);
            var cell = new SectionCell { BindingContext = section };
            var row = (Grid)cell.Content;

            Run(() => ((TapGestureRecognizer)row.GestureRecognizers.Single()).SendTapped(row));

            Assert.True(section.IsExpanded);
            Assert.Equal("ic_expand_less.png", ((FileImageSource)row.Children.OfType<Image>().Single().Source).File);
            // The section sits at indent 0, and its child one level deeper at 30.
            Assert.Equal((0d, 30d), (section.IndentWidth, order.IndentWidth));
        }

        [Fact]
        public void AnOrderCellShowsTheInvoiceNumberAndPrice()
        {
            var cell = new OrderCell
            {
                BindingContext = new TreeNode { InvoiceNumberPartOne = "2024-", InvoiceNumberPartTwo = "0042-", InvoiceNumberPartThree = "7", Price = "9.99 €" }
            };

            var labels = Descendants(cell).OfType<Label>().ToList();
            // The three invoice parts are joined in FormattedText: "2024-" + "0042-" + "7" reads
            // "2024-0042-7".
            Assert.Contains("2024-0042-7", labels.Select(l => l.FormattedText?.ToString()));
            Assert.Contains("9.99 €", labels.Select(l => l.Text));
        }
    }
}
