/*
 * Builds the item template for the shared users on the fridge edit page: each item is a stack that
 * holds one 40 by 40 avatar showing initials.
 */
using Xamarin.Forms;
using EvleRel.Controls.Pages;

namespace Foodmanager.Views.Fridges
{
	public partial class EditFridgePage : CustomContentPage
	{
		/// <summary>
		/// The property is expression-bodied, so every read returns a new DataTemplate instance.
		/// </summary>
		private DataTemplate SharedUserTemplate => new DataTemplate(() =>
            {
                StackLayout layout = new StackLayout();
                var avatar = new Ralmero.Forms.Controls.AvatarView.AvatarImage()
                {
                    Margin=new Thickness(5),
                    HeightRequest=40,
                    WidthRequest=40
                };
                // The binding path starts with "Model", so each shared user's own context must
                // expose Model.ReceivingUserName.
                avatar.SetBinding(Ralmero.Forms.Controls.AvatarView.AvatarImage.InitialsProperty, "Model.ReceivingUserName");
                // The avatar is the stack's only child.
                layout.Children.Add(avatar);
                return layout;
            });
	}
}
