using System.Runtime.CompilerServices;
using SolviRo.CommonProtocolMessages;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol payload message for
    /// DeviceStatus <see cref="GalnotoDataMessageType.DeviceStatus"/>.
    /// </summary>
    public class WineCoolerDeviceStatusMessage : Payload<WineCoolerDeviceStatusMessage>
    {
        /// <summary>
        /// Gets or sets the power i1 setting.
        /// </summary>
        public bool? Power1 { get; set; }

        /// <summary>
        /// Gets or sets the power i2 setting.
        /// </summary>
        /// <remarks><code>Null</code> only if not set.</remarks>
        public bool? Power2 { get; set; }

        /// <summary>
        /// Gets or sets the light 1 setting.
        /// </summary>
        /// <remarks><code>Null</code> only if not set.</remarks>
        public bool? Light1 { get; set; }

        /// <summary>
        /// Gets or sets the light 2 setting.
        /// </summary>
        /// <remarks><code>Null</code> only if not set.</remarks>
        public bool? Light2 { get; set; }

        /// <summary>
        /// Gets or sets the temperature 1.
        /// </summary>
        /// <remarks>A value of -99 means the zone connected to the specific sensor was not configured during factory reset, sensor is defect or not supported.</remarks>
        /// <remarks>The value is always displayed in the unit 'Celsius'.</remarks>
        public int Temperature1 { get; set; }

        /// <summary>
        /// Gets or sets the temperature 2.
        /// </summary>
        /// <remarks>A value of -99 means the zone connected to the specific sensor was not configured during factory reset, sensor is defect or not supported.</remarks>
        /// <remarks>The value is always displayed in the unit 'Celsius'.</remarks>
        public int Temperature2 { get; set; }


        /// <summary>
        /// Gets or sets the target temperature 1.
        /// </summary>
        /// <remarks>A value of -99 means the zone connected to the specific sensor was not configured during factory reset, sensor is defect or not supported.</remarks>
        public int TargetTemperature1 { get; set; }

        /// <summary>
        /// Gets or sets the target temperature 2.
        /// </summary>
        /// <remarks>A value of -99 means the zone connected to the specific sensor was not configured during factory reset, sensor is defect or not supported.</remarks>
        public int TargetTemperature2 { get; set; }


        /// <summary>
        /// Gets or sets the preferred temperature unit.
        /// </summary>
        public string TemperatureUnit { get; set; }

        // Device specific properties

        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the hardware device type id.
        /// </summary>
        /// <remarks>Value taken from <see cref="GalnotoDataMessage.DeviceTypeId"/> property.</remarks>
        public int DeviceTypeId { get; set; }

        /// <summary>
        /// Gets or sets the device mac address.
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the configuration state of the device.
        /// </summary>
        /// <remarks><code>True</code> is device is configured, otherwise <code>False</code>.</remarks>
        public bool IsConfigured { get; set; }


        /// <summary>
        /// Gets or sets the zone mode.
        /// </summary>
        public int ZoneMode { get; set; }


        /// <summary>
        /// Gets or sets the power pcb version present on the device.
        /// </summary>
        public string PowerPcbVersion { get; set; }


        /// <summary>
        /// Gets or sets the running state of the compressor.
        /// </summary>
        public bool CompressorRunning { get; set; } = false;

        /// <summary>
        /// Gets or sets the running state of the fan.
        /// </summary>
        public bool FanRunning { get; set; } = false;
    }
}
