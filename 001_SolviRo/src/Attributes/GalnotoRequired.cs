using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Required attribute with translated and formatted output
    /// </summary>
    public class GalnotoRequired : RequiredAttribute
    {
        /// <summary>
        /// Applies formatting to a specified error message similar to all other Casoapp Validation-attributes.
        /// </summary>
        /// <param name="name">The name to include in the formatted string.</param>
        /// <returns>A localized string describing the minimum value.</returns>
        public override string FormatErrorMessage(string name)
        {
            // Inherits RequiredAttribute rules, so empty and whitespace strings fail by default;
            // only the message key changes.
            return string.Format(CultureInfo.CurrentCulture, "required", name);
        }
    }
}
