/*
 * Contract for an object that exposes a navigation service and menu items, and can show a page by
 * path, log out with an optional callback, and open the profile page.
 */
using System.Collections.Generic;
using Ralmero.Forms.Navigation;

namespace EvleRel.Router
{
    public interface IMenuConsumer
    {
        NavigationService Navigation { get; }

        List<IMenuItem> MenuItems { get; set; }

        void ShowPage(string path);

        void DoLogout(System.Action onConfirmed = null);

        void ShowProfilePage();

    }
}
