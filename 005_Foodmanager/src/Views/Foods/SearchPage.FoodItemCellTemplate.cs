/*
 * Builds the visual tree for one food item in the search page's list entirely in code. The tree is
 * a tappable light-gray stack around a white three-column grid, holding a color stripe, an image
 * with a code label below it, and a details column with text lines, two dated icons and an icon
 * that shows or hides. Every displayed value comes from a binding path that is resolved against
 * the cell's binding context, or from a dynamic resource key, so one template serves every item
 * and follows theme changes. Each call to LoadDataTemplate creates a fresh tree, so cells share no
 * controls, only the looked-up resources. The finished stack becomes the View of the returned
 * ContextActionViewCell.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SolviRo;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;

namespace Foodmanager.Views.Foods
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SearchPage : global::EvleRel.Controls.Pages.CustomContentPage
	{
		/// <summary>
		/// Holds no fields, so repeated calls to LoadDataTemplate cannot affect one another.
		/// </summary>
		private sealed class FoodItemCellTemplate
		{
			/// <summary>
			/// Creates each control and sets it up, then adds it to its parent from the inside out,
			/// ending at cellLayout, which is returned inside the cell.
			/// </summary>
			internal object LoadDataTemplate()
			{
				global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer = new global::Xamarin.Forms.TapGestureRecognizer();
				// The command is resolved from the item's binding context, and no CommandParameter
				// is set, so the command gets a null parameter.
				tapGestureRecognizer.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, "SelectItemCommand");

				global::Xamarin.Forms.StackLayout cellLayout = new global::Xamarin.Forms.StackLayout
				{
					Margin = new global::Xamarin.Forms.Thickness(0),
					HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
					VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
					BackgroundColor = global::Xamarin.Forms.Color.LightGray,
					Spacing = 0.0
				};
				// The recognizer sits on the outermost layout, so a tap anywhere in the cell, the
				// image and labels included, runs SelectItemCommand.
				cellLayout.GestureRecognizers.Add(tapGestureRecognizer);

				// The gray outer layout shows through this margin around the white grid, drawing a
				// border around each item.
				global::Xamarin.Forms.Thickness itemMargin;
				switch (global::Xamarin.Forms.Device.RuntimePlatform)
				{
					case global::Xamarin.Forms.Device.iOS:
						// On iOS the border is 1 at left and right and 0.75 at top and bottom.
						itemMargin = new global::Xamarin.Forms.Thickness(1, 0.75);
						break;
					case global::Xamarin.Forms.Device.Android:
						itemMargin = new global::Xamarin.Forms.Thickness(1);
						break;
					default:
						// On other platforms the default Thickness is zero on all sides, so no
						// gray border shows.
						itemMargin = default(global::Xamarin.Forms.Thickness);
						break;
				}

				global::Xamarin.Forms.Grid itemGrid = new global::Xamarin.Forms.Grid
				{
					HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
					VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
					BackgroundColor = global::Xamarin.Forms.Color.White,
					ColumnSpacing = 0.0,
					Margin = itemMargin
				};
				// The first column is a 15-unit stripe and the second is 70 units, matching the
				// 70x70 image.
				itemGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(15) });
				itemGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(70) });
				// The star column takes what is left: a 360-wide cell with an Android margin of 1
				// gives 358 inner width, and 358 - 15 - 70 leaves 273 for the details.
				itemGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });

				global::Xamarin.Forms.BoxView typeColorBox = new global::Xamarin.Forms.BoxView();
				global::Xamarin.Forms.Grid.SetColumn(typeColorBox, 0);
				// The stripe's color is taken from the item's type model, so items of the same
				// type share a color.
				typeColorBox.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "TypeModel.ColorCode");
				itemGrid.Children.Add(typeColorBox);

				global::Xamarin.Forms.StackLayout imageLayout = new global::Xamarin.Forms.StackLayout
				{
					Orientation = global::Xamarin.Forms.StackOrientation.Vertical,
					Spacing = 0.0,
					Padding = new global::Xamarin.Forms.Thickness(0)
				};
				global::Xamarin.Forms.Grid.SetColumn(imageLayout, 1);

				global::FFImageLoading.Forms.CachedImage foodImage = new global::FFImageLoading.Forms.CachedImage
				{
					// DownsampleToViewSize decodes the image at about the requested 70x70 size
					// instead of full resolution, and AspectFill crops it to fill the square.
					HeightRequest = 70.0,
					WidthRequest = 70.0,
					DownsampleToViewSize = true,
					Aspect = global::Xamarin.Forms.Aspect.AspectFill
				};
				foodImage.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "WhiteColor");
				// The same placeholder key is used while loading and after a failed load, so a
				// broken image looks like one still loading.
				foodImage.SetDynamicResource(global::FFImageLoading.Forms.CachedImage.LoadingPlaceholderProperty, "foodImagePlaceholder");
				foodImage.SetDynamicResource(global::FFImageLoading.Forms.CachedImage.ErrorPlaceholderProperty, "foodImagePlaceholder");
				// The source is bound to ImageUrlFallback, so whatever URL or source that property
				// yields is what gets loaded.
				foodImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty, "ImageUrlFallback");
				imageLayout.Children.Add(foodImage);

				global::Xamarin.Forms.Label codeLabel = new global::Xamarin.Forms.Label
				{
					// The label expands to fill the height left under the image, and End alignment
					// places the code text at the bottom of the column.
					FontFamily = "ShareTechMonoRegularFont",
					VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
					VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.End,
					HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.Center
				};
				codeLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "FormattedCode");
				codeLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				imageLayout.Children.Add(codeLabel);
				itemGrid.Children.Add(imageLayout);

				global::Xamarin.Forms.StackLayout detailsLayout = new global::Xamarin.Forms.StackLayout
				{
					Orientation = global::Xamarin.Forms.StackOrientation.Vertical,
					Spacing = 0.0,
					Padding = new global::Xamarin.Forms.Thickness(5, 0)
				};
				global::Xamarin.Forms.Grid.SetColumn(detailsLayout, 2);

				global::Xamarin.Forms.Label detailsLabel = new global::Xamarin.Forms.Label
				{
					// The bold first line shows the item's details from the nested Model object,
					// not from the item itself.
					FontAttributes = global::Xamarin.Forms.FontAttributes.Bold
				};
				detailsLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "Model.FoodItemDetails");
				detailsLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				detailsLayout.Children.Add(detailsLabel);

				// Computed once per call, this platform-dependent small size is shared by the four
				// secondary labels below.
				double smallFontSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Small, typeof(global::Xamarin.Forms.Label));

				global::Xamarin.Forms.Label fridgeAndTrayLabel = new global::Xamarin.Forms.Label
				{
					FontSize = smallFontSize
				};
				fridgeAndTrayLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "LabeledFridgeAndTray");
				fridgeAndTrayLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				detailsLayout.Children.Add(fridgeAndTrayLabel);

				global::Xamarin.Forms.Label amountLabel = new global::Xamarin.Forms.Label
				{
					FontSize = smallFontSize
				};
				amountLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "LabeledAmount");
				amountLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				detailsLayout.Children.Add(amountLabel);

				// The dates row has top and bottom padding of 5 to set it apart from the text
				// lines above.
				global::Xamarin.Forms.Grid datesGrid = new global::Xamarin.Forms.Grid
				{
					Padding = new global::Xamarin.Forms.Thickness(0, 5, 0, 5)
				};
				datesGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Auto });
				datesGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Auto });
				// Two auto-sized columns hold the dates and the star column gets the rest, so the
				// shared icon, aligned to End, sits at the right edge.
				datesGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });

				global::Xamarin.Forms.StackLayout rememberLayout = new global::Xamarin.Forms.StackLayout
				{
					Orientation = global::Xamarin.Forms.StackOrientation.Horizontal
				};
				global::Xamarin.Forms.Grid.SetColumn(rememberLayout, 0);

				global::Xamarin.Forms.Image rememberIcon = new global::Xamarin.Forms.Image();
				rememberIcon.SetDynamicResource(global::Xamarin.Forms.VisualElement.StyleProperty, "ListIcon");
				// Each icon's source and style come from resource keys, so their images and sizing
				// follow the active resources.
				rememberIcon.SetDynamicResource(global::Xamarin.Forms.Image.SourceProperty, "alarm_clock_icon");
				rememberLayout.Children.Add(rememberIcon);

				global::Xamarin.Forms.Label rememberDateLabel = new global::Xamarin.Forms.Label
				{
					VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
					FontSize = smallFontSize
				};
				rememberDateLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "FormattedRememberDate");
				rememberDateLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				rememberLayout.Children.Add(rememberDateLabel);
				datesGrid.Children.Add(rememberLayout);

				global::Xamarin.Forms.StackLayout eatingLayout = new global::Xamarin.Forms.StackLayout
				{
					Orientation = global::Xamarin.Forms.StackOrientation.Horizontal
				};
				global::Xamarin.Forms.Grid.SetColumn(eatingLayout, 1);

				global::Xamarin.Forms.Image eatingIcon = new global::Xamarin.Forms.Image();
				eatingIcon.SetDynamicResource(global::Xamarin.Forms.VisualElement.StyleProperty, "ListIcon");
				eatingIcon.SetDynamicResource(global::Xamarin.Forms.Image.SourceProperty, "cutlery_icon");
				eatingLayout.Children.Add(eatingIcon);

				global::Xamarin.Forms.Label eatingDateLabel = new global::Xamarin.Forms.Label
				{
					VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
					FontSize = smallFontSize
				};
				eatingDateLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "FormattedEatingDate");
				eatingDateLabel.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "BlackColor");
				eatingLayout.Children.Add(eatingDateLabel);
				datesGrid.Children.Add(eatingLayout);

				global::Xamarin.Forms.Image sharedIcon = new global::Xamarin.Forms.Image
				{
					HorizontalOptions = global::Xamarin.Forms.LayoutOptions.End
				};
				global::Xamarin.Forms.Grid.SetColumn(sharedIcon, 2);
				sharedIcon.SetDynamicResource(global::Xamarin.Forms.VisualElement.StyleProperty, "ListIcon");
				sharedIcon.SetDynamicResource(global::Xamarin.Forms.Image.SourceProperty, "eye_icon");
				// The eye icon shows only when the item's IsShared is true, and its column keeps
				// its place when the icon is hidden.
				sharedIcon.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsShared");
				datesGrid.Children.Add(sharedIcon);

				detailsLayout.Children.Add(datesGrid);
				itemGrid.Children.Add(detailsLayout);
				cellLayout.Children.Add(itemGrid);

				// The outer stack with its tap recognizer becomes the View of the returned
				// ContextActionViewCell.
				return new global::Ralmero.Forms.Controls.CustomActionViewCell.ContextActionViewCell
				{
					View = cellLayout
				};
			}
		}
	}
}
