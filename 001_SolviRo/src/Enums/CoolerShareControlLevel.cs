namespace SolviRo.Enums
{
    /// <summary>
    /// All different access levels
    /// </summary>
    public enum CoolerShareControlLevel
    {
        /// <summary>
        /// Implicit values 0-2, so reordering changes stored numbers.
        /// </summary>
        NoShare,
        ViewOnly,
        AllowControl
    }
}
