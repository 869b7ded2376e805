using Ralmero.Forms.Converters;

namespace EvleRel.Converters
{
    /// <summary>
    /// bool to !bool, both ways.
    /// </summary>
    public class InverseBooleanConverter : BooleanInverseConverter
    {
    }
}
