using System;
using Ralmero.Forms.Helpers;
using Ralmero.Forms.Navigation;
using Xamarin.Forms;

namespace EvleRel.Controls.Pages
{
    /// <summary>
    /// The main shell: the menu built by the factory and the detail inside a NavigationPage. Navigator navigates
    /// the detail and closes the menu; the menu hears when it opens or closes.
    /// </summary>
    public class CustomMasterDetailPage : FlyoutPage
    {
        public NavigationService Navigator { get; }

        public CustomMasterDetailPage(Page detail, Func<NavigationService, Page> menuFactory)
        {
            Navigator = new NavigationService(this);
            Detail = new NavigationPage(detail);
            Flyout = menuFactory(Navigator);
            IsPresentedChanged += (sender, e) =>
                (Flyout as IPresentationAwarePage)?.OnPresentationChanged(this, new EventArgs<bool>(IsPresented));
        }
    }
}
