namespace Ralmero.Forms.Navigation
{
    public interface IPushForResultListener
    {
        /// <summary>
        /// Called when a page pushed for a result leaves the stack; result is null after a plain pop.
        /// </summary>
        void OnNavigationResult(string message, object result);
    }
}
