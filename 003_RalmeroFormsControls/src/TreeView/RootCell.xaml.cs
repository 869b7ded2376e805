/*
 * Code-behind for a compiled XAML content view; its constructor only loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootCell : ContentView
	{
		public RootCell()
		{
			InitializeComponent();
		}
	}
}
