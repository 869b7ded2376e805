using Xamarin.Forms;

namespace Ralmero.Forms.Controls.BorderlessEntry
{
    /// <summary>
    /// An Entry that the platform draws without border or underline.
    /// </summary>
    public class BorderlessEntry : Entry
    {
    }
}
