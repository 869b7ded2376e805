/*
 * Builds the fridge edit page in code, binding name and description entries, a sharing row and an
 * add-tray button to view-model properties and commands.
 */
using Foodmanager.ViewModels.Fridges;
using EvleRel.Localization;
using Ralmero.Forms.Controls.Layouts;
using Ralmero.Forms.Controls.Table;
using Ralmero.Forms.Converters;
using Xamarin.Forms;

namespace Foodmanager.Views.Fridges
{
    public partial class EditFridgePage : EvleRel.Controls.Pages.CustomContentPage
    {
        private DynamicTableView TableView;

        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        /// <summary>
        /// Reads from the application-wide resource dictionary, so a missing key throws rather than
        /// returning null.
        /// </summary>
        private static object Resource(string key)
        {
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// The inverse converter makes the table show its placeholder when AreTraysAvailable is
        /// false.
        /// </summary>
        private void InitializeComponent()
        {
            var invertedVisibilityConverter = new BooleanInverseConverter();
            Resources = new ResourceDictionary();
            Resources.Add("InvertedVisibilityConverter", invertedVisibilityConverter);
            BackgroundColor = Color.White;
            SetBinding(TitleProperty, new Binding("Title"));

            var saveItem = new ToolbarItem { Text = Translate("SaveBtnTxt") };
            saveItem.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand"));
            ToolbarItems.Add(saveItem);

            TableView = new DynamicTableView
            {
                StyleId = "TableView",
                Intent = TableIntent.Settings,
                HasUnevenRows = true
            };
            TableView.SetBinding(DynamicTableView.IsEmptyProperty, new Binding("AreTraysAvailable", converter: invertedVisibilityConverter));
            TableView.SetBinding(DynamicTableView.IsLoadingProperty, new Binding("IsLoading"));
            TableView.SetBinding(DynamicTableView.SourceProperty, new Binding("FridgeTrayItems"));
            TableView.SetValue(DynamicTableView.PlaceholderTemplateProperty, NoCompartmentsTemplate);
            TableView.SetValue(DynamicTableView.LoadingTemplateProperty, LoadingTemplate);
            TableView.SetValue(DynamicTableView.ItemTemplateProperty, TrayItemTemplate);

            var tableRoot = new TableRoot();

            // Fridge name and description
            var fridgeSection = new TableSection { Title = Translate("EditFridgePageTitle") };

            var nameGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
            nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var nameLabel = new Label
            {
                Margin = new Thickness(15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("AddFridgeNamePlaceholder"),
                TextColor = (Color)Resource("DarkTextColor")
            };
            Grid.SetColumn(nameLabel, 0);
            nameGrid.Children.Add(nameLabel);

            var nameEntry = new EvleRel.Controls.CustomEntry();
            Grid.SetColumn(nameEntry, 1);
            nameEntry.SetBinding(IsEnabledProperty, new Binding("FridgeItem.CanManageOrIsNew"));
            nameEntry.SetBinding(Entry.TextProperty, new Binding("FridgeItem.Model.FridgeName", BindingMode.TwoWay));
            nameEntry.IsPassword = false;
            nameEntry.TextColor = (Color)Resource("DarkTextColor");
            nameEntry.FontSize = Device.GetNamedSize(NamedSize.Small, nameEntry);
            nameEntry.Placeholder = Translate("AddFridgeNamePlaceholder");
            nameEntry.Style = (Style)Resource("NormalEntry");
            nameEntry.VerticalOptions = LayoutOptions.CenterAndExpand;
            nameEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            nameEntry.SetValue(EvleRel.Controls.CustomEntry.ReturnKeyTypeProperty, EvleRel.Controls.CustomEntry.ReturnKeyTypes.Done);
            nameGrid.Children.Add(nameEntry);

            fridgeSection.Add(new ViewCell { View = nameGrid });

            var descriptionGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            descriptionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
            descriptionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var descriptionLabel = new Label
            {
                Margin = new Thickness(15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("AddFridgeDescriptionPlaceholder"),
                TextColor = (Color)Resource("DarkTextColor")
            };
            Grid.SetColumn(descriptionLabel, 0);
            descriptionGrid.Children.Add(descriptionLabel);

            var descriptionEntry = new EvleRel.Controls.CustomEntry();
            Grid.SetColumn(descriptionEntry, 1);
            descriptionEntry.SetBinding(IsEnabledProperty, new Binding("FridgeItem.CanManageOrIsNew"));
            descriptionEntry.SetBinding(Entry.TextProperty, new Binding("FridgeItem.Model.FridgeDescription", BindingMode.TwoWay));
            descriptionEntry.IsPassword = false;
            descriptionEntry.TextColor = (Color)Resource("DarkTextColor");
            descriptionEntry.FontSize = Device.GetNamedSize(NamedSize.Small, descriptionEntry);
            descriptionEntry.Placeholder = Translate("AddFridgeDescriptionPlaceholder");
            descriptionEntry.Style = (Style)Resource("NormalEntry");
            descriptionEntry.VerticalOptions = LayoutOptions.CenterAndExpand;
            descriptionEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            descriptionEntry.SetValue(EvleRel.Controls.CustomEntry.ReturnKeyTypeProperty, EvleRel.Controls.CustomEntry.ReturnKeyTypes.Done);
            descriptionGrid.Children.Add(descriptionEntry);

            fridgeSection.Add(new ViewCell { View = descriptionGrid });
            tableRoot.Add(fridgeSection);

            // Sharing
            var shareSection = new TableSection { Title = Translate("SettingsPageShareLabelText") };

            var shareGrid = new Grid
            {
                Padding = new Thickness(0, 10),
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            shareGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            shareGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            shareGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            shareGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            shareGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var addShareLayout = new StackLayout { BackgroundColor = Color.White };
            Grid.SetColumn(addShareLayout, 0);
            Grid.SetRow(addShareLayout, 0);
            addShareLayout.SetBinding(IsVisibleProperty, new Binding("FridgeItem.CanManage"));
            var addShareTap = new TapGestureRecognizer();
            addShareTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddShareCommand"));
            addShareLayout.GestureRecognizers.Add(addShareTap);

            var addShareView = new Ralmero.Forms.Controls.InitialsView.InitialsView
            {
                Margin = new Thickness(5),
                HeightRequest = 40,
                WidthRequest = 40
            };
            addShareView.SetValue(Ralmero.Forms.Controls.InitialsView.InitialsView.CircleColorProperty, Color.LightGray);
            addShareView.SetValue(Ralmero.Forms.Controls.InitialsView.InitialsView.TextColorProperty, Color.White);
            addShareView.SetValue(Ralmero.Forms.Controls.InitialsView.InitialsView.TextProperty, "+");
            addShareLayout.Children.Add(addShareView);
            shareGrid.Children.Add(addShareLayout);

            var sharedUsersLayout = new BindableStackLayout { BackgroundColor = Color.White };
            Grid.SetColumn(sharedUsersLayout, 1);
            Grid.SetRow(sharedUsersLayout, 0);
            sharedUsersLayout.SetValue(StackLayout.SpacingProperty, 0d);
            sharedUsersLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            sharedUsersLayout.SetBinding(BindableStackLayout.ItemsSourceProperty, new Binding("SharedUsers"));
            sharedUsersLayout.SetValue(BindableStackLayout.ItemTemplateProperty, SharedUserTemplate);
            var sharedUsersTap = new TapGestureRecognizer();
            sharedUsersTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShareOverviewCommand"));
            sharedUsersLayout.GestureRecognizers.Add(sharedUsersTap);
            shareGrid.Children.Add(sharedUsersLayout);

            var overviewLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            Grid.SetColumn(overviewLayout, 2);
            Grid.SetRow(overviewLayout, 0);
            var overviewTap = new TapGestureRecognizer();
            overviewTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShareOverviewCommand"));
            overviewLayout.GestureRecognizers.Add(overviewTap);

            var chevronImage = new Image
            {
                WidthRequest = 30,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Source = (ImageSource)Resource("ChevronRightBlack")
            };
            overviewLayout.Children.Add(chevronImage);
            shareGrid.Children.Add(overviewLayout);

            var memberCountLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(memberCountLayout, 0);
            Grid.SetColumnSpan(memberCountLayout, 3);
            Grid.SetRow(memberCountLayout, 1);

            var memberCountLabel = new Label { Margin = new Thickness(10, 3, 0, 3) };
            memberCountLabel.FontSize = Device.GetNamedSize(NamedSize.Small, memberCountLabel);
            memberCountLabel.FontAttributes = FontAttributes.Bold;
            memberCountLabel.TextColor = (Color)Resource("DarkTextColor");
            memberCountLabel.SetBinding(Label.TextProperty, new Binding("SharedUsers.Count"));
            memberCountLayout.Children.Add(memberCountLabel);

            var memberTitleLabel = new Label { Margin = new Thickness(3) };
            memberTitleLabel.FontSize = Device.GetNamedSize(NamedSize.Small, memberTitleLabel);
            memberTitleLabel.FontAttributes = FontAttributes.Bold;
            memberTitleLabel.TextColor = (Color)Resource("DarkTextColor");
            memberTitleLabel.Text = Translate("ShareMemberTitle");
            memberCountLayout.Children.Add(memberTitleLabel);
            shareGrid.Children.Add(memberCountLayout);

            shareSection.Add(new ViewCell { View = shareGrid });
            tableRoot.Add(shareSection);

            // Compartments
            var compartmentsSection = new TableSection { Title = Translate("FridgeCompartmentsTitle") };

            var addTrayButton = new Button
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("AddFridgeTrayButtonTitle")
            };
            addTrayButton.SetBinding(IsEnabledProperty, new Binding("FridgeItem.CanManageOrIsNew"));
            addTrayButton.SetBinding(Button.CommandProperty, new Binding("AddFridgeTrayCommand"));

            compartmentsSection.Add(new ViewCell { View = addTrayButton });
            tableRoot.Add(compartmentsSection);

            TableView.Root = tableRoot;
            Content = TableView;
        }
    }
}
