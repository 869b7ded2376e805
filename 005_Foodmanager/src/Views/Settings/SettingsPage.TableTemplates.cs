/*
 * Builds the two placeholder table rows for the settings page: a notice with a help button when no
 * fridges exist, and a spinner while loading. Each template's factory runs once per created cell,
 * so colors and text are looked up at that moment through FindResource, which prefers the page's
 * own resources over the application's.
 */
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Foodmanager.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Settings
{
    public partial class SettingsPage : CustomContentPage
    {
        private DataTemplate CreateNoFridgesTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = (Color)FindResource("DarkTextColor"),
                    Text = Translate("SettingsNoFridgesAvailable"),
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };

                var needHelpButton = new Button
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Text = Translate("NeedHelpTitle")
                };
                // The command is set by binding path, so it resolves against whatever binding
                // context the cell receives, not against a member of this page.
                needHelpButton.SetBinding(Button.CommandProperty, "NeedHelpCommand");

                var stackLayout = new StackLayout
                {
                    Margin = new Thickness(15d, 10d),
                    Orientation = StackOrientation.Vertical
                };
                stackLayout.Children.Add(label);
                stackLayout.Children.Add(needHelpButton);

                return new ViewCell { View = stackLayout };
            });
        }

        private DataTemplate CreateLoadingTemplate()
        {
            return new DataTemplate(() =>
            {
                var indicator = new ActivityIndicator
                {
                    Margin = new Thickness(15d, 10d),
                    IsRunning = true,
                    Color = (Color)FindResource("IndicatorColor"),
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };

                // Disabling the cell keeps the loading row from being selected or tapped.
                return new ViewCell
                {
                    IsEnabled = false,
                    View = indicator
                };
            });
        }

        private object FindResource(string key)
        {
            // A page-level entry overrides an application-wide one with the same key; the Color
            // casts in the templates fail if the value found is not a Color.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
