using System;
using System.Globalization;
using SolviRo;
using SolviRo.Const;
using SolviRo.CommonProtocolMessages;
using SolviRo.Device;
using SolviRo.Enums;
using SolviRo.SmartMwo;
using SolviRo.SmartSousVide;
using SolviRo.Winecooler;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class MessageParsingTests
    {
        [Fact]
        public void DeviceStatusMessageParsesWithItsPayload()
        {
            // Payload is itself a JSON string inside the envelope and is parsed in a second step.
            const string json = "{\"DeviceTypeId\":1001,\"MessageTypeId\":1002,\"Version\":\"1.2\",\"Payload\":" +
                                "\"{\\\"Power1\\\":true,\\\"Temperature1\\\":11,\\\"TargetTemperature2\\\":-99," +
                                "\\\"DeviceId\\\":\\\"A1B2-C3D4E5F6A7B8\\\",\\\"CompressorRunning\\\":true}\"}";

            var msg = GalnotoDataMessage.FromJsonString<GalnotoDataMessage>(json);
            Assert.Equal(GalnotoDataMessageType.DeviceStatusMessage, msg.Type);
            Assert.Equal(1001, msg.DeviceTypeId);

            var status = WineCoolerDeviceStatusMessage.FromJsonString(msg.Payload);
            Assert.True(status.Power1);
            // Fields absent from the payload come out null, not false or zero.
            Assert.Null(status.Power2);
            Assert.Equal(11, status.Temperature1);
            Assert.Equal(-99, status.TargetTemperature2);
            Assert.Equal("A1B2-C3D4E5F6A7B8", status.DeviceId);
            Assert.True(status.CompressorRunning);

            // Escaped quotes inside a value must survive parsing.
            Assert.Equal("Cellar \"A\"", WineCoolerDeviceStatusMessage.FromJsonString("{\"DeviceId\":\"Cellar \\\"A\\\"\"}").DeviceId);
        }

        [Fact]
        public void DeviceEnvelopesReadTheirOwnMessageTypes()
        {
            // The payload is empty because only the message type matters here; each envelope class
            // reads MessageTypeId as its own enum.
            static string Envelope(int type) => "{\"DeviceTypeId\":1,\"MessageTypeId\":" + type + ",\"Version\":\"1.0\",\"Payload\":\"\"}";

            Assert.Equal(WineCoolerMessageType.SetAreaState, GalnotoDataMessage.FromJsonString<WineCoolerDataMessage>(Envelope(2016)).Type);
            Assert.Equal(SmartMwoMessageType.CookingFinished, GalnotoDataMessage.FromJsonString<SmartMwoDataMessage>(Envelope(2003)).Type);
            Assert.Equal(SmartSousVideMessageType.TargetTemperatureReached,
                GalnotoDataMessage.FromJsonString<SmartSousVideDataMessage>(Envelope(2005)).Type);

            // The JSON field DeviceId lands in TechnicalDeviceId.
            var identity = CommonIdentityInformationMessage.FromJsonString("{\"DeviceId\":\"A1B2-C3D4E5F6A7B8\",\"DeviceTypeId\":3001}");
            Assert.Equal("A1B2-C3D4E5F6A7B8", identity.TechnicalDeviceId);
        }

        [Fact]
        public void MalformedMessagesGiveNullAndEmptyOnesThrow()
        {
            // Truncated JSON gives null, but blank or empty input throws ArgumentException.
            Assert.Null(GalnotoDataMessage.FromJsonString<GalnotoDataMessage>("{\"DeviceTypeId\":"));
            Assert.Null(CommonDeviceError.FromJsonString("{ErrorId:"));
            Assert.Throws<ArgumentException>(() => GalnotoDataMessage.FromJsonString<GalnotoDataMessage>(" "));
            Assert.Throws<ArgumentException>(() => CommonDeviceError.FromJsonString(""));
        }

        /// <summary>
        /// Error type 1 resolves against NetworkErrors for every device, and type 2 against the
        /// device's own enum. The key is the full enum member name, used as a translation key.
        /// </summary>
        [Theory]
        [InlineData(GalnotoDeviceType.WineCooler, 1, 3, "SolviRo.Enums.NetworkErrors.MqttConnection")]
        [InlineData(GalnotoDeviceType.WineCooler, 2, 4, "SolviRo.Enums.WineCoolerDeviceError.CompressorPerformanceImplausible")]
        [InlineData(GalnotoDeviceType.SmartSousVide, 1, 5, "SolviRo.Enums.NetworkErrors.UpdateServerNotFound")]
        [InlineData(GalnotoDeviceType.SmartSousVide, 2, 1, "SolviRo.Enums.SousVideDeviceError.WaterLevelTooLow")]
        public void DeviceErrorsResolveToTranslationKeys(GalnotoDeviceType deviceType, int errorTypeId, int errorId, string key)
        {
            var error = CommonDeviceError.FromJsonString($"{{\"ErrorTypeId\":{errorTypeId},\"ErrorId\":{errorId}}}");

            Assert.Equal(key, new DeviceErrorResolver(deviceType).ResolveError(error.ErrorTypeId, error.ErrorId));
        }

        [Theory]
        [InlineData(GalnotoDeviceType.WineCooler, 3)]
        [InlineData(GalnotoDeviceType.SmartSousVide, 0)]
        [InlineData(GalnotoDeviceType.SmartMwoDisplayAndCloud, 1)]
        public void UnknownErrorTypesAndDevicesAreNotSupported(GalnotoDeviceType deviceType, int errorTypeId)
        {
            // Error types other than 1 and 2, and devices without an error enum, throw rather than
            // give a key.
            Assert.Throws<NotSupportedException>(() => new DeviceErrorResolver(deviceType).ResolveError(errorTypeId, 1));
        }

        /// <summary>
        /// The device id is the third slash-separated segment; a shorter or null topic gives an
        /// empty string, not null.
        /// </summary>
        [Theory]
        [InlineData("galnoto/1001/A1B2-C3D4E5F6A7B8/s", "A1B2-C3D4E5F6A7B8")]
        [InlineData("galnoto/1001", "")]
        [InlineData(null, "")]
        public void MqttLogTakesTheDeviceIdFromTheTopic(string topic, string deviceId)
        {
            Assert.Equal(deviceId, new MqttLog { Topic = topic }.DeviceId);
        }

        [Fact]
        public void DeviceTopicIgnoresTheCultureAndUnknownTypesAreUndefined()
        {
            var culture = CultureInfo.CurrentCulture;
            // In Turkish, "I" lower-cases to a dotless i, so the topic is only "wi1" if
            // lower-casing ignores the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                Assert.Equal("galnoto/1001/wi1/s", new GalnotoDevice { DeviceTypeId = 1001, DeviceId = "WI1" }.SendTopic);
            }
            finally
            {
                // Restored in finally so other tests never run under the Turkish culture.
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(GalnotoDeviceType.WineCooler, DeviceNames.GetTypeById(1001));
            // An unlisted device type id gives UndefinedOrCommon instead of throwing.
            Assert.Equal(GalnotoDeviceType.UndefinedOrCommon, DeviceNames.GetTypeById(4711));
        }
    }
}
