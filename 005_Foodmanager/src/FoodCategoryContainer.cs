/*
 * Wraps a food category model for a list view. A selected flag switches the exposed icon between
 * the model's active and inactive image. A command reports a tap back to the owning ListViewModel
 * through FilterSelected, passing this container so the view model knows which category was
 * picked.
 */
using Ralmero.Forms.ViewModels;
using System.ComponentModel;
using System.Windows.Input;

using Xamarin.Forms;

using Foodmanager.ViewModels;
using Foodmanager.ViewModels.Foods;
using Foodmanager.Mapping.Models;

namespace Foodmanager
{
    public class FoodCategoryContainer : Container<FoodCategoryModelEx, ListViewModel>
    {
        private bool _isInSelectedState;
        public bool IsInSelectedState
        {
            get { return _isInSelectedState; }
            set
            {
                // Icon has no field of its own and is computed from this flag, so bindings to Icon
                // must be told to refresh here as well, or the shown image would not change.
                _isInSelectedState = value;
                OnPropertyChanged(nameof(IsInSelectedState));
                OnPropertyChanged(nameof(Icon));
            }
        }

        public ImageSource Icon
        {
            get
            {
                if (_isInSelectedState)
                    return Model.ActiveIcon;
                else
                    return Model.InactiveIcon;
            }
        }

        private ICommand _itemSelectedCommand;
        public ICommand ItemSelectedCommand { get { return _itemSelectedCommand; } }

        public FoodCategoryContainer(FoodCategoryModelEx model, ListViewModel viewModel) : base(model, viewModel)
        {
            // Created once per container and reused for every tap; ItemSelected takes no
            // parameter, so the container itself identifies the category.
            _itemSelectedCommand = new Command(ItemSelected);
        }

        private void ItemSelected()
        {
            ViewModel.FilterSelected(this);
        }
    }

}
