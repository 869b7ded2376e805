/*
 * Extends FoodCategoryModel with display data derived from its integer CategoryId: validity,
 * color, active and inactive icons and a localized name. Each property casts CategoryId to
 * CategoryTypes and indexes one of the per-instance dictionaries, so an id with no entry in that
 * dictionary throws KeyNotFoundException. The two constructors fill the base fields either from
 * separate values or from an existing FoodCategoryModel.
 */
using System;
using System.Collections.Generic;
using SolviRo.Foodmanager;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.Mapping.Models
{
    /// <summary>
    /// When you want to extend Model by some functionality
    /// </summary>
    public class FoodCategoryModelEx : FoodCategoryModel
    {
        /// <summary>
        /// Only this map has an Unknown key, so for Unknown IsValidFoodCategory returns false while
        /// every other display property throws. All has entries in every map but is marked invalid
        /// here.
        /// </summary>
        private readonly Dictionary<CategoryTypes, bool> ValidFoodCategoryMap = new Dictionary<CategoryTypes, bool>() {
            { CategoryTypes.Unknown, false },
            { CategoryTypes.All, false },
            { CategoryTypes.Meat, true },
            { CategoryTypes.Fish, true },
            { CategoryTypes.Poultry, true },
            { CategoryTypes.Vegetable, true },
            { CategoryTypes.Soup, true },
            { CategoryTypes.Pastry, true },
            { CategoryTypes.Others, true },
        };

        /// <summary>
        /// Colors come from byte RGB components, for example Meat gives 205, 23, 25.
        /// </summary>
        private readonly Dictionary<CategoryTypes, Color> ColorMap = new Dictionary<CategoryTypes, Color>()
        {
            { CategoryTypes.All, Color.FromRgb(122, 56, 141) },
            { CategoryTypes.Meat, Color.FromRgb(205, 23, 25) },
            { CategoryTypes.Fish, Color.FromRgb(50, 85, 153) },
            { CategoryTypes.Poultry, Color.FromRgb(255, 215, 25) },
            { CategoryTypes.Vegetable, Color.FromRgb(63, 165, 53) },
            { CategoryTypes.Soup, Color.FromRgb(128, 61, 46) },
            { CategoryTypes.Pastry, Color.FromRgb(240, 128, 29) },
            { CategoryTypes.Others, Color.FromRgb(146, 146, 146) },
        };

        /// <summary>
        /// Icons are file image sources named by resource, and Others uses the "misc" files.
        /// </summary>
        private readonly Dictionary<CategoryTypes, ImageSource> ActiveIconMap = new Dictionary<CategoryTypes, ImageSource>() {
            { CategoryTypes.All, new FileImageSource() { File = "category_all" } },
            { CategoryTypes.Meat, new FileImageSource() { File = "category_meat" } },
            { CategoryTypes.Fish, new FileImageSource() { File = "category_fish" } },
            { CategoryTypes.Poultry, new FileImageSource() { File = "category_poultry" } },
            { CategoryTypes.Vegetable, new FileImageSource() { File = "category_vegetable" } },
            { CategoryTypes.Soup, new FileImageSource() { File = "category_soup" } },
            { CategoryTypes.Pastry, new FileImageSource() { File = "category_pastry" } },
            { CategoryTypes.Others, new FileImageSource() { File = "category_misc" } },
        };

        /// <summary>
        /// Each inactive file name is the matching active name with "_inactive" added.
        /// </summary>
        private readonly Dictionary<CategoryTypes, ImageSource> InactiveIconMap = new Dictionary<CategoryTypes, ImageSource>() {
            { CategoryTypes.All, new FileImageSource() { File = "category_all_inactive" } },
            { CategoryTypes.Meat, new FileImageSource() { File = "category_meat_inactive" } },
            { CategoryTypes.Fish, new FileImageSource() { File = "category_fish_inactive" } },
            { CategoryTypes.Poultry, new FileImageSource() { File = "category_poultry_inactive" } },
            { CategoryTypes.Vegetable, new FileImageSource() { File = "category_vegetable_inactive" } },
            { CategoryTypes.Soup, new FileImageSource() { File = "category_soup_inactive" } },
            { CategoryTypes.Pastry, new FileImageSource() { File = "category_pastry_inactive" } },
            { CategoryTypes.Others, new FileImageSource() { File = "category_misc_inactive" } },
        };

        /// <summary>
        /// The strings are read from AppResources when the instance is created, so they follow the
        /// culture in effect at construction, not when Name is read.
        /// </summary>
        private readonly Dictionary<CategoryTypes, string> NameMap = new Dictionary<CategoryTypes, string>()
        {
            { CategoryTypes.All, AppResources.CategoryTypeAll },
            { CategoryTypes.Meat, AppResources.CategoryTypeMeat },
            { CategoryTypes.Fish, AppResources.CategoryTypeFish },
            { CategoryTypes.Poultry, AppResources.CategoryTypePoultry },
            { CategoryTypes.Vegetable, AppResources.CategoryTypeVegetable },
            { CategoryTypes.Soup, AppResources.CategoryTypeSoup },
            { CategoryTypes.Pastry, AppResources.CategoryTypePastry },
            { CategoryTypes.Others, AppResources.CategoryTypeOthers },
        };

        #region Enums
        // Provide same values as an appropriate food [DB] database item record: Category = Int32
        public enum CategoryTypes
        {
            Unknown = -1,
            All = 0,

            /// <summary>
            /// The values must equal the integer category stored on the record, because
            /// CategoryType is a direct cast. Pastry is 1007 and Others is 1006, so the declaration
            /// order does not follow the numbers.
            /// </summary>
            Meat = 1001,
            Fish = 1002,
            Poultry = 1003,
            Vegetable = 1004,
            Soup = 1005,
            Pastry = 1007,
            Others = 1006,
        };
        #endregion

        #region Properties
        private CategoryTypes CategoryType
        {
            // There is no range check. A CategoryId of 1004 becomes Vegetable, while 1008 becomes
            // an undeclared CategoryTypes value that every map lookup rejects with
            // KeyNotFoundException.
            get { return (CategoryTypes)CategoryId; }
        }

        /*
         * This is like this because Blank category does not need to be shown/used
         */
        public bool IsValidFoodCategory
        {
            get
            {
                // Returns false for Unknown and All and true for the seven food categories; ids
                // outside the enum throw.
                return ValidFoodCategoryMap[CategoryType];
            }
        }

        public Color ColorCode
        {
            get
            {
                return ColorMap[CategoryType];
            }
        }

        public ImageSource ActiveIcon
        {
            get
            {
                return ActiveIconMap[CategoryType];
            }
        }

        public ImageSource InactiveIcon
        {
            get
            {
                return InactiveIconMap[CategoryType];
            }
        }

        public string Name
        {
            get
            {
                return NameMap[CategoryType];
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The parameter names match the base properties, so "this." is needed to assign them. With
        /// no arguments CategoryId is 0, which maps to All.
        /// </summary>
        public FoodCategoryModelEx(Guid Id = default, int CategoryId = default, string HintForInternalUse = null, DateTime Created = default, DateTime? Deleted = default)
        {
            this.Id = Id;
            this.CategoryId = CategoryId;
            this.HintForInternalUse = HintForInternalUse;
            this.Created = Created;
            this.Deleted = Deleted;
        }

        /// <summary>
        /// Copies the five base fields one by one. A null model throws NullReferenceException at
        /// the first read, and fields are copied only if they are listed here.
        /// </summary>
        public FoodCategoryModelEx(FoodCategoryModel model)
        {
            this.Id = model.Id;
            this.CategoryId = model.CategoryId;
            this.HintForInternalUse = model.HintForInternalUse;
            this.Created = model.Created;
            this.Deleted = model.Deleted;
        }
        #endregion
    }
}
