/*
 * Looks up a program name by id in SmartMwoConsts.MwoPrograms, returning the first match's value
 * or an empty string.
 */
using System.Linq;
using SolviRo.Const;

namespace SolviRo.SmartMwo
{
    public static class SmartMwoHelper
    {
        public static string GetMwoProgramNameById(int id)
        {
            var matchingPrograms = SmartMwoConsts.MwoPrograms.Where(x => x.Key == id);

            if (matchingPrograms.Any())
            {
                return matchingPrograms.First().Value;
            }

            return string.Empty;
        }


    }
}
