// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that hosts a Xamarin.Forms
// Application. It shows the application's pages as Android's renderers do (the pages on screen are rendered and
// get Appearing, pages that leave it get Disappearing) and hands app links and Back to the application.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private Application _application;
        private List<Page> _shown = new List<Page>();

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// The pages on screen, outermost first: the top modal page (else the main page), then for a flyout page
        /// its flyout and detail, for a navigation or tabbed page its current page, and so on down.
        /// </summary>
        public IReadOnlyList<Page> ShownPages => _shown;

        /// <summary>Makes the application current, starts it, shows its main page and passes on a launch link.</summary>
        protected void LoadApplication(Application application)
        {
            _application = application;
            Application.Current = application;
            application.SendStart();
            Redraw();
            CheckForAppLink(Intent);
        }

        /// <summary>
        /// Brings the screen up to date after the main thread's work, as the renderers do. True when the pages on
        /// screen changed. The phone calls this on the main thread.
        /// </summary>
        public bool Redraw()
        {
            var shown = new List<Page>();
            if (_application != null && !IsFinishing)
                AddShown(shown, _application.NavigationProxy.ModalStack.LastOrDefault() ?? _application.MainPage);
            if (shown.SequenceEqual(_shown))
                return false;
            foreach (var page in Enumerable.Reverse(_shown).Except(shown))
                page.SendDisappearing();
            _shown = shown;
            if (shown.Count > 0)
                Forms.Render(shown[0]);
            foreach (var page in shown)
                page.SendAppearing();
            return true;
        }

        private static void AddShown(List<Page> shown, Page page)
        {
            if (page == null)
                return;
            shown.Add(page);
            if (page is FlyoutPage flyout)
            {
                AddShown(shown, flyout.Flyout);
                AddShown(shown, flyout.Detail);
            }
            else if (page is IPageContainer<Page> container)
                AddShown(shown, container.CurrentPage);
        }

        /// <summary>Back closes an open flyout, else goes to the page on screen; unhandled, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            var flyout = _shown.OfType<FlyoutPage>().FirstOrDefault(f => f.IsPresented);
            if (flyout != null)
                flyout.IsPresented = false;
            else if (_shown.Count == 0 || !_shown[0].SendBackButtonPressed())
                base.OnBackPressed();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            CheckForAppLink(intent);
        }

        private void CheckForAppLink(Intent intent)
        {
            if (intent?.Action == Intent.ActionView && !string.IsNullOrWhiteSpace(intent.DataString))
                _application?.SendOnAppLinkRequestReceived(new Uri(intent.DataString));
        }
    }
}
