/*
 * ContentView code-behind whose constructor loads the layout from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
    public partial class OrderCell : ContentView
    {
		public OrderCell()
		{
            InitializeComponent();
		}
	}
}
