using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute for max length validation
    /// </summary>
    public class GalnotoMaxLength : MaxLengthAttribute
    {

	    /// <summary>
	    /// Max length attribute.
	    /// </summary>
	    /// <param name="length">Max length of any string.</param>
        public GalnotoMaxLength(int length) : base (length)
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
		    // "maxlength".
		    return String.Format(CultureInfo.CurrentCulture, "maxlength", name, Length);
	    }
    }
}
