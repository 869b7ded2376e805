using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace SolviRo.Attributes
{
	/// <summary>
	/// Validation attribute for a casoapp food code.
	/// </summary>
    public class GalnotoFoodCodeString : ValidationAttribute
    {

	    /// <summary>
	    /// Triggers the specified validation.
	    /// </summary>
	    /// <param name="value">The value.</param>
	    /// <returns><c>true</c> if value match food code criteria; otherwise, <c>false</c>.</returns>
	    public override bool IsValid(object value)
	    {
		    // Null counts as valid, so pair with a required attribute when the code must be
		    // present.
		    if (value == null)
			    return true;

		    try
		    {
			    var t = value.GetType();

			    // Non-string values of any type fail validation instead of throwing.
			    if (t == typeof (string))
			    {
				    var s = value.ToString();

				    // Empty or whitespace-only strings pass; otherwise every character must be a
				    // digit.
				    if (!string.IsNullOrWhiteSpace(s))
				    {
						var arr = s.ToCharArray();

						foreach (var ch in arr)
						{
							// Each character is parsed on its own, so a sign or decimal point
							// fails; int.TryParse uses the current culture.
							var isInt = int.TryParse(ch.ToString(), out var value1);

							if (isInt == false)
								return false;
						}
					    
					    return true;
				    }

				    return true;
			    }

			    // Reached only for non-string values.
			    return false;
		    }
		    catch (Exception e)
		    {
			    throw;
		    }
	    }

	    /// <summary>
	    /// Applies formatting to a specified error message similar to all other Casoapp Validation-attributes.
	    /// </summary>
	    /// <param name="name">The name to include in the formatted string.</param>
	    /// <returns>A localized string describing the minimum value.</returns>
	    public override string FormatErrorMessage(string name)
	    {
		    // No placeholder, so the key "format" is always returned.
		    return string.Format(CultureInfo.CurrentCulture, "format", name);
	    }
    }
}
