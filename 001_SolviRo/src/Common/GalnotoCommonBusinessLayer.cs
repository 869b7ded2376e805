/*
 * Adds online and offline notification messages to the common business layer, which is fixed to
 * the undefined-or-common device type and protocol version 1.0. Both notifications are built
 * directly with an empty payload, so no encryption happens for them, while the inherited commands
 * still go through the base class's encrypting helper.
 */
using System;
using SolviRo.BusinessLayer;
using SolviRo.CommonProtocolMessages;
using SolviRo.Enums;
using GalnotoInterfaces;

namespace SolviRo.Common
{
    /// <summary>
    ///     Represents the common businesslayer for command elements</summary>
    public class GalnotoCommonBusinessLayer : BusinessLayerBase, IGalnotoBusinessLayer
    {
        private readonly string _currentProtocolVersion;
        private readonly IAesCipher _cipher;
        private GalnotoDeviceType _deviceType = GalnotoDeviceType.UndefinedOrCommon;

        public GalnotoCommonBusinessLayer(IAesCipher cipher)
            : base(cipher, GalnotoDeviceType.UndefinedOrCommon, "1.0")
        {

            _currentProtocolVersion = ProtocolVersion;
            _cipher = this.Cipher;
        }

        /// <summary>
        /// Reads the class's own device type field rather than the base DeviceType; both hold
        /// UndefinedOrCommon, so the id matches what the inherited commands send.
        /// </summary>
        public string OnlineNotification()
        {

            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.OnlineNotification,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }
        public string OfflineNotification()
        {

            var dataMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.OfflineNotification,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._deviceType
            };

            return dataMessage.ToJsonString();
        }
    }
}
