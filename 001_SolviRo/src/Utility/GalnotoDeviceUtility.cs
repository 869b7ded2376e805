using System;

namespace SolviRo.Utility
{
    /// <summary>
    /// Describes a utility class for <see cref="GalnotoDevice"/> related operations.
    /// </summary>
    public static class GalnotoDeviceUtility
    {
        /// <summary>
        /// Validates the <see cref="GalnotoDevice.GalnotoTechnicalDeviceId"/>.
        /// </summary>
        /// <param name="galnotoTechnicalDeviceId">The galnoto technical device id.</param>
        /// <returns><code>True</code> only if the <see cref="GalnotoDevice.GalnotoTechnicalDeviceId"/> is valid, otherwise <code>False</code>.</returns>
        public static bool IsValidTechnicalDeviceId(string galnotoTechnicalDeviceId)
        {
            if (string.IsNullOrWhiteSpace(galnotoTechnicalDeviceId))
            {
                return false;
            }

            // The fixed length of 17 is the 4-character prefix, the dash and 12 sequence
            // characters, for example "ABCD-0123456789AB".
            if (galnotoTechnicalDeviceId.Length != 17)
            {
                return false;
            }

            string[] parts = galnotoTechnicalDeviceId.Split('-');
            // Exactly one dash is allowed; the content of the prefix and the sequence is not
            // checked, only their lengths.
            if (parts.Length != 2)
            {
                return false;
            }

            string prefix = parts[0];
            string sequence = parts[1];

            if (prefix.Length != 4)
            {
                return false;
            }

            if (sequence.Length != 12)
            {
                return false;
            }

            // The split and length checks already force the dash to sit at index 4, so this
            // repeats the earlier checks.
            if (galnotoTechnicalDeviceId[4] != '-')
            {
                return false;
            }

            return true;
        }
    }
}
