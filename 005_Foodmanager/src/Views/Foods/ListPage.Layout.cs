/*
 * Builds the food list page in code: a full-size grid holding a horizontal category strip, a
 * search row with sort and filter taps, and a list sharing its row with a spinner and empty label,
 * all bound by name to the binding context.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;

namespace Foodmanager.Views.Foods {
    public partial class ListPage : global::EvleRel.Controls.Pages.CustomContentPage {
        
        #pragma warning disable 0169, 0649
        private global::Xamarin.Forms.RelativeLayout Layout;
        private global::Ralmero.Forms.Controls.Layouts.BindableStackLayout CategoriesContainer;
        #pragma warning restore 0169, 0649
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            var layout = new RelativeLayout();
            var grid = new Grid();
            var categoriesScrollView = new ScrollView();
            var categoriesContainer = new global::Ralmero.Forms.Controls.Layouts.BindableStackLayout();
            var categoriesIndicator = new ActivityIndicator();
            var searchBar = new StackLayout();
            var searchGrid = new Grid();
            var searchIcon = new global::NControl.Controls.FontAwesomeLabel();
            var searchEntry = new global::Ralmero.Forms.Controls.BorderlessEntry.BorderlessEntry();
            var sortIcon = new global::NControl.Controls.FontAwesomeLabel();
            var filterIcon = new global::NControl.Controls.FontAwesomeLabel();
            var foodItemsIndicator = new ActivityIndicator();
            var noItemsLabel = new Label();
            var foodItemsList = new ListView();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("Layout", layout);
            if (layout.StyleId == null) {
                layout.StyleId = "Layout";
            }
            nameScope.RegisterName("CategoriesContainer", categoriesContainer);
            if (categoriesContainer.StyleId == null) {
                categoriesContainer.StyleId = "CategoriesContainer";
            }
            Layout = layout;
            CategoriesContainer = categoriesContainer;

            BackgroundColor = (Color)FindResource("WhiteColor");
            Title = (string)new global::EvleRel.Localization.TranslateExtension { Text = "ApplicationTitle" }.ProvideValue(null);

            layout.VerticalOptions = LayoutOptions.FillAndExpand;

            RelativeLayout.SetWidthConstraint(grid, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(grid, Constraint.RelativeToParent(parent => parent.Height));
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            Grid.SetRow(categoriesScrollView, 0);
            categoriesScrollView.Margin = new Thickness(5, 5, 5, 0);
            categoriesScrollView.Orientation = ScrollOrientation.Horizontal;
            categoriesScrollView.HeightRequest = 60;
            categoriesScrollView.HorizontalOptions = LayoutOptions.FillAndExpand;
            categoriesScrollView.BackgroundColor = Color.White;

            categoriesContainer.Orientation = StackOrientation.Horizontal;
            categoriesContainer.HorizontalOptions = LayoutOptions.FillAndExpand;
            categoriesContainer.SetBinding(global::Ralmero.Forms.Controls.Layouts.BindableStackLayout.ItemsSourceProperty, "CategoryItems");
            var categoryTemplate = CreateCategoryTemplate();
            categoriesContainer.SetValue(global::Ralmero.Forms.Controls.Layouts.BindableStackLayout.ItemTemplateProperty, categoryTemplate);
            categoriesScrollView.Content = categoriesContainer;
            grid.Children.Add(categoriesScrollView);

            Grid.SetRow(categoriesIndicator, 0);
            categoriesIndicator.Margin = new Thickness(5, 0);
            categoriesIndicator.IsRunning = true;
            categoriesIndicator.HeightRequest = 60;
            categoriesIndicator.HorizontalOptions = LayoutOptions.CenterAndExpand;
            categoriesIndicator.Color = (Color)FindResource("IndicatorColor");
            categoriesIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingCategories");
            grid.Children.Add(categoriesIndicator);

            Grid.SetRow(searchBar, 1);
            searchBar.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchBar.Margin = new Thickness(10, 2);
            searchBar.BackgroundColor = (Color)FindResource("SearchBarDecoratorColor");
            searchBar.Orientation = StackOrientation.Horizontal;

            searchGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchGrid.HeightRequest = 30;
            searchGrid.Margin = new Thickness(1);
            searchGrid.BackgroundColor = Color.White;
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });

            Grid.SetColumn(searchIcon, 0);
            searchIcon.Text = "\uf002";
            searchIcon.TextColor = (Color)FindResource("SearchBarDecoratorColor");
            searchIcon.FontSize = 24;
            searchIcon.WidthRequest = 25;
            searchIcon.HeightRequest = 25;
            searchGrid.Children.Add(searchIcon);

            Grid.SetColumn(searchEntry, 1);
            searchEntry.VerticalOptions = LayoutOptions.FillAndExpand;
            searchEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchEntry.Margin = new Thickness(5, 0, 0, 0);
            searchEntry.SetBinding(Entry.TextProperty, "SearchQuery");
            searchEntry.Placeholder = (string)new global::EvleRel.Localization.TranslateExtension { Text = "FoodListSearchPlaceholder" }.ProvideValue(null);
            searchGrid.Children.Add(searchEntry);

            Grid.SetColumn(sortIcon, 2);
            sortIcon.Text = "\uf161";
            sortIcon.TextColor = (Color)FindResource("SearchBarIconColor");
            sortIcon.FontSize = 24;
            sortIcon.WidthRequest = 25;
            sortIcon.HeightRequest = 25;
            var sortTap = new TapGestureRecognizer();
            sortTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeSortCommand");
            sortIcon.GestureRecognizers.Add(sortTap);
            searchGrid.Children.Add(sortIcon);

            Grid.SetColumn(filterIcon, 3);
            filterIcon.Text = "\uf0b0";
            filterIcon.TextColor = (Color)FindResource("SearchBarIconColor");
            filterIcon.FontSize = 24;
            filterIcon.WidthRequest = 25;
            filterIcon.HeightRequest = 25;
            var filterTap = new TapGestureRecognizer();
            filterTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeFilterCommand");
            filterIcon.GestureRecognizers.Add(filterTap);
            searchGrid.Children.Add(filterIcon);

            searchBar.Children.Add(searchGrid);
            grid.Children.Add(searchBar);

            Grid.SetRow(foodItemsIndicator, 2);
            foodItemsIndicator.HorizontalOptions = LayoutOptions.CenterAndExpand;
            foodItemsIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;
            foodItemsIndicator.Color = (Color)FindResource("IndicatorColor");
            foodItemsIndicator.IsRunning = true;
            foodItemsIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingFoodItems");
            grid.Children.Add(foodItemsIndicator);

            Grid.SetRow(noItemsLabel, 2);
            noItemsLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            noItemsLabel.VerticalOptions = LayoutOptions.FillAndExpand;
            noItemsLabel.HorizontalTextAlignment = TextAlignment.Center;
            noItemsLabel.VerticalTextAlignment = TextAlignment.Center;
            noItemsLabel.Text = (string)new global::EvleRel.Localization.TranslateExtension { Text = "FoodListNoItemsAvailable" }.ProvideValue(null);
            noItemsLabel.SetBinding(VisualElement.IsVisibleProperty, "NoItemsAvailableLabelVisible");
            grid.Children.Add(noItemsLabel);

            Grid.SetRow(foodItemsList, 2);
            foodItemsList.HorizontalOptions = LayoutOptions.FillAndExpand;
            foodItemsList.SeparatorVisibility = SeparatorVisibility.None;
            foodItemsList.HasUnevenRows = true;
            foodItemsList.SetBinding(ListView.ItemsSourceProperty, "FoodItems");
            foodItemsList.SetBinding(VisualElement.IsVisibleProperty, "ListViewVisible");
            var foodItemTemplate = CreateFoodItemTemplate();
            foodItemsList.ItemTemplate = foodItemTemplate;
            grid.Children.Add(foodItemsList);

            ((ICollection<View>)layout.Children).Add(grid);
            Content = layout;
        }

        /// <summary>
        /// Page resources win over application ones; the result is null when neither holds the key.
        /// </summary>
        private object FindResource(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value)) {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }
    }
}
