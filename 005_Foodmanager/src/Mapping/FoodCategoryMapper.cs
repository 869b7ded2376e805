/*
 * Maps a food item to its category by looking up the item's FoodCategoryId in a fixed, hard-coded
 * list of category models. Each entry pairs a Guid Id with a separate numeric CategoryId and an
 * internal hint text. GetMappingModelsAsync passes a task that builds this list to the inherited
 * RememberFromCacheAsync. MappingModelForModel awaits that list and returns the first entry whose
 * Id matches.
 */
using SolviRo.Enums;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Foodmanager.Mapping.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Foodmanager.Mapping
{
    public class FoodCategoryMapper:GlobalMapper<FoodItemModel,FoodCategoryModelEx>
    {
        public FoodCategoryMapper(BaseViewModel viewModel) : base(viewModel)
        {
        }

        /// <summary>
        /// A null item is rejected with ArgumentException, not ArgumentNullException. An item whose
        /// FoodCategoryId matches no entry gets null from FirstOrDefault rather than an exception.
        /// </summary>
        public override async Task<FoodCategoryModelEx> MappingModelForModel(FoodItemModel model)
        {
            if (model == null)
            {
                throw new ArgumentException("Argument can not be null.", nameof(model));
            }
            var list = await GetMappingModelsAsync();
            return list.FirstOrDefault(x => x.Id == model.FoodCategoryId);
        }

        public override async Task<List<FoodCategoryModelEx>> GetMappingModelsAsync()
        {
            // GetCategories is wrapped in a task from Task.Factory.StartNew, and
            // RememberFromCacheAsync receives that task-producing delegate rather than the
            // finished list.
            return await RememberFromCacheAsync(() => Task<List<FoodCategoryModelEx>>.Factory.StartNew(GetCategories));
        }

        /// <summary>
        /// Builds a new list on every call. Lookups compare only the Guid in Id; CategoryId and the
        /// hint text play no part in MappingModelForModel, so the entry order does not affect which
        /// category is found.
        /// </summary>
        private List<FoodCategoryModelEx> GetCategories()
        {
            var categories = new List<FoodCategoryModelEx>();

            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("FDB7E197-CEF1-4D06-8229-ED1FE6CEE94C"), CategoryId = 0 , HintForInternalUse = "alles" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("E761A677-CD5A-4DDB-9673-B529302C9FEC"), CategoryId = 1001 , HintForInternalUse = "Fleisch" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("C66EE2B3-176B-4DA1-A2E6-7C804C689208"), CategoryId = 1002 , HintForInternalUse = "Fisch" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("3DEA0E3F-A36C-4C44-8D96-82BD7D9C3D03"), CategoryId = 1003 , HintForInternalUse = "Geflügel" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("07E1A393-DC02-4946-920C-0A4E0B177686"), CategoryId = 1004 , HintForInternalUse = "Gemüse" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("2EBFA586-A1BD-489F-B479-73CDCB9C14DD"), CategoryId = 1005 , HintForInternalUse = "Suppe" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("8C23CF7D-8EE1-4F2C-8074-5DDFB7B1C247"), CategoryId = 1007 , HintForInternalUse = "Gebäck" });
            categories.Add(new FoodCategoryModelEx { Id = Guid.Parse("524DF7C4-DB4A-41F5-9832-CB0C474128A4"), CategoryId = 1006 , HintForInternalUse = "Andere (nicht GALNOTO QR)" });

            return categories;
        }
    }
}
