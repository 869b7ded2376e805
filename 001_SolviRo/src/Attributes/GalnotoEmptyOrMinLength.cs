using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute for empty strings or a specific min length.
    /// </summary>
    public class GalnotoEmptyOrMinLength : MinLengthAttribute
    {

        /// <summary>
        /// Empty or min length validation.
        /// </summary>
        /// <param name="length">Min length of string.</param>
        public GalnotoEmptyOrMinLength(int length) : base(length)
        {

        }

        /// <summary>
        /// Validated the string.
        /// </summary>
        /// <param name="value">The string to validate.</param>
        /// <returns><c>true</c> if string is valid; otherwise, <c>false</c>.</returns>
        /// <exception cref="ArgumentException">If incoming value is not string type.</exception>
        public override bool IsValid(object value)
        {
	        // Null fails, but whitespace-only strings pass, so this enforces the minimum only once
	        // something is entered.
	        if (value == null)
		        return false;

	        var t = value.GetType();

	        // Only exact string values are accepted; any other type throws rather than failing
	        // validation.
	        if (t == typeof (string))
	        {
		        var s = value.ToString();

		        if (string.IsNullOrWhiteSpace(s))
			        return true;

		        // Passes when length is at least Length; with Length 3, "ab" fails and "abc"
		        // passes.
		        return ((s.Length < Length) == false);
	        }
	        else
	        {
		        // Arrays and collections, which MinLengthAttribute itself supports, are rejected
		        // here.
		        throw new ArgumentException("Just string-types allowed in this version");
	        }
        }

        /// <summary>
        /// Formats the error message.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public override string FormatErrorMessage(string name)
        {
            // Name and Length are passed but the format string has no placeholders, so only
            // "minlength" is returned.
            return string.Format(CultureInfo.CurrentCulture, "minlength", name, Length);
        }
    }
}
