/*
 * Page that binds a view model built from the navigation service; when its presentation changes it
 * refreshes that model if now shown and hides the keyboard.
 */
using EvleRel.Utils;
using EvleRel.ViewModels;
using Ralmero.Forms.Helpers;
using Ralmero.Forms.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel.Controls.Pages;

namespace EvleRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SidebarMenuPage : ContentPage, IPresentationAwarePage
    {
        public SidebarMenuPage(NavigationService navigation)
        {
            InitializeComponent();
            BindingContext = new SidebarMenuViewModel(navigation);
        }

        public void OnPresentationChanged(object sender, EventArgs<bool> e)
        {
            // The as-cast with ?. skips the refresh when the binding context is not that view
            // model.
            if (e.Value) (BindingContext as SidebarMenuViewModel)?.NotifyDataSetChanged();
            // Runs on both show and hide.
            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
        }
    }
}
