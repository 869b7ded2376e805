/*
 * Builds the serialized message strings exchanged with a SmartMwo device. Each method creates a
 * data message carrying a message type id, protocol version 1.4 and the device type fixed at
 * construction, and returns the message from ToJsonString. Commands with content first serialize a
 * payload object and encrypt it with the injected cipher, so Payload holds the encrypted string;
 * commands without content send an empty payload. The class keeps no mutable state of its own
 * beyond these two readonly fields.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SolviRo.Enums;
using SolviRo.Interface;
using GalnotoInterfaces;
using Newtonsoft.Json;
using System;

namespace SolviRo.SmartMwo
{
    public class SmartMwoBusinessLayer : ISmartMwoBusinessLayer
    {
        /// <summary>
        /// Written into the Version field of every message built here, so changing it changes what
        /// all messages report.
        /// </summary>
        private const string PROTOCOL_VERSION = "1.4";

        #region private fields

        /// <summary>
        /// Used by each payload-bearing method to encrypt the serialized payload before it is
        /// placed in Payload.
        /// </summary>
        private readonly IAesCipher _cipher;
        /// <summary>
        /// Stamped into DeviceTypeId of every message; the deviceTypeId argument of FirmwareUpdate
        /// does not replace it.
        /// </summary>
        private readonly GalnotoDeviceType _typeToUse;

        #endregion

        /// <summary>
        /// Neither value is checked; a null cipher is not rejected here but throws once a
        /// payload-bearing method calls EncryptString.
        /// </summary>
        public SmartMwoBusinessLayer(IAesCipher cipher, GalnotoDeviceType deviceType)
        {
            _cipher = cipher;
            _typeToUse = deviceType;
        }

        /// <summary>
        /// Status request with an empty payload; FirmwareUpdate also returns this message when it
        /// rejects its input.
        /// </summary>
        public string RequestDeviceStatus()
        {
            var requestDeviceStatusMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.RequestDeviceStatus,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return requestDeviceStatusMessage.ToJsonString();
        }


        /// <summary>
        /// Network information request; nothing is encrypted because the payload is empty.
        /// </summary>
        public string RequestNetworkInformation()
        {
            var requestNetworkInformationMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.RequestNetworkInformation,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return requestNetworkInformationMessage.ToJsonString();
        }


        /// <summary>
        /// Identity information request, again with an empty payload.
        /// </summary>
        public string RequestIdentityInformation()
        {
            var requestIdentityInformationMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.RequestIdentityInformation,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return requestIdentityInformationMessage.ToJsonString();
        }


        /// <summary>
        /// Builds an encrypted firmware-update command that points the device at an OTA file on a
        /// server. Input is checked before anything is encrypted. A device type outside 1000–9999,
        /// or a file path that fails the pattern, makes the method return a plain status request
        /// instead of throwing, so a rejected call still yields a valid message of the status type.
        /// </summary>
        public string FirmwareUpdate(string host, int port, int deviceTypeId, string otaFile, int delay = 0, string ftpUser = "", string ftpPassword = "")
        {
            const string user = "FirmwareDownload";
            const string password = "<FTP_PASSWORD>";

            // A negative delay is clamped to 0 rather than rejected.
            if (delay < 0)
            {
                delay = 0;
            }

            // Check device type!!!
            if ((deviceTypeId < 1000) || (deviceTypeId > 9999))
            {
                // Ids below 1000 or above 9999 are turned away here, since the file pattern
                // requires a four-digit folder prefix.
                return RequestDeviceStatus();
            }

            // Little regex test to check file for device type
            const string regex = @"^[0-9][0-9][0-9][0-9][\/][a-zA-Z]+[\-][a-zA-Z]+[\-][0-9]+[\.][0-9]+[\.][0-9]+[\.]bin$";

            // The numeric id becomes the folder prefix; for example 1000 with
            // "Oven-Model-1.2.3.BIN" yields "1000/oven-model-1.2.3.bin", which matches the
            // pattern.
            var deviceTypeAsString = deviceTypeId.ToString();
            var ftpServerOtaFile = string.Empty;

            // add 1000 at the beginning to file
            if (!otaFile.StartsWith(deviceTypeAsString))
            {
                ftpServerOtaFile = $"{deviceTypeAsString}/{otaFile.ToLowerInvariant()}";
            }
            else
            {
                // A name that already begins with the id is only lower-cased, so it does not get a
                // second prefix.
                ftpServerOtaFile = $"{otaFile.ToLowerInvariant()}";
            }

            // The whole path must be four digits, a slash, two letter groups and a dotted
            // three-part number joined by hyphens, ending in .bin; anything else returns a status
            // request.
            var match = Regex.Match(ftpServerOtaFile, regex, RegexOptions.IgnoreCase);

            // int file name format is NOT correct
            if (match.Success == false)
            {
                return RequestDeviceStatus();
            }

            // The local constants are sent unless the caller passes its own ftpUser and ftpPassword.
            var payload = new SmartMwoFirmwareUpdateMessage
            {
                Host = host,
                Port = port,
                FtpUser = string.IsNullOrEmpty(ftpUser) ? user : ftpUser,
                FtpPassword = string.IsNullOrEmpty(ftpPassword) ? password : ftpPassword,
                OtaFile = ftpServerOtaFile,
                Delay = delay
            };

            // Host, port, credentials, file and delay are serialized and then encrypted, so none
            // of them appear in plain form in the outer message.
            var payloadAsString = payload.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var firmwareUpdateMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.FirmwareUpdate,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return firmwareUpdateMessage.ToJsonString();
        }


        /// <summary>
        /// Sends Wi-Fi credentials and an optional API token inside an encrypted payload; none of
        /// the values are checked, and the token defaults to an empty string.
        /// </summary>
        public string WifiConnectionInformation(string ssid, string preSharedKey, string uniqueApiToken = "")
        {
            var wifiHwMessage = new SmartMwoWifiConnectionInformationMessage { Ssid = ssid, PreSharedKey = preSharedKey, UniqueApiToken = uniqueApiToken };
            var payloadAsString = wifiHwMessage.ToJsonString();

            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var wifiMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.WifiConnectionInformation,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return wifiMessage.ToJsonString();
        }


        /// <summary>
        /// Message with the UndefinedNotSupported type id and an empty payload.
        /// </summary>
        public string UndefinedNotSupported()
        {
            var undefinedResponse = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.UndefinedNotSupported,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return undefinedResponse.ToJsonString();
        }


        /// <summary>
        /// Online and offline notifications carry no payload and differ only in their type id.
        /// </summary>
        public string OnlineNotification()
        {
            var onlineMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.OnlineNotification,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return onlineMessage.ToJsonString();
        }


        public string OfflineNotification()
        {
            var offlineMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.OfflineNotification,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return offlineMessage.ToJsonString();
        }


        /// <summary>
        /// Packs a recipe id, display name, a time given as separate hour, minute and second
        /// values, and the step list into an encrypted payload. The type id comes from
        /// SmartMwoMessageType rather than GalnotoDataMessageType. A null advertisement list is
        /// replaced with an empty one by SmartMwoRecipe's setter, while recipeSteps is passed
        /// through unchanged, null included.
        /// </summary>
        public string SendCookingSteps(int recipeId, int hour, int minute, int seconds, string recipeDisplayName,
            List<SmartMwoRecipeContent> recipeSteps, List<SmartMwoAdvertisingContent> advertisementImages = null)
        {
            var smartMwoRecipeHw = new SmartMwoRecipe
            {
                RecipeId = recipeId,
                Hour = hour,
                Min = minute,
                Sec = seconds,
                Steps = recipeSteps,
                RecipeName = recipeDisplayName,
                Images = advertisementImages
            };

            var payloadAsString = smartMwoRecipeHw.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var sendCookingMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.SendCookingSteps,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return sendCookingMessage.ToJsonString();
        }


        /// <summary>
        /// Reads UtcNow once so all three fields come from the same instant; at 14:05:09 UTC the
        /// payload holds Hour 14, Min 5, Sec 9 before encryption.
        /// </summary>
        public string RequestStatusWithUtcTime()
        {
            var utc = System.DateTime.UtcNow;
            var statusRequestMessage = new StatusRequestPayload { Hour = utc.Hour, Min = utc.Minute, Sec = utc.Second };
            var payloadAsString = statusRequestMessage.ToJsonString();

            var encryptedPayload = _cipher.EncryptString(payloadAsString);
                
            var statusRequest = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.RequestStatusWithUtcTime,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return statusRequest.ToJsonString();
        }


        /// <summary>
        /// Builds the base GalnotoDataMessage instead of SmartMwoDataMessage, so the typed Type
        /// accessor is not available on this object.
        /// </summary>
        public string RequestSsidInformation()
        {
            var requestSsidInformationMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.RequestSsidInformation,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return requestSsidInformationMessage.ToJsonString();
        }


        /// <summary>
        /// Wraps the pairing code, unchecked, in an encrypted payload and builds the base
        /// GalnotoDataMessage, as RequestSsidInformation does.
        /// </summary>
        public string SendPairingCode(string pairingCode)
        {
            var payload = new SmartMwoSendPairingCode
            {
                PairingCode = pairingCode
            };

            var payloadAsString = payload.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);


            var pairingMessage = new GalnotoDataMessage
            {
                MessageTypeId = (int) GalnotoDataMessageType.SendPairingCode,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return pairingMessage.ToJsonString();
        }


        /// <summary>
        /// Test mode start and stop are empty-payload commands that differ only in type id.
        /// </summary>
        public string StartTestMode()
        {
            var startTestModeMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.StartTestMode,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return startTestModeMessage.ToJsonString();
        }


        public string StopTestMode()
        {
            var stopTestModeMessage = new SmartMwoDataMessage
            {
                MessageTypeId = (int)GalnotoDataMessageType.StopTestMode,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return stopTestModeMessage.ToJsonString();
        }


        /// <summary>
        /// Cooking started, finished and interrupted take their type ids from SmartMwoMessageType
        /// and send no payload.
        /// </summary>
        public string CookingStarted()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int)SmartMwoMessageType.CookingStarted,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return message.ToJsonString();
        }


        public string CookingFinished()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int)SmartMwoMessageType.CookingFinished,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return message.ToJsonString();
        }


        public string CookingInterrupted()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int)SmartMwoMessageType.CookingInterrupted,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// Requests the image list with an empty payload.
        /// </summary>
        public string RequestImageList()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.RequestImageList,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse                
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// A null list throws ArgumentNullException before anything is encrypted, while an empty
        /// list is accepted; the list is serialized with JsonConvert directly rather than
        /// ToJsonString.
        /// </summary>
        public string ImageListResponse(List<ImageListResponsePayload> images)
        {
            if (images == null)
            {
                throw new ArgumentNullException(nameof(images), "List of images is needed!");
            }

            var payloadAsString = JsonConvert.SerializeObject(images);
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.ImageListResponse,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// A null request throws ArgumentNullException; otherwise the request object itself becomes
        /// the encrypted payload.
        /// </summary>
        public string GetImageChunk(ImageChunkRequest req)
        {
            if (req == null)
            {
                throw new ArgumentNullException(nameof(req), "Image Chunk Request is needed!");
            }

            var payloadAsString = req.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int)SmartMwoMessageType.GetImageChunk,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// A null chunk throws ArgumentNullException; the chunk is serialized with JsonConvert and
        /// then encrypted.
        /// </summary>
        public string ImageChunk(ImageChunkPayload payload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload), "payload: Image Chunk is needed!");
            }

            var payloadAsString = JsonConvert.SerializeObject(payload);
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var responseData = new SmartMwoDataMessage
            {
                MessageTypeId = (int)SmartMwoMessageType.ImageChunk,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int)_typeToUse
            };

            return responseData.ToJsonString();
        }


        /// <summary>
        /// A null payload throws ArgumentNullException; the payload carrying SlotId is serialized
        /// and encrypted.
        /// </summary>
        public string TriggerImageRefresh(TriggerImageRefreshPayload req)
        {
            if (req == null)
            {
                throw new ArgumentNullException(nameof(req), "TriggerImageRefreshPayload is needed!");
            }

            var payloadAsString = req.ToJsonString();
            var encryptedPayload = _cipher.EncryptString(payloadAsString);

            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.TriggerImageRefresh,
                Payload = encryptedPayload,
                Version = PROTOCOL_VERSION,
                DeviceTypeId =  (int) _typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// Request for the stored images list, sent with an empty payload.
        /// </summary>
        public string RequestStoredImagesList()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.RequestStoredImagesList,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// Carries only the response type id; no list is attached here.
        /// </summary>
        public string StoredImagesListResponse()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.StoredImagesListResponse,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }


        /// <summary>
        /// Acknowledgement and failure of an image refresh are empty-payload messages that differ
        /// only in type id.
        /// </summary>
        public string ImageRefreshAcknowledged()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.ImageRefreshAcknowledged,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }


        public string ImageRefreshFailed()
        {
            var message = new SmartMwoDataMessage
            {
                MessageTypeId = (int) SmartMwoMessageType.ImageRefreshFailed,
                Payload = string.Empty,
                Version = PROTOCOL_VERSION,
                DeviceTypeId = (int) _typeToUse
            };

            return message.ToJsonString();
        }
    }
}
