/*
 * Sous-vide error codes; 1 reports a too-low water level.
 */
namespace SolviRo.Enums
{
    public enum SousVideDeviceError
    {
        WaterLevelTooLow = 1
    }
}
