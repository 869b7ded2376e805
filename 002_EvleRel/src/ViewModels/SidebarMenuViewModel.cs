/*
 * Backs the sidebar menu: it builds the menu items through a resolved IMenuBuilder, loads the
 * signed-in user's profile, shows the app version, and exposes profile and logout commands. The
 * constructor starts the profile load without awaiting it and builds the menu straight away. The
 * menu is rebuilt on every OnAppearing, and the profile reloads on NotifyDataSetChanged.
 * Navigation goes through ApplicationRouter with the injected NavigationService, and logout asks
 * for confirmation before signing out and routing to the login page.
 */
using IxtaTia.Api;
using EvleRel.Connect;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.ViewModels.UserProfile;
using EvleRel.Views.UserProfile;
using Ralmero.Forms.Navigation;
using System.Collections.Generic;
using System.Windows.Input;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvleRel.ViewModels
{
    public class SidebarMenuViewModel : BaseViewModel, IMenuConsumer
    {
        private NavigationService _navigation;
        /// <summary>
        /// Static, so every instance shares one menu list; setting it through one instance changes
        /// what all of them return, but only that instance raises PropertyChanged.
        /// </summary>
        private static List<IMenuItem> _menuItems;
        private UserDetailsContainer _profileContainer;
        private string _appVersion;
        private ICommand _showProfileCommand;
        private ICommand _logoutCommand;

        public NavigationService Navigation => _navigation;

        public List<IMenuItem> MenuItems
        {
            get { return _menuItems; }
            set
            {
                _menuItems = value;
                OnPropertyChanged();
            }
        }

        public UserDetailsContainer ProfileContainer
        {
            get
            {
                return _profileContainer;
            }
            set
            {
                _profileContainer = value;
                OnPropertyChanged();
            }
        }

        public string AppVersion
        {
            get
            {
                return _appVersion;
            }
            set
            {
                _appVersion = value;
                OnPropertyChanged();
            }
        }

        public ICommand ShowProfileCommand
        {
            get
            {
                return _showProfileCommand;
            }
        }

        public ICommand LogoutCommand
        {
            get
            {
                return _logoutCommand;
            }
        }

        public SidebarMenuViewModel(NavigationService navigation)
        {
            _navigation = navigation;

            _showProfileCommand = new Command(ShowProfilePage);
            // The command calls DoLogout without a callback, so only the confirmation, logout and
            // redirect run.
            _logoutCommand = new Command(() => { DoLogout(); });

            // Fire-and-forget: the profile loads in the background, and ProfileContainer stays null
            // until it arrives.
            InitUserData();
            BuildMenu();

            // Combines the platform version string and build string in the form "version (build)".
            AppVersion = $"{AppInfo.VersionString} ({AppInfo.BuildString})";
        }

        protected virtual void BuildMenu()
        {
            // The builder receives this view model as its IMenuConsumer.
            MenuItems = EvleRel.Resolve<IMenuBuilder>().BuildMenuItems(this);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Each appearance replaces the menu list with a newly built one.
            BuildMenu();
        }
        
        public override void NotifyDataSetChanged()
        {
            // Reloads the profile, replacing ProfileContainer once the call completes.
            InitUserData();
        }

        public async void DoLogout(System.Action onConfirmed = null)
        {
            // Nothing happens when the user cancels the dialog.
            if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
                {
                    Title = LocalizationService.Instance["MenuLogOutItemLabelText"],
                    Message = LocalizationService.Instance["LogoutAlertDialogMsg"],
                    OkText = LocalizationService.Instance["_Yes"],
                    CancelText = LocalizationService.Instance["_No"]
                }))
            {
                // The optional callback runs before AuthApi.Logout and the redirect.
                onConfirmed?.Invoke();
                AuthApi.Instance.Logout();

                ShowPage("/Login");
            }
        }

        public async void ShowPage(string path)
        {
            // Routes through this menu's own navigation service.
            await ApplicationRouter.Instance.HandleUriAsync(path, _navigation);
        }

        public async void ShowProfilePage()
        {
            // A tap before the profile has loaded does nothing.
            if (ProfileContainer == null)
            {
                return;
            }

            await _navigation.PushAsync(new UserProfilePage(ProfileContainer.Model, false));
        }
        
        private async void InitUserData()
        {
            // Failures are retried and reported by the base wrapper; when every attempt fails,
            // ProfileContainer keeps its previous value.
            await HandlePossibleExceptionAsync(async () =>
            {
                var model = await GetApi<UserDetailsApi>().UserDetailsGetAsync();
                ProfileContainer = new UserDetailsContainer(model, this);

                // A null model still produces a container, and the stored user id then becomes
                // null.
                Storage.UserId = model?.UserId;
            });
        }
    }
}
