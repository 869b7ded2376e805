/*
 * Builds the list cell that shows one fridge on the settings page: a two-column grid with the
 * name, item count and description stacked on the left and an icon on the right. Every fridge
 * value and action is a binding path resolved against the cell's binding context, so the cell
 * holds no fridge data itself. Share and delete sit in the cell's context actions, and a tap
 * anywhere on the grid runs the select command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Ralmero.Forms.Controls.Table;
using Ralmero.Forms.Controls.CustomActionViewCell;
using EvleRel.Controls;

namespace Foodmanager.Views.Settings
{
    public partial class SettingsPage : CustomContentPage
    {
        /// <summary>
        /// Each call returns a new cell with its own views, so the method can serve as a per-row
        /// template.
        /// </summary>
        private ContextActionViewCell CreateFridgeCell()
        {
            var shareItem = new MenuItem { Text = Translate("ContextActionShare") };
            // The command comes from the binding context's ShareCommand, not from the page.
            shareItem.SetBinding(MenuItem.CommandProperty, "ShareCommand");

            var deleteItem = new MenuItem { Text = Translate("ContextActionDelete") };
            deleteItem.SetBinding(MenuItem.CommandProperty, "RemoveCommand");
            // Marking the item destructive lets platforms that support it show delete in their
            // warning style.
            deleteItem.IsDestructive = true;

            var cell = new ContextActionViewCell();
            cell.ContextActions.Add(shareItem);
            cell.ContextActions.Add(deleteItem);

            // The star column takes all width the auto column leaves, so the text fills the row
            // and the icon keeps its natural size.
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                ColumnSpacing = 0,
                Padding = new Thickness(10),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var tapGesture = new TapGestureRecognizer();
            // Selection runs through this tap gesture on the grid rather than through the list's
            // item selection.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SelectCommand");
            grid.GestureRecognizers.Add(tapGesture);

            var textLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(textLayout, 0);

            var nameLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = (Color)FindResource("DarkTextColor")
            };
            // Data paths start with Model while the commands and IsShared are read directly from
            // the binding context.
            nameLabel.SetBinding(Label.TextProperty, "Model.FridgeName");
            textLayout.Children.Add(nameLabel);

            var countLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start
            };

            var countLabel = new Label
            {
                TextColor = (Color)FindResource("DisabledTextColor"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            countLabel.SetBinding(Label.TextProperty, "Model.FoodItemCount");
            // The bound count and the translated caption sit side by side in one horizontal row.
            countLayout.Children.Add(countLabel);

            var storedItemsLabel = new Label
            {
                Text = Translate("StoredFoodItems"),
                TextColor = (Color)FindResource("DisabledTextColor"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            countLayout.Children.Add(storedItemsLabel);
            textLayout.Children.Add(countLayout);

            var descriptionLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = (Color)FindResource("DisabledTextColor")
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Model.FridgeDescription");
            textLayout.Children.Add(descriptionLabel);
            grid.Children.Add(textLayout);

            var sharedIcon = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Style = (Style)FindResource("ListIcon"),
                Source = (ImageSource)FindResource("eye_icon")
            };
            Grid.SetColumn(sharedIcon, 1);
            // The icon appears only while IsShared is true.
            sharedIcon.SetBinding(VisualElement.IsVisibleProperty, "IsShared");
            grid.Children.Add(sharedIcon);

            cell.View = grid;
            return cell;
        }
    }
}
