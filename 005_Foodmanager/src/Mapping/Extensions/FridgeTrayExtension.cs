/*
 * Lets a fridge tray resolve its tray type by awaiting the given FridgeTrayTypeMapper and
 * returning its result unchanged.
 */
using SolviRo.Foodmanager;
using System.Threading.Tasks;

namespace Foodmanager.Mapping.Extensions
{
    public static class FridgeTrayExtension
    {
        public static async Task<FridgeTrayTypeModel> GetTrayTypeMap(this FridgeTrayModel fridgeTray, FridgeTrayTypeMapper mapper)
        {
            return await mapper.MappingModelForModel(fridgeTray);
        }
    }
}
