/*
 * Derives from Switch without adding members, so it behaves like Switch.
 */
using Xamarin.Forms;

namespace EvleRel.Controls
{
    public class CustomSwitch : Switch
    {
    }
}
