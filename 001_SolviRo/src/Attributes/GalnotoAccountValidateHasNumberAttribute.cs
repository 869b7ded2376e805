using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validates that passed value has a number included.
    /// </summary>
    /// <returns>Value includes a number: <c>true</c>; otherwise
    /// <c>false</c>.</returns>
    public class GalnotoAccountValidateHasNumberAttribute : ValidationAttribute
    {

        /// <summary>
        /// Runs once per decorated property; a null value yields a failure result with a fixed
        /// message rather than an exception, so Required-style checks are not needed to avoid a
        /// crash here.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
                return new ValidationResult(string.Format("ValidateHasNumber: {0} is null", validationContext.DisplayName));

            try
            {
                var asStr = Convert.ToString(value);

                // Char.IsNumber accepts any Unicode numeric character, not just ASCII 0-9, so
                // fullwidth or superscript digits also satisfy the rule.
                if (asStr.Any(c => Char.IsNumber(c)))
                {
                    return ValidationResult.Success;
                }
                // The member name is attached so binding frameworks can map the error back to the
                // property.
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
            // The format string has no placeholder, so the name argument is ignored and the result
            // is always the key "number"; callers appear to treat it as a translation key.
            return string.Format(CultureInfo.CurrentCulture, "number", name);
        }


    }
}
