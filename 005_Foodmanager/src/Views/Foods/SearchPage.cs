/*
 * Builds the food search page in code and binds its controls by property name to a SearchViewModel
 * that receives the page's navigation.
 */
using System.Collections.Generic;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Ralmero.Forms.Controls.BorderlessEntry;
using Ralmero.Forms.Controls.Layouts;
using Foodmanager.ViewModels.Foods;
using NControl.Controls;
using Xamarin.Forms;

namespace Foodmanager.Views.Foods
{
    public partial class SearchPage : CustomContentPage
    {
        public SearchPage()
        {
            InitializeComponent();
            BindingContext = new SearchViewModel(Navigation);
        }

        /// <summary>
        /// Row 3 stacks the loading indicator, empty label and list; their bound visibility flags
        /// decide which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackgroundColor = (Color)Application.Current.Resources["WhiteColor"];
            this.Title = Translate("SearchPageTitle");

            Layout = new RelativeLayout();
            CategoriesContainer = new BindableStackLayout();

            Layout.VerticalOptions = LayoutOptions.FillAndExpand;

            var contentGrid = new Grid();
            RelativeLayout.SetWidthConstraint(contentGrid, Constraint.RelativeToParent((parent) =>
            {
                return parent.Width;
            }));
            RelativeLayout.SetHeightConstraint(contentGrid, Constraint.RelativeToParent((parent) =>
            {
                return parent.Height;
            }));
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

            var categoriesScrollView = new ScrollView
            {
                Margin = new Thickness(5, 5, 5, 0),
                Orientation = ScrollOrientation.Horizontal,
                HeightRequest = 60,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            Grid.SetRow(categoriesScrollView, 0);

            CategoriesContainer.Orientation = StackOrientation.Horizontal;
            CategoriesContainer.HorizontalOptions = LayoutOptions.FillAndExpand;
            CategoriesContainer.SetBinding(BindableStackLayout.ItemsSourceProperty, "CategoryItems");
            CategoriesContainer.SetValue(BindableStackLayout.ItemTemplateProperty, CreateCategoryItemTemplate());
            categoriesScrollView.Content = CategoriesContainer;
            contentGrid.Children.Add(categoriesScrollView);

            var categoriesIndicator = new ActivityIndicator
            {
                Margin = new Thickness(5, 0),
                IsRunning = true,
                HeightRequest = 60,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(categoriesIndicator, 0);
            categoriesIndicator.Color = (Color)Application.Current.Resources["IndicatorColor"];
            categoriesIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingCategories");
            contentGrid.Children.Add(categoriesIndicator);

            var searchBarContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 2)
            };
            Grid.SetRow(searchBarContainer, 1);
            searchBarContainer.BackgroundColor = (Color)Application.Current.Resources["SearchBarDecoratorColor"];
            searchBarContainer.Orientation = StackOrientation.Horizontal;

            var searchBarGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 30,
                Margin = new Thickness(1),
                BackgroundColor = Color.White
            };
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30") });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30") });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30") });

            var searchIcon = new FontAwesomeLabel();
            Grid.SetColumn(searchIcon, 0);
            searchIcon.Text = "\uF002";
            searchIcon.TextColor = (Color)Application.Current.Resources["SearchBarDecoratorColor"];
            searchIcon.FontSize = 24;
            searchIcon.WidthRequest = 25;
            searchIcon.HeightRequest = 25;
            searchBarGrid.Children.Add(searchIcon);

            var searchEntry = new BorderlessEntry
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(5, 0, 0, 0)
            };
            Grid.SetColumn(searchEntry, 1);
            searchEntry.SetBinding(Entry.TextProperty, "SearchQuery");
            searchEntry.Placeholder = Translate("FoodListSearchPlaceholder");
            searchBarGrid.Children.Add(searchEntry);

            var sortIcon = new FontAwesomeLabel();
            Grid.SetColumn(sortIcon, 2);
            sortIcon.Text = "\uF161";
            sortIcon.TextColor = (Color)Application.Current.Resources["SearchBarIconColor"];
            sortIcon.FontSize = 24;
            sortIcon.WidthRequest = 25;
            sortIcon.HeightRequest = 25;
            var sortTapGesture = new TapGestureRecognizer();
            sortTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeSortCommand");
            sortIcon.GestureRecognizers.Add(sortTapGesture);
            searchBarGrid.Children.Add(sortIcon);

            var filterIcon = new FontAwesomeLabel();
            Grid.SetColumn(filterIcon, 3);
            filterIcon.Text = "\uF0B0";
            filterIcon.TextColor = (Color)Application.Current.Resources["SearchBarIconColor"];
            filterIcon.FontSize = 24;
            filterIcon.WidthRequest = 25;
            filterIcon.HeightRequest = 25;
            var filterTapGesture = new TapGestureRecognizer();
            filterTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeFilterCommand");
            filterIcon.GestureRecognizers.Add(filterTapGesture);
            searchBarGrid.Children.Add(filterIcon);

            searchBarContainer.Children.Add(searchBarGrid);
            contentGrid.Children.Add(searchBarContainer);

            var historyContainer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 2.5)
            };
            Grid.SetRow(historyContainer, 2);

            var historyLabel = new Label();
            historyLabel.Text = Translate("SearchIncludeHistory");
            historyLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            historyContainer.Children.Add(historyLabel);

            var historyCheckBox = new CheckBox();
            historyCheckBox.Color = (Color)Application.Current.Resources["BorderColorLight"];
            historyCheckBox.SetBinding(CheckBox.IsCheckedProperty, "IncludeHistory");
            historyContainer.Children.Add(historyCheckBox);
            contentGrid.Children.Add(historyContainer);

            var foodItemsIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(foodItemsIndicator, 3);
            foodItemsIndicator.Color = (Color)Application.Current.Resources["IndicatorColor"];
            foodItemsIndicator.IsRunning = true;
            foodItemsIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingFoodItems");
            contentGrid.Children.Add(foodItemsIndicator);

            var noItemsLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(noItemsLabel, 3);
            noItemsLabel.Text = Translate("FoodListNoItemsAvailable");
            noItemsLabel.SetBinding(VisualElement.IsVisibleProperty, "NoItemsAvailableLabelVisible");
            contentGrid.Children.Add(noItemsLabel);

            var foodItemsList = new ListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            Grid.SetRow(foodItemsList, 3);
            foodItemsList.SetBinding(ListView.ItemsSourceProperty, "FoodItems");
            foodItemsList.SetBinding(VisualElement.IsVisibleProperty, "ListViewVisible");
            foodItemsList.ItemTemplate = new DataTemplate(new FoodItemCellTemplate().LoadDataTemplate);
            contentGrid.Children.Add(foodItemsList);

            ((ICollection<View>)Layout.Children).Add(contentGrid);
            this.Content = Layout;
        }

        private static string Translate(string key)
        {
            // Calls the markup extension directly, with no service provider, to translate outside
            // XAML.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
