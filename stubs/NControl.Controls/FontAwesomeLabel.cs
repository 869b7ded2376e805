// Stand-in for the NControl.Controls package: FontAwesomeLabel, a Label in the FontAwesome font, and the
// Android NControls.Init (no renderer to register: the phone reads the label's glyph text).
using Xamarin.Forms;

namespace NControl.Controls
{
    public class FontAwesomeLabel : Label
    {
        public FontAwesomeLabel()
        {
            FontFamily = "FontAwesome";
        }
    }
}

namespace NControl.Controls.Droid
{
    public static class NControls
    {
        public static void Init()
        {
        }
    }
}
