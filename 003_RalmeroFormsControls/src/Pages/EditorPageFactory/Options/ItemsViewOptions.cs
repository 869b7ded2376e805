using System.Collections;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    /// <summary>
    /// ItemsSource may be any IEnumerable; the list editor counts it to size itself to its rows.
    /// </summary>
    public class ItemsViewOptions : BaseOptions
    {
        #region ItemsView Options

        public IEnumerable ItemsSource
        {
            set
            {
                _options.Add(nameof(ItemsSource), value);
            }
        }

        public DataTemplate ItemTemplate
        {
            set => _options.Add(nameof(ItemTemplate), value);
        }
        #endregion
    }
}
