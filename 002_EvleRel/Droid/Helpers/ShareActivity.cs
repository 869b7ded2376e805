using Android.Content;
using EvleRel.Share;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(EvleRel.Droid.Helpers.ShareActivity))]

namespace EvleRel.Droid.Helpers
{
    /// <summary>
    /// Hands a link to Android's share sheet, with the subject as its title.
    /// </summary>
    public class ShareActivity : IShareActivity
    {
        private string _subject;
        private string _url;

        /// <summary>
        /// Only stores the values and returns this, so the call chains into InvokeUserInterface.
        /// Nothing is shared until that runs.
        /// </summary>
        public IShareActivity ShareUrl(string subject, string url)
        {
            _subject = subject;
            _url = url;
            return this;
        }

        public void InvokeUserInterface()
        {
            var send = new Intent(Intent.ActionSend).SetType("text/plain")
                .PutExtra(Intent.ExtraSubject, _subject)
                .PutExtra(Intent.ExtraText, _url);
            // The subject is both the share extra and the chooser's title. The chooser is started
            // from the current activity.
            CrossCurrentActivity.Current.Activity.StartActivity(Intent.CreateChooser(send, _subject));
        }
    }
}
