using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SolviRo.Attributes
{
	/// <summary>
	/// Validation attribute to validate Casoapp usernames
	/// </summary>
	public class GalnotoUsername : ValidationAttribute
    {


	    /// <summary>
	    /// Determines whether the specified value is valid.
	    /// </summary>
	    /// <param name="value">The value.</param>
	    public override bool IsValid(object value)
	    {
		    // Null fails; other values are matched by their ToString output.
		    if (value == null)
			    return false;

		    return CreateValidEmailRegex().IsMatch(value.ToString());
	    }

	    /// <summary>
	    /// Applies formatting to a specified error message similar to all other Casoapp Validation-attributes.
	    /// </summary>
	    /// <param name="name">The name to include in the formatted string.</param>
	    /// <returns>A localized string describing the minimum value.</returns>
	    public override string FormatErrorMessage(string name)
		{
			return string.Format(CultureInfo.CurrentCulture, "casousername", name);
		}

		/// <summary>
		/// A new Regex is built on every call, so each validation pays the construction cost.
		/// </summary>
		private Regex CreateValidEmailRegex()
		{
			// Rejects a leading dot, trailing dot before "@" and consecutive dots in the local
			// part; the domain needs a dot and an alphabetic last label.
			var validEmailPattern =
				@"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";

			// IgnoreCase lets the lowercase-only character classes accept uppercase addresses.
			return new Regex(validEmailPattern, RegexOptions.IgnoreCase);
		}

	}
}
