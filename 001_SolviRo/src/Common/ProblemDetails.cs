/*
 * Fields of an HTTP problem details error reply: type, title, status, detail, instance and extra
 * extension values.
 */
using System.Collections.Generic;

namespace SolviRo.Common
{
    public class ProblemDetails
    {
        public string Detail { get; set; }
        public IDictionary<string, object> Extensions { get; }
        public string Instance { get; set; }
        public int? Status { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
    }
}
