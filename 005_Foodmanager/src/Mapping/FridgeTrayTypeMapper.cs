/*
 * Resolves a fridge tray's type by loading the tray type list from the server through the view
 * model's FridgeTrayTypeApi and matching the tray's FridgeTrayTypeId against it. The list is kept
 * by the GlobalMapper cache, so lookups after the first reuse it without another server call.
 */
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Foodmanager.Mapping;
using Foodmanager.Mapping.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Foodmanager.Mapping
{
    public class FridgeTrayTypeMapper : GlobalMapper<FridgeTrayModel, FridgeTrayTypeModel>
    {
        public FridgeTrayTypeMapper(BaseViewModel viewModel) : base(viewModel)
        {
        }

        public override async Task<FridgeTrayTypeModel> MappingModelForModel(FridgeTrayModel model)
        {
            // A null tray is rejected before any server call is made.
            if (model == null)
            {
                throw new ArgumentException($"Argument can not be null.", nameof(model));
            }

            var allFridgeTrayTypes = await GetMappingModelsAsync();
            // FirstOrDefault gives the default value when no loaded type has the tray's
            // FridgeTrayTypeId.
            return allFridgeTrayTypes.FirstOrDefault(x => x.Id == model.FridgeTrayTypeId);
        }

        /// <summary>
        /// The tray type list is fetched from the server once per mapper instance and reused
        /// afterwards.
        /// </summary>
        public override async Task<List<FridgeTrayTypeModel>> GetMappingModelsAsync()
        {
            return await RememberFromCacheAsync(async () =>
            {
                // ToList turns the API result into the List that the cache stores.
                return (await _viewModel.GetApi<FridgeTrayTypeApi>().FridgeTrayTypeGetTrayTypesAsync()).ToList();
            });
        }
    }
}
