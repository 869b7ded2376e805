/*
 * Wine-cooler command codes from 2000: on/off and increase/decrease pairs numbered 1 and 2, unit
 * selection, setting either temperature, and 2016 for area state.
 */
namespace SolviRo.Enums
{
    public enum WineCoolerMessageType
    {
        Power1On = 2000,
        Power1Off = 2001,

        Power2On = 2002,
        Power2Off = 2003,

        Light1On = 2004,
        Light1Off = 2005,

        Light2On = 2006,
        Light2Off = 2007,

        IncreaseT1  = 2008,
        DecreaseT1  = 2009,

        IncreaseT2  = 2010,
        DecreaseT2  = 2011,

        SetUnitCelsius = 2012,
        SetUnitFahrenheit = 2013,

        SetTemperature1 = 2014,
        SetTemperature2 = 2015,

        SetAreaState = 2016

    }
}
