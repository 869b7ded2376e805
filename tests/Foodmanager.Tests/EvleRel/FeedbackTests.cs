using System.Linq;
using EvleRel.ViewModels.Feedback;
using EvleRel.Views.Feedback;
using Foodmanager.Tests.Support;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class FeedbackTests : EvleRelTest
    {
        public FeedbackTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData(4, true)]
        [InlineData(3, false)]
        public void SentFeedbackReachesTheServerAndTheThanksReplaceTheForm(int level, bool satisfied)
        {
            var userName = SignIn();
            var root = new NavigationPage(new ContentPage());
            Application.Current.MainPage = root;
            var page = new FeedbackPage();
            Run(async () => await root.PushAsync(page));
            var viewModel = (FeedbackViewModel)page.BindingContext;
            Assert.False(viewModel.SendCommand.CanExecute(null));

            var rating = Descendants(page).OfType<ImageButton>().ElementAt(level - 1);
            Run(() =>
            {
                rating.Command.Execute(rating.CommandParameter);
                Descendants(page).OfType<Editor>().Single().Text = "Works well";
            });
            Assert.Equal($"SatisfactionLevel{level}Icon", ((FileImageSource)rating.Source).File);
            Run(() => viewModel.SendCommand.Execute(null));

            var sent = Assert.Single(Store.Feedback, f => f.GalnotoUserName == userName);
            Assert.Equal((level, "Works well", "FoodManagerAndroidClient"), (sent.SatisfactionLevel, sent.FeedbackText, sent.GalnotoClientId));
            Assert.Equal(2, root.Navigation.NavigationStack.Count);
            var thanks = Assert.IsType<FeedbackSuccessPage>(root.CurrentPage);
            Assert.Equal(satisfied, ((FeedbackSuccessViewModel)thanks.BindingContext).UserIsSatisfied);
        }
    }
}
