using System;
using Acr.UserDialogs;
using Android.App;
using EvleRel.Controls.Dialogs;

namespace EvleRel.Droid.Helpers
{
    public class CustomUserDialogsImpl : UserDialogsImpl, ICustomUserDialogs
    {
        public CustomUserDialogsImpl(Func<Activity> getTopActivity) : base(getTopActivity)
        {
        }

        /// <summary>
        /// Tracks only calls made through this class. It is set after the base call returns, so a
        /// throwing base call leaves it unchanged.
        /// </summary>
        public bool IsLoading { get; private set; }

        public override void ShowLoading(string title = null)
        {
            base.ShowLoading(title);
            IsLoading = true;
        }

        public override void HideLoading()
        {
            base.HideLoading();
            IsLoading = false;
        }
    }
}
