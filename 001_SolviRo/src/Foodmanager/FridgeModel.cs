/*
 * Holds a fridge's id, owner, name, description, control level, ownership flag and food item
 * count. The name and description are trimmed.
 */
using SolviRo.Attributes;
using System;

namespace SolviRo.Foodmanager
{
    /// <summary>
    /// Model for the 'Fridge' (=device) concept
    /// </summary>
    public class FridgeModel : FoodManagerModel
    {
        #region Members
        private string _fridgeName;
        private string _fridgeDescription;
        #endregion

        #region Properties

        public Guid Id { get; set; }

        public string UserId { get; set; }

        [GalnotoRequired]
        [GalnotoStringLength(128, MinimumLength = 1)]
        public string FridgeName
        {
            // A null name is stored as an empty string and other input is trimmed; until it is
            // first set, the getter returns null. FridgeDescription follows the same rule.
            get => _fridgeName?.Trim();
            set => _fridgeName = value != null ? value.Trim() : string.Empty;
        }

        public string FridgeDescription
        {
            get => _fridgeDescription?.Trim();
            set => _fridgeDescription = value != null ? value.Trim() : string.Empty;
        }

        public bool IsOwnedByMe { get; set; }

        public int ControlAuthorizationLevel { get; set; }

        public int FoodItemCount { get; set; }

        #endregion
    }
}
