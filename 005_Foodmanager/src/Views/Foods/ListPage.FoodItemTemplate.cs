using FFImageLoading.Forms;
using SolviRo;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using Ralmero.Forms.Controls.CustomActionViewCell;
using Ralmero.Forms.Controls.Layouts;
using NControl.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using DataTemplate = Xamarin.Forms.DataTemplate;
using ListView = Xamarin.Forms.ListView;

namespace Foodmanager.Views.Foods
{
    public partial class ListPage : CustomContentPage
    {
        /// <summary>
        /// Builds the row template for the food list; every binding path is resolved against each
        /// row's item, not against the page.
        /// </summary>
        private DataTemplate CreateFoodItemTemplate()
        {
            // The factory runs once per row the list creates or recycles, so every view and menu
            // item below is made fresh for each cell and never shared between rows.
            return
                new DataTemplate(() =>
                {
                    // TranslateExtension is called by hand because this template is built in code
                    // rather than XAML; ProvideValue(null) gets the localized string once, when
                    // the row is built.
                    var contextActionShare = new MenuItem { Text = (string)new TranslateExtension { Text = "ContextActionShare" }.ProvideValue(null) };
                    // The share and delete commands are bound on the row item, so that item must
                    // expose ShareItemCommand and DeleteItemCommand; a menu item whose path does
                    // not resolve has no command.
                    contextActionShare.SetBinding(MenuItem.CommandProperty, "ShareItemCommand");

                    var contextActionDelete = new MenuItem { Text = (string)new TranslateExtension { Text = "ContextActionRemove" }.ProvideValue(null) };
                    contextActionDelete.SetBinding(MenuItem.CommandProperty, "DeleteItemCommand");
                    // Marks delete as destructive so the platform shows it with the warning style;
                    // share is added first, so it appears before delete.
                    contextActionDelete.IsDestructive = true;

                    var contextCell = new ContextActionViewCell();
                    contextCell.ContextActions.Add(contextActionShare);
                    contextCell.ContextActions.Add(contextActionDelete);
                    // The light gray background shows through the white grid's margin and forms
                    // the row separator line.
                    var frameMain = new StackLayout
                    {
                        Margin = new Thickness(0),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.LightGray,
                        Spacing = 0
                    };

                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "SelectItemCommand");
                    // The tap handler sits on the outer layout so tapping anywhere in the row,
                    // including on the photo or labels, runs SelectItemCommand.
                    frameMain.GestureRecognizers.Add(tapGestureRecognizer);

                    // The margin leaves a thin gray edge; on iOS the vertical part is 0.75 rather
                    // than 1, so each row gets a thinner top and bottom line there.
                    var gridMain = new Grid
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.White,
                        ColumnSpacing = 0,
                        Margin = new OnPlatform<Thickness> { iOS = new Thickness(1, 0.75), Android = new Thickness(1) }
                    };

                    // The three columns are 15 for the colour tag, 70 to fit the 70 by 70 photo,
                    // and the rest for the details.
                    gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("15") });
                    gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("70") });
                    gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

                    var boxView = new BoxView();
                    Grid.SetColumn(boxView, 0);
                    // The tag colour comes from the item's TypeModel.ColorCode, so every item of
                    // the same type shows the same colour.
                    boxView.SetBinding(VisualElement.BackgroundColorProperty, "TypeModel.ColorCode");
                    gridMain.Children.Add(boxView);

                    var stackImages = new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        Spacing = 0,
                        Padding = new Thickness(0)
                    };
                    Grid.SetColumn(stackImages, 1);

                    // Downsampling to the 70 by 70 view size keeps large photos from being decoded
                    // at full size for each row. The same placeholder is used while the photo
                    // loads and when it fails, so a missing or broken photo looks like one still
                    // loading.
                    var foodImage = new CachedImage
                    {
                        HeightRequest = 70,
                        WidthRequest = 70,
                        BackgroundColor = (Color)Application.Current.Resources["WhiteColor"],
                        DownsampleToViewSize = true,
                        Aspect = Aspect.AspectFill,
                        LoadingPlaceholder = (ImageSource)Application.Current.Resources["foodImagePlaceholder"],
                        ErrorPlaceholder = (ImageSource)Application.Current.Resources["foodImagePlaceholder"],
                    };

                    // The source is bound to ImageUrlFallback rather than to a fixed path, so the
                    // row item decides which URL to show.
                    foodImage.SetBinding(CachedImage.SourceProperty, "ImageUrlFallback");
                    stackImages.Children.Add(foodImage);

                    // A monospaced font keeps the item codes the same width from row to row. The
                    // label fills the space below the photo and sits its text at the bottom.
                    var labelCode = new Label()
                    {
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                        FontFamily = "ShareTechMonoRegularFont",
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        VerticalTextAlignment = TextAlignment.End,
                        HorizontalTextAlignment = TextAlignment.Center
                    };

                    labelCode.SetBinding(Label.TextProperty, "FormattedCode");
                    stackImages.Children.Add(labelCode);
                    gridMain.Children.Add(stackImages);

                    var stackDetails = new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        Spacing = 0,
                        Padding = new Thickness(5, 0)
                    };
                    Grid.SetColumn(stackDetails, 2);

                    var labelName = new Label()
                    {
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                        FontAttributes = FontAttributes.Bold,
                    };
                    labelName.SetBinding(Label.TextProperty, "Model.FoodItemDetails");

                    stackDetails.Children.Add(labelName);

                    var labelFridgeTray = new Label()
                    {
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                    };
                    labelFridgeTray.SetBinding(Label.TextProperty, "LabeledFridgeAndTray");
                    stackDetails.Children.Add(labelFridgeTray);

                    var labelAmount = new Label()
                    {
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                    };
                    labelAmount.SetBinding(Label.TextProperty, "LabeledAmount");
                    stackDetails.Children.Add(labelAmount);

                    // The dates grid has two Auto columns, so the reminder and eating dates take
                    // only the width they need. The star column takes the rest of the row, which
                    // puts the shared marker at the far right edge.
                    var gridDates = new Grid
                    {
                        Padding = new Thickness(0, 5, 0, 5),
                    };
                    gridDates.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                    gridDates.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                    gridDates.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

                    var stackRememberDate = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                    };
                    Grid.SetColumn(stackRememberDate, 0);

                    var imageAlarm = new Image
                    {
                        Style = (Style)Application.Current.Resources["ListIcon"],
                        Source = (Xamarin.Forms.ImageSource)Application.Current.Resources["alarm_clock_icon"],
                    };
                    stackRememberDate.Children.Add(imageAlarm);

                    var labelAlarm = new Label()
                    {
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                    };
                    labelAlarm.SetBinding(Label.TextProperty, "FormattedRememberDate");

                    stackRememberDate.Children.Add(labelAlarm);
                    gridDates.Children.Add(stackRememberDate);

                    var stackEatingDate = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                    };
                    Grid.SetColumn(stackEatingDate, 1);

                    var imageCutlery = new Image
                    {
                        Style = (Style)Application.Current.Resources["ListIcon"],
                        Source = (Xamarin.Forms.ImageSource)Application.Current.Resources["cutlery_icon"],
                    };
                    stackEatingDate.Children.Add(imageCutlery);

                    var labelEating = new Label()
                    {
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        TextColor = (Color)Application.Current.Resources["BlackColor"],
                    };
                    labelEating.SetBinding(Label.TextProperty, "FormattedEatingDate");

                    stackEatingDate.Children.Add(labelEating);
                    gridDates.Children.Add(stackEatingDate);

                    var imageEye = new Image
                    {
                        HorizontalOptions = LayoutOptions.End,
                        Style = (Style)Application.Current.Resources["ListIcon"],
                        Source = (Xamarin.Forms.ImageSource)Application.Current.Resources["eye_icon"],
                    };
                    Grid.SetColumn(imageEye, 2);
                    // The eye icon shows only while the item's IsShared is true; when it is
                    // hidden, the star column stays empty.
                    imageEye.SetBinding(VisualElement.IsVisibleProperty, "IsShared");
                    gridDates.Children.Add(imageEye);

                    stackDetails.Children.Add(gridDates);

                    gridMain.Children.Add(stackDetails);
                    frameMain.Children.Add(gridMain);
                    // The whole layout is set as the cell view last, after all its children have
                    // been added.
                    contextCell.View = frameMain;
                    return contextCell;
                });
        }
    }
}
