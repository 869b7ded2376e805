/*
 * Base for mappers that turn a model into a related mapping model by looking it up in a list
 * loaded once per instance. Subclasses implement both abstract methods and route their loads
 * through RememberFromCacheAsync, which keeps the first non-null list in _runtimeCache.
 */
using SolviRo.Enums;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Foodmanager.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace Foodmanager.Mapping
{
    public abstract class GlobalMapper<TModel, TMappingModel>
    {
        protected readonly EvleRel.ViewModels.BaseViewModel _viewModel;
        /// <summary>
        /// Null until the first load finishes and never cleared afterwards, so this instance does
        /// not see later server changes.
        /// </summary>
        private List<TMappingModel> _runtimeCache = null;

        protected GlobalMapper(EvleRel.ViewModels.BaseViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public abstract Task<TMappingModel> MappingModelForModel(TModel model);
        public abstract Task<List<TMappingModel>> GetMappingModelsAsync();

        protected async Task<List<TMappingModel>> RememberFromCacheAsync(Func<Task<List<TMappingModel>>> refreshCallback)
        {
            // A null result is not stored, so the next call loads again. Two calls made before the
            // first load finishes both find null and both run the callback, and the later result
            // is the one kept.
            return _runtimeCache ?? (_runtimeCache = await refreshCallback());
        }
    }
}
