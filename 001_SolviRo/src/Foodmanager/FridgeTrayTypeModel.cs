/*
 * Describes a fixed tray type: its maximum temperature, star count and advised storage days with
 * and without vacuum packing, plus a Fahrenheit figure derived from the maximum temperature.
 */
using SolviRo.Utility;
using System;

namespace SolviRo.Foodmanager
{
    /// <summary>
    /// TrayType is static (no CRUD)
    /// </summary>
    public class FridgeTrayTypeModel : FoodManagerModel
    {
        #region Private Members

        private int _maxTemperatureFahrenheit;
        #endregion

        #region Public Properties

        public Guid Id { get; set; }

        public int MaxTemperature { get; set; }

        public int MaxTemperatureFahrenheit
        {
            // Each read recomputes the value from MaxTemperature through
            // TemperatureCalculatorFahrenheit and stores it in the field, so any value given to
            // the setter is replaced on the next read.
            get
            {
                var result = TemperatureCalculatorFahrenheit.CalculateFahrenheit(MaxTemperature);
                _maxTemperatureFahrenheit = result;
                return _maxTemperatureFahrenheit;
            }

            set => _maxTemperatureFahrenheit = value;
        }

        public int Stars { get; set; }

        public int StorageDaysAdvice { get; set; }

        public int StorageDaysAdviceVacuum { get; set; }
        #endregion        

    }
}
