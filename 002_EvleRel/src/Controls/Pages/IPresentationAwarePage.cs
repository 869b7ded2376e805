/*
 * Lets a page receive a presentation change event that carries a boolean value.
 */
using Ralmero.Forms.Helpers;

namespace EvleRel.Controls.Pages
{
    public interface IPresentationAwarePage
    {
        void OnPresentationChanged(object sender, EventArgs<bool> e);
    }
}
