/*
 * Food category record pairing a Guid key with an integer CategoryId and an internal note.
 */
using System;

namespace SolviRo.Foodmanager
{
    public class FoodCategoryModel : FoodManagerModel
    {
        public Guid Id { get; set; }

        public int CategoryId { get; set; }

        public string HintForInternalUse { get; set; }
    }
}
