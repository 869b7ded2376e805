/*
 * Keeps one static, shared table of food categories, each made of a Guid, a numeric category id
 * and a bilingual hint. It translates between a category Guid and the FoodCategoryTypes enum
 * through that number. Besides the seven sticker categories 1001 to 1007, the table holds an entry
 * with CategoryId 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolviRo.Enums;

namespace SolviRo.Foodmanager
{
    public static class FoodCategorySource
    {
        #region Members

        /// <summary>
        /// 1007 is listed before 1006, and GetFoodCategories returns the entries in this order.
        /// </summary>
        private static readonly List<FoodCategoryModel> Categories = new List<FoodCategoryModel>
        {
            new FoodCategoryModel {Id = new Guid("FDB7E197-CEF1-4D06-8229-ED1FE6CEE94C"), CategoryId = 0,   HintForInternalUse = "alles"},
            new FoodCategoryModel {Id = new Guid("E761A677-CD5A-4DDB-9673-B529302C9FEC"), CategoryId = 1001, HintForInternalUse = "Fleisch / Meat"},
            new FoodCategoryModel {Id = new Guid("C66EE2B3-176B-4DA1-A2E6-7C804C689208"), CategoryId = 1002, HintForInternalUse = "Fisch / Fish"},
            new FoodCategoryModel {Id = new Guid("3DEA0E3F-A36C-4C44-8D96-82BD7D9C3D03"), CategoryId = 1003, HintForInternalUse = "Geflügel / Poultry"},
            new FoodCategoryModel {Id = new Guid("07E1A393-DC02-4946-920C-0A4E0B177686"), CategoryId = 1004, HintForInternalUse = "Obst + Gemüse / Fruits + Vegetables"},
            new FoodCategoryModel {Id = new Guid("2EBFA586-A1BD-489F-B479-73CDCB9C14DD"), CategoryId = 1005, HintForInternalUse = "Suppe / Soup"},
            new FoodCategoryModel {Id = new Guid("8C23CF7D-8EE1-4F2C-8074-5DDFB7B1C247"), CategoryId = 1007, HintForInternalUse = "Brot + Gebäck / Bread + Pastry"},
            new FoodCategoryModel {Id = new Guid("524DF7C4-DB4A-41F5-9832-CB0C474128A4"), CategoryId = 1006, HintForInternalUse = "Andere (kein GALNOTO QR-Sticker) / Others (no GALNOTO QR-Sticker)"},
        };

        #endregion

        /// <summary>
        /// Hands out the static list itself, so any change one caller makes to it is seen by every
        /// later caller.
        /// </summary>
        public static List<FoodCategoryModel> GetFoodCategories()
        {
            return Categories;
        }

        /// <summary>
        /// Compares the enum's int value with CategoryId, so a type whose value is 1004 yields the
        /// Guid of the 1004 entry; a value with no entry yields Guid.Empty.
        /// </summary>
        public static Guid GetCategoryIdByType(FoodCategoryTypes categoryType)
        {
            var categoryList = Categories.Where(x => x.CategoryId == (int) categoryType).ToList();
            return categoryList.Any() ? categoryList.First().Id : Guid.Empty;
        }

        /// <summary>
        /// Finds the entry by Guid and turns its CategoryId back into the enum by parsing its
        /// decimal text; an unknown Guid or a failed parse gives FoodCategoryTypes.Unknown.
        /// </summary>
        public static FoodCategoryTypes GetTypeByCategoryId(Guid categoryId)
        {
            var categoryList = Categories.Where(x => x.Id.Equals(categoryId)).ToList();

            if (categoryList.Any())
            {
                var category = categoryList.First();
                if (Enum.TryParse(category.CategoryId.ToString(), out FoodCategoryTypes categoryType))
                {
                    return categoryType;
                }
            }

            return FoodCategoryTypes.Unknown;
        }
    }
}
