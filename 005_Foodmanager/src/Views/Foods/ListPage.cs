/*
 * Builds the food list screen. It may start a token refresh when stored credentials have expired,
 * and gives the shared image loader an HTTP client built around a delegate that reads the stored
 * access token. It then creates the view model with the optional category and wires two toolbar
 * buttons to that view model's commands.
 */
using Ralmero.Forms;
using System.Net.Http;
using EvleRel.Connect;
using EvleRel.Utils;
using Foodmanager.ViewModels.Foods;
using FFImageLoading;
using FFImageLoading.Config;
using Foodmanager.Localization;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListPage : EvleRel.Controls.Pages.CustomContentPage
    {
        public ListPage(int? selectedCategory = null)
        {
            InitializeComponent();

            if (Storage.CredentialsExpired)
            {
                // The refresh is started but not awaited, so the constructor carries on at once.
                // Failures are routed through the error handler rather than thrown here.
                ErrorHandler.Instance.HandlePossibleException(async () =>
                {
                    await AuthApi.Instance.RefreshTokens();
                });
            }
            var configuration = new Configuration
            {
                HttpClient = new HttpClient(new AuthenticatedHttpImageClientHandler(() =>
                    {
                        // Blocks the calling thread until the stored token is read, each time the
                        // handler invokes this delegate.
                        return Storage.GetAccessToken().Result;
                    }
                ))
            };

            // The image service is a shared instance, so this configuration also applies to image
            // loading elsewhere in the app.
            ImageService.Instance.Initialize(configuration);

            BindingContext = new ListViewModel(Navigation, selectedCategory);

            // Both toolbar commands are read from the binding context, so these additions must
            // stay after it is assigned.
            ToolbarItems.Add(new ToolbarItem
            {
                Text = AppResources.FoodCodeScannerPageTitle,
                IconImageSource = (FileImageSource)Application.Current.Resources["QrCodeIcon"],
                Command = (this.BindingContext as ListViewModel).ScanFoodCodeCommand
            });
            ToolbarItems.Add(new ToolbarItem
            {
                Text = AppResources.AddFoodPageTitle,
                IconImageSource = (FileImageSource)Application.Current.Resources["add_icon"],
                Command = (this.BindingContext as ListViewModel).AddFoodItemCommand
            });
        }
    }
}
