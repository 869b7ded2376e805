namespace Foodmanager.Droid.Renderers
{
    public class CustomZXingScannerViewRenderer
    {
        /// <summary>
        /// Registers the scanner view's camera renderer. The phone hands camera frames to the scanner view itself, so
        /// there is no native camera view to register.
        /// </summary>
        public static void Init()
        {
        }
    }
}
