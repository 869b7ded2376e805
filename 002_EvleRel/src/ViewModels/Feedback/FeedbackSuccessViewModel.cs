/*
 * Backs the page shown after feedback is sent. Finish routes the app to its root, and OpenStore
 * opens a store URL, which only Android gets.
 */
using SolviRo.Enums;
using EvleRel.Router;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Windows.Input;

namespace EvleRel.ViewModels.Feedback
{
    public class FeedbackSuccessViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;

        /// <summary>
        /// Set by the caller; FeedbackViewModel passes true when the chosen satisfaction level is 4
        /// or higher.
        /// </summary>
        public bool UserIsSatisfied { get; set; }
        public ICommand FinishCommand { get; set; }
        public ICommand OpenStoreCommand { get; set; }

        public FeedbackSuccessViewModel(INavigation navigation, bool userIsSatisfied)
        {
            _navigation = navigation;
            UserIsSatisfied = userIsSatisfied;
            FinishCommand = new Command(Finish);
            OpenStoreCommand = new Command(OpenStore);
        }

        private async void Finish()
        {
            // Routes by URI through the shared router instead of popping the navigation stack.
            await ApplicationRouter.Instance.HandleUriAsync("/", _navigation);
        }

        private async void OpenStore()
        {
            string url = null;

            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    url = $"market://details?id={AppInfo.PackageName}";
                    break;
                case Device.iOS:
                    // No iOS store URL is known for any app build, so iOS, like any other
                    // platform, leaves it null.
                    url = EvleRel.App switch
                    {
                        _ => null,
                    };
                    break;
            }

            await Launcher.TryOpenAsync(url);
        }
    }
}
