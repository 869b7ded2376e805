/*
 * On Android, builds one Button per ContextActions item and exposes them through
 * ContextActionViews so the cell can show its own action buttons. The list is rebuilt whenever
 * HasContextActions changes or a child is added, and each new binding context points the buttons'
 * commands and icons at the matching items.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.CustomActionViewCell
{
    public class ContextActionViewCell : ViewCell
    {

        /// <summary>
        /// Replaced by a new list on every rebuild, so a reference taken earlier keeps the old
        /// buttons. Off Android it stays empty.
        /// </summary>
        private List<View> _contextActionViews = new List<View>();
        public List<View> ContextActionViews
        {
            get { return _contextActionViews; }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "HasContextActions")
            {
                // Rebuilds against the cell's current View. If View is not a Layout, parent is
                // null and the buttons get zero margins.
                Init(View as Layout);
            }
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            // child becomes null here when the added element is not a Layout.
            Init(child as Layout);
        }

        private void Init(Layout parent)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                ConstructCustomActionViewContainer(parent);
                KillNativeContextAction();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.RuntimePlatform == Device.Android)
            {
                // The buttons follow ContextActions in order, so each takes its item's command,
                // parameter and icon anew for every row the cell shows.
                for (var i = 0; i < _contextActionViews.Count; i++)
                {
                    // Assumes every entry is a Button and that ContextActions still has at least
                    // as many items as there are buttons.
                    var button = (Button)_contextActionViews[i];
                    var item = ContextActions[i];
                    button.Command = item.Command;
                    button.CommandParameter = item.CommandParameter;
                    button.Image = item.Icon;
                    button.BindingContext = item;
                }
            }
        }

        private void KillNativeContextAction()
        {
        }

        private void ConstructCustomActionViewContainer(Layout parent)
        {
            _contextActionViews = new List<View>();
            foreach (MenuItem item in ContextActions)
            {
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
