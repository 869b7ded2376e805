/*
 * Styling and text for the label shown beside a single-line entry.
 */
namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class UnitOptions : TextOptions
    {
        public UnitOptions()
        {
        }
    }
}
