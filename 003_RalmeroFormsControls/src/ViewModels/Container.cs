namespace Ralmero.Forms.ViewModels
{
    /// <summary>
    /// Wraps a model for binding, with the view model that owns it; either may be null.
    /// </summary>
    public class Container<TModel, TViewModel> : ViewModel where TViewModel : ViewModel
    {
        public Container(TModel model, TViewModel viewModel)
        {
            Model = model;
            ViewModel = viewModel;
        }

        public TModel Model { get; }

        public TViewModel ViewModel { get; }
    }
}
