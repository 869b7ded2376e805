namespace SolviRo.Interface
{
    /// <summary>
    /// Each method returns a string for the matching SmartSousVide message type.
    /// </summary>
    public interface ISmartSousVideBusinessLayer
    : GalnotoInterfaces.IGalnotoBusinessLayer
    {
        /// <summary>
        /// The unit travels as an int, like the unit argument of SetCookingParameters.
        /// </summary>
        string SetTemperature(float targetTemperature, int temperatureUnit);

        /// <summary>
        /// One message carries the timer, target temperature and unit, together with the
        /// startCooking flag.
        /// </summary>
        string SetCookingParameters(int timerHours, int timerMinutes, float targetTemperature, int temperatureUnit, bool startCooking);

        string SetTimer(int hours, int minutes);

        string ResetTimer();

        string StartCooking();

        string StopCooking();

        string TargetTemperatureReached();

        string TimerElapsed();

        string SetUnitCelsius();

        string SetUnitFahrenheit();

        string StartPreHeating();

        string CookingFinished();
    }
}
