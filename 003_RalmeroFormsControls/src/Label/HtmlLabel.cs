/*
 * An empty subclass of the Forms Label that adds no members.
 */
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Label
{
    public class HtmlLabel : Xamarin.Forms.Label
    {
        public HtmlLabel()
        {
        }
    }
}
