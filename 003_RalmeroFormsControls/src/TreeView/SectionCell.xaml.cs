/*
 * Builds a content view from its XAML markup, which is compiled at build time instead of parsed at
 * runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SectionCell : ContentView
	{
		public SectionCell()
		{
			InitializeComponent();
		}
	}
}
