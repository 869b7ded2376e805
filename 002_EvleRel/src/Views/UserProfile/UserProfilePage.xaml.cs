/*
 * Builds the profile page from its XAML and binds it to a view model given navigation, the user's
 * details, the pop-on-save flag and the ProfileImage control.
 */
using SolviRo.Account;
using EvleRel.Controls.Pages;
using EvleRel.ViewModels.UserProfile;
using Ralmero.Forms.Controls.AvatarView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvleRel.Views.UserProfile
{
    public partial class UserProfilePage : CustomContentPage
    {

#region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="UserProfilePage" /> class.
        /// </summary>
        public UserProfilePage(UserDetailsModel userDetails, bool popOnSave)
        {
            // Runs before the view model is built, since it creates the named XAML controls,
            // including ProfileImage, that the next line hands over.
            InitializeComponent();
            BindingContext = new UserProfileViewModel(Navigation, userDetails, popOnSave, ProfileImage);
            
        }
#endregion


    }
}
