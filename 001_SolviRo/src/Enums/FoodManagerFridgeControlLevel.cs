namespace SolviRo.Enums
{
    /// <summary>
    /// All different access levels
    /// </summary>
    public enum FoodManagerFridgeControlLevel
    {
        /// <summary>
        /// Numbered explicitly, so levels can be compared by integer value.
        /// </summary>
        NoShare = 0,
        ViewOnly = 1,
        AllowUsing = 2,
        AllowManage = 3
    }
}
