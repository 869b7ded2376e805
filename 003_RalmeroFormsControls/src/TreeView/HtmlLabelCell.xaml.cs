/*
 * ContentView code-behind whose XAML is compiled at build time and loaded by the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HtmlLabelCell : ContentView
    {
		public HtmlLabelCell()
		{
            InitializeComponent();
		}
	}
}
