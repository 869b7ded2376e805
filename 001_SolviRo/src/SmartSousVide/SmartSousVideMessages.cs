/*
 * Payload classes for sous-vide messages. Empty subclasses give device-specific names to the
 * common protocol messages. Typed payloads cover temperature, timer, cooking parameters and device
 * status. Each typed payload derives from Payload<T> with itself as T.
 */
using SolviRo.Attributes;
using SolviRo.CommonProtocolMessages;

namespace SolviRo.SmartSousVide
{
    /// <summary>
    /// These empty subclasses add no members. They inherit every field from their common
    /// counterparts.
    /// </summary>
    public class SmartSousVideSendPairingCode : CommonSendPairingCode
    {

    }

    public class SmartSousVideWifiConnectionInformationMessage : CommonWifiConnectionInformationMessage
    {

    }

    public class SmartSousVideNetworkInformationMessage : CommonNetworkInformationMessage
    {

    }

    public class SmartSousVideIdentityInformationMessage : CommonIdentityInformationMessage
    {

    }

    public class SmartSousVideFirmwareUpdateMessage : CommonFirmwareUpdateMessage
    {

    }

    public class SmartSousVideDeviceError : CommonDeviceError
    {
    }

    public class SmartSousVideSsidInformation : CommonSsidInformation
    {
    }

    public class SmartSousVideSetTemperatureMessage : Payload<SmartSousVideSetTemperatureMessage>
    {
        /// <summary>
        /// Holds tenths of a degree as scaled by the business layer, e.g. 585 for 58.5.
        /// </summary>
        public int TargetTemperature { get; set; }
        public int TemperatureUnit { get; set; }
    }

    public class SmartSousVideSetTimerMessage : Payload<SmartSousVideSetTimerMessage>
    {
        /// <summary>
        /// The business layer restricts these to 0–99 hours and 0–59 minutes before it builds this
        /// message.
        /// </summary>
        public int Hours { get; set; }
        public int Minutes { get; set; }
    }

    /// <summary>
    /// Reports the device's identity, configuration, timer, mode and temperatures in a single
    /// payload.
    /// </summary>
    public class SmartSousVideDeviceStatusMessage : Payload<SmartSousVideDeviceStatusMessage>
    {
        public string DeviceId { get; set; }
        public string DeviceTypeId { get; set; }
        public string MacAddress { get; set; }
        public string FirmwareVersion { get; set; }
        public bool IsConfigured { get; set; }
        public string PowerPcbVersion { get; set; }
        public int TimerHours { get; set; }
        public int TimerMinutes { get; set; }
        public int OperationModeId { get; set; }
        public bool TimerStarted { get; set; }
        public int Temperature { get; set; }
        public int TargetTemperature { get; set; }
        public int TemperatureUnit { get; set; }
    }
	
    public class SetCookingParametersMessage : Payload<SetCookingParametersMessage>
    {
        public int TimerHours { get; set; }
        public int TimerMinutes { get; set; }

        /// <summary>
        /// Declared float, but the business layer fills it with the tenths-scaled int, so 58.5
        /// degrees is sent as 585.
        /// </summary>
        public float TargetTemperature { get; set; }
        public int TemperatureUnit { get; set; }
        public bool StartCooking { get; set; }
    }
}
