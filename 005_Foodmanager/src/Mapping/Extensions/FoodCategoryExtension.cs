/*
 * Lets a food item resolve its category by awaiting the given FoodCategoryMapper and returning its
 * result unchanged.
 */
using System.Threading.Tasks;
using SolviRo.Foodmanager;
using Foodmanager.Mapping.Models;

namespace Foodmanager.Mapping.Extensions
{
    public static class FoodCategoryExtension
    {
        public static async Task<FoodCategoryModelEx> GetCategoryMap(this FoodItemModel foodItem, FoodCategoryMapper mapper)
        {
            return await mapper.MappingModelForModel(foodItem);
        }

    }
}
