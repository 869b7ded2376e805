/*
 * Sous-vide message codes 2000 to 2011; the Mwo and wine-cooler sets reuse these numbers, so a
 * value alone is ambiguous.
 */
namespace SolviRo.Enums
{
    public enum SmartSousVideMessageType
    {
        SetTemperature = 2000,
        SetTimer = 2001,
        ResetTimer = 2002,
        StartCooking = 2003,
        StopCooking = 2004,
        TargetTemperatureReached = 2005,
        TimerElapsed = 2006,
        SetUnitCelsius = 2007,
        SetUnitFahrenheit = 2008,

        StartPreHeating = 2009,
        
        CookingFinished = 2010,
        SetCookingParameters = 2011
    }
}
