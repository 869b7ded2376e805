using System.Collections;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    /// <summary>
    /// ItemsSource must also be an ICollection when the list editor sizes itself to its rows.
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
