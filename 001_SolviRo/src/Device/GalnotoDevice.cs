/*
 * Holds a device's name, id, type number and extra text, trims the strings whenever they are
 * stored or read, and derives from the type and id the message topics used to talk to the device.
 * It converts to and from JSON through Newtonsoft.Json. It also converts to and from
 * GalnotoDeviceModel by copying the same four fields both ways, so model-only data such as Id or
 * UserId is not carried across.
 */
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;
using System;
using SolviRo.Enums;

namespace SolviRo.Device
{
    public class GalnotoDevice : GalnotoModel
    {
        #region Private Members
        private string _deviceName;
        private string _deviceId;
        private string _additionalInformation;
        #endregion

        #region Public Properties

        public string DeviceName
        {
            get => _deviceName?.Trim();
            set => _deviceName = value?.Trim();
        }

        public string DeviceId
        {
            get => _deviceId?.Trim();
            set => _deviceId = value?.Trim();
        }

        /// <summary>
        /// Another name for DeviceId; reads and writes go through DeviceId, so the value is trimmed
        /// in the same way.
        /// </summary>
        public string TechnicalDeviceId
        {
            get => DeviceId;
            set => DeviceId = value;
        }

        public int DeviceTypeId { get; set; }

        public string AdditionalInformation
        {
            get => _additionalInformation?.Trim();
            set => _additionalInformation = value?.Trim();
        }

        #endregion

        #region Computed Properties
        /// <summary>
        /// A plain cast, so a DeviceTypeId with no matching GalnotoDeviceType member still comes
        /// back as that number in enum form.
        /// </summary>
        public GalnotoDeviceType DeviceType => (GalnotoDeviceType) DeviceTypeId;

        /// <summary>
        /// Lower-cased, so devices whose ids differ only in letter case share a topic. For type 3
        /// and id "AB1" the result is "galnoto/3/ab1". A null DeviceId gives "galnoto/3/".
        /// </summary>
        public string TopicBase => $"galnoto/{((int) DeviceType).ToString()}/{DeviceId}".ToLowerInvariant();

        /// <summary>
        /// Appends "/s" to TopicBase, giving for example "galnoto/3/ab1/s"; ReceiveTopic appends
        /// "/r" in the same way.
        /// </summary>
        public string SendTopic => $"{TopicBase}/s";

        public string ReceiveTopic => $"{TopicBase}/r";
        #endregion

        #region Static Methods

        /// <summary>
        /// Null, empty or whitespace input is refused with ArgumentException before any
        /// deserializing takes place.
        /// </summary>
        public static GalnotoDevice FromJsonString(string src)
        {
            if (string.IsNullOrWhiteSpace(src))
            {
                throw new ArgumentException("source should not be empty.");
            }

            return JsonConvert.DeserializeObject<GalnotoDevice>(src);
        }

        /// <summary>
        /// Serializes the object to JSON.
        /// </summary>
        /// <returns></returns>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// src must not be null; the property setters trim the copied strings again.
        /// </summary>
        public static GalnotoDevice FromModel(GalnotoDeviceModel src)
        {
            return new GalnotoDevice()
            {
                DeviceId = src.DeviceId,
                DeviceName = src.DeviceName,
                DeviceTypeId = src.DeviceTypeId,
                AdditionalInformation = src.AdditionalInformation
            };
        }

        #endregion

        #region Public Mehods

        public GalnotoDeviceModel ToModel()
        {
            return new GalnotoDeviceModel()
            {
                DeviceId = this.DeviceId,
                DeviceName = this.DeviceName,
                DeviceTypeId = this.DeviceTypeId,
                AdditionalInformation = this.AdditionalInformation
            };
        }
        #endregion
    }
}
