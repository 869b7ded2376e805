/*
 * Holds one selectable entry in the fridge filter list: a label, a nullable fridge Id and a
 * checked State, each raising a change notification for its bound cell. Its command hands the
 * entry back to FilterViewModel.FridgeFilterChanged, which unchecks the other entries.
 */
using System;
using System.Windows.Input;
using Ralmero.Forms.ViewModels;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class FridgeFilterContainer : Container<object, FilterViewModel>
    {
        #region variables
        private bool _state;
        /// <summary>
        /// Null marks the "All" entry that FilterViewModel inserts.
        /// </summary>
        private Guid? _id;
        private string _label;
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
        public Guid? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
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

        public FridgeFilterContainer(FilterViewModel viewModel) : base(null, viewModel)
        {
            _itemSelectedCommand = new Command(StateChanged);
        }

        /// <summary>
        /// Leaves State alone; the view model sets it for all entries.
        /// </summary>
        protected virtual void StateChanged()
        {
            ViewModel.FridgeFilterChanged(this);
        }

    }
}
