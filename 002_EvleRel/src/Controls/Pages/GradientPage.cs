using Xamarin.Forms;

namespace EvleRel.Controls.Pages
{
    /// <summary>
    /// Page on a dark vertical gradient, for light text (login, register, web content).
    /// </summary>
    public class GradientPage : CustomContentPage
    {
        public GradientPage()
        {
            Background = new LinearGradientBrush(new GradientStopCollection
            {
                new GradientStop(Color.FromHex("#333333"), 0),
                new GradientStop(Color.FromHex("#181818"), 1)
            }, new Point(0, 0), new Point(0, 1));
        }
    }
}
