/*
 * Builds the protocol's command messages and returns them as JSON strings. Each public command
 * picks a message type, optionally fills a payload object, and hands both to
 * CreateCommonDataMessage. That method encrypts the payload's JSON with the cipher given at
 * construction and stamps the message with the device type and protocol version fixed by the
 * constructor. FirmwareUpdate checks its input first and falls back to a device status request
 * when the device type id or file name does not fit. The instance holds no state beyond these
 * three readonly values.
 */
using System;
using System.Text.RegularExpressions;
using SolviRo.CommonProtocolMessages;
using SolviRo.Const;
using SolviRo.Enums;
using SolviRo.Interface;
using GalnotoInterfaces;

namespace SolviRo.BusinessLayer
{
    /// <summary>
    /// GalnotoCommonBusinessLayer derives from this class and adds notification messages on top of
    /// these commands.
    /// </summary>
    public class BusinessLayerBase : IGalnotoBusinessLayer
    {
        private readonly IAesCipher _cipher;
        private readonly GalnotoDeviceType _typeToUse;
        private readonly string _protocolVersion;


        public IAesCipher Cipher => _cipher;
        public GalnotoDeviceType DeviceType => _typeToUse;
        public string ProtocolVersion => _protocolVersion;
        /// <summary>
        /// Returns the same value as DeviceType.
        /// </summary>
        public GalnotoDeviceType InitializedGalnotoDeviceType => _typeToUse;

        /// <summary>
        /// Both constructors reject a null cipher at once, so every later encrypt call has one. A
        /// call passing only cipher and device type binds to the two-parameter constructor below,
        /// because C# prefers the candidate that leaves no optional parameter unfilled; both end up
        /// with version 1.0.
        /// </summary>
        public BusinessLayerBase(IAesCipher cipher, GalnotoDeviceType deviceType, string protocolVersion = "1.0")
        {
            _cipher = cipher ?? throw new ArgumentNullException("cipher", "Cipher mechanism required");
            _typeToUse = deviceType;
            _protocolVersion = protocolVersion;
        }

        public BusinessLayerBase(IAesCipher cipher, GalnotoDeviceType deviceType)
        {
            _cipher = cipher ?? throw new ArgumentNullException("cipher", "Cipher mechanism required");
            _typeToUse = deviceType;
            _protocolVersion = "1.0";
        }

        public string FirmwareUpdate(string host, int port, int deviceTypeId, string otaFile, int delay = 0,
            string ftpUser = "", string ftpPassword = "")
        {
            // A negative delay is sent as 0 rather than rejected.
            if (delay < 0)
            {
                delay = 0;
            }

            //check the device type - if we have a wrong type we will just request the device state
            if (deviceTypeId < 1000 || deviceTypeId > 9999)
            {
                // Only four-digit ids, 1000 to 9999, pass, which matches the four leading digits
                // the file name pattern below requires.
                return RequestDeviceStatus();
            }

            //ota check
            const string regExPattern =
                @"^[0-9][0-9][0-9][0-9][\/][a-zA-Z]+[\-][a-zA-Z]+[\-][0-9]+[\.][0-9]+[\.][0-9]+[\.]bin$";

            var deviceType = deviceTypeId.ToString();
            var firmwareFile = string.Empty;
            // The id's decimal text and a slash are put in front unless otaFile already starts
            // with the id; both branches lowercase the name. Example: id 2001 and
            // "Oven-Main-1.2.3.bin" give "2001/oven-main-1.2.3.bin", which matches. An otaFile
            // such as "2001x.bin" starts with the id, gets no prefix, and then fails the pattern.
            if (!otaFile.StartsWith(deviceType))
                firmwareFile =
                    $"{deviceType}/{otaFile.ToLowerInvariant()}"; //this version of the api needs this FW file name syntax - we add the device type id to the filename
            else
                firmwareFile = $"{otaFile.ToLowerInvariant()}";

            // The pattern is anchored, so extra text before or after a matching part fails.
            // otaFile must not be null, or StartsWith throws.
            var result = Regex.Match(firmwareFile, regExPattern, RegexOptions.IgnoreCase);
            // A name that fails the pattern, for example one with digits in the two name parts or
            // without a three-part version, also yields a status request, so the caller still gets
            // a valid message rather than an error.
            if (!result.Success)
            {
                return RequestDeviceStatus();
            }

            // The FTP credentials travel inside this payload and are encrypted together with it by
            // CreateCommonDataMessage.
            var payload =
                new CommonFirmwareUpdateMessage
                {
                    Host = host,
                    Port = port,
                    FtpUser = ftpUser,
                    FtpPassword = ftpPassword,
                    OtaFile = firmwareFile,
                    Delay = delay
                };

            return
                CreateCommonDataMessage(GalnotoDataMessageType.FirmwareUpdate,
                    payload).ToJsonString();
        }

