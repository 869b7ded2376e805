using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute for string length validation
    /// </summary>
    public class GalnotoStringLength : StringLengthAttribute
    {

		/// <summary>
		/// String length attribute with max length.
		/// </summary>
		/// <param name="maximumLength">Length of the maximum.</param>
        public GalnotoStringLength(int maximumLength) : base (maximumLength)
        {
        }

	    /// <summary>
	    /// Formats the error message.
	    /// </summary>
	    /// <param name="name">The name.</param>
	    /// <returns></returns>
		public override string FormatErrorMessage(string name)
	    {
		    // The minimum length defaults to 0 because only the maximum is set by the constructor;
		    // the result is always "length".
		    return String.Format(CultureInfo.CurrentCulture, "length", name, MinimumLength, MaximumLength);
	    }
    }
}
