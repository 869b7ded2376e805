/*
 * ContentView code-behind with build-time-compiled XAML; the constructor builds the layout that
 * markup declares.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Ralmero.Forms.Controls.Label;

namespace Ralmero.Forms.Controls.TreeView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailCell : ContentView
    {
		public DetailCell()
		{
            InitializeComponent();
		}
	}
}
