/*
 * Provides a tappable Xamarin.Forms view. Each tap plays an animation chosen by AnimationType and
 * runs the bound Command with CommandParameter, either before or after the animation depending on
 * the mode. Init builds the tap command through TransitionCommand and MakeAnim and attaches it as
 * the view's tap recognizer, and changing AnimationType runs Init again. All animation lambdas
 * share the _isAtWork gate, and most modes swap Foreground between FirstColor and SecondColor.
 * FirstColor follows Foreground only while no animation is running, so colors written by an
 * animation do not replace it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.IconView
{
    public class IconView : View
    {
        /// <summary>
        /// Only the RotateMStateless mode reads this flag. While it is false, a tap in that mode
        /// does nothing, and the command does not run either.
        /// </summary>
        public static readonly BindableProperty ActivateAnimationProperty =
BindableProperty.Create(nameof(ActivateAnimation), typeof(bool), typeof(IconView), false, BindingMode.TwoWay);

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source),
            typeof(string), typeof(IconView), null, BindingMode.TwoWay);

        /// <summary>
        /// Every change goes through OnForegroundChanged, which keeps FirstColor in step outside
        /// animations.
        /// </summary>
        public static readonly BindableProperty ForegroundProperty = BindableProperty.Create(nameof(Foreground),
            typeof(Color), typeof(IconView), default(Color), BindingMode.TwoWay, propertyChanged: OnForegroundChanged);

        public static readonly BindableProperty SecondColorProperty = BindableProperty.Create(
            nameof(SecondColor), typeof(Color), typeof(IconView), default(Color), BindingMode.TwoWay);

        /// <summary>
        /// The tap lambdas read Command and CommandParameter at tap time, not when the command is
        /// built, so rebinding them takes effect without calling Init.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
            typeof(ICommand), typeof(IconView), null, BindingMode.TwoWay, propertyChanged: OnCommandPropertyChanged);

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            nameof(CommandParameter), typeof(object), typeof(IconView), null, BindingMode.TwoWay,
            propertyChanged: OnCommandPropertyChanged);

        /// <summary>
        /// A change rebuilds the tap command via OnAnimationTypeChanged, because the command is
        /// chosen once per Init.
        /// </summary>
        public static readonly BindableProperty AnimationTypeProperty = BindableProperty.Create(nameof(AnimationType),
            typeof(AnimType), typeof(IconView), AnimType.None, BindingMode.TwoWay,
            propertyChanged: OnAnimationTypeChanged);

        /// <summary>
        /// Set true at the start of each animated run and false at its end. While it is true, extra
        /// taps are dropped rather than queued, and OnForegroundChanged leaves FirstColor
        /// untouched.
        /// </summary>
        private bool _isAtWork;
        /// <summary>
        /// These flags record which half of a two-step toggle the next tap performs. They are
        /// instance fields, so the toggle position survives Init building a new command.
        /// </summary>
        private bool _isFirstRotateMStatefull = true;
        private bool _isFirstRotateXStatefull = true;
        private bool _isFirstRotateXStateless = true;
        private bool _isFirstRotateYStatefull = true;
        private bool _isFirstRotateYStateless = true;

        /// <summary>
        /// The color shown during or after an animation phase, paired with SecondColor as the other
        /// state.
        /// </summary>
        private Color _firstColor;
        private TapGestureRecognizer _tapRecognizer;

        public IconView()
        {
            Init();
        }

        public bool ActivateAnimation
        {
            get { return (bool) GetValue(ActivateAnimationProperty); }
            set { SetValue(ActivateAnimationProperty, value); }
        }

        private Color FirstColor
        {
            get { return _firstColor; }
            set { _firstColor = value; }
        }

        public string Source
        {
            get => (string) GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Color Foreground
        {
            get => (Color) GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }

        public Color SecondColor
        {
            get => (Color) GetValue(SecondColorProperty);
            set => SetValue(SecondColorProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public AnimType AnimationType
        {
            get => (AnimType) GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        /// <summary>
        /// Each read builds a fresh ICommand for the current AnimationType, so the result is fixed
        /// at the moment Init reads it.
        /// </summary>
        private ICommand TransitionCommand
        {
            get => MakeAnim();
        }


        public enum AnimType
        {
            None,
            Click,
            Back,
            Next,
            RotateMStatefull,
            RotateMStateless,
            RotateXStatefull,
            RotateXStateless,
            RotateYStatefull,
            RotateYStateless,
            Color,
        }

        private ICommand MakeAnim()
        {
            // A value outside the enum, such as a cast integer, falls to default and yields null,
            // which leaves the recognizer without a command.
            switch (AnimationType)
            {
                case AnimType.Click:
                    return MakeClickAnim();
                case AnimType.Back:
                    return MakeBackAnim();
                case AnimType.Color:
                    return MakeColorAnim();
                case AnimType.Next:
                    return MakeNextAnim();
                case AnimType.RotateMStatefull:
                    return MakeRotateMStatefullAnim();
                case AnimType.RotateMStateless:
                    return MakeRotateMStatelessAnim();
                case AnimType.RotateXStatefull:
                    return MakeRotateXStatefullAnim();
                case AnimType.RotateXStateless:
                    return MakeRotateXStatelessAnim();
                case AnimType.RotateYStatefull:
                    return MakeRotateYStatefullAnim();
                case AnimType.RotateYStateless:
                    return MakeRotateYStatelessAnim();
                case AnimType.None:
                    return ExecuteCommandWithoutAnim();
                default:
                    return null;
            }
        }


        /// <summary>
        /// Translation and scaling run together in two 50 ms phases, about 100 ms in total. The
        /// first phase moves to (1,1) while shrinking to 95%, and the second moves to (-1,-1) while
        /// growing back to full size.
        /// </summary>
        private ICommand MakeClickAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    // FirstColor shows during the press, and SecondColor is set once both phases
                    // finish, just before the command runs.
                    Foreground = FirstColor;
                    await Task.WhenAll(
                        this.TranslateTo(1, 1, 50, Easing.BounceIn),
                        this.ScaleTo(0.95, 50, Easing.CubicIn));
                    await Task.WhenAll(this.TranslateTo(-1, -1, 50, Easing.BounceIn),
                        this.ScaleTo(1, 50, Easing.CubicIn));
                    Foreground = SecondColor;

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Same press shape as the click mode, but the shift is horizontal: left by 3, then right
        /// by 3.
        /// </summary>
        private ICommand MakeBackAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    Foreground = FirstColor;
                    await Task.WhenAll(this.TranslateTo(-3, 0, 50, Easing.BounceIn),
                        this.ScaleTo(0.95, 50, Easing.CubicIn));
                    await Task.WhenAll(this.TranslateTo(3, 0, 50, Easing.BounceIn),
                        this.ScaleTo(1, 50, Easing.CubicIn));
                    Foreground = SecondColor;
                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Mirror of the back mode: the view shifts right by 3, then left by 3.
        /// </summary>
        private ICommand MakeNextAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    Foreground = FirstColor;
                    await Task.WhenAll(this.TranslateTo(3, 0, 50, Easing.BounceIn),
                        this.ScaleTo(0.95, 50, Easing.CubicIn));
                    await Task.WhenAll(this.TranslateTo(-3, 0, 50, Easing.BounceIn),
                        this.ScaleTo(1, 50, Easing.CubicIn));
                    Foreground = SecondColor;
                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Alternates per tap. The first tap spins a full turn, from 0 to 360 degrees over 250 ms,
        /// and ends on FirstColor. The next tap spins back to 0 and ends on SecondColor.
        /// </summary>
        private ICommand MakeRotateMStatefullAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (_isFirstRotateMStatefull)
                    {
                        await this.RotateTo(360, 250);
                        Foreground = FirstColor;
                        _isFirstRotateMStatefull = false;
                    }
                    else
                    {
                        await this.RotateTo(0, 250);
                        Foreground = SecondColor;
                        _isFirstRotateMStatefull = true;
                    }

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        private ICommand MakeRotateMStatelessAnim()
        {
            return new Command(async () =>
            {
                // Unlike the other modes, the command runs before the spin, so its work starts
                // while the view is still turning.
                if (!_isAtWork && ActivateAnimation)
                {
                    _isAtWork = true;
                    if (Command != null)
                        Command.Execute(CommandParameter);
                    Foreground = FirstColor;
                    // 360 * 10 degrees over 10000 ms is ten turns at one turn per second.
                    await this.RotateTo(360 * 10, 10000);
                    Foreground = SecondColor;
                    // A zero duration snaps the rotation back to 0 at once, so every run starts
                    // from the same angle.
                    await this.RotateTo(0, 0);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Alternates per tap. The view flips about the X axis to 90 degrees, where it is edge-on,
        /// changes color there, and flips back. Each leg takes 100 ms, about 200 ms in total.
        /// </summary>
        private ICommand MakeRotateXStatefullAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (_isFirstRotateXStatefull)
                    {
                        await this.RotateXTo(90, 100);
                        Foreground = FirstColor;
                        await this.RotateXTo(0, 100);
                        _isFirstRotateXStatefull = false;
                    }
                    else
                    {
                        await this.RotateXTo(90, 100);
                        Foreground = SecondColor;
                        await this.RotateXTo(0, 100);
                        _isFirstRotateXStatefull = true;
                    }

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// On every tap the view shows FirstColor during the X flip and SecondColor after it; the
        /// flag only alternates between two identical branches.
        /// </summary>
        private ICommand MakeRotateXStatelessAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (_isFirstRotateXStateless)
                    {
                        Foreground = FirstColor;
                        await this.RotateXTo(90, 100);
                        await this.RotateXTo(0, 100);
                        Foreground = SecondColor;
                        _isFirstRotateXStateless = false;
                    }
                    else
                    {
                        Foreground = FirstColor;
                        await this.RotateXTo(90, 100);
                        await this.RotateXTo(0, 100);
                        Foreground = SecondColor;
                        _isFirstRotateXStateless = true;
                    }

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Same edge-on color swap as the X-axis stateful mode, but about the Y axis, alternating
        /// FirstColor and SecondColor per tap.
        /// </summary>
        private ICommand MakeRotateYStatefullAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (_isFirstRotateYStatefull)
                    {
                        await this.RotateYTo(90, 100);
                        Foreground = FirstColor;
                        await this.RotateYTo(0, 100);
                        _isFirstRotateYStatefull = false;
                    }
                    else
                    {
                        await this.RotateYTo(90, 100);
                        Foreground = SecondColor;
                        await this.RotateYTo(0, 100);
                        _isFirstRotateYStatefull = true;
                    }

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// On every tap the view shows FirstColor during the Y flip and SecondColor after it.
        /// </summary>
        private ICommand MakeRotateYStatelessAnim()
        {
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (_isFirstRotateYStateless)
                    {
                        Foreground = FirstColor;
                        await this.RotateYTo(90, 100);
                        await this.RotateYTo(0, 100);
                        Foreground = SecondColor;
                        _isFirstRotateYStateless = false;
                    }
                    else
                    {
                        Foreground = FirstColor;
                        await this.RotateYTo(90, 100);
                        await this.RotateYTo(0, 100);
                        Foreground = SecondColor;
                        _isFirstRotateYStateless = true;
                    }

                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        private ICommand MakeColorAnim()
        {
            // A local captured by the lambda, so the toggle lives with this command instance and
            // starts at true again whenever Init builds a new command.
            var isFirstColor = true;
            return new Command(async () =>
            {
                if (!_isAtWork)
                {
                    _isAtWork = true;
                    if (isFirstColor)
                    {
                        // The starting level is taken from Foreground's alpha. Green and blue are
                        // set to that level while red is kept, and the level drops by 0.05 every
                        // 25 ms. With alpha 1, that is about twenty steps, roughly half a second.
                        var a = Foreground.A;
                        var r = Foreground.R;
                        while (a > 0)
                        {
                            Foreground = Color.FromRgba(r, a, a, 1);
                            await Task.Delay(25);
                            a -= 0.05;
                        }
                        // Sets the end value explicitly, because repeated 0.05 steps in floating
                        // point need not land exactly on 0.
                        Foreground = Color.FromRgba(r, 0, 0, 1);
                        isFirstColor = false;
                    }
                    else
                    {
                        // The reverse ramp raises green and blue from 0 toward 1 in the same 0.05
                        // and 25 ms steps, keeping the current red.
                        var a = 0d;
                        var r = Foreground.R;
                        while (a < 1)
                        {
                            Foreground = Color.FromRgba(r, a, a, 1);
                            await Task.Delay(25);
                            a += 0.05;
                        }
                        // Sets the end value explicitly for the same floating-point reason,
                        // leaving green and blue at full.
                        Foreground = Color.FromRgba(r, 1, 1, 1);
                        isFirstColor = true;
                    }
                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// Used for AnimType.None, the default type that the constructor's Init builds. The command
        /// runs immediately on tap, with no movement or color change.
        /// </summary>
        private ICommand ExecuteCommandWithoutAnim()
        {
            return new Command(() =>
            {
                if (!_isAtWork)
                {
                    if (Command != null)
                        Command.Execute(CommandParameter);
                    _isAtWork = false;
                }
            });
        }

        /// <summary>
        /// FirstColor is captured from Foreground at this moment, and again whenever Foreground is
        /// set outside an animation. The tap recognizer of an earlier Init is replaced, so one tap
        /// runs the command once.
        /// </summary>
        public void Init()
        {
            FirstColor = Foreground;
            GestureRecognizers.Remove(_tapRecognizer);
            // TransitionCommand reads AnimationType here, so the recognizer keeps the command for
            // the type current at this call.
            _tapRecognizer = new TapGestureRecognizer {Command = TransitionCommand};
            GestureRecognizers.Add(_tapRecognizer);
        }

        /// <summary>
        /// Left empty: the tap lambdas read Command and CommandParameter only when run, so a change
        /// needs no rebuild.
        /// </summary>
        private static void OnCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        private static void OnForegroundChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The check on _isAtWork lets animations write FirstColor or SecondColor into
            // Foreground without overwriting the stored FirstColor.
            if (bindable is IconView view && !view._isAtWork)
                view.FirstColor = (Color) newValue;
        }

        /// <summary>
        /// Init runs here again to build the tap command for the newly chosen type; the
        /// constructor's Init covers the default None.
        /// </summary>
        private static void OnAnimationTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as IconView)?.Init();
        }
    }
}
