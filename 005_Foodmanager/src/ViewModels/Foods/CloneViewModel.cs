using System.Windows.Input;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    /// <summary>
    /// Lets the user choose which fields of a found item to copy; Save pops with a new item that holds only
    /// those (dates not copied stay default).
    /// </summary>
    public class CloneViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;

        public FoodItemContainer FoodItem { get; }

        /// <summary>
        /// Dates default to not copied; every other group defaults to copied.
        /// </summary>
        public bool CopyDetails { get; set; } = true;
        public bool CopyCategory { get; set; } = true;
        public bool CopyFridgeTray { get; set; } = true;
        public bool CopyPackageDate { get; set; }
        public bool CopyRememberDate { get; set; }
        public bool CopyEatingDate { get; set; }
        public bool CopyVacuum { get; set; } = true;
        public bool CopyAmount { get; set; } = true;
        public bool CopyNotes { get; set; } = true;

        public ICommand SaveCommand { get; }

        public CloneViewModel(INavigation navigation, FoodItemModel foodItem)
        {
            _navigation = navigation;
            FoodItem = new FoodItemContainer(foodItem);
            Title = AppResources.CloneFoodItem;
            SaveCommand = new Command(Save);
        }

        /// <summary>
        /// Runs from a Command, hence async void: the caller cannot await it or observe its
        /// exceptions.
        /// </summary>
        private async void Save()
        {
            var source = FoodItem.Model;
            // Any field not switched on below keeps the default of a fresh FoodItemModel.
            var clone = new FoodItemModel();
            // Details, manufacturer and EAN code are copied as one choice.
            if (CopyDetails)
            {
                clone.FoodItemDetails = source.FoodItemDetails;
                clone.Manufacturer = source.Manufacturer;
                clone.EANCode = source.EANCode;
            }
            if (CopyCategory)
                clone.FoodCategoryId = source.FoodCategoryId;
            // Fridge and tray ids and names are copied together, so the clone never holds a tray
            // without its fridge or a name without its id.
            if (CopyFridgeTray)
            {
                clone.FridgeId = source.FridgeId;
                clone.FridgeName = source.FridgeName;
                clone.FridgeTrayId = source.FridgeTrayId;
                clone.FridgeTrayName = source.FridgeTrayName;
            }
            if (CopyPackageDate)
                clone.PackageDate = source.PackageDate;
            if (CopyRememberDate)
                clone.RememberDate = source.RememberDate;
            if (CopyEatingDate)
                clone.EatingDate = source.EatingDate;
            if (CopyVacuum)
                clone.IsVacuum = source.IsVacuum;
            // Weight and servings are copied as one choice.
            if (CopyAmount)
            {
                clone.WeightInGrams = source.WeightInGrams;
                clone.Servings = source.Servings;
            }
            if (CopyNotes)
                clone.AdditionalDescription = source.AdditionalDescription;

            // An exception leaving an async void method is rethrown on the synchronization
            // context. This catch keeps a failed pop from propagating there.
            try
            {
                await _navigation.PopWithResultAsync(clone);
            }
            catch { /* ignore */ }
        }
    }
}
