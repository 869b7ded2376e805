/*
 * Wraps a single URL string as a result object.
 */
namespace SolviRo.Common
{
    public class UrlResultModel
    {
        public string Url { get; set; }
    }
}
