/*
 * Holds an error message plus, for each ModelState key, a list of error strings.
 */
using System.Collections.Generic;

namespace SolviRo.Common
{
    public class IxtaTiaModelStateError
    {
        public string Message { get; set; }
        public Dictionary<string, List<string>> ModelState { get; set; }
    }
}
