/*
 * Sous-vide temperature unit: Celsius 0, Fahrenheit 1.
 */
namespace SolviRo.Enums
{
    public enum SmartSousVideTemperatureUnit
    {
        Celsius = 0,
        Fahrenheit=1
    }
}
