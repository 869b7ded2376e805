/*
 * Base for mappers that turn models into mapping models for a view model; subclasses can route
 * list loading through RememberFromCacheAsync to cache it per mapper instance.
 */
using System;
using EvleRel.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvleRel.Mapping
{
    public abstract class GlobalMapper<TModel, TMappingModel>
    {
        protected readonly BaseViewModel _viewModel;
        private List<TMappingModel> _runtimeCache;

        protected GlobalMapper(BaseViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public abstract Task<TMappingModel> MappingModelForModel(TModel model);

        public abstract Task<List<TMappingModel>> GetMappingModelsAsync();

        protected async Task<List<TMappingModel>> RememberFromCacheAsync(
            Func<Task<List<TMappingModel>>> refreshCallback)
        {
            // The callback runs only while the cache is null, so a null result is fetched again on
            // the next call.
            return _runtimeCache ??= await refreshCallback.Invoke();
        }
    }
}
