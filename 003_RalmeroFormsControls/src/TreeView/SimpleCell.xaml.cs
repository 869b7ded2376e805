/*
 * A Xamarin.Forms view whose content comes entirely from its compiled XAML markup.
 */
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleCell : ContentView
    {
        public SimpleCell()
        {
            // Builds the children declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
