/*
 * Represents one food item stored on a fridge tray, with its category, description, amounts, dates
 * and codes, plus the owner, sharing and display details sent along with it. The setters normalize
 * string input, and key fields carry Galnoto validation attributes.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Enums;
using SolviRo.Utility;

namespace SolviRo.Foodmanager
{
    public class FoodItemModel : FoodManagerModel
    {
        #region Members

        private string _foodItemDetails;
        private int? _weightInGrams;
        private double? _servings;
        private string _additionalDescription;
        private string _EANCode;
        private string _foodItemCode;

        #endregion

        
        #region Public Properties

        public Guid Id { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid FridgeTrayId { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid FoodCategoryId { get; set; }

        [GalnotoRequired]
        [GalnotoMinLength(1)]
        public string FoodItemDetails
        {
            get => _foodItemDetails?.Trim();
            // A null input is stored as an empty string and any other input is trimmed; the getter
            // trims again, and it returns null only while the field has never been set.
            set => _foodItemDetails = value != null ? value.Trim() : string.Empty;
        }
        
        public int? WeightInGrams
        {
            get
            {
                // A read never gives null: an unset or null weight comes back as 0, so this
                // property cannot tell a missing weight from zero.
                return _weightInGrams ?? 0;
            }
            set
            {
                _weightInGrams = value;
            }
        }

        public double? Servings
        {
            get
            {
                // Follows the same rule as WeightInGrams: a null serving count reads as 0.
                return _servings ?? 0;
            }
            set
            {
                _servings = value;
            }
        }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime PackageDate { get; set; }

        public DateTime EatingDate { get; set; }
        public DateTime RememberDate { get; set; }
        public DateTime? TakenDate { get; set; }

        public string AdditionalDescription
        {
            get => _additionalDescription?.Trim();
            set => _additionalDescription = value != null ? value.Trim() : string.Empty;
        }

        public bool IsVacuum { get; set; }

        public string EANCode
        {
            get => _EANCode?.Trim();
            set => _EANCode = value != null ? value.Trim() : string.Empty;
        }

        public string UserId { get; set; }

        public string ImageUri { get; set; }
        public bool IsDue { get; set; }
        public bool IsOverdue { get; set; }
        public bool IsOwnedByMe { get; set; }
        public int ControlLevel { get; set; }
        public Guid ImageId { get; set; }
        public string FridgeName { get; set; }
        public string FridgeTrayName { get; set; }
        public Guid FridgeId { get; set; }
        public string Manufacturer { get; set; }

        [GalnotoEmptyOrMinLength(4)]
        [GalnotoFoodCodeString]
        public string FoodItemCode
        {
            // Unlike the other strings here, the food code is not trimmed on write or on read;
            // null becomes an empty string on either side.
            get => _foodItemCode == null ? string.Empty : _foodItemCode;
            set => _foodItemCode = value == null ? string.Empty : value;
        }
        #endregion
    }
}
