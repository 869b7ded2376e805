/*
 * Defines the message and payload shapes used by SmartMwoBusinessLayer. SmartMwoDataMessage adds a
 * typed view of the numeric type id. The other classes are plain property bags, and most of them
 * derive from SmartMwoPayload and implement an interface from GalnotoInterfaces. The SSID list
 * instead derives from the message class itself, and the image refresh payload derives from
 * Payload directly.
 */
using System.Collections.Generic;
using SolviRo.Enums;
using Newtonsoft.Json;
using SolviRo.Dto;
using SolviRo.Interface;

namespace SolviRo.SmartMwo
{
    public class SmartMwoDataMessage : GalnotoDataMessage
    {
        /// <summary>
        /// Computed from MessageTypeId on each read and kept out of JSON; Enum.ToObject does not
        /// check that the id is defined, so an unknown id yields an unnamed SmartMwoMessageType
        /// value instead of throwing.
        /// </summary>
        [JsonIgnore]
        public SmartMwoMessageType Type { get { return (SmartMwoMessageType)System.Enum.ToObject(typeof(SmartMwoMessageType), MessageTypeId); } }

    }

    public class SmartMwoNetworkInformationMessage : SmartMwoPayload, GalnotoInterfaces.INetworkInformationMessage
    {
        public string IpAddress { get; set; }

        public string SubnetMask { get; set; }

        public string Gateway { get; set; }

        public string Dns { get; set; }

        public string WifiSsid { get; set; }

        public string Hostname { get; set; }

        public string FirmwareVersion { get; set; }

        public int SignalStrength { get; set; }
    }

    public class SmartMwoWifiConnectionInformationMessage : SmartMwoPayload, GalnotoInterfaces.IWifiConnectionInformationMessage
    {
        public string Ssid { get; set; }

        public string PreSharedKey { get; set; }

        public string UniqueApiToken { get; set; }        
    }

    public class SmartMwoIdentityInformationMessage : SmartMwoPayload, GalnotoInterfaces.IIdentityInformationMessage
    {
        public string DeviceId { get; set; }

        public int DeviceTypeId { get; set; }

        public string PcbVersion { get; set; }

        public string WifiPcbVersion { get; set; }
    }

    public class SmartMwoFirmwareUpdateMessage : SmartMwoPayload, GalnotoInterfaces.IFirmwareUpdateMessage
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string FtpUser { get; set; }

        public string FtpPassword { get; set; }

        public string OtaFile { get; set; }

        public int Delay { get; set; }        
    }

    /// <summary>
    /// Because this derives from the message class, Networks sits alongside MessageTypeId and
    /// Payload instead of inside an encrypted payload.
    /// </summary>
    public class SmartMwoSsidInformation : SmartMwoDataMessage, ISsidInformation
    {
        public List<WifiNetworkInformation> Networks { get; set; }
    }

    public class SmartMwoSendPairingCode : SmartMwoPayload, GalnotoInterfaces.ISendPairingCode
    {
        public string PairingCode { get; set; }        
    }

    /// <summary>
    /// Filled by RequestStatusWithUtcTime from the UTC clock time.
    /// </summary>
    public class StatusRequestPayload : SmartMwoPayload
    {
        public int Hour { get; set; }

        public int Min { get; set; }

        public int Sec { get; set; }
    }

    /// <summary>
    /// Derives from Payload directly rather than SmartMwoPayload and carries only SlotId.
    /// </summary>
    public class TriggerImageRefreshPayload : Payload
    {
        public int SlotId { get; set; }
    }
}
