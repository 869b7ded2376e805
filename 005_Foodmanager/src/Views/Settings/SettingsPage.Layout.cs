/*
 * Builds the settings screen in code: a table with two day-count rows, a push-notification switch
 * and a cooling-device section with an add-fridge button, all bound to the page's binding context.
 * InitializeComponent registers two converters and wires the table's fridge list, loading and
 * empty states to view-model properties. CreateBoundsCell builds one labelled numeric row.
 * Translate and FromResources fetch localized text and app-wide resources, so those keys must
 * exist.
 */
using EvleRel.Controls;
using EvleRel.Controls.Pages;
using EvleRel.Converters;
using EvleRel.Localization;
using Ralmero.Forms.Controls.Table;
using Ralmero.Forms.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Foodmanager.Views.Settings
{
    public partial class SettingsPage : CustomContentPage
    {
        /// <summary>
        /// Sections are added in the order bounds, notifications, cooling device, and the table's
        /// target section index is 2, so changing that order changes which section the index names.
        /// IsEmpty is the inverse of AreFridgesAvailable.
        /// </summary>
        private void InitializeComponent()
        {
            var stringToIntConverter = new StringToNullableIntConverter();
            var invertedVisibilityConverter = new BooleanInverseConverter();
            Resources = new ResourceDictionary();
            Resources.Add("StringToIntConverter", stringToIntConverter);
            Resources.Add("InvertedVisibilityConverter", invertedVisibilityConverter);
            BackgroundColor = Color.White;
            SetBinding(TitleProperty, new Binding("Title"));

            var saveItem = new ToolbarItem { Text = Translate("SaveBtnTxt") };
            saveItem.SetBinding(MenuItem.CommandProperty, new Binding("SaveSettingsCommand"));
            ToolbarItems.Add(saveItem);

            var tableView = new DynamicTableView
            {
                Intent = TableIntent.Settings
            };
            tableView.SetValue(DynamicTableView.TargetSectionIndexProperty, 2);
            tableView.SetValue(TableView.HasUnevenRowsProperty, true);
            tableView.SetBinding(DynamicTableView.IsEmptyProperty, new Binding("AreFridgesAvailable", converter: invertedVisibilityConverter));
            tableView.SetBinding(DynamicTableView.IsLoadingProperty, new Binding("IsLoading"));
            tableView.SetBinding(DynamicTableView.SourceProperty, new Binding("Fridges"));

            var placeholderTemplate = CreateNoFridgesTemplate();
            tableView.SetValue(DynamicTableView.PlaceholderTemplateProperty, placeholderTemplate);

            var loadingTemplate = CreateLoadingTemplate();
            tableView.SetValue(DynamicTableView.LoadingTemplateProperty, loadingTemplate);

            var itemTemplate = new DataTemplate(CreateFridgeCell);
            tableView.SetValue(DynamicTableView.ItemTemplateProperty, itemTemplate);

            var tableRoot = new TableRoot();

            var boundsSection = new TableSection { Title = Translate("SettingsBoundsTitle") };
            boundsSection.Add(CreateBoundsCell("SettingsBoundsDueLbl", "SettingsBoundsHelpDue", "UserSettings.DueDays", stringToIntConverter));
            boundsSection.Add(CreateBoundsCell("SettingsBoundsOverdueLbl", "SettingsBoundsHelpOverdue", "UserSettings.OverdueDays", stringToIntConverter));
            tableRoot.Add(boundsSection);

            var notificationSection = new TableSection { Title = Translate("SettingsPageNotificationTitle") };
            var notificationSwitch = new SwitchCell { Text = Translate("SettingsPageNotificationLabelText") };
            notificationSwitch.SetBinding(SwitchCell.OnProperty, new Binding("UserSettings.PushMessagesEnabled"));
            notificationSection.Add(notificationSwitch);
            tableRoot.Add(notificationSection);

            var coolingDeviceSection = new TableSection { Title = Translate("SettingsCoolingDeviceTitle") };
            var addFridgeButton = new Button
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("AddFridgeButtonTitle")
            };
            addFridgeButton.SetBinding(Button.CommandProperty, new Binding("AddFridgeCommand"));
            coolingDeviceSection.Add(new ViewCell { View = addFridgeButton });
            tableRoot.Add(coolingDeviceSection);

            tableView.Root = tableRoot;
            Content = tableView;
        }

        private static ViewCell CreateBoundsCell(string titleKey, string helpKey, string valuePath, IValueConverter converter)
        {
            var grid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The entry and the days label each get a fixed 80 units; the text column takes the
            // remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });

            var textStack = new StackLayout
            {
                Spacing = 0,
                Margin = new Thickness(15, 10, 15, 10),
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(textStack, 0);
            textStack.Children.Add(new Label
            {
                Text = Translate(titleKey),
                TextColor = FromResources<Color>("DarkTextColor")
            });
            textStack.Children.Add(new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = Translate(helpKey),
                TextColor = FromResources<Color>("DisabledTextColor")
            });
            grid.Children.Add(textStack);

            var valueEntry = new CustomEntry();
            Grid.SetColumn(valueEntry, 1);
            // The given converter sits between the entry text and the property at valuePath, such
            // as UserSettings.DueDays.
            valueEntry.SetBinding(Entry.TextProperty, new Binding(valuePath, converter: converter));
            valueEntry.IsPassword = false;
            valueEntry.BackgroundColor = FromResources<Color>("WhiteColor");
            valueEntry.TextColor = FromResources<Color>("DarkTextColor");
            valueEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            valueEntry.VerticalOptions = LayoutOptions.Center;
            valueEntry.HorizontalTextAlignment = TextAlignment.Center;
            valueEntry.Placeholder = "-";
            valueEntry.Style = FromResources<Style>("NormalEntry");
            valueEntry.Keyboard = Keyboard.Numeric;
            valueEntry.SetValue(CustomEntry.ReturnKeyTypeProperty, CustomEntry.ReturnKeyTypes.Done);
            grid.Children.Add(valueEntry);

            var daysLabel = new Label
            {
                Margin = new Thickness(5, 0, 15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("SettingsBoundsDaysLbl"),
                TextColor = FromResources<Color>("DarkTextColor")
            };
            Grid.SetColumn(daysLabel, 2);
            grid.Children.Add(daysLabel);

            return new ViewCell { View = grid };
        }

        private static string Translate(string key)
        {
            // The extension is called with no service provider and its result is cast to string.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static T FromResources<T>(string key)
        {
            // A missing key makes the indexer throw, and a value of another type makes the cast
            // throw.
            return (T)Application.Current.Resources[key];
        }
    }
}
