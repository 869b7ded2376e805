/*
 * Lookup table of microwave oven program numbers and their display labels, kept in ascending id
 * order.
 */
using System.Collections.Generic;

namespace SolviRo.Const
{
    public static class SmartMwoConsts
    {
        /// <summary>
        /// A list of pairs rather than a dictionary, so finding a label means scanning for the key,
        /// for example with FirstOrDefault, where a missing id yields a default pair with a null
        /// label. Ids jump from 9 to 18, so 10 to 17 have no label. The field is public static and
        /// not readonly, so any code can replace or edit the list.
        /// </summary>
        public static List<KeyValuePair<int, string>> MwoPrograms = new List<KeyValuePair<int, string>>
        {
            new KeyValuePair<int, string>(1, "MWO 100%"),
            new KeyValuePair<int, string>(2, "MWO 80%"),
            new KeyValuePair<int, string>(3, "MWO 60%"),
            new KeyValuePair<int, string>(4, "MWO 40%"),
            new KeyValuePair<int, string>(5, "MWO 20%"),
            new KeyValuePair<int, string>(6, "MWO 0%"),
            new KeyValuePair<int, string>(7, "BBQ / Grill"),
            new KeyValuePair<int, string>(8, "Combination-1"),
            new KeyValuePair<int, string>(9, "Combination-2"),
            new KeyValuePair<int, string>(18, "Convection 110°C"),
            new KeyValuePair<int, string>(19, "Convection 120°C"),
            new KeyValuePair<int, string>(20, "Convection 130°C"),
            new KeyValuePair<int, string>(21, "Convection 140°C"),
            new KeyValuePair<int, string>(22, "Convection 150°C"),
            new KeyValuePair<int, string>(23, "Convection 160°C"),
            new KeyValuePair<int, string>(24, "Convection 170°C"),
            new KeyValuePair<int, string>(25, "Convection 180°C"),
            new KeyValuePair<int, string>(26, "Convection 190°C"),
            new KeyValuePair<int, string>(27, "Convection 200°C"),
            new KeyValuePair<int, string>(28, "Conv. 110°C + MWO"),
            new KeyValuePair<int, string>(29, "Conv. 140°C + MWO"),
            new KeyValuePair<int, string>(30, "Conv. 170°C + MWO"),
            new KeyValuePair<int, string>(31, "Conv. 200°C + MWO")
        };
    }
}
