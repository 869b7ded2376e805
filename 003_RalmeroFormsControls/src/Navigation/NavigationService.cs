using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Ralmero.Forms.Navigation
{
    /// <summary>
    /// Navigates inside the detail page of a flyout (master/detail) shell and closes the menu first. The detail is
    /// read on each call, so the shell may set or replace it after creating this service.
    /// </summary>
    public class NavigationService : INavigation
    {
        private readonly FlyoutPage _shell;

        public NavigationService(FlyoutPage shell)
        {
            _shell = shell;
        }

        private INavigation Detail => _shell.Detail.Navigation;

        public IReadOnlyList<Page> NavigationStack => Detail.NavigationStack;

        public IReadOnlyList<Page> ModalStack => Detail.ModalStack;

        public void InsertPageBefore(Page page, Page before) => Detail.InsertPageBefore(page, before);

        public void RemovePage(Page page) => Detail.RemovePage(page);

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => CloseMenu().PushAsync(page, animated);

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated) => CloseMenu().PushModalAsync(page, animated);

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => CloseMenu().PopAsync(animated);

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated) => CloseMenu().PopModalAsync(animated);

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => CloseMenu().PopToRootAsync(animated);

        private INavigation CloseMenu()
        {
            _shell.IsPresented = false;
            return Detail;
        }
    }
}
