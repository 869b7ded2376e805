/*
 * Request body naming, by Guid, the food item to share.
 */
using System;

namespace SolviRo.Dto
{
    public class CreateFoodItemShareDto
    {
        public Guid FoodItemId { get; set; }
    }
}
