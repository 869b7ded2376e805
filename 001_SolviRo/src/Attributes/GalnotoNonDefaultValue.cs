using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace SolviRo.Attributes
{
    /// <summary>
    /// Validation attribute to validate that an object-property has any other value then its default value
    /// Such as string a = "";
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property,
        AllowMultiple = false)]
    public class GalnotoNonDefaultValue : ValidationAttribute
    {
	    /// <summary>
	    /// Validation attribute to validate that an object-property has any other than its default value.
	    /// </summary>
        public GalnotoNonDefaultValue()
            : base("nondefault")
        { }

	    /// <summary>
	    /// Determines whether the specified value is valid.
	    /// </summary>
	    /// <param name="value">The value.</param>
	    /// <returns><c>true</c> if the property value is valid; otherwise, <c>false</c>.</returns>
	    public override bool IsValid(object value)
        {
            try
            {
                // Null is never valid, so this also acts as a required check.
                if (value == null) return false;

                var type = value?.GetType();
                // Strings are judged as blank or not, not against their default value; "  " fails.
                if (type != null && type == typeof(string))
                {
                    // If blank string
                    return !string.IsNullOrWhiteSpace(value as string);
                }
                else
                {
                    // If something created and still has default value
                    return (value != null && !(value.Equals(Activator.CreateInstance(value.GetType()))));
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

	    /// <summary>
	    /// Formats the error message.
	    /// </summary>
	    /// <param name="name">The name.</param>
	    /// <returns></returns>
		public override string FormatErrorMessage(string name)
        {
            // No placeholder, so the key "nondefault" is always returned.
            return string.Format(CultureInfo.CurrentCulture, "nondefault", name);
        }
    }
}
