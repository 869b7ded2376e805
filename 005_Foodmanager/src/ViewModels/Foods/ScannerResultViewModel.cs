/*
 * Shows the matches for one scanned barcode and returns the user's choice to whatever opened this
 * page as a modal. On appearing, LoadData queries EanDataApi with the barcode text, wraps each hit
 * in a ScanResultContainer and updates IsLoading and IsEmpty. If there are no hits, it alerts the
 * user and closes the modal with a null result. Selecting an entry maps its scan result to a food
 * item and pops the modal with it. AbortCommand pops with null, and navigation exceptions on
 * either pop are swallowed.
 */
using Acr.UserDialogs;
using ZXing;
using SolviRo.Converters;
using IxtaTia.Api;
using EvleRel.ViewModels;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Mapping.Models;
using Foodmanager.Views.Foods;
using System;
using System.Collections.Generic;
using System.Linq;
using SolviRo.Foodmanager;

namespace Foodmanager.ViewModels.Foods
{
    public class ScannerResultViewModel : BaseViewModel
    {
        #region Fields

        private readonly Xamarin.Forms.INavigation _navigation;
        /// <summary>
        /// Only the barcode's Text is used, as the key for the lookup.
        /// </summary>
        private readonly Result _barcode;
        private bool _isLoading;
        private bool _isEmpty;
        private List<ScanResultContainer> _results;
        private ScanResultContainer _selectedResult;
        private readonly System.Windows.Input.ICommand _abortCommand;

        #endregion

        #region Properties

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged();
            }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                _isEmpty = value;
                OnPropertyChanged();
            }
        }
        public List<ScanResultContainer> Results
        {
            get { return _results; }
            set
            {
                _results = value;
                OnPropertyChanged();
            }
        }

        public ScanResultContainer SelectedResult
        {
            get { return _selectedResult; }
            set
            {
                // Ignoring a repeated assignment of the same entry means one pick triggers
                // SelectResult, and thus the modal pop, at most once.
                if (value == _selectedResult)
                {
                    return;
                }
               
                _selectedResult = value;
                OnPropertyChanged();
                // Clearing the selection to null only notifies the view; it does not navigate.
                if (_selectedResult != null)
                {
                    SelectResult(_selectedResult);
                }
            }
        }

        public System.Windows.Input.ICommand AbortCommand
        {
            get { return _abortCommand; }
        }

        #endregion

        #region Constructor

        public ScannerResultViewModel(Xamarin.Forms.INavigation navigation, Result result)
        {
            _navigation = navigation;
            _barcode = result;
            // Abort always receives null here, so cancelling hands no result back to the caller.
            _abortCommand = new Xamarin.Forms.Command(() => Abort(null));

            Title = AppResources.BarcodeScanTitle;
            // Starts in the loading state so the view shows progress before OnAppearing triggers
            // LoadData.
            IsLoading = true;
        }

        #endregion

        #region Public methods

        public override void OnAppearing()
        {
            base.OnAppearing();
            LoadData();
        }

        #endregion

        #region Event handler

        private async void SelectResult(ScanResultContainer result)
        {
            try
            {
                // The caller receives a mapped food item, not the raw scan result.
                await _navigation.PopModalWithResultAsync(EanResultToFoodItemMapper.MapFromEanScanResult(result.Model));
            }
            catch { /* Ignore */ }
        }

        #endregion

        #region Commands

        private async void Abort(Result result)
        {
            try
            {
                await _navigation.PopModalWithResultAsync(result);
            }
            catch { /* Ignore */ }
        }

        #endregion

        #region Private methods

        public void LoadData()
        {
            HandlePossibleException(async () =>
            {
                IsLoading = true;
                var items = await GetApi<EanDataApi>().EanDataGetEanResultsAsync(_barcode.Text);
                Results = items.Select(x => new ScanResultContainer(x, this)).ToList();
                IsLoading = false;

                // Checks the field just set through Results. With no hits the user is alerted and
                // the modal closes with a null result, so an empty lookup does not leave the page
                // open.
                if (!_results.Any())
                {
                    IsEmpty = true;
                    await UserDialogs.Instance.AlertAsync(AppResources.BarcodeScanNoItemsAvailable,
                        AppResources.Error, AppResources._Ok);

                    Abort(null);
                }
                else
                {
                    IsEmpty = false;
                }
            }, ex =>
            {
                // On failure the page stays open with loading stopped and the empty state shown;
                // unlike the no-hits case, there is no alert and no automatic close.
                IsLoading = false;
                IsEmpty = true;
            });
        }

        #endregion
    }
}
