using System;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a filter for querying beverages.
    /// </summary>
    public class BeverageQueryFilter
    {
        /// <summary>
        /// Gets or sets the search phrase.
        /// </summary>
        public string Searchphrase { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the beverage type id.
        /// </summary>
        public Guid BeverageTypeId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the beverage subtype id.
        /// </summary>
        public Guid BeverageSubTypeId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether only opened beverages are queried.
        /// </summary>
        public bool OpenOnly { get; set; } = false;
    }
}
