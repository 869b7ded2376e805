using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validate password check if has more than 7 chars, a special, a number, an upper and a lower letter.
    /// </summary>
    public class ValidatePasswordAttribute : ValidationAttribute
    {
        /// <summary>
        /// Same five rules as the Galnoto password attribute: at least 8 characters, upper, lower,
        /// digit and non-alphanumeric; null fails.
        /// </summary>
        public override bool IsValid(object value)
        {
            if (value == null) return false;

            var asStr = Convert.ToString(value);
            var hasUpper = asStr.Any(c => Char.IsUpper(c));
            var hasLower = asStr.Any(c => Char.IsLower(c));
            // Length above 7, so 8 is the shortest accepted password.
            var hasMinLength = asStr.Length > 7;
            var hasSpecialChar = asStr.Any(c => Char.IsSymbol(c) || !Char.IsLetterOrDigit(c));
            var hasNumber = asStr.Any(c => Char.IsNumber(c));

            // No message override, so failures use the default DataAnnotations message.
            return hasUpper && hasLower && hasMinLength && hasSpecialChar && hasNumber;
        }
    }
}
