/*
 * Backs a XAML-defined ContentView, whose markup the attribute compiles at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.TreeView
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class SectionWithCountCell : ContentView
    {
        public SectionWithCountCell()
        {
            // Builds the declared layout; skipping it leaves the view empty.
            this.InitializeComponent();
        }
    }
}
