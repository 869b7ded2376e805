using EvleRel.Utils;

namespace EvleRel.Droid.Helpers
{
    public class KeyboardHelper : IKeyboardHelper
    {
        /// <summary>
        /// The phone types into the entries directly and shows no on-screen keyboard, so there is nothing to hide.
        /// </summary>
        public void HideKeyboard()
        {
        }
    }
}
