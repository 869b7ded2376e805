/*
 * Json.NET date converter whose "yyyy-MM-dd" format writes dates with no time part.
 */
using Newtonsoft.Json.Converters;

namespace SolviRo.Converters
{
    public class OnlyDateConverter : IsoDateTimeConverter
    {
        public OnlyDateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }

}
