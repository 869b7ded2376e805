using Foodmanager.Models.Localization.Keys;
using Foodmanager.ViewModels.Foods;
using EvleRel.Controls.Pages;
using Foodmanager.Localization;
using Foodmanager.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel;
using EvleRel.Controls.UIElements;

namespace Foodmanager.Views.Foods
{
    public partial class DuePage : CustomContentPage
    {
        public DuePage()
        {
            InitializeComponent();

            // The XAML binds Title, FoodItems and both visibility flags, so DueViewModel must
            // expose them.
            BindingContext = new DueViewModel(Navigation);
        }
    }
}
