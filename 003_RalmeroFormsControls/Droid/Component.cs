namespace Ralmero.Forms.Droid
{
    public static class Component
    {
        /// <summary>
        /// Registers the controls' Android renderers. The phone lays out the controls without native views, so there
        /// is no renderer to register.
        /// </summary>
        public static void Init()
        {
        }
    }
}