        /// <summary>
        /// Commands without a payload pass none, so their Payload field ends up as an empty string.
        /// </summary>
        public string UndefinedNotSupported()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.UndefinedNotSupported).ToJsonString();
        }

        public string RequestDeviceStatus()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.RequestDeviceStatus).ToJsonString();
        }

        public string RequestNetworkInformation()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.RequestNetworkInformation).ToJsonString();
        }

        public string RequestIdentityInformation()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.RequestIdentityInformation).ToJsonString();
        }

        public string RequestSsidInformation()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.RequestSsidInformation).ToJsonString();
        }


        public string SendPairingCode(string pairingCode)
        {
            var payload = new CommonSendPairingCode
            {
                PairingCode = pairingCode
            };

            return CreateCommonDataMessage(GalnotoDataMessageType.SendPairingCode, payload).ToJsonString();
        }

        public string StartTestMode()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.StartTestMode).ToJsonString();
        }

        public string StopTestMode()
        {
            return CreateCommonDataMessage(GalnotoDataMessageType.StopTestMode).ToJsonString();
        }

        public string WifiConnectionInformation(string ssid, string preSharedKey, string uniqueApiToken = "")
        {
            var payload =
                new CommonWifiConnectionInformationMessage
                {
                    Ssid = ssid,
                    PreSharedKey = preSharedKey,
                    UniqueApiToken = uniqueApiToken
                };

            return CreateCommonDataMessage(GalnotoDataMessageType.WifiConnectionInformation, payload).ToJsonString();
        }


        /// <summary>
        /// Serializes the payload to JSON and encrypts it with the cipher; with no payload the
        /// Payload field is an empty string, not null. The message type enum becomes its numeric
        /// value through Convert.ToInt32.
        /// </summary>
        public IGalnotoDataMessage CreateCommonDataMessage(GalnotoDataMessageType messageType,
            IGalnotoDataMessagePayload payload = null)
        {
            string encryptedPayload = string.Empty;

            if (payload != null)
            {
                encryptedPayload = _cipher.EncryptString(payload.ToJsonString());
            }

            return new GalnotoDataMessage
            {
                DeviceTypeId = (int) _typeToUse,
                Version = _protocolVersion,
                Payload = encryptedPayload,
                MessageTypeId = Convert.ToInt32(messageType)
            };
        }

        /// <summary>
        /// Same steps as CreateCommonDataMessage, but the message type may be any value type, so
        /// enums other than GalnotoDataMessageType can be used. Convert.ToInt32 boxes the value and
        /// needs it to be IConvertible; another struct throws InvalidCastException, and an enum
        /// value outside Int32 range throws OverflowException.
        /// </summary>
        public IGalnotoDataMessage CreateCustomMessage<T>(T messageType, IGalnotoDataMessagePayload payload = null)
            where T : struct
        {
            string encryptedPayload = string.Empty;

            if (payload != null)
            {
                encryptedPayload = _cipher.EncryptString(payload.ToJsonString());
            }

            return new GalnotoDataMessage
            {
                DeviceTypeId = (int) _typeToUse,
                Version = _protocolVersion,
                Payload = encryptedPayload,
                MessageTypeId = Convert.ToInt32(messageType)
            };
        }
    }
}
