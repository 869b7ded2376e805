using EvleRel.ViewModels.Feedback;
using Xamarin.Forms.Xaml;

namespace EvleRel.Views.Feedback
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedbackPage
    {
        public FeedbackPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, built on this page's Navigation.
            BindingContext = new FeedbackViewModel(Navigation);
        }
    }
}
