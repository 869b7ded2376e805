/*
 * One validation failure: the member name and its error message, as GalnotoModel creates them.
 */
namespace SolviRo.Common
{
    public class GalnotoValidationError
    {
        public string Member { get; set; }
        public string Error { get; set; }
    }
}
