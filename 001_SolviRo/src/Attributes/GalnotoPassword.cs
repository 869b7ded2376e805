using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute to validate that an object has a password in format
    /// </summary>
    public class GalnotoPassword : ValidationAttribute
    {
        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override bool IsValid(object value)
        {
            // Null fails; all five rules below are evaluated together and each must hold.
            if (value == null) return false;

            var asStr = Convert.ToString(value);
            var hasUpper = asStr.Any(c => Char.IsUpper(c));
            var hasLower = asStr.Any(c => Char.IsLower(c));
            // Greater than 7 means at least 8 characters; the whitespace and punctuation rules
            // match the single-rule account attributes.
            var hasMinLength = asStr.Length > 7;
            var hasSpecialChar = asStr.Any(c => Char.IsSymbol(c) || !Char.IsLetterOrDigit(c));
            var hasNumber = asStr.Any(c => Char.IsNumber(c));

            // Example: "Passw0rd!" passes, "password1!" fails for lacking an uppercase letter.
            return hasUpper && hasLower && hasMinLength && hasSpecialChar && hasNumber;

        }

        /// <summary>
        /// Applies formatting to a specified error message similar to all other Casoapp Validation-attributes.
        /// </summary>
        /// <param name="name">The name to include in the formatted string.</param>
        /// <returns>A localized string describing the minimum value.</returns>
        public override string FormatErrorMessage(string name)
        {
            // No placeholder, so the key "casopassword" is always returned.
            return string.Format(CultureInfo.CurrentCulture, "casopassword", name);
        }
    }
}
