/*
 * Converts between Celsius and Fahrenheit, in doubles or in ints rounded to the nearest degree.
 */
using System;

namespace SolviRo.Utility
{
    public static class TemperatureCalculatorFahrenheit
    {

        public static double CalculateFahrenheit(double degreesCelsius)
        {
            return (degreesCelsius * 1.8) + 32;
        }

        public static double CalculateCelsius(double degreesFahrenheit)
        {
            // 5d forces floating-point division; the int division 5 / 9 would give 0.
            return (degreesFahrenheit - 32) * (5d / 9);
        }

        public static int CalculateFahrenheit(int degreesCelsius)
        {
            var celsiusToFahrenheit = CalculateFahrenheit((double) degreesCelsius);
            // Example: 37 °C gives 98.6, which rounds to 99, and 100 °F gives 37.78, which rounds
            // to 38.
            return Convert.ToInt32(Math.Round((celsiusToFahrenheit)));
        }

        public static int CalculateCelsius(int degreesFahrenheit)
        {
            var fahrenheitToCelsius = CalculateCelsius((double) degreesFahrenheit);
            return Convert.ToInt32(Math.Round((fahrenheitToCelsius)));
        }
    }
}
