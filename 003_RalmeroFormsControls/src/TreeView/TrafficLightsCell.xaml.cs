/*
 * Code-behind for a XAML content view; the constructor only builds the view declared in its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrafficLightsCell : ContentView
    {
        public TrafficLightsCell()
        {
            InitializeComponent();
        }
    }
}
