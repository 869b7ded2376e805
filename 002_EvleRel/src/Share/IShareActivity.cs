/*
 * Share contract in which ShareUrl returns the activity, so that InvokeUserInterface can be
 * chained after it.
 */
namespace EvleRel.Share
{
    public interface IShareActivity
    {
        void InvokeUserInterface();
        IShareActivity ShareUrl(string subject, string url);
    }
}
