using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute for min length validation
    /// </summary>
    public class GalnotoMinLength : MinLengthAttribute
    {

	    /// <summary>
	    /// Min length attribute.
	    /// </summary>
		/// <param name="length">Min length of any string.</param>
        public GalnotoMinLength(int length) : base (length)
        {
        }

	    /// <summary>
	    /// Formats the error message.
	    /// </summary>
	    /// <param name="name">The name.</param>
	    /// <returns></returns>
		public override string FormatErrorMessage(string name)
	    {
		    // Name and Length are supplied but unused by the format string; the result is always
		    // "minlength".
		    return String.Format(CultureInfo.CurrentCulture, "minlength", name, Length);
	    }
    }
}
