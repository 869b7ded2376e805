/*
 * Describes one tray in a fridge: the fridge and tray type ids, a trimmed name, the owner, the
 * food item count and a star rating marked with a GalnotoRange of 0 to 4.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SolviRo.Attributes;
using SolviRo.Enums;

namespace SolviRo.Foodmanager
{
    /// <summary>
    /// Model for the "FridgeTray" concept
    /// </summary>
    public class FridgeTrayModel : FoodManagerModel
    {
        #region Private Members

        private string _trayName;

        #endregion
        
        #region Public Properties

        public Guid Id { get; set; }

        [Required]
        public Guid FridgeId { get; set; }

        [Required]
        public Guid FridgeTrayTypeId { get; set; }

        [GalnotoRequired]
        [GalnotoStringLength(128, MinimumLength = 1)]
        public string TrayName
        {
            // A null name is stored as an empty string; until it is first set, the getter returns
            // null.
            get => _trayName?.Trim();
            set => _trayName = value != null ? value.Trim() : string.Empty;
        }

        public string UserId { get; set; }

        public int FoodItemCount { get; set; }

        [GalnotoRange(0, 4)] 
        public int Stars { get; set; }

        #endregion
    }
}
