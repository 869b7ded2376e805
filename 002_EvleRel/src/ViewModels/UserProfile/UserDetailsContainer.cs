/*
 * Wraps a user details model for profile screens: it exposes a sorted country list in German or
 * English, the selected country and its index, an image path and name fields. Choosing a country
 * writes its key back into the model. The constructor's initial selection does the same, so a
 * model with no country gets one derived from the device locale. ImagePath prefers a locally set
 * path, which also marks an upload as pending, over the model's remote image URI with a width
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Account;
using SolviRo.Common;
using SolviRo.Const;
using EvleRel.Connect;
using EvleRel.Localization;
using Ralmero.Forms;
using Ralmero.Forms.ViewModels;
using Xamarin.Essentials;

namespace EvleRel.ViewModels.UserProfile
{
    public class UserDetailsContainer : Container<UserDetailsModel, BaseViewModel>
    {
        private string _selectedCountry;
        private int _selectedCountryIndex;
        private List<string> _countryList;
        private string _imagePath;
        private ImageSize _imageSize;

        public string SelectedCountry {
            get { return _selectedCountry; }
            set
            {
                // Null and unchanged values are ignored, so the model is rewritten only on a real
                // change.
                if (value != null && !value.Equals(_selectedCountry))
                {
                    _selectedCountry = value;
                    OnPropertyChanged();
                    UpdateCountryFromName(_selectedCountry);
                }
            }
        }

        public int SelectedCountryIndex
        {
            get
            {
                return _selectedCountryIndex;
            }
            set
            {
                // Raises only on change; -1 arrives here when the selected name is not in the
                // list.
                if (_selectedCountryIndex != value)
                {
                    _selectedCountryIndex = value;
                    OnPropertyChanged();
                }
            }
        }

        public List<string> CountryList
        {
            get
            {
                return _countryList;
            }
            set
            {
                _countryList = value;
                OnPropertyChanged();
            }
        }

        public string ImagePath
        {
            get
            {
                // A locally set path wins over the remote image.
                if (!string.IsNullOrEmpty(_imagePath))
                {
                    return _imagePath;
                }

                if (!string.IsNullOrEmpty(Model?.UserImageUri))
                {
                    // Appends the width as a further query parameter using the enum's numeric
                    // value; with Medium, "…?id=1" becomes "…?id=1&width=512".
                    return $"{Model?.UserImageUri}&width={(int)_imageSize}";
                }

                return null;
            }
            set
            {
                _imagePath = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Checks for null, not empty, so an empty path counts as pending while ImagePath falls
        /// back to the remote image.
        /// </summary>
        public bool UploadPending => _imagePath != null;

        /// <summary>
        /// Joins first and last name with a space; a missing model or missing names yield a single
        /// space.
        /// </summary>
        public string UserInitials => (Model?.Firstname ?? string.Empty) + " "
            + (Model?.Lastname ?? string.Empty);

        /// <summary>
        /// Read from Storage, not from the model.
        /// </summary>
        public string Username => Storage.Username;

        /// <summary>
        /// Each value is the number passed as the width in ImagePath.
        /// </summary>
        public enum ImageSize {
            XXLarge = 2160,
            XLarge = 1440,
            Large = 1080,
            XXBig = 800,
            XBig = 768,
            Big = 736,
            XXMedium = 720,
            XMedium = 640,
            Medium = 512,
            Small = 320,
            Mini = 256,
            Micro = 128
        }

        public UserDetailsContainer(UserDetailsModel model, BaseViewModel viewModel, ImageSize imageSize = ImageSize.Medium) : base(model, viewModel)
        {
            // Stored before ImagePath is announced, so the first read uses the requested width.
            _imageSize = imageSize;
            OnPropertyChanged(nameof(ImagePath));
            OnPropertyChanged(nameof(UserInitials));
            OnPropertyChanged(nameof(Username));
            // Runs the initial country selection, which can also write Model.Country.
            SetCountryPickerData(model?.Country);
        }

        private void SetCountryPickerData(string countryKey)
            {
                // Only the exact culture names "de-DE" and "de" get the German list; every other
                // culture gets English.
                var cultureInfo = EvleRel.Resolve<ILocale>().GetCurrentCultureInfo();
                CountryList = cultureInfo.Name == "de-DE" || cultureInfo.Name == "de"
                    ? Countries.GetCountryGermanList()
                    : Countries.GetCountryEnglishList();
                // Sorted in place, so the index found below matches the order the picker shows.
                CountryList.Sort();

                // fallback if the given key is not there, derive it from the current locale
                if (string.IsNullOrEmpty(countryKey))
                {
                    var countryName = EvleRel.Resolve<ILocale>().GetCurrentLocaleCountryName();
                    // For a name such as "en-US", the part after the dash gives "us"; a name
                    // without a dash is lowercased whole.
                    if (countryName.Contains("-"))
                    {
                        var parts = countryName.Split('-');
                        if (parts.Length > 1)
                        {
                            countryKey = parts[1].ToLower();
                        }
                    }
                    else
                    {
                        countryKey = countryName.ToLower();
                    }
                }

                try
                {
                    SelectedCountry = cultureInfo.Name == "de-DE" || cultureInfo.Name == "de"
                        ? Countries.GetNameByKeyGerman(countryKey)
                        : Countries.GetNameByKeyEnglish(countryKey);
                    // IndexOf yields -1 when the name is not in the list.
                    SelectedCountryIndex = _countryList.IndexOf(SelectedCountry);
                }
                catch (Exception e)
                {
                    // Lookup failures are reported and not rethrown, so the picker keeps whatever
                    // values it already has.
                    ErrorHandler.Instance.ReportError(e);
                }
            }

        private void UpdateCountryFromName(string country)
        {
            if (Model != null)
            {
                // The key is looked up with CultureInfo.CurrentCulture, not with the ILocale
                // culture used to pick the list.
                Model.Country = Countries.GetKeyByName(CultureInfo.CurrentCulture, country);
            }
        }
    }
}
