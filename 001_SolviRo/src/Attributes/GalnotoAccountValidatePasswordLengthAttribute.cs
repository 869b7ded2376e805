using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validates that passed value has more than 7 letters
    /// </summary>
    /// <returns>Value is longer than 7 characters: <c>true</c>; otherwise
    /// <c>false</c>.</returns>
    public class GalnotoAccountValidatePasswordLengthAttribute : ValidationAttribute
    {

        /// <summary>
        /// A null value returns a failure result with a fixed message instead of throwing.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
                return new ValidationResult(string.Format("ValidatePasswordLength: {0} is null", validationContext.DisplayName));

            try
            {
                var asStr = Convert.ToString(value);

                // Strictly greater than 7, so the minimum accepted length is 8 UTF-16 code units;
                // "Abcdef1!" (8) passes, "Abcde1!" (7) fails.
                if (asStr.Length > 7)
                {
                    return ValidationResult.Success;
                }
                // Attaches the member name so the failure can be bound to the property in the UI.
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new List<string>() { validationContext.MemberName });
            }
            catch (Exception ex)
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
            // No placeholder in the format string, so the name is ignored and "length" is always
            // returned.
            return string.Format(CultureInfo.CurrentCulture, "length", name);
        }
    }
}
