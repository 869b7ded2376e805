/*
 * Pairs a vacuum flag and a fridge tray star count with a remember date and an eating proposal
 * date.
 */
using System;
using SolviRo.Attributes;

namespace SolviRo.Foodmanager
{
    public class FoodManagerDateProposalModel
    {
        #region Public Properties
        public bool IsVacuum { get; set; }

        public int FridgeTrayStars { get; set; }

        public DateTime RememberDate { get; set; }
        public DateTime EatingProposalDate { get; set; }
        #endregion
    }
}
