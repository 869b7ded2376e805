/*
 * Wine-cooler fault codes 1 to 4: coolant, two temperature sensors, compressor.
 */
namespace SolviRo.Enums
{
    public enum WineCoolerDeviceError
    {
        CoolantLeakage = 1,
        UpperTemperatureSensorError = 2,
        LowerTemperatureSensorError = 3,
        CompressorPerformanceImplausible = 4

    }
}
