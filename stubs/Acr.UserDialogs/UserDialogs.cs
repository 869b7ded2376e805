// Stand-in for the Acr.UserDialogs package (IUserDialogs, UserDialogs.Instance, AlertConfig, ConfirmConfig and
// the Android UserDialogsImpl). Every dialog is handed to the phone through UserDialogs.Open; the phone answers it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task AlertAsync(AlertConfig config);
        Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText);
        Task<bool> ConfirmAsync(ConfirmConfig config);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
    }

    public class ConfirmConfig : AlertConfig
    {
        public string CancelText { get; set; }
    }

    public enum DialogKind
    {
        Alert,
        Confirm,
        ActionSheet,
        Loading
    }

    /// <summary>A dialog on the phone's screen.</summary>
    public class OpenDialog
    {
        private readonly TaskCompletionSource<int> _answer = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal OpenDialog(DialogKind kind, string title, string message, int cancelIndex, params string[] buttons)
        {
            Kind = kind;
            Title = title;
            Message = message;
            CancelIndex = cancelIndex;
            Buttons = buttons;
        }

        public DialogKind Kind { get; }
        public string Title { get; internal set; }
        public string Message { get; }
        /// <summary>Buttons as shown: an alert's OK; a confirm's OK and Cancel; a sheet's choices, destructive, cancel.</summary>
        public IReadOnlyList<string> Buttons { get; }
        /// <summary>Index of the cancel button in Buttons, -1 when there is none.</summary>
        public int CancelIndex { get; }
        internal Task<int> Answered => _answer.Task;

        /// <summary>The phone presses Buttons[index]; the dialog closes and the app's call completes.</summary>
        public void Answer(int index)
        {
            if (Kind == DialogKind.Loading || index < 0 || index >= Buttons.Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            UserDialogs.Close(this);
            _answer.TrySetResult(index);
        }

        internal void Drop()
        {
            UserDialogs.Close(this);
            _answer.TrySetCanceled();
        }
    }

    public static class UserDialogs
    {
        private static readonly List<OpenDialog> _open = new List<OpenDialog>();

        /// <summary>
        /// Here a default instance exists without UserDialogs.Init, and its activity factory
        /// returns null. The package's Android Instance throws until Init is called.
        /// </summary>
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl(() => null);

        /// <summary>The open dialogs, oldest first (the last is on top).</summary>
        public static IReadOnlyList<OpenDialog> Open
        {
            get { lock (_open) return _open.ToArray(); }
        }

        internal static OpenDialog Show(OpenDialog dialog)
        {
            lock (_open) _open.Add(dialog);
            return dialog;
        }

        internal static void Close(OpenDialog dialog)
        {
            lock (_open) _open.Remove(dialog);
        }
    }

    /// <summary>The Android implementation; its dialogs belong to the activity that the factory returns.</summary>
    public class UserDialogsImpl : IUserDialogs
    {
        private OpenDialog _loading;

        /// <summary>
        /// The factory is stored but never called here; the package shows each dialog on the
        /// activity that it returns.
        /// </summary>
        public UserDialogsImpl(Func<Android.App.Activity> getTopActivity)
        {
            TopActivityFunc = getTopActivity;
        }

        protected Func<Android.App.Activity> TopActivityFunc { get; }

        public virtual void Alert(string message, string title = null, string okText = null) => AlertAsync(message, title, okText);

        public virtual Task AlertAsync(string message, string title = null, string okText = null) =>
            UserDialogs.Show(new OpenDialog(DialogKind.Alert, title, message, -1, okText ?? "Ok")).Answered;

        public virtual Task AlertAsync(AlertConfig config) => AlertAsync(config.Message, config.Title, config.OkText);

        public virtual async Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText) =>
            await UserDialogs.Show(new OpenDialog(DialogKind.Confirm, title, message, 1, okText ?? "Ok", cancelText ?? "Cancel")).Answered == 0;

        public virtual Task<bool> ConfirmAsync(ConfirmConfig config) =>
            ConfirmAsync(config.Message, config.Title, config.OkText, config.CancelText);

        public virtual async Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            var shown = buttons.Append(destructive).Append(cancel).Where(b => b != null).ToArray();
            var dialog = UserDialogs.Show(new OpenDialog(DialogKind.ActionSheet, title, null, cancel == null ? -1 : shown.Length - 1, shown));
            using (cancelToken?.Register(dialog.Drop))
                return shown[await dialog.Answered];
        }

        /// <summary>One loading indicator at a time; showing it again changes its title.</summary>
        public virtual void ShowLoading(string title = null)
        {
            if (_loading != null)
                _loading.Title = title;
            else
                _loading = UserDialogs.Show(new OpenDialog(DialogKind.Loading, title, null, -1));
        }

        public virtual void HideLoading()
        {
            if (_loading != null)
                UserDialogs.Close(_loading);
            _loading = null;
        }
    }
}
