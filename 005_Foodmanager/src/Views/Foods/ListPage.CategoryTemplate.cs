/*
 * Builds an item template in which each item is a fixed-width image whose picture, background
 * colour and tap command are all bound to paths on the item's binding context.
 */
using Foodmanager.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
    public partial class ListPage : EvleRel.Controls.Pages.CustomContentPage
    {
        private DataTemplate CreateCategoryTemplate()
        {
            // The factory runs each time content is created, so every item gets its own image and
            // tap recognizer.
            return new DataTemplate(() =>
            {
                var image = new Image
                {
                    WidthRequest = 60d,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                image.SetBinding(Image.SourceProperty, "Icon");
                image.SetBinding(VisualElement.BackgroundColorProperty, "Model.ColorCode");

                var tapGesture = new TapGestureRecognizer();
                // The recognizer takes the image's binding context, so the tap runs the command
                // exposed by that item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ItemSelectedCommand");
                image.GestureRecognizers.Add(tapGesture);

                return image;
            });
        }
    }
}
