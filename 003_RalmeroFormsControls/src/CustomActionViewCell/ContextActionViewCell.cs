using System.Collections.Generic;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.CustomActionViewCell
{
    public class ContextActionViewCell : ViewCell
    {

        private List<View> _contextActionViews;
        public List<View> ContextActionViews
        {
            get { return _contextActionViews; }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "ContextActions")
            {
                Init(null);
            }
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            Init(child as Layout);
        }

        private void Init(Layout parent)
        {
            if (Device.RuntimePlatform == "Android")
            {
                ConstructCustomActionViewContainer(parent);
                KillNativeContextAction();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.RuntimePlatform == "Android")
            {
                foreach (Button button in _contextActionViews)
                {
                    if (button.BindingContext is MenuItem)
                    {
                        button.Command = (button.BindingContext as MenuItem).Command;
                        button.CommandParameter = (button.BindingContext as MenuItem).CommandParameter;
                        button.Image = (button.BindingContext as MenuItem).Icon;
                        // Command, parameter and icon are copied while the button still holds its
                        // MenuItem. After this swap the MenuItem check fails for that button on
                        // later context changes, unless the cell's own context is a MenuItem,
                        // until Init rebuilds the list.
                        button.BindingContext = BindingContext;
                    }
                }
            }
        }

        private void KillNativeContextAction()
        {
        }

        private void ConstructCustomActionViewContainer(Layout parent)
        {
            // Each call replaces the list, so buttons handed out earlier are no longer the ones
            // exposed.
            _contextActionViews = new List<View>();
            foreach (MenuItem item in ContextActions)
            {
                // Without a Layout parent, margins fall back to 0 and HeightRequest to -1, which
                // Xamarin.Forms treats as unset.
                _contextActionViews.Add(new Button
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, parent?.Margin.Top ?? 0, 0, parent?.Margin.Bottom ?? 0),
                    HeightRequest = parent?.Height ?? -1,
                    BorderWidth = 0,
                    CornerRadius = 0,
                    TextColor = Color.White,
                    BackgroundColor = item.IsDestructive ? Color.Red : Color.Gray,
                    Text = item.Text,
                    BindingContext = item,
                });
            }
        }
    }
}
