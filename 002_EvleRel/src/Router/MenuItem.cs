/*
 * Plain IMenuItem pairing a title with the command to run.
 */
using System.Windows.Input;

namespace EvleRel.Router
{
    public class MenuItem : IMenuItem
    {
        public string Title { get; set; }
        public ICommand Action { get; set; }
    }
}
