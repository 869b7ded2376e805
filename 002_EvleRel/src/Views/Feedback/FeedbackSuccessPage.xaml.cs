/*
 * Builds the page shown after feedback is sent, binding it to a view model that gets the page's
 * navigation and the satisfaction flag.
 */
using EvleRel.ViewModels.Feedback;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvleRel.Views.Feedback {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class FeedbackSuccessPage {
        public FeedbackSuccessPage (bool userIsSatisfied)
        {
            InitializeComponent ();

            BindingContext = new FeedbackSuccessViewModel (Navigation, userIsSatisfied);
        }
    }
}
