/*
 * Mobile platforms: Android (0) and iOS (1), numbered by declaration order.
 */
namespace SolviRo.Enums
{
    public enum AppOperatingSystem
    {
        Android,
        iOS
    }
}
