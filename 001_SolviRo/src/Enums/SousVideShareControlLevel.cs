/*
 * Sous-vide share access levels, numbered 0, 1, 2 by order.
 */
namespace SolviRo.Enums
{
    public enum SousVideShareControlLevel
    {
        NoShare,
        ViewOnly,
        AllowControl
    }
}
