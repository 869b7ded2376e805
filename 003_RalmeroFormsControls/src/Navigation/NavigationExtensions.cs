using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Ralmero.Forms.Navigation
{
    /// <summary>
    /// A page pushed for a result tells its listener when it leaves the stack: with the result and message given to
    /// a Pop...WithResultAsync, or with null after a plain pop. The message is the push message unless the pop names one.
    /// </summary>
    public static class NavigationExtensions
    {
        /// <summary>
        /// A weak table: an entry lives no longer than its page, so a page dropped without a pop
        /// leaves nothing behind.
        /// </summary>
        private static readonly ConditionalWeakTable<Page, PendingResult> _pending = new ConditionalWeakTable<Page, PendingResult>();

        public static async Task PushForResultAsync(this INavigation navigation, IPushForResultListener listener, Page page, string message)
        {
            // Pushing the same page again replaces its pending listener and message.
            _pending.AddOrUpdate(page, new PendingResult { Listener = listener, Message = message });
            await navigation.PushAsync(page);
            // page.Parent is the NavigationPage only after the push, so the page must be pushed
            // into one.
            var navigationPage = (NavigationPage)page.Parent;
            // Removing before adding keeps a single handler per NavigationPage, however many pages
            // are pushed.
            navigationPage.Popped -= OnPopped;
            navigationPage.Popped += OnPopped;
        }

        public static async Task PushModalForResultAsync(this INavigation navigation, IPushForResultListener listener, Page page, string message)
        {
            _pending.AddOrUpdate(page, new PendingResult { Listener = listener, Message = message });
            // Subscribed before the push, with the same remove-then-add, so the application holds
            // one handler.
            Application.Current.ModalPopped -= OnModalPopped;
            Application.Current.ModalPopped += OnModalPopped;
            await navigation.PushModalAsync(page);
        }

        public static Task PopWithResultAsync(this INavigation navigation, object result = null, string message = null)
        {
            // The result is stored on the top page before the pop, so the popped handler finds it.
            SetResult(navigation.NavigationStack.LastOrDefault(), result, message);
            return navigation.PopAsync();
        }

        public static Task PopModalWithResultAsync(this INavigation navigation, object result = null, string message = null)
        {
            SetResult(navigation.ModalStack.LastOrDefault(), result, message);
            return navigation.PopModalAsync();
        }

        private static void SetResult(Page page, object result, string message)
        {
            if (page != null && _pending.TryGetValue(page, out var pending))
            {
                pending.Result = result;
                // A null message keeps the one given at push.
                pending.Message = message ?? pending.Message;
            }
        }

        private static void OnPopped(object sender, NavigationEventArgs e) => Deliver(e.Page);

        private static void OnModalPopped(object sender, ModalPoppedEventArgs e) => Deliver(e.Modal);

        private static void Deliver(Page page)
        {
            if (_pending.TryGetValue(page, out var pending))
            {
                // Removed before the listener runs, so each page reports at most once.
                _pending.Remove(page);
                pending.Listener.OnNavigationResult(pending.Message, pending.Result);
            }
        }

        private class PendingResult
        {
            public IPushForResultListener Listener;
            public string Message;
            public object Result;
        }
    }
}
