/*
 * Builds the list of menu items for a given menu consumer.
 */
using System.Collections.Generic;

namespace EvleRel.Router
{
    public interface IMenuBuilder
    {
        List<IMenuItem> BuildMenuItems(IMenuConsumer navigation);
    }
}
