/*
 * Links a user to a push notification token and a push user id. All three strings carry
 * GalnotoRequired and GalnotoNonDefaultValue, and the creation and deletion times are inherited.
 */
using SolviRo.Attributes;
using System;

namespace SolviRo.Foodmanager
{
    public class FoodManagerPushTokenModel : FoodManagerModel
    {
        #region Public Properties
        public Guid Id { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string Token { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string PushUserId { get; set; }
        #endregion
    }
}
