using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;


namespace SolviRo.Attributes
{
    /// <summary>
    /// Validates that passed value has a lowercase letter included.
    /// </summary>
    /// <returns>Value includes a lowercase: <c>true</c>; otherwise
    /// <c>false</c>.</returns>
    public class GalnotoAccountValidateLowercaseAttribute : ValidationAttribute
    {
        
        /// <summary>
        /// A null value returns a failure result with a fixed message instead of throwing.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
                return new ValidationResult(string.Format("ValidateLowercase: {0} is null", validationContext.DisplayName));

            try
            {
                var asStr = Convert.ToString(value);

                // Char.IsLower covers all Unicode lowercase letters, so "ß" or "é" count as well
                // as a-z.
                if (asStr.Any(c => Char.IsLower(c)))
                {
                    return ValidationResult.Success;
                }
                // Attaches the member name so the failure can be bound to the property in the UI.
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName),new List<string>() { validationContext.MemberName });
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
            // The format string has no placeholder, so the name is dropped and the key "lowercase"
            // is always returned.
            return string.Format(CultureInfo.CurrentCulture, "lowercase", name);
        }
       

    }
}
