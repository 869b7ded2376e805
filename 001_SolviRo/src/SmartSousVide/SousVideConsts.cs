/*
 * Sous-vide temperature limits: 0 to 90 Celsius, matching 32 to 194 Fahrenheit.
 */
namespace SolviRo.SmartSousVide
{
    public static class SousVideConsts
    {
        public const float TemperatureMaxCelsius = 90;
        public const float TemperatureMinCelsius = 0;


        public const float TemperatureMaxFahrenheit = 194;
        public const float TemperatureMinFahrenheit = 32;
    }
}
