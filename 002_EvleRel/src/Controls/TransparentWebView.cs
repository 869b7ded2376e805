using Xamarin.Forms;

namespace EvleRel.Controls
{
    /// <summary>
    /// Web view that lets the page background show through.
    /// </summary>
    public class TransparentWebView : WebView
    {
        public TransparentWebView()
        {
            BackgroundColor = Color.Transparent;
        }
    }
}
