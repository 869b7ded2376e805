using System;
using IxtaTia.Models;
using Galnoto.Services;
using Galnoto.Services.Registration;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel.Controls.Pages;
using Foodmanager.Resources;
using Foodmanager.ViewModels.Fridges;
using Foodmanager.Views.Users;
using Xamarin.Essentials;

namespace Foodmanager.Views.Fridges
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditFridgePage : CustomContentPage
	{
		public EditFridgePage(string fridgeId)
		{
		    InitializeComponent();
            BindingContext = new EditFridgeViewModel(fridgeId);

            // This subscription is never removed, so the handler lives as long as this page.
            ToolbarItemChangeReceiver.Clicked += ToolbarItemChangeReceiver_Clicked;

            DataTemplate dt = new DataTemplate(() =>
            {
                StackLayout st = new StackLayout();
                var avatar = new Ralmero.Forms.Controls.AvatarView.AvatarImage()
                {
                    Margin=new Thickness(5),
                    HeightRequest=40,
                    WidthRequest=40
                };
                // The binding path starts with "Model", so each picker item's own context must
                // expose Model.ReceivingUserName.
                avatar.SetBinding(Ralmero.Forms.Controls.AvatarView.AvatarImage.InitialsProperty, "Model.ReceivingUserName");
                st.Children.Add(avatar);
                return st;
            });
            myCustomPicker.ItemTemplate=dt;
        }

        private async void ToolbarItemChangeReceiver_Clicked(object sender, EventArgs e)
		{
            // Inserting the selection page beneath the current one and then popping swaps this
            // screen out, so going back from the selection screen returns to PreviousPage instead
            // of this editor.
            Navigation.InsertPageBefore(new SelectReceivingUserPage((BindingContext as EditFridgeViewModel).Model.ReceivingAccountType), PreviousPage);
            await Navigation.PopAsync();
			// The vibration runs only after the pop finishes and only when the setting is enabled.
			if (Registrator.Resolve<Foodmanager.Resources.Settings>().EnableVibration)
				Vibration.Vibrate(50);
        }
    }
}
