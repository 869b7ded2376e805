/*
 * Extends the Acr.UserDialogs interface with a read-only IsLoading flag.
 */
using Acr.UserDialogs;

namespace EvleRel.Controls.Dialogs
{
    public interface ICustomUserDialogs : IUserDialogs
    {
        bool IsLoading { get; }
    }
}
