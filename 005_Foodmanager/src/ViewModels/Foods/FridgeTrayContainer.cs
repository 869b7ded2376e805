/*
 * Holds one selectable entry for FridgeTrayPickerViewModel: a primary and secondary label, an
 * integer rating, the tray model it stands for and a checked State. Every setter raises a change
 * notification, even when the value is unchanged, so bound cells stay current. The entry's command
 * passes the entry itself to the view model's FridgeTrayPicked, which decides what selection
 * means. The pattern matches FridgeFilterContainer.
 */
using System.Windows.Input;
using Ralmero.Forms.ViewModels;
using SolviRo.Foodmanager;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class FridgeTrayContainer : Container<object, FridgeTrayPickerViewModel>
    {
        #region variables
        private bool _state;
        /// <summary>
        /// The model behind the entry; the labels and rating are stored separately and are not
        /// derived from it here.
        /// </summary>
        private FridgeAndTrayInformationModel _tray;
        private string _label;
        private string _secondaryLabel;
        /// <summary>
        /// No range check is applied here; any int is accepted and shown as given.
        /// </summary>
        private int _rating;
        private ICommand _itemSelectedCommand;
        #endregion

        public bool State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                OnPropertyChanged();
            }
        }
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
                OnPropertyChanged();
            }
        }
        public string SecondaryLabel
        {
            get
            {
                return _secondaryLabel;
            }
            set
            {
                _secondaryLabel = value;
                OnPropertyChanged();
            }
        }
        public int Rating
        {
            get
            {
                return _rating;
            }
            set
            {
                _rating = value;
                OnPropertyChanged();
            }
        }
        public FridgeAndTrayInformationModel Tray
        {
            get
            {
                return _tray;
            }
            set
            {
                _tray = value;
                OnPropertyChanged();
            }
        }
        public ICommand ItemSelectedCommand
        {
            get
            {
                return _itemSelectedCommand;
            }
        }

        /// <summary>
        /// The base receives null as its model, because the entry's data lives in its own
        /// properties.
        /// </summary>
        public FridgeTrayContainer(FridgeTrayPickerViewModel viewModel) : base(null, viewModel)
        {
            _itemSelectedCommand = new Command(StateChanged);
        }

        /// <summary>
        /// Does not change State itself; any change comes from FridgeTrayPicked.
        /// </summary>
        protected virtual void StateChanged()
        {
            ViewModel.FridgeTrayPicked(this);
        }

    }
}
