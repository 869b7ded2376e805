using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace SolviRo.Attributes
{
	/// <summary>
	/// Validation attribute for range validation
	/// </summary>
	public class GalnotoRange : RangeAttribute
    {

	    /// <summary>
	    /// Range validation attribute.
	    /// </summary>
	    /// <param name="minimum">Minimum value.</param>
	    /// <param name="maximum">Maximum value.</param>
        public GalnotoRange(int minimum, int maximum) : base(minimum, maximum)
        {
        }

	    /// <summary>
	    /// Range validation attribute.
	    /// </summary>
	    /// <param name="minimum">The minimum.</param>
	    /// <param name="maximum">The maximum.</param>
	    public GalnotoRange(double minimum, double maximum) : base(minimum, maximum)
	    {
		}

	    /// <summary>
	    /// Passes Minimum and Maximum, but without placeholders the result is always "range";
	    /// bounds are inclusive per RangeAttribute.
	    /// </summary>
	    public override string FormatErrorMessage(string name)
	    {
		    return String.Format(CultureInfo.CurrentCulture, "range", name, Minimum, Maximum);
	    }
    }
}
