/*
 * Builds, in code rather than XAML, the row template for the fridge edit page's tray list. Each
 * row is a context-action cell whose grid stacks four auto-height rows: the tray name, the stored
 * food count, a read-only rating and the maximum temperature in Celsius and Fahrenheit. Every
 * binding resolves against the row's own item, which has to supply Model, TypeModel, Rating and
 * the select and remove commands. Colors and icons are read from application resources by key
 * while each cell is built, so those keys must exist before the list renders.
 */
namespace Foodmanager.Views.Fridges
{
    using EvleRel.Controls.Pages;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class EditFridgePage : CustomContentPage
    {
        #region

        /// <summary>
        /// Expression-bodied, so each read of this property creates a new DataTemplate; the lambda
        /// then runs once for every cell the list creates, building fresh controls and calling
        /// Translate again each time.
        /// </summary>
        private DataTemplate TrayItemTemplate => new DataTemplate(() =>
            {
                // Added to the cell's context actions below; IsDestructive tells the platform this
                // entry removes something.
                var deleteItem = new MenuItem()
                {
                    Text = Translate("ContextActionDelete"),
                    IsDestructive = true
                };
                // Every binding in this template is resolved against the row's item, not the
                // page's view model, so the item must expose RemoveCommand and SelectCommand
                // itself or the menu and tap do nothing.
                deleteItem.SetBinding(MenuItem.CommandProperty, "RemoveCommand");

                // Attached to the row's grid rather than to one label, so a tap anywhere on the
                // row content fires SelectCommand.
                var selectGesture = new TapGestureRecognizer();
                selectGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SelectCommand");

                // The Resources indexer throws if the key is missing, and the cast throws if the
                // stored value is not a Color; both hold for every resource lookup in this
                // template. FontSizeConverter maps "Small" to the platform's small named size.
                var trayNameLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DarkTextColor"],
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small"),
                    FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(10.0, 5.0, 0.0, 2.0)
                };
                trayNameLabel.SetBinding(Label.TextProperty, "Model.TrayName");
                // Row indices 0 to 3 match the four Auto row definitions, so the parts stack top
                // to bottom in that order; with no column definitions, column 0 is the grid's only
                // column.
                Grid.SetRow(trayNameLabel, 0);
                Grid.SetColumn(trayNameLabel, 0);

                var foodItemCountLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DisabledTextColor"],
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small")
                };
                // Shows only the bare number; the translated StoredFoodItems text sits beside it
                // in the same horizontal stack, so a count of 3 reads as "3" followed by that
                // text.
                foodItemCountLabel.SetBinding(Label.TextProperty, "Model.FoodItemCount");

                var foodItemCountLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(10.0, 0.0, 5.0, 2.0),
                    Children =
                    {
                        foodItemCountLabel,
                        new Label()
                        {
                            Text = Translate("StoredFoodItems"),
                            TextColor = (Color)Application.Current.Resources["DisabledTextColor"],
                            FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small")
                        },
                    },
                };
                Grid.SetRow(foodItemCountLayout, 1);
                Grid.SetColumn(foodItemCountLayout, 0);

                // Disabled, so it only displays the bound Rating and cannot be changed from the
                // list; MaxRating 4 caps the scale, drawn with the active and inactive icon
                // resources at 10 by 10.
                var ratingControl = new Ralmero.Forms.Controls.RatingControl.RatingControl()
                {
                    MaxRating = 4,
                    Margin = new Thickness(10.0, 0.0, 0.0, 0.0),
                    ActiveSource = (ImageSource)Application.Current.Resources["ac_unit_icon_active"],
                    InactiveSource = (ImageSource)Application.Current.Resources["ac_unit_icon_inactive"],
                    IconHeightRequest = 10.0,
                    IconWidthRequest = 10.0,
                    IsEnabled = false
                };
                ratingControl.SetBinding(Ralmero.Forms.Controls.RatingControl.RatingControl.RatingProperty, "Rating");
                Grid.SetRow(ratingControl, 2);
                Grid.SetColumn(ratingControl, 0);

                var maxTemperatureLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DarkTextColor"],
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small")
                };
                // StringFormat wraps the bound value, so a MaxTemperature of 4 displays as "Tmax:
                // 4°C".
                maxTemperatureLabel.SetBinding(Label.TextProperty, new Binding("TypeModel.MaxTemperature", stringFormat: "Tmax: {0}°C"));

                var maxTemperatureFahrenheitLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DarkTextColor"],
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small")
                };
                // The Fahrenheit figure is bound from its own TypeModel property, not converted
                // here; a value of 39.2 gives "/ 39.2°F", so the row reads "Tmax: 4°C / 39.2°F".
                maxTemperatureFahrenheitLabel.SetBinding(Label.TextProperty, new Binding("TypeModel.MaxTemperatureFahrenheit", stringFormat: "/ {0}°F"));

                var temperatureLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(10.0, 5.0, 0.0, 2.0),
                    Children =
                    {
                        maxTemperatureLabel,
                        maxTemperatureFahrenheitLabel,
                    },
                };
                Grid.SetRow(temperatureLayout, 3);
                Grid.SetColumn(temperatureLayout, 0);

                // The grid margin differs by platform: iOS gets 1 left and right and 0.75 top and
                // bottom, Android 1 on every side, and other platforms keep the default.
                return new Ralmero.Forms.Controls.CustomActionViewCell.ContextActionViewCell()
                {
                    ContextActions =
                    {
                        deleteItem
                    },
                    View = new Grid()
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.White,
                        GestureRecognizers =
                        {
                            selectGesture
                        },
                        Margin = new OnPlatform<Thickness>()
                        {
                            iOS = new Thickness(1f, 0.75f),
                            Android = new Thickness(1f)
                        },
                        RowDefinitions =
                        {
                            new RowDefinition{Height=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                            new RowDefinition{Height=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                            new RowDefinition{Height=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                            new RowDefinition{Height=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        },
                        Children =
                        {
                            trayNameLabel,
                            foodItemCountLayout,
                            ratingControl,
                            temperatureLayout,
                        },
                    }
                };
            });

        #endregion
    }
}
