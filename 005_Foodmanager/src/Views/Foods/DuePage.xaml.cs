/*
 * Loads the page's XAML layout, then binds the page to a new DueViewModel, which receives this
 * page's Navigation object.
 */
using Foodmanager.ViewModels.Foods;
using EvleRel.Controls.Pages;
using Foodmanager.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel;

namespace Foodmanager.Views.Foods
{
    public partial class DuePage : CustomContentPage
    {
        public DuePage()
        {
            InitializeComponent();

            BindingContext = new DueViewModel(Navigation);
        }
    }
}
