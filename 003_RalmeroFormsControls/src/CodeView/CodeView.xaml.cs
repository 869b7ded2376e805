/*
 * A four-box code entry control for Xamarin.Forms that keeps a single Text value in step with four
 * one-character entries. Setting Text splits it across the entries, and typing in any entry joins
 * the entries back into Text. Keyboard, font family and width settings are copied to all four
 * entries, while the refresh and info style and command settings go to two image buttons, each
 * command through a new tap gesture recognizer. IsValid is recomputed on both paths and is true
 * only for empty text or exactly four characters. Text-change handlers are attached in the
 * constructor and removed by Dispose or the finalizer.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.CodeView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CodeView : ContentView, IDisposable
    {
        public static BindableProperty KeyboardProperty =
            BindableProperty.Create("Keyboard", typeof(Keyboard), typeof(CodeView), default(Keyboard), BindingMode.OneWay,
            propertyChanged: (b, o, n) => {
                OnKeyboardChanged(b, o, n);
            });

        public static BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily", typeof(string), typeof(CodeView), default(string), BindingMode.OneWay,
            propertyChanged: (b, o, n) => {
                OnFontFamilyChanged(b, o, n);
            });

        /// <summary>
        /// The default of -1 is the value Xamarin.Forms uses for an unset WidthRequest, so the
        /// entries size themselves until a width is given.
        /// </summary>
        public static BindableProperty EntryWidthProperty =
            BindableProperty.Create("EntryWidth", typeof(double), typeof(CodeView), default(double) - 1 /*Auto*/,
            propertyChanged: (b, o, n) => {
                OnEntryWidthChanged(b, o, n);
            });

        /// <summary>
        /// IsValid has no change callback; it is only written by OnTextChanged and
        /// InternalTextChanged.
        /// </summary>
        public static BindableProperty IsValidProperty =
            BindableProperty.Create("IsValid", typeof(bool), typeof(CodeView), true);

        public static BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(CodeView), string.Empty, BindingMode.OneWay,
            propertyChanged: (b, o, n) => {
                OnTextChanged(b, o, n);
            });

        public static readonly BindableProperty RefreshButtonStyleProperty =
            BindableProperty.Create("RefreshButtonStyle", typeof(Style), typeof(CodeView), default(Style), propertyChanged: (b, o, n) => {
                OnRefreshButtonStyleChanged(b, o, n);
            });

        public static readonly BindableProperty RefreshCommandProperty =
            BindableProperty.Create("RefreshCommand", typeof(ICommand), typeof(CodeView), default(ICommand), propertyChanged: (b, o, n) => {
                OnRefreshCommandChanged(b, o, n);
            });

        public static readonly BindableProperty InfoButtonStyleProperty =
            BindableProperty.Create("InfoButtonStyle", typeof(Style), typeof(CodeView), default(Style), propertyChanged: (b, o, n) => {
                OnInfoButtonStyleChanged(b, o, n);
            });

        public static readonly BindableProperty InfoCommandProperty =
            BindableProperty.Create("InfoCommand", typeof(ICommand), typeof(CodeView), default(ICommand), propertyChanged: (b, o, n) => {
                OnInfoCommandChanged(b, o, n);
            });

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public double EntryWidth
        {
            get { return (double)GetValue(EntryWidthProperty); }
            set { SetValue(EntryWidthProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Style RefreshButtonStyle
        {
            get { return (Style)GetValue(RefreshButtonStyleProperty); }
            set { SetValue(RefreshButtonStyleProperty, value); }
        }

        public ICommand RefreshCommand
        {
            get { return (ICommand)GetValue(RefreshCommandProperty); }
            set { SetValue(RefreshCommandProperty, value); }
        }

        public Style InfoButtonStyle
        {
            get { return (Style)GetValue(InfoButtonStyleProperty); }
            set { SetValue(InfoButtonStyleProperty, value); }
        }

        public ICommand InfoCommand
        {
            get { return (ICommand)GetValue(InfoCommandProperty); }
            set { SetValue(InfoCommandProperty, value); }
        }

        public CodeView()
        {
            // InitializeComponent has to run first because the four entries are created from the
            // XAML, and attaching before that would dereference unset fields.
            InitializeComponent();
            AttachInputEventHandlers();
        }

        ~CodeView()
        {
            // Dispose can end up running twice, once explicitly and once here, which is harmless
            // because removing a delegate that is no longer subscribed does nothing.
            Dispose();
        }

        public void Dispose()
        {
            DetachInputEventHandlers();
        }

        void AttachInputEventHandlers()
        {
            FirstPinEntry.TextChanged += InternalTextChanged;
            SecondPinEntry.TextChanged += InternalTextChanged;
            ThirdPinEntry.TextChanged += InternalTextChanged;
            FourthPinEntry.TextChanged += InternalTextChanged;
        }

        void DetachInputEventHandlers()
        {
            FirstPinEntry.TextChanged -= InternalTextChanged;
            SecondPinEntry.TextChanged -= InternalTextChanged;
            ThirdPinEntry.TextChanged -= InternalTextChanged;
            FourthPinEntry.TextChanged -= InternalTextChanged;
        }

        static void OnKeyboardChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // This compares object references, so the early return only covers the same object
            // being passed as old and new value.
            if (oldValue == newValue)
                return;

            Keyboard keyboard = (Keyboard)newValue;

            var control = bindable as CodeView;
            control.FirstPinEntry.Keyboard = keyboard;
            control.SecondPinEntry.Keyboard = keyboard;
            control.ThirdPinEntry.Keyboard = keyboard;
            control.FourthPinEntry.Keyboard = keyboard;
        }

        static void OnFontFamilyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
                return;

            string fontFamily = (string)newValue;

            var control = bindable as CodeView;
            control.FirstPinEntry.FontFamily = fontFamily;
            control.SecondPinEntry.FontFamily = fontFamily;
            control.ThirdPinEntry.FontFamily = fontFamily;
            control.FourthPinEntry.FontFamily = fontFamily;
        }

        static void OnEntryWidthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
                return;

            double entryWidth = (double)newValue;

            var control = bindable as CodeView;
            control.FirstPinEntry.WidthRequest = entryWidth;
            control.SecondPinEntry.WidthRequest = entryWidth;
            control.ThirdPinEntry.WidthRequest = entryWidth;
            control.FourthPinEntry.WidthRequest = entryWidth;
        }

        static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null Text is treated as empty, so all four entries are cleared.
            string text = (string)newValue ?? string.Empty;

            var control = bindable as CodeView;
            // When Text was set from InternalTextChanged it already equals the joined entries, so
            // returning here stops the entries from being rewritten while the user types.
            if (text == control.GetCombinedText())
                return;

            // Handlers are removed while the entries are filled so that each assignment does not
            // fire InternalTextChanged, which would rebuild Text from a half-filled state and move
            // focus. For example, Text "12" gives "1", "2", "", "" and IsValid false; Text "12345"
            // gives "1", "2", "3", "4", leaving the fifth character out of the entries while Text
            // stays "12345" and IsValid is false.
            control.DetachInputEventHandlers();
            control.FirstPinEntry.Text = text.Length > 0 ? text[0].ToString() : string.Empty;
            control.SecondPinEntry.Text = text.Length > 1 ? text[1].ToString() : string.Empty;
            control.ThirdPinEntry.Text = text.Length > 2 ? text[2].ToString() : string.Empty;
            control.FourthPinEntry.Text = text.Length > 3 ? text[3].ToString() : string.Empty;
            control.AttachInputEventHandlers();
            control.IsValid = string.IsNullOrEmpty(text) || text.Length == 4;
        }

        static void OnRefreshButtonStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            Style style = (Style)newValue;

            var control = bindable as CodeView;
            // Only the style changes here; the command is handled separately by
            // OnRefreshCommandChanged.
            control.FirstImageButton.Style = style;
        }

        static void OnRefreshCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ICommand command = (ICommand)newValue;

            var control = bindable as CodeView;
            // Clearing first keeps a single tap recognizer on the button, so the old command stops
            // firing; a null command still adds a recognizer, which then has nothing to run.
            control.FirstImageButton.GestureRecognizers.Clear();
            control.FirstImageButton.GestureRecognizers.Add( new TapGestureRecognizer { Command = command } );
        }

        static void OnInfoButtonStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            Style style = (Style)newValue;

            var control = bindable as CodeView;
            // The info style goes to the second image button, mirroring how the refresh style goes
            // to the first.
            control.SecondImageButton.Style = style;
        }

        static void OnInfoCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ICommand command = (ICommand)newValue;

            var control = bindable as CodeView;
            // Same replace-then-add pattern as the refresh button, so only the newest info command
            // is attached.
            control.SecondImageButton.GestureRecognizers.Clear();
            control.SecondImageButton.GestureRecognizers.Add( new TapGestureRecognizer { Command = command } );
        }

        /// <summary>
        /// Runs for every keystroke in any of the four entries, pushing the joined text up to Text
        /// and then moving focus based on which entry changed.
        /// </summary>
        void InternalTextChanged(object sender, TextChangedEventArgs e)
        {
            // update Text
            OnPropertyChanging(nameof(Text));
            // Assigning Text calls OnTextChanged, which sees that the value matches the joined
            // entries and returns without touching them.
            this.Text = GetCombinedText();
            OnPropertyChanged(nameof(Text));

            // update IsValid
            OnPropertyChanging(nameof(IsValid));
            // Same rule as in OnTextChanged: empty or four characters counts as valid, so "123" is
            // invalid until the last box is filled.
            IsValid = string.IsNullOrEmpty(Text) || Text.Length == 4;
            OnPropertyChanged(nameof(IsValid));

            /* handle input focussing */
            if (sender.Equals(FirstPinEntry))
            {
                // A null entry text counts as length 0; filling the first box moves focus forward,
                // while clearing it leaves focus where it is, since there is no earlier box.
                if ((FirstPinEntry.Text?.Length ?? 0) > 0)
                    SecondPinEntry.Focus();
            }
            if (sender.Equals(SecondPinEntry))
            {
                // Middle boxes move forward when filled and back when cleared, so deleting the
                // character in the third box puts focus in the second.
                if ((SecondPinEntry.Text?.Length ?? 0) > 0)
                    ThirdPinEntry.Focus();
                else
                    FirstPinEntry.Focus();
            }
            if (sender.Equals(ThirdPinEntry))
            {
                if ((ThirdPinEntry.Text?.Length ?? 0) > 0)
                    FourthPinEntry.Focus();
                else
                    SecondPinEntry.Focus();
            }
            if (sender.Equals(FourthPinEntry))
            {
                // Filling the last box keeps focus there; only clearing it moves focus back to the
                // third box.
                if ((FourthPinEntry.Text?.Length ?? 0) <= 0)
                    ThirdPinEntry.Focus();
            }
        }

        string GetCombinedText()
        {
            // Joining with an empty separator concatenates the boxes, and a null or empty box adds
            // nothing, so boxes "1", "", "3", "" give "13" and later characters shift left in
            // Text.
            return string.Join("",
                    FirstPinEntry.Text ?? string.Empty,
                    SecondPinEntry.Text ?? string.Empty,
                    ThirdPinEntry.Text ?? string.Empty,
                    FourthPinEntry.Text ?? string.Empty);
        }
    }
}
