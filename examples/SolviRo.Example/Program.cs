using System;
using System.Security.Cryptography;
using System.Text;
using GalnotoInterfaces;
using SolviRo.Enums;
using SolviRo.Winecooler;

namespace SolviRo.Example
{
    /// <summary>
    /// AES-CBC with a fixed demo key; the random IV goes in front of the cipher text, all as Base64.
    /// </summary>
    public class DemoAesCipher : IAesCipher
    {
        /// <summary>
        /// 32 ASCII bytes make this AES-256, with one key for every message.
        /// </summary>
        private readonly byte[] _key = Encoding.ASCII.GetBytes("demo-key-for-the-example-only-32");

        public string EncryptString(string plainText)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _key;
                // Aes.Create picks a random IV, so equal plain texts encrypt differently;
                // EncryptCbc pads with PKCS7 by default.
                var cipherText = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
                // The IV goes first so that a decrypter can split off the first 16 bytes. For a
                // 5-byte text this gives a 16-byte IV plus 16 bytes of cipher text, which is 44
                // Base64 characters.
                var ivAndCipherText = new byte[aes.IV.Length + cipherText.Length];
                aes.IV.CopyTo(ivAndCipherText, 0);
                cipherText.CopyTo(ivAndCipherText, aes.IV.Length);
                return Convert.ToBase64String(ivAndCipherText);
            }
        }
    }

    public static class Program
    {
        // A status message as a wine cooler sends it, with its payload already decrypted.
        private const string DeviceStatus =
            "{\"DeviceTypeId\":1001,\"MessageTypeId\":1002,\"Version\":\"1.2\",\"Payload\":" +
            "\"{\\\"Power1\\\":true,\\\"Light1\\\":false,\\\"Temperature1\\\":11,\\\"TargetTemperature1\\\":12," +
            "\\\"TemperatureUnit\\\":\\\"C\\\",\\\"DeviceId\\\":\\\"A1B2-C3D4E5F6A7B8\\\",\\\"FirmwareVersion\\\":\\\"2.1.0\\\"}\"}";

        public static void Main()
        {
            var layer = new WineCoolerBusinessLayer(new DemoAesCipher(), GalnotoDeviceType.WineCooler);
            Console.WriteLine("Set zone 1 to 12 °C: " + layer.SetTemperature1(12, true));

            // The payload is JSON held as a string inside the message's JSON, so it is parsed
            // twice.
            var message = GalnotoDataMessage.FromJsonString<GalnotoDataMessage>(DeviceStatus);
            var status = WineCoolerDeviceStatusMessage.FromJsonString(message.Payload);
            Console.WriteLine($"Received {message.Type} (device type {message.DeviceTypeId}, protocol {message.Version})");
            Console.WriteLine($"Device {status.DeviceId}, firmware {status.FirmwareVersion}: zone 1 power {status.Power1}, " +
                              $"light {status.Light1}, {status.Temperature1} °{status.TemperatureUnit} (target {status.TargetTemperature1})");
        }
    }
}
