/*
 * Abstract base for food manager models, adding a creation time and an optional deletion time to
 * GalnotoModel.
 */
using System;
using SolviRo.Common;

namespace SolviRo.Foodmanager
{
    public abstract class FoodManagerModel : GalnotoModel
    {
        #region Public Properties

        public DateTime Created { get; set; }
        public DateTime? Deleted { get; set; }

        #endregion
    }
}
