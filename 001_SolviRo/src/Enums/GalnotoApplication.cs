/*
 * App kinds, with Undefined as the zero default.
 */
namespace SolviRo.Enums
{
    public enum GalnotoApplication
    {
        Undefined,
        ControlApp,
        FoodManager,
        WebPortal,
        WineAndBarManager
    }
}
