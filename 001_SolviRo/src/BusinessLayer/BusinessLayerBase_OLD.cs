/*
 * Builds the same set of protocol command messages as BusinessLayerBase, but each method
 * constructs its GalnotoDataMessage directly and returns its JSON. The constructor fixes the
 * protocol version, cipher and device type, and every message is stamped with those values.
 * Payloads are filled and encrypted only for Wi-Fi connection data and the pairing code; each of
 * the remaining commands carries an empty payload.
 */
using SolviRo.CommonProtocolMessages;
using SolviRo.Enums;
using GalnotoInterfaces;

namespace SolviRo.BusinessLayer
{
    /// <summary>
    /// Internal, so only code in this assembly can use it; it implements the same interface as
    /// BusinessLayerBase without sharing a message-building helper.
    /// </summary>
    internal class BusinessLayerBase_Old : IGalnotoBusinessLayer
    {
        private string _currentProtocolVersion;
        private IAesCipher _cipher;
        /// <summary>
        /// The initializer is always replaced by the constructor argument, whose own default is the
        /// same undefined-or-common type.
        /// </summary>
        private GalnotoDeviceType _deviceType = GalnotoDeviceType.UndefinedOrCommon;

        /// <summary>
        /// Stores the three values without checks; the cipher is only called by
        /// WifiConnectionInformation and SendPairingCode, so a null cipher shows up only when one
        /// of those runs.
        /// </summary>
        public BusinessLayerBase_Old(IAesCipher cipher, GalnotoDeviceType deviceType = GalnotoDeviceType.UndefinedOrCommon, string protocolVersion = "1.0")
        {
            _currentProtocolVersion = protocolVersion;
            _cipher = cipher;
            _deviceType = deviceType;
        }

        /// <summary>
        /// Commands without a payload set Payload to an empty string rather than null, the same
        /// value BusinessLayerBase produces for a missing payload.
        /// </summary>
        public string UndefinedNotSupported()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.UndefinedNotSupported,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            // The int casts put numeric type ids, not enum names, into the serialized message.
            return dataMessage.ToJsonString();
        }

        public string RequestIdentityInformation()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.RequestIdentityInformation,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        /// <summary>
        /// Only this method and SendPairingCode fill and encrypt a payload; every other method here
        /// sends an empty one.
        /// </summary>
        public string WifiConnectionInformation(string ssid, string preSharedKey, string uniqueApiToken = "")
        {
            var payload =
                new CommonWifiConnectionInformationMessage() { Ssid = ssid, PreSharedKey = preSharedKey, UniqueApiToken = uniqueApiToken };

            // The payload JSON is encrypted before it is put into the message.
            var payloadAsString = payload.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.WifiConnectionInformation,
                Payload = encryptedPayload,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        public string SendPairingCode(string pairingCode)
        {
            // The pairing code goes into the payload as given, with no length or format check.
            var payload = new CommonSendPairingCode() { PairingCode = pairingCode };

            var payloadAsString = payload.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            // Built with the same four fields as the Wi-Fi message; only the type id and the
            // payload contents differ.
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.SendPairingCode,
                Payload = encryptedPayload,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }


        public string RequestSsidInformation()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.RequestSsidInformation,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        /// <summary>
        /// Same shape as the other request messages: only the type id differs.
        /// </summary>
        public string RequestDeviceStatus()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.RequestDeviceStatus,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        public string RequestNetworkInformation()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.RequestNetworkInformation,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        public string FirmwareUpdate(string host, int port, int deviceTypeId, string otaFile, int delay = 0,
            string ftpUser = "", string ftpPassword = "")
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.FirmwareUpdate,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        /// <summary>
        /// Test mode start and stop differ only in their message type id; neither carries data.
        /// </summary>
        public string StartTestMode()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.StartTestMode,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }

        public string StopTestMode()
        {
            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.StopTestMode,
                Payload = string.Empty,
                Version = this._currentProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }
    }
}
