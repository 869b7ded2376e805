/*
 * A menu entry that pairs a display title with the command it runs.
 */
using System.Windows.Input;

namespace EvleRel.Router
{
    public interface IMenuItem
    {
        string Title { get; set; }

        ICommand Action { get; set; }
    }
}
