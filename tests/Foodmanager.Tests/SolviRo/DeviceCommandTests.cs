using System;
using System.Collections.Generic;
using System.Linq;
using GalnotoInterfaces;
using Newtonsoft.Json.Linq;
using SolviRo.Common;
using SolviRo.Enums;
using SolviRo.SmartMwo;
using SolviRo.SmartSousVide;
using SolviRo.Winecooler;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    /// <summary>Marks what it encrypts, so a test can read back what a layer put in the payload.</summary>
    internal class MarkingCipher : IAesCipher
    {
        /// <summary>
        /// The prefix marks text that passed through the cipher; it is four characters long, hence
        /// Substring(4) in Open.
        /// </summary>
        public string EncryptString(string plainText) => "enc:" + plainText;

        /// <summary>Splits an envelope into its fields and the decrypted payload (null when the payload is empty).</summary>
        public static (JObject Envelope, JObject Payload) Open(string envelope)
        {
            var msg = JObject.Parse(envelope);
            var payload = (string)msg["Payload"];
            // Commands without settings send an empty Payload string, which is never encrypted.
            if (payload == string.Empty)
            {
                return (msg, null);
            }

            Assert.StartsWith("enc:", payload);
            return (msg, JObject.Parse(payload.Substring(4)));
        }
    }

    public class DeviceCommandTests
    {
        private static readonly MarkingCipher Cipher = new MarkingCipher();

        /// <summary>
        /// Device type, message type and protocol version travel in plain text; only Payload is
        /// encrypted.
        /// </summary>
        private static void AssertEnvelope(JObject msg, int deviceTypeId, int messageTypeId, string version)
        {
            Assert.Equal(deviceTypeId, (int)msg["DeviceTypeId"]);
            Assert.Equal(messageTypeId, (int)msg["MessageTypeId"]);
            Assert.Equal(version, (string)msg["Version"]);
        }

        [Fact]
        public void WineCoolerCommandsEncryptOnlyTheirSettings()
        {
            var layer = new WineCoolerBusinessLayer(Cipher, GalnotoDeviceType.WineCoolerTwoIndepentendZones);

            // Area 2, power on, light off, 14 degrees, IsCelsius false; all five settings go into
            // the encrypted payload.
            var (msg, payload) = MarkingCipher.Open(layer.SetAreaState(2, true, false, 14, false));
            AssertEnvelope(msg, 1002, 2016, "1.2");
            Assert.Equal(new JObject { ["Area"] = 2, ["Power"] = true, ["Light"] = false, ["Temperature"] = 14, ["IsCelsius"] = false },
                payload, JToken.EqualityComparer);

            (msg, payload) = MarkingCipher.Open(layer.SetTemperature1(12, true));
            AssertEnvelope(msg, 1002, 2014, "1.2");
            Assert.Equal(12, (int)payload["Temperature"]);

            (msg, payload) = MarkingCipher.Open(layer.WifiConnectionInformation("home", "s3cret", "token"));
            AssertEnvelope(msg, 1002, 1009, "1.2");
            // The Wi-Fi key travels only inside the encrypted payload.
            Assert.Equal("s3cret", (string)payload["PreSharedKey"]);

            // Commands that carry no settings, each paired with its message type; their payload
            // must stay empty.
            var plain = new Dictionary<Func<string>, int>
            {
                [layer.Light1Off] = 2005, [layer.SetUnitFahrenheit] = 2013, [layer.OnlineNotification] = 1015,
                [layer.OfflineNotification] = 1016, [layer.RequestDeviceStatus] = 1001
            };
            foreach (var command in plain)
            {
                (msg, payload) = MarkingCipher.Open(command.Key());
                AssertEnvelope(msg, 1002, command.Value, "1.2");
                Assert.Null(payload);
            }
        }

        [Fact]
        public void MicrowaveCommandsCarryTheirPayloadsEncrypted()
        {
            var layer = new SmartMwoBusinessLayer(Cipher, GalnotoDeviceType.SmartMwoDisplayAndCloud);

            var (msg, payload) = MarkingCipher.Open(layer.RequestStatusWithUtcTime());
            // Each device family has its own ids and version: cooler 1002 with "1.2", microwave
            // 2002 with "1.4", sous vide 3001 with "1.0".
            AssertEnvelope(msg, 2002, 2001, "1.4");
            // Only the time goes into the payload, no envelope fields.
            Assert.Equal(new[] { "Hour", "Min", "Sec" }, payload.Properties().Select(p => p.Name));

            var steps = new List<SmartMwoRecipeContent> { new SmartMwoRecipeContent { Program = 3, Time = 90 } };
            (msg, payload) = MarkingCipher.Open(layer.SendCookingSteps(7, 0, 1, 30, "Popcorn", steps));
            // The step's Time passes through unchanged, and a recipe without images still sends an
            // empty Images array.
            AssertEnvelope(msg, 2002, 2000, "1.4");
            Assert.Equal("Popcorn", (string)payload["RecipeName"]);
            Assert.Equal(90, (int)payload["Steps"][0]["Time"]);
            Assert.Empty(payload["Images"]);

            (msg, payload) = MarkingCipher.Open(layer.SendPairingCode("4711"));
            AssertEnvelope(msg, 2002, 1011, "1.4");
            Assert.Equal("4711", (string)payload["PairingCode"]);

            (msg, payload) = MarkingCipher.Open(layer.RequestDeviceStatus());
            AssertEnvelope(msg, 2002, 1001, "1.4");
            Assert.Null(payload);
        }

        [Fact]
        public void SousVideSendsTemperaturesInTenthsOfADegree()
        {
            var layer = new SmartSousVideBusinessLayer(Cipher, GalnotoDeviceType.SmartSousVide);

            var (msg, payload) = MarkingCipher.Open(layer.SetTemperature(56.5f, 0));
            AssertEnvelope(msg, 3001, 2000, "1.0");
            // Temperatures are sent in tenths: 56.5 becomes 565.
            Assert.Equal(new JObject { ["TargetTemperature"] = 565, ["TemperatureUnit"] = 0 }, payload, JToken.EqualityComparer);

            (msg, payload) = MarkingCipher.Open(layer.SetCookingParameters(1, 30, 140f, 1, true));
            AssertEnvelope(msg, 3001, 2011, "1.0");
            // 140 in unit 1 becomes 1400.
            Assert.Equal(1400, (float)payload["TargetTemperature"]);
            Assert.True((bool)payload["StartCooking"]);

            (msg, payload) = MarkingCipher.Open(layer.SetTimer(2, 15));
            AssertEnvelope(msg, 3001, 2001, "1.0");
            Assert.Equal(15, (int)payload["Minutes"]);

            (msg, payload) = MarkingCipher.Open(layer.StartPreHeating());
            AssertEnvelope(msg, 3001, 2009, "1.0");
            Assert.Null(payload);
        }

        /// <summary>
        /// Unit 0 accepts 0 to 90 and unit 1 accepts 32 to 194, limits included; any other unit is
        /// rejected. Both temperature commands apply the same check.
        /// </summary>
        [Theory]
        [InlineData(-0.1f, 0)]
        [InlineData(90.1f, 0)]
        [InlineData(31.9f, 1)]
        [InlineData(194.1f, 1)]
        [InlineData(50f, 2)]
        public void SousVideRejectsTemperaturesOutsideTheUnitRange(float temperature, int unit)
        {
            var layer = new SmartSousVideBusinessLayer(Cipher, GalnotoDeviceType.SmartSousVide);

            Assert.Throws<ArgumentOutOfRangeException>(() => layer.SetTemperature(temperature, unit));
            Assert.Throws<ArgumentOutOfRangeException>(() => layer.SetCookingParameters(0, 0, temperature, unit, false));
        }

        /// <summary>
        /// The limits themselves are accepted, for example 194 in unit 1 gives 1940 tenths.
        /// </summary>
        [Theory]
        [InlineData(0f, 0, 0)]
        [InlineData(90f, 0, 900)]
        [InlineData(32f, 1, 320)]
        [InlineData(194f, 1, 1940)]
        public void SousVideAcceptsTheRangeLimits(float temperature, int unit, int tenths)
        {
            var layer = new SmartSousVideBusinessLayer(Cipher, GalnotoDeviceType.SmartSousVide);

            Assert.Equal(tenths, (int)MarkingCipher.Open(layer.SetTemperature(temperature, unit)).Payload["TargetTemperature"]);
        }

        /// <summary>
        /// Hours range from 0 to 99 and minutes from 0 to 59; anything outside throws.
        /// </summary>
        [Theory]
        [InlineData(99, 59, true)]
        [InlineData(100, 0, false)]
        [InlineData(-1, 0, false)]
        [InlineData(0, 60, false)]
        [InlineData(0, -1, false)]
        public void SousVideTimerTakesUpTo99Hours59Minutes(int hours, int minutes, bool accepted)
        {
            var layer = new SmartSousVideBusinessLayer(Cipher, GalnotoDeviceType.SmartSousVide);

            if (accepted)
            {
                Assert.Equal(hours, (int)MarkingCipher.Open(layer.SetTimer(hours, minutes)).Payload["Hours"]);
            }
            else
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => layer.SetTimer(hours, minutes));
            }
        }

        /// <summary>
        /// An accepted OTA file name is lower-cased and placed under a folder named for the device
        /// type id, and a name that already carries that folder is kept. Anything else falls back
        /// to message type 1001 with no OTA file: a name without version, a trailing ".old",
        /// another device's folder, or the device type ids 999 and 10000.
        /// </summary>
        [Theory]
        [InlineData(false, 1001, "Cooler-Main-1.2.3.bin", 1007, "1001/cooler-main-1.2.3.bin")]
        [InlineData(false, 1001, "1001/cooler-main-1.2.3.bin", 1007, "1001/cooler-main-1.2.3.bin")]
        [InlineData(false, 1001, "cooler-1.2.3.bin", 1001, null)]
        [InlineData(false, 1001, "5678/cooler-main-1.2.3.bin", 1001, null)]
        [InlineData(false, 999, "Cooler-Main-1.2.3.bin", 1001, null)]
        [InlineData(true, 2002, "Mwo-Display-4.0.12.bin", 1007, "2002/mwo-display-4.0.12.bin")]
        [InlineData(true, 2002, "Mwo-Display.bin", 1001, null)]
        [InlineData(true, 2002, "Mwo-Display-4.0.12.bin.old", 1001, null)]
        [InlineData(true, 10000, "Mwo-Display-4.0.12.bin", 1001, null)]
        public void FirmwareUpdateSendsOnlyWellFormedOtaFiles(bool microwave, int deviceTypeId, string otaFile,
            int messageTypeId, string sentOtaFile)
        {
            // The microwave layer and the common layer must apply the same rules.
            IGalnotoBusinessLayer layer = microwave
                ? new SmartMwoBusinessLayer(Cipher, GalnotoDeviceType.SmartMwoDisplayAndCloud)
                : new GalnotoCommonBusinessLayer(Cipher);

            var (msg, payload) = MarkingCipher.Open(layer.FirmwareUpdate("ota.example", 21, deviceTypeId, otaFile, -5, "updater", "pw"));

            Assert.Equal(messageTypeId, (int)msg["MessageTypeId"]);
            Assert.Equal(sentOtaFile, (string)payload?["OtaFile"]);
            if (payload != null)
            {
                Assert.Equal("ota.example", (string)payload["Host"]);
                // A negative delay of -5 is sent as 0.
                Assert.Equal(0, (int)payload["Delay"]);
                Assert.Equal("updater", (string)payload["FtpUser"]);
            }
        }

        [Theory]
        [InlineData(GalnotoDeviceType.WineCoolerSingleZone, 1)]
        [InlineData(GalnotoDeviceType.WineCooler, 2)]
        [InlineData(GalnotoDeviceType.SmartSousVide, 0)]
        public void WineCoolerAllowsZoneTwoOnlyOnTwoZoneDevices(GalnotoDeviceType deviceType, int zones)
        {
            if (zones == 0)
            {
                // A device type that is not a wine cooler is rejected by the constructor.
                Assert.Throws<ArgumentException>(() => new WineCoolerBusinessLayer(Cipher, deviceType));
                return;
            }

            var layer = new WineCoolerBusinessLayer(Cipher, deviceType);
            Assert.Equal(zones, layer.Zones);
            // Every command that addresses zone two.
            Func<string>[] zoneTwo =
            {
                layer.Power2On, layer.Power2Off, layer.Light2On, layer.Light2Off, layer.IncreaseT2, layer.DecreaseT2,
                () => layer.SetTemperature2(10, true)
            };
            foreach (var command in zoneTwo)
            {
                if (zones == 1)
                {
                    // On a single-zone cooler each zone-two command throws instead of building a
                    // message.
                    Assert.Throws<InvalidOperationException>(command);
                }
                else
                {
                    // On a two-zone cooler the message carries the exact device type it was built
                    // for.
                    Assert.Equal((int)deviceType, (int)MarkingCipher.Open(command()).Envelope["DeviceTypeId"]);
                }
            }
        }
    }
}
