/*
 * Single-line entry content with a unit label to its right and a hidden error label below. Init
 * applies up to six option groups by reflection: base options onto the white stack layout, text
 * and input options onto the entry, validation options onto the error label, and unit options onto
 * the unit label. On completion the text goes to the result handler, unless a validation callback
 * rejects it, in which case the error label is shown instead. The options object must be a
 * SingleLineEntryOptions, because every group after the base one is read through a cast.
 */
using System;
using System.Reflection;
using Ralmero.Forms.Controls.BorderlessEntry;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
    public class SingleLineEntry : BaseEditorView
    {
        private Delegate _resultHandler;
        private Entry _entry;
        /// <summary>
        /// Starts hidden. A completion that fails validation shows it, and the next valid
        /// completion hides it again.
        /// </summary>
        private Xamarin.Forms.Label _errorLabel;
        /// <summary>
        /// Starts hidden, and this class never shows it by itself, so unit options must set
        /// IsVisible to display it.
        /// </summary>
        private Xamarin.Forms.Label _unitLabel;
        /// <summary>
        /// Stays null unless validation options supply a callback; while it is null, every
        /// completion is reported.
        /// </summary>
        private Func<string, bool> _validationCallback;
        private Grid _contentGrid;
        private StackLayout _layout;

        protected override Delegate ResultHandler
        {
            get => _resultHandler;
            set => _resultHandler = value;
        }

        public SingleLineEntry()
        {
            // A BorderlessEntry held as an Entry. Reflection below uses the runtime type, so
            // BorderlessEntry's own properties can also be reached by option name.
            _entry = new BorderlessEntry.BorderlessEntry
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                PlaceholderColor = Color.LightGray,
                TextColor = Color.Black,
                FontSize = 20
            };

            // Red text at size 15 by default; validation options can restyle it.
            _errorLabel = new Xamarin.Forms.Label
            {
                VerticalOptions = LayoutOptions.Start,
                TextColor = Color.Red,
                FontSize = 15,
                IsVisible = false
            };

            _unitLabel = new Xamarin.Forms.Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.LightGray,
                FontSize = 20,
                IsVisible = false
            };

            // The star column gives the entry all the width that the auto-sized unit label does
            // not need.
            var content = new Grid();
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            content.Children.Add(_entry, 0, 0);
            content.Children.Add(_unitLabel, 1, 0);

            _contentGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection()
                    {
                        new RowDefinition()
                        {
                            Height = GridLength.Auto
                        }
                    },
                BackgroundColor = Color.LightGray
            };

            // Spacing 0 keeps the error label directly under the entry row.
            _layout = new StackLayout
            {
                Spacing = 0,
                Children =
                    {
                        content,
                        _errorLabel
                    },
                BackgroundColor = Color.White,
                Margin = new Thickness(5, 40, 5, 0),
            };

            _contentGrid.Children.Add(_layout, 0, 0);

            Content = _contentGrid;
        }

        public override void Init(Delegate resultHandler, Options.BaseOptions options = null)
        {
            this.ResultHandler = resultHandler;

            // Handlers are added on every call, so a second Init reports each completion twice.
            _entry.TextChanged += _entry_TextChanged;
            _entry.Completed += _entry_Completed;
            if (options != null)
            {
                // Any options object sets this, and it is LightGray when left unchanged.
                _contentGrid.BackgroundColor = options.PageBackgroundColor;

                foreach (var option in options.Options)
                {
                    // Base options target the stack layout, so for example a Margin option
                    // replaces its default of 5, 40, 5, 0.
                    var propertyInfo = _layout.GetType().GetRuntimeProperty(option.Key);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(_layout, ToPropertyType(option.Value, propertyInfo.PropertyType));
                    }
                    else
                    {
                        throw new ArgumentException($"Property {option.Key} not found in SingleLineEntry");
                    }
                }

                // The cast throws InvalidCastException for any other options type, after the base
                // options above have already been applied.
                foreach (var textOption in ((Options.SingleLineEntryOptions)options).SelectedTextOptions)
                {
                    var propertyInfo = _entry.GetType().GetRuntimeProperty(textOption.Key);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(_entry,
                            ToPropertyType(textOption.Value, propertyInfo.PropertyType));
                    }
                    else
                    {
                        throw new ArgumentException($"Property {textOption.Key} not found in MultiLineEntry");
                    }
                }

                foreach (var inputOption in ((Options.SingleLineEntryOptions)options).EditorOptions)
                {
                    if (inputOption.Key.Equals("TextChanged"))
                    {
                        // The option's handler is subscribed alongside the one Init added, not in
                        // place of it.
                        _entry.TextChanged += (EventHandler<TextChangedEventArgs>)inputOption.Value;
                    }
                    else
                    {
                        var propertyInfo = _entry.GetType().GetRuntimeProperty(inputOption.Key);
                        if (propertyInfo != null)
                        {
                            propertyInfo.SetValue(_entry,
                                ToPropertyType(inputOption.Value, propertyInfo.PropertyType));
                        }
                        else
                        {
                            throw new ArgumentException($"Property {inputOption.Key} not found in MultiLineEntry");
                        }
                    }
                }

                // Validation options style the error label; without a callback, only an IsVisible
                // option set here can show it.
                var validationOptions = ((Options.SingleLineEntryOptions)options).ValidationOptions;
                if (validationOptions != null)
                {
                    if (validationOptions.ValidationCallback != null)
                    {
                        _validationCallback = validationOptions.ValidationCallback;
                    }

                    foreach (var option in validationOptions.Options)
                    {
                        var propertyInfo = _errorLabel.GetType().GetRuntimeProperty(option.Key);
                        if (propertyInfo != null)
                        {
                            // Keys are looked up on the Label type, so a key that is not a Label
                            // property throws.
                            propertyInfo.SetValue(_errorLabel, ToPropertyType(option.Value, propertyInfo.PropertyType));
                        }
                        else
                        {
                            throw new ArgumentException($"Property {option.Key} not found in SingleLineEntry");
                        }
                    }

                    // Text options here supply the message the error label shows when validation
                    // fails.
                    foreach (var textOption in (validationOptions).SelectedTextOptions)
                    {
                        var propertyInfo = _errorLabel.GetType().GetRuntimeProperty(textOption.Key);
                        if (propertyInfo != null)
                        {
                            propertyInfo.SetValue(_errorLabel,
                                ToPropertyType(textOption.Value, propertyInfo.PropertyType));
                        }
                        else
                        {
                            throw new ArgumentException($"Property {textOption.Key} not found in MultiLineEntry");
                        }
                    }
                }

                // Unit label options are applied last; both their base group and their text group
                // target the same label.
                var unitOptions = ((Options.SingleLineEntryOptions)options).UnitOptions;
                if (unitOptions != null)
                {
                    foreach (var option in unitOptions.Options)
                    {
                        var propertyInfo = _unitLabel.GetType().GetRuntimeProperty(option.Key);
                        if (propertyInfo != null)
                        {
                            propertyInfo.SetValue(_unitLabel, ToPropertyType(option.Value, propertyInfo.PropertyType));
                        }
                        else
                        {
                            throw new ArgumentException($"Property {option.Key} not found in SingleLineEntry");
                        }
                    }
                    foreach (var textOption in unitOptions.SelectedTextOptions)
                    {
                        var propertyInfo = _unitLabel.GetType().GetRuntimeProperty(textOption.Key);
                        if (propertyInfo != null)
                        {
                            propertyInfo.SetValue(_unitLabel,
                                ToPropertyType(textOption.Value, propertyInfo.PropertyType));
                        }
                        else
                        {
                            throw new ArgumentException($"Property {textOption.Key} not found in SingleLineEntry");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user finishes editing, for example by pressing return; validation happens
        /// only here, not on each keystroke.
        /// </summary>
        private void _entry_Completed(object sender, EventArgs e)
        {
            if (_validationCallback != null)
            {
                // For example, a callback returning false for "abc" shows the error label and
                // skips the handler; a later "123" that passes hides the label and reports "123".
                bool valid = _validationCallback?.Invoke(_entry.Text) ?? false;
                _errorLabel.IsVisible = !valid;
                if (valid)
                {
                    ResultHandler?.DynamicInvoke(_entry.Text);
                }
            }
            else
            {
                // With no validation configured, every completion is reported with whatever the
                // entry holds.
                ResultHandler?.DynamicInvoke(_entry.Text);
            }
        }

        private void _entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }
    }
}
