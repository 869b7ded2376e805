/*
 * Provides selectable rows for the sort dialog. A shared base holds a label, a checked State and a
 * command the row binds to. Two subclasses add either a sort field or a sort direction. When the
 * command runs, the subclass reports itself to the owning SortViewModel, which unchecks all rows
 * of that group and then checks this one. The wrapped container model is null; each row's data
 * lives in its own properties.
 */
using Ralmero.Forms.Helpers;
using Ralmero.Forms.ViewModels;
using Foodmanager.ViewModels.Foods;
using System.Windows.Input;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public abstract class BaseSortContainer : Container<object, SortViewModel>
    {
        #region Fields

        private bool _state;
        private string _label;
        private readonly ICommand _itemSelectedCommand;

        #endregion

        #region Properties

        public bool State
        {
            get { return _state; }
            set
            {
                _state = value;
                OnPropertyChanged();
            }
        }

        public string Label
        {
            get { return _label; }
            set
            {
                _label = value;
                OnPropertyChanged();
            }
        }

        public ICommand ItemSelectedCommand
        {
            get { return _itemSelectedCommand; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Null is passed as the container model because the row keeps everything it needs in
        /// Label, State and the subclass property.
        /// </summary>
        protected BaseSortContainer(SortViewModel viewModel) : base(null, viewModel)
        {
            // The command calls the virtual StateChanged, so the base class needs no knowledge of
            // which group a row belongs to.
            _itemSelectedCommand = new Command(StateChanged);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Does nothing in the base. The command never flips State itself; subclasses delegate that
        /// to the view model.
        /// </summary>
        protected virtual void StateChanged() { }

        #endregion
    }

    public class SortFieldContainer : BaseSortContainer
    {
        #region Properties

        private SortFieldTypes _sortField;
        public SortFieldTypes SortField
        {
            get { return _sortField; }
            set
            {
                _sortField = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        public SortFieldContainer(SortViewModel viewModel) : base(viewModel) { }

        #endregion

        #region Event handler

        protected override void StateChanged()
        {
            // SortViewModel clears State on every field row before setting it on this one and
            // announces SortBy.
            ViewModel.SortFieldChanged(this);
        }

        #endregion
    }

    public class SortDirectionContainer : BaseSortContainer
    {
        #region Properties

        private SortDirectionTypes _sortDirection;
        public SortDirectionTypes SortDirection
        {
            get { return _sortDirection; }
            set
            {
                _sortDirection = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        public SortDirectionContainer(SortViewModel viewModel) : base(viewModel) { }

        #endregion

        #region Event handler

        protected override void StateChanged()
        {
            // SortViewModel clears State on every direction row before setting it on this one and
            // announces SortDir.
            ViewModel.SortDirectionChanged(this);
        }

        #endregion
    }
    
}
