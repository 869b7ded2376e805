using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

// ReSharper disable InconsistentNaming

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validate value if it equals any other properties
    /// </summary>
    public class GalnotoAccountComparePassword : ValidationAttribute
    {
        /// <summary>
        /// Name of the sibling property whose value must equal the validated one, resolved by
        /// reflection at validation time.
        /// </summary>
        public string PasswordProperty { get; private set; }

        /// <summary>
        /// Attribute for equals
        /// </summary>
        /// <param name="passwordProperty">Name of equals property</param>
        public GalnotoAccountComparePassword(string passwordProperty)
        {
            // The constructor rejects a null property name up front, so a misconfigured attribute
            // fails when the attribute is constructed rather than during validation.
            if (passwordProperty == null)
                throw new ArgumentNullException("password");

            PasswordProperty = passwordProperty;
        }

        /// <summary>
        /// Applies formatting to a specified error message similar to all other Casoapp Validation-attributes.
        /// </summary>
        /// <param name="name">The name to include in the formatted string.</param>
        /// <returns>A localized string describing the minimum value.</returns>
        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, "match", name);
        }


        /// <summary>
        /// Override of IsValid
        /// </summary>
        /// <param name="value">value to validate</param>
        /// <param name="validationContext">Contextual object to validate</param>
        /// <returns>True when validation is successfull</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Unlike the other account validators, a null value throws here instead of producing a
            // validation result.
            if (value == null)
                throw new ArgumentNullException("value");

            // GetProperty returns null when the name does not match a public property, and the
            // next line then throws; a null compared value never matches.
            System.Reflection.PropertyInfo property = validationContext.ObjectType.GetProperty(this.PasswordProperty);

            var password = property.GetValue(validationContext.ObjectInstance, null)?.ToString();

            var incomingPassword = value.ToString();

            // An empty confirmation fails even if the compared password is also empty.
            if (string.IsNullOrEmpty(incomingPassword))
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new List<string>() { validationContext.DisplayName });

            // Comparison is ordinal and case-sensitive via string equality; with trimming setters,
            // surrounding whitespace never causes a mismatch.
            if (!object.Equals(incomingPassword, password))
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new List<string>() { validationContext.DisplayName });

            // Returning null is treated by DataAnnotations the same as ValidationResult.Success.
            return null;
        }
    }
}
