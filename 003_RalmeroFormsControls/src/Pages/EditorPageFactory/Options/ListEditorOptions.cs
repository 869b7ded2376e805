/*
 * ListView settings for the list editor, stored in the shared base dictionary under each
 * property's name.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    /// <summary>
    /// Each value is applied to the ListView by property name.
    /// </summary>
    public class ListEditorOptions : ItemsViewOptions
    {
        #region ListView Options

        public object Footer
        {
            set => _options.Add(nameof(Footer), value);
        }

        public DataTemplate FooterTemplate
        {
            // Applied to the ListView's FooterTemplate; any key the ListView lacks makes Init
            // throw.
            set => _options.Add(nameof(FooterTemplate), value);
        }

        public BindingBase GroupDisplayBinding
        {
            set => _options.Add(nameof(GroupDisplayBinding), value);
        }

        public DataTemplate GroupHeaderTemplate
        {
            set => _options.Add(nameof(GroupHeaderTemplate), value);
        }

        public BindingBase GroupShortNameBinding
        {
            set => _options.Add(nameof(GroupShortNameBinding), value);
        }

        public bool HasUnevenRows
        {
            set => _options.Add(nameof(HasUnevenRows), value);
        }

        public object Header
        {
            // Any object is accepted, and it is assigned to the ListView's Header property by
            // name.
            set => _options.Add(nameof(Header), value);
        }

        public DataTemplate HeaderTemplate
        {
            set => _options.Add(nameof(HeaderTemplate), value);
        }

        public bool IsGroupingEnabled
        {
            set => _options.Add(nameof(IsGroupingEnabled), value);
        }

        public bool IsPullToRefreshEnabled
        {
            set => _options.Add(nameof(IsPullToRefreshEnabled), value);
        }

        /// <summary>
        /// As with every setter here, assigning twice on one object throws, because values go
        /// through Dictionary.Add.
        /// </summary>
        public bool IsRefreshing
        {
            set => _options.Add(nameof(IsRefreshing), value);
        }

        public ICommand RefreshCommand
        {
            set => _options.Add(nameof(RefreshCommand), value);
        }

        /// <summary>
        /// Besides being set on the list, this value drives the list's computed height: with 3
        /// items and RowHeight 50, the list requests 150.
        /// </summary>
        public int RowHeight
        {
            set => _options.Add(nameof(RowHeight), value);
        }

        /// <summary>
        /// The list editor subscribes to selection before applying options, so setting this item
        /// also invokes the result handler with it during setup.
        /// </summary>
        public object SelectedItem
        {
            set => _options.Add(nameof(SelectedItem), value);
        }

        /// <summary>
        /// Overrides the list editor's default light gray separator.
        /// </summary>
        public Color SeparatorColor
        {
            set => _options.Add(nameof(SeparatorColor), value);
        }

        public SeparatorVisibility SeparatorVisibility
        {
            set => _options.Add(nameof(SeparatorVisibility), value);
        }
        #endregion
    }
}
