using System.Collections.Generic;
using Ralmero.Forms.ViewModels;
using Xamarin.Forms;

namespace EvleRel.Controls.Pages
{
    /// <summary>
    /// Content page that tells its view model when it appears, with toolbar items for the left side.
    /// </summary>
    public class CustomContentPage : ContentPage
    {
        public IList<ToolbarItem> LeftToolbarItems { get; } = new List<ToolbarItem>();

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as ViewModel)?.OnAppearing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var item in LeftToolbarItems)
            {
                SetInheritedBindingContext(item, BindingContext);
            }
        }
    }
}
