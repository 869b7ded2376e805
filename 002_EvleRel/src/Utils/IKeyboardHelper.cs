/*
 * Contract with one method for hiding the on-screen keyboard.
 */
namespace EvleRel.Utils
{
    public interface IKeyboardHelper
    {
        void HideKeyboard();
    }
}
