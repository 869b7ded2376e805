/*
 * Displays one of three stacked child views (an avatar image, a text label of initials, or a
 * fallback image) and picks the best one it can by stepping down from avatar to initials to
 * fallback. Each bindable property change pushes its value into the matching child view and
 * re-runs that step-down from a suitable level, and an avatar load error restarts it at initials.
 * Every State change toggles the three views' visibility, raises notifications for the derived
 * Is...Visible flags and hands the new state to StateChangedCommand.
 */
using System;
using System.Linq;
using FFImageLoading.Work;
using FFImageLoading.Forms;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static FFImageLoading.Forms.CachedImageEvents;
using FFImageLoading.Transformations;

namespace Ralmero.Forms.Controls.AvatarView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvatarImage : RelativeLayout
    {

        /// <summary>
        /// Unspecified is the default State, and GracefullyDowngrade treats it as "start from
        /// Avatar".
        /// </summary>
        public enum StateEnum
        {
            Unspecified,
            Fallback,
            Initials,
            Avatar
        }

        public static readonly BindableProperty InitialsProperty = BindableProperty.Create(
            "Initials", typeof(string), typeof(AvatarImage), "", propertyChanged: OnInitialsPropertyChanged);

        public string Initials
        {
            get { return (string)GetValue(InitialsProperty); }
            set { SetValue(InitialsProperty, value); }
        }

        public static readonly BindableProperty AvatarSourceProperty = BindableProperty.Create(
            "AvatarSource", typeof(ImageSource), typeof(AvatarImage), null, propertyChanged: OnAvatarSourcePropertyChanged);

        public ImageSource AvatarSource
        {
            get { return (ImageSource)GetValue(AvatarSourceProperty); }
            set { SetValue(AvatarSourceProperty, value); }
        }

        public static readonly BindableProperty FallbackSourceProperty = BindableProperty.Create(
            "FallbackSource", typeof(ImageSource), typeof(AvatarImage), null, propertyChanged: OnFallbackPropertyChanged);

        public ImageSource FallbackSource
        {
            get { return (ImageSource)GetValue(FallbackSourceProperty); }
            set { SetValue(FallbackSourceProperty, value); }
        }

        public static readonly BindableProperty StateProperty = BindableProperty.Create(
            "State", typeof(StateEnum), typeof(AvatarImage), StateEnum.Unspecified, propertyChanged: OnStatePropertyChanged);

        public StateEnum State
        {
            get { return (StateEnum)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        public static readonly BindableProperty StateChangedCommandProperty = BindableProperty.Create(
            "StateChangedCommand", typeof(ICommand), typeof(AvatarImage), null);

        public ICommand StateChangedCommand
        {
            get { return (ICommand)GetValue(StateChangedCommandProperty); }
            set { SetValue(StateChangedCommandProperty, value); }
        }

        /// <summary>
        /// These flags are derived from State rather than bindable, so OnStatePropertyChanged
        /// raises their change notifications by hand.
        /// </summary>
        public bool IsFallbackVisible => State == StateEnum.Fallback;

        public bool IsInitialsVisible => State == StateEnum.Initials;

        public bool IsAvatarVisible => State == StateEnum.Avatar;

        public AvatarImage()
        {
            InitializeComponent();
            // With nothing bound yet, this goes Avatar to Initials to Fallback and leaves State at
            // Fallback.
            GracefullyDowngrade(StateEnum.Unspecified);
        }

        /// <summary>
        /// Walks the chain Avatar, Initials, Fallback, recursing to the next level when content is
        /// missing. Fallback is always accepted, even when FallbackSource is null. For example, a
        /// null AvatarSource and Initials of "  " end in Fallback.
        /// </summary>
        private void GracefullyDowngrade(StateEnum tryNext)
        {
            switch (tryNext)
            {
                case StateEnum.Avatar:
                    // A FileImageSource with no file name counts as no avatar.
                    if (AvatarSource == null || (AvatarSource is FileImageSource file && file.File == null))
                    {
                        GracefullyDowngrade(StateEnum.Initials);
                        break;
                    }
                    // A BindableProperty runs its changed callback only when the value differs, so
                    // re-selecting the current state fires no command.
                    State = tryNext;
                    break;
                case StateEnum.Initials:
                    if (string.IsNullOrWhiteSpace(Initials))
                    {
                        GracefullyDowngrade(StateEnum.Fallback);
                        break;
                    }
                    State = tryNext;
                    break;
                case StateEnum.Fallback:
                    State = tryNext;
                    break;
                default:
                    GracefullyDowngrade(StateEnum.Avatar);
                    break;
            }
        }

        /// <summary>
        /// Ignores the sender and error details and retries from Initials, so a failed avatar never
        /// stays selected.
        /// </summary>
        public void OnAvatarImageLoadingError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            GracefullyDowngrade(StateEnum.Initials);
        }

        private static void OnAvatarSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var avatar = (AvatarImage)bindable;

            // Every new avatar source restarts from Avatar, so a usable one can promote the
            // control out of Initials or Fallback.
            avatar.AvatarView.Source = ((ImageSource)newValue);
            avatar.GracefullyDowngrade(StateEnum.Avatar);
        }

        private static void OnInitialsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var avatar = (AvatarImage)bindable;

            avatar.InitialsView.Text = avatar.ExtractInitials((string)newValue);
            // While the avatar is showing, the label text is still updated but the state is left
            // alone.
            if (new[] { StateEnum.Initials, StateEnum.Fallback, StateEnum.Unspecified }.Contains(avatar.State))
            {
                avatar.GracefullyDowngrade(StateEnum.Initials);
            }
        }

        private static void OnFallbackPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var avatar = (AvatarImage)bindable;

            avatar.FallbackView.Source = ((ImageSource)newValue);
            // A new fallback source only matters when nothing better is shown.
            if (new[] { StateEnum.Fallback, StateEnum.Unspecified }.Contains(avatar.State))
            {
                avatar.GracefullyDowngrade(StateEnum.Fallback);
            }
        }

        private static void OnStatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var avatar = (AvatarImage)bindable;

            // Visibility is applied later on the UI thread, after the notifications and command
            // below have already run synchronously; exceptions there are swallowed.
            Device.BeginInvokeOnMainThread(() => {
                try
                {
                    avatar.FallbackView.IsVisible = avatar.IsFallbackVisible;
                    avatar.InitialsView.IsVisible = avatar.IsInitialsVisible;
                    avatar.AvatarView.IsVisible = avatar.IsAvatarVisible;
                }
                catch { }
            });

            avatar.OnPropertyChanged(nameof(AvatarImage.IsFallbackVisible));
            avatar.OnPropertyChanged(nameof(AvatarImage.IsInitialsVisible));
            avatar.OnPropertyChanged(nameof(AvatarImage.IsAvatarVisible));

            ICommand command = avatar.StateChangedCommand;

            // The command receives the new State as its parameter.
            if (command != null && command.CanExecute(avatar.State))
            {
                command.Execute(avatar.State);
            }
        }

        /// <summary>
        /// Trace: "john o'neil-smith" loses punctuation to become "john oneilsmith", and the last
        /// pattern keeps "j" and "o", giving "JO". "Mary Ann Lee" gives "ML", and a single word
        /// gives one letter.
        /// </summary>
        private string ExtractInitials(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }

            // Removes punctuation, symbols, control characters and digits.
            var result = Regex.Replace(name, @"[\p{P}\p{S}\p{C}\p{N}]+", "");
            result = Regex.Replace(result, @"\p{Z}+", " ");
            result = Regex.Replace(result.Trim(), @"\s+(?:[JS]R|I{1,3}|I[VX]|VI{0,3})$", "", RegexOptions.IgnoreCase);
            // The middle group allows at most one word between first and last. With four or more
            // words the pattern does not match and the text passes through unchanged.
            result = Regex.Replace(result, @"^(\p{L})[^\s]*(?:\s+(?:\p{L}+\s+(?=\p{L}))?(?:(\p{L})\p{L}*)?)?$", "$1$2").Trim();

            // Caps the result at two characters, which matters for that unmatched case.
            if (result.Length > 2)
            {
                result = result.Substring(0, 2);
            }

            return result.ToUpperInvariant();
        }
    }
}
