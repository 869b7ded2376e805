/*
 * Supplies two placeholder cell templates for the edit-fridge page's table: one showing the "no
 * compartments" text and one showing a loading spinner. Both get their colours through
 * FindStaticResource, which checks the page's own resources before the application's, so the page
 * can override app-wide colours.
 */
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Ralmero.Forms.Controls.Table;
using Xamarin.Forms;

namespace Foodmanager.Views.Fridges
{
    public partial class EditFridgePage : CustomContentPage
    {
        /// <summary>
        /// Expression-bodied property, so each read builds a new DataTemplate and looks up its
        /// colour again.
        /// </summary>
        private DataTemplate NoCompartmentsTemplate => new DataTemplate(() =>
        {
            var label = new Label
            {
                Margin = new Thickness(0, 10),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = (Color)FindStaticResource("DarkTextColor"),
                Text = (string)new TranslateExtension { Text = "EditFridgeNoCompartmentsAvailable" }.ProvideValue(null),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            return new ViewCell { View = label };
        });

        private DataTemplate LoadingTemplate => new DataTemplate(() =>
        {
            var indicator = new ActivityIndicator
            {
                Margin = new Thickness(15, 10),
                IsRunning = true,
                Color = (Color)FindStaticResource("IndicatorColor"),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            return new ViewCell { View = indicator };
        });

        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // Fallback when the page has no dictionary or the key is not in it.
            return Application.Current.Resources[key];
        }
    }
}
