/*
 * Maps food category Guids to QR sticker category numbers and to localized names. Two tables hold
 * the same seven Guids, paired with sticker numbers 1001 to 1007. One is a private list built once
 * per helper instance, which carries English and German names. The other is a list of
 * FoodCategoryModel that GetFoodTypes creates anew on every call. The sticker lookup searches the
 * second table and the name lookup searches the first, so both must be kept in step when a
 * category is added or changed. Both lookups throw KeyNotFoundException for a Guid they lack, such
 * as the CategoryId 0 entry in FoodCategorySource.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolviRo.Foodmanager.Consts
{
    public class FoodManagerHelper
    {
        /// <summary>
        /// Filled once in the constructor and not changed afterwards by this class; each entry's
        /// CategoryName dictionary holds an "en" name and a "de" name.
        /// </summary>
        private List<FoodCategoryMetaContainer> _categoryMetaData;

        /// <summary>
        /// Each Guid here must match the Guid paired with the same sticker number in GetFoodTypes,
        /// because the two lookups rely on separate tables.
        /// </summary>
        public FoodManagerHelper()
        {
            _categoryMetaData = new List<FoodCategoryMetaContainer>()
            {
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("E761A677-CD5A-4DDB-9673-B529302C9FEC"),
                    StickerCategoryId = 1001,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Meat"},
                        { "de", "Fleisch"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("C66EE2B3-176B-4DA1-A2E6-7C804C689208"),
                    StickerCategoryId = 1002,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Fish"},
                        { "de", "Fisch"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("3DEA0E3F-A36C-4C44-8D96-82BD7D9C3D03"),
                    StickerCategoryId = 1003,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Poultry"},
                        { "de", "Geflügel"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("07E1A393-DC02-4946-920C-0A4E0B177686"),
                    StickerCategoryId = 1004,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Fruits & Vegetables"},
                        { "de", "Obst & Gemüse"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("2EBFA586-A1BD-489F-B479-73CDCB9C14DD"),
                    StickerCategoryId = 1005,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Soup"},
                        { "de", "Suppe"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("524DF7C4-DB4A-41F5-9832-CB0C474128A4"),
                    StickerCategoryId = 1006,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Others"},
                        { "de", "Andere"}
                    }
                },
                new FoodCategoryMetaContainer()
                {
                    Id = Guid.Parse("8C23CF7D-8EE1-4F2C-8074-5DDFB7B1C247"),
                    StickerCategoryId = 1007,
                    CategoryName = new Dictionary<string, string>()
                    {
                        { "en", "Bread"},
                        { "de", "Brot"}
                    }
                }
            };
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it without affecting later calls;
        /// HintForInternalUse holds lower-case English words, not the display names.
        /// </summary>
        public List<FoodCategoryModel> GetFoodTypes()
        {
            return new List<FoodCategoryModel>()
            {
                new FoodCategoryModel
                {
                    Id = Guid.Parse("E761A677-CD5A-4DDB-9673-B529302C9FEC"),
                    CategoryId = 1001,
                    HintForInternalUse = "meat"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("C66EE2B3-176B-4DA1-A2E6-7C804C689208"),
                    CategoryId = 1002,
                    HintForInternalUse = "fish"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("3DEA0E3F-A36C-4C44-8D96-82BD7D9C3D03"),
                    CategoryId = 1003,
                    HintForInternalUse = "poultry"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("07E1A393-DC02-4946-920C-0A4E0B177686"),
                    CategoryId = 1004,
                    HintForInternalUse = "vegetable"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("2EBFA586-A1BD-489F-B479-73CDCB9C14DD"),
                    CategoryId = 1005,
                    HintForInternalUse = "soup"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("524DF7C4-DB4A-41F5-9832-CB0C474128A4"),
                    CategoryId = 1006,
                    HintForInternalUse = "others"
                },
                new FoodCategoryModel
                {
                    Id = Guid.Parse("8C23CF7D-8EE1-4F2C-8074-5DDFB7B1C247"),
                    CategoryId = 1007,
                    HintForInternalUse = "bread"
                }
            };
        }

        /// <summary>
        /// Searches a fresh GetFoodTypes list by Guid. For the entry listed with CategoryId 1003 it
        /// returns 1003, and for an unknown Guid it throws KeyNotFoundException rather than
        /// returning a default.
        /// </summary>
        public int GetQrStickerCategoryByFoodCategoryId(Guid foodCategoryId)
        {
            var foodCategory = GetFoodTypes().FirstOrDefault(x => x.Id.Equals(foodCategoryId));

            if (foodCategory != null)
            {
                return foodCategory.CategoryId;
            }
            else
            {
                throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Returns the dictionary stored in this helper, not a copy, so a caller's changes to it
        /// show up in later calls on the same instance; an unknown Guid throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> GetNamesByFoodCategoryId(Guid foodCategoryId)
        {
            var foodCategory = _categoryMetaData.FirstOrDefault(x => x.Id.Equals(foodCategoryId));
            if (foodCategory != null)
            {
                return foodCategory.CategoryName;
            }

            throw new KeyNotFoundException();
        }
    }
}
