/*
 * Holds a user's food manager settings: due and overdue day counts, each marked with a
 * GalnotoRange of 1 to 90, and a flag for push messages.
 */
using SolviRo.Attributes;
using System;

namespace SolviRo.Foodmanager
{
    public class FoodManagerUserSettingsModel : FoodManagerModel
    {
        #region Properties
        public Guid Id { get; set; }

        [GalnotoNonDefaultValue]
        public Guid UserId { get; set; }

        [GalnotoRange(1, 90)]
        public int DueDays { get; set; }

        [GalnotoRange(1, 90)]
        public int OverdueDays { get; set; }

        public bool PushMessagesEnabled { get; set; }
        #endregion
    }
}
