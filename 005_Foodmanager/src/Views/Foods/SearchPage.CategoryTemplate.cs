/*
 * Builds a data template in which each category item is an image showing the item's icon over its
 * colour, and tapping it runs the item's selection command.
 */
using EvleRel;
using EvleRel.Controls.Pages;
using Ralmero.Forms.Controls.Layouts;
using Foodmanager.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
	public partial class SearchPage
		: CustomContentPage
	{
		private global::Xamarin.Forms.RelativeLayout Layout;
		private global::Ralmero.Forms.Controls.Layouts.BindableStackLayout CategoriesContainer;

		private static DataTemplate CreateCategoryItemTemplate() {
			return new DataTemplate(() => {
				var image = new Image {
					WidthRequest = 60d,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				image.SetBinding(Image.SourceProperty, new Binding("Icon"));
				// The path goes through the item's Model property, so the colour comes from the
				// nested model.
				image.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Model.ColorCode"));

				var tapGestureRecognizer = new TapGestureRecognizer();
				// With no source set, this binds against each item's own binding context, so each
				// item must expose ItemSelectedCommand.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ItemSelectedCommand"));
				image.GestureRecognizers.Add(tapGestureRecognizer);

				return image;
			});
		}
	}
}
