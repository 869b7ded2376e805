/*
 * Drives a sort dialog with two radio-style groups, six sort fields and two directions, built by
 * ConfigureContainers in the constructor. SortBy and SortDir translate between the checked row of
 * each group and its enum value as a nullable int. Tapped rows call SortFieldChanged or
 * SortDirectionChanged to become the only checked row. The constructor seeds both groups from an
 * incoming SortConfig, and SaveCommand pops the page with a new SortConfig holding the current
 * selections. ConfigureContainers must run before SortBy or SortDir is used, because both read the
 * container lists.
 */
using EvleRel.ViewModels;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class SortViewModel : BaseViewModel
    {
        #region Fields

        private readonly INavigation _navigation;
        private List<SortFieldContainer> _fieldContainer;
        private List<SortDirectionContainer> _directionContainer;
        private readonly ICommand _saveCommand;

        #endregion

        #region Properties

        public List<SortFieldContainer> FieldContainer
        {
            get { return _fieldContainer; }
            set
            {
                _fieldContainer = value;
                OnPropertyChanged();
            }
        }

        public List<SortDirectionContainer> DirectionContainer
        {
            get { return _directionContainer; }
            set
            {
                _directionContainer = value;
                OnPropertyChanged();
            }
        }

        public int? SortBy
        {
            get
            {
                // Returns the first checked row's field as an int, or null when no row is checked.
                // SortFieldChanged and this setter both leave at most one row checked.
                var selectedItem = _fieldContainer.FirstOrDefault(x => x.State);
                return (int?)selectedItem?.SortField;
            }
            set
            {
                // A null value is ignored and leaves the current selection as it is, so it never
                // clears the group.
                if (value == null)
                {
                    return;
                }
                // Set all false
                foreach (var sortFieldContainer in _fieldContainer)
                {
                    sortFieldContainer.State = false;
                }

                // Example: a value of 1 checks the row whose SortFieldTypes converts to 1. A value
                // that matches no row leaves every row unchecked and skips the notification below,
                // so SortBy then reads null.
                var selected = _fieldContainer.FirstOrDefault(x => (int) x.SortField == value.Value);
                if (selected == null)
                {
                    return;
                }

                selected.State = true;
                // Raised only when a matching row was found and checked.
                OnPropertyChanged();
            }
        }

        public int? SortDir
        {
            get
            {
                var selectedItem = _directionContainer.FirstOrDefault(x => x.State);
                // Returns null when no direction row is checked, so a saved SortConfig may carry a
                // null SortDir.
                return (int?)selectedItem?.SortDirection;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Set all false
                foreach (var sortDirectionContainer in _directionContainer)
                {
                    sortDirectionContainer.State = false;
                }

                // As with SortBy, a value matching neither Ascending nor Descending leaves both
                // rows unchecked and raises no notification.
                var selected = _directionContainer.FirstOrDefault(x => (int)x.SortDirection == value.Value);
                if (selected == null)
                {
                    return;
                }

                selected.State = true;
                OnPropertyChanged();
            }
        }

        public ICommand SaveCommand
        {
            get { return _saveCommand; }
        }

        #endregion

        #region Constructor

        public SortViewModel(INavigation navigation, SortConfig sortConfig)
        {
            _navigation = navigation;
            ConfigureContainers();

            // Missing values become 0, which checks whichever field and direction convert to 0, if
            // any; otherwise that group starts with nothing checked. sortConfig must not be null
            // because both values are read directly.
            SortBy = sortConfig.SortBy ?? 0;
            SortDir = sortConfig.SortDir ?? 0;

            // Save is wired after the initial selection is applied, so the first state it can
            // return is the seeded one.
            _saveCommand = new Command(Finish);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Reads SortBy and SortDir at the moment of saving, so either may be null if its group has
        /// nothing checked. Any navigation exception is swallowed and the page stays open.
        /// </summary>
        public async void Finish()
        {
            try
            {
                await _navigation.PopWithResultAsync(new SortConfig
                {
                    SortBy = SortBy,
                    SortDir = SortDir
                });
            }
            catch { /* ignore */ }
        }

        #endregion

        /// <summary>
        /// Each row is created with this view model as owner, which is what lets its command call
        /// back into SortFieldChanged or SortDirectionChanged.
        /// </summary>
        private void ConfigureContainers()
        {
            var fieldContainers = new List<SortFieldContainer>
            {
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldEatingLabel,
                    SortField = SortFieldTypes.EatingDate
                },
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldWeightLabel,
                    SortField = SortFieldTypes.Weight
                },
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldServingLabel,
                    SortField = SortFieldTypes.Servings
                },
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldPackageDateLabel,
                    SortField = SortFieldTypes.PackageDate
                },
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldRememberLabel,
                    SortField = SortFieldTypes.RememberDate
                },
                new SortFieldContainer(this)
                {
                    Label = AppResources.SortFieldContentLabel,
                    SortField = SortFieldTypes.Content
                }
            };
            // Assigned through the property so the bound list refreshes. The seeding in the
            // constructor only works after this assignment has filled the list.
            FieldContainer = fieldContainers;

            var directionContainers = new List<SortDirectionContainer>
            {
                new SortDirectionContainer(this)
                {
                    Label = AppResources.SortDirectionAscending,
                    SortDirection = SortDirectionTypes.Ascending
                },
                new SortDirectionContainer(this)
                {
                    Label = AppResources.SortDirectionDescending,
                    SortDirection = SortDirectionTypes.Descending
                }
            };
            // Only these two direction rows exist, so SortDir can resolve only the two enum values
            // listed here.
            DirectionContainer = directionContainers;
        }

        /// <summary>
        /// Unchecks every field row, then checks the tapped one. Notifying both FieldContainer and
        /// SortBy refreshes bindings on the list and on the computed value, since SortBy has no
        /// backing field of its own.
        /// </summary>
        public void SortFieldChanged(SortFieldContainer item)
        {
            // Set all false
            foreach (var sortFieldContainer in _fieldContainer)
            {
                sortFieldContainer.State = false;
            }

            item.State = true;
            OnPropertyChanged("FieldContainer");
            OnPropertyChanged("SortBy");
        }

        /// <summary>
        /// Same exclusive-check step as SortFieldChanged, applied to the direction group,
        /// announcing DirectionContainer and SortDir.
        /// </summary>
        public void SortDirectionChanged(SortDirectionContainer item)
        {
            // Set all false
            foreach (var sortDirectionContainer in _directionContainer)
            {
                sortDirectionContainer.State = false;
            }

            item.State = true;
            OnPropertyChanged("DirectionContainer");
            OnPropertyChanged("SortDir");
        }

        #region Subclasses

        /// <summary>
        /// Carries the choice into and out of the dialog as nullable ints. On the way out, null
        /// means that group had no checked row; on the way in, the constructor turns null into 0.
        /// </summary>
        public class SortConfig
        {
            public int? SortBy { get; set; }
            public int? SortDir { get; set; }
        }

        #endregion
    }
}
