/*
 * Builds the JSON command strings for a sous-vide device. Each public method validates its
 * arguments and serializes a typed payload to JSON. CreateCustomMessage then encrypts that JSON
 * with the cipher and wraps it in a SmartSousVideDataMessage that carries the device type,
 * protocol version and message type, and the method serializes the whole envelope. Temperature
 * commands take a float in degrees, check it against the SousVideConsts limits and scale it to an
 * int in tenths. A private int overload checks the scaled range again before building the payload.
 * Commands without data send an empty, unencrypted payload.
 */
using SolviRo.BusinessLayer;
using SolviRo.Enums;
using GalnotoInterfaces;
using Newtonsoft.Json;
using System;
using SolviRo.Interface;

namespace SolviRo.SmartSousVide
{
    /// <summary>
    /// Has no mutable fields of its own. The cipher and device type are fixed at construction and
    /// reused for every message.
    /// </summary>
    public sealed class SmartSousVideBusinessLayer : BusinessLayerBase, IGalnotoBusinessLayer, ISmartSousVideBusinessLayer
    {
        /// <summary>
        /// Read from the base class's Cipher after the base constructor runs, not copied from the
        /// constructor argument.
        /// </summary>
        private readonly IAesCipher _cipher;
        private readonly GalnotoDeviceType _typeToUse;

        /// <summary>
        /// The base receives "1.0" as its version argument. Messages read ProtocolVersion from the
        /// base, not this literal.
        /// </summary>
        public SmartSousVideBusinessLayer(IAesCipher cipher, GalnotoDeviceType deviceType) : base(cipher, deviceType, "1.0")
        {
            _cipher = Cipher;
            _typeToUse = DeviceType;
        }

        /// <summary>
        /// Factory for device-specific commands. Empty or whitespace-only JSON leaves Payload
        /// empty, and anything else is encrypted. The enum is cast to int, so its numeric value
        /// goes into MessageTypeId.
        /// </summary>
        private SmartSousVideDataMessage CreateCustomMessage(SmartSousVideMessageType messageType, string payloadAsJson = "")
        {
            try
            {
                var encryptedPayload = string.Empty;
                // The no-data commands pass string.Empty and take the skip path, so their envelope
                // has Payload "" instead of cipher text.
                if (!string.IsNullOrWhiteSpace(payloadAsJson))
                {
                    //encryption of json message
                    encryptedPayload = _cipher.EncryptString(payloadAsJson);
                }

                return new SmartSousVideDataMessage
                {
                    DeviceTypeId = (int)_typeToUse,
                    Version = ProtocolVersion,
                    Payload = encryptedPayload,
                    MessageTypeId = (int)messageType
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same encrypt-and-wrap steps, but for a common protocol message type. It returns the base
        /// GalnotoDataMessage, not the sous-vide subclass.
        /// </summary>
        private IGalnotoDataMessage CreateCommonDataMessage(GalnotoDataMessageType messageType, string payloadAsJson = "")
        {
            try
            {
                var encryptedPayload = string.Empty;
                if (!string.IsNullOrWhiteSpace(payloadAsJson))
                {
                    //encryption of json message
                    encryptedPayload = _cipher.EncryptString(payloadAsJson);
                }

                return new GalnotoDataMessage()
                {
                    DeviceTypeId = (int)_typeToUse,
                    Version = ProtocolVersion,
                    Payload = encryptedPayload,
                    MessageTypeId = (int)messageType
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Object-payload overload. The payload produces its own JSON through ToJsonString, and
        /// that JSON goes through the same whitespace check and encryption. It takes a common
        /// message type but returns the sous-vide envelope class.
        /// </summary>
        private SmartSousVideDataMessage CreateCommonDataMessage(GalnotoDataMessageType messageType, IGalnotoDataMessagePayload payload)
        {
            try
            {
                var encryptedPayload = string.Empty;
                if (!string.IsNullOrWhiteSpace(payload.ToJsonString()))
                {
                    //encryption of json message
                    encryptedPayload = _cipher.EncryptString(payload.ToJsonString());
                }

                return new SmartSousVideDataMessage()
                {
                    DeviceTypeId = (int)_typeToUse,
                    Version = ProtocolVersion,
                    Payload = encryptedPayload,
                    MessageTypeId = (int)messageType
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Object-payload variant of the custom-message factory. Once ToJsonString has produced the
        /// JSON, it behaves like the string overload.
        /// </summary>
        private SmartSousVideDataMessage CreateCustomMessage(SmartSousVideMessageType messageType, IGalnotoDataMessagePayload payload)
        {
            try
            {
                var encryptedPayload = string.Empty;
                if (!string.IsNullOrWhiteSpace(payload.ToJsonString()))
                {
                    //encryption of json message
                    encryptedPayload = _cipher.EncryptString(payload.ToJsonString());
                }

                return new SmartSousVideDataMessage()
                {
                    DeviceTypeId = (int)_typeToUse,
                    Version = ProtocolVersion,
                    Payload = encryptedPayload,
                    MessageTypeId = (int)messageType
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Receives the temperature already scaled to tenths. The range 0–900 for Celsius therefore
        /// means 0.0–90.0 degrees, and 320–1940 for Fahrenheit means 32.0–194.0. Any unit int other
        /// than the Celsius or Fahrenheit enum value throws.
        /// </summary>
        private String SetTemperature(int temperature, int temperatureUnit)
        {
            if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Celsius)
            {
                if (temperature < 0) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
                if (temperature > 900) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
            }
            else if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Fahrenheit)
            {
                if (temperature < 320) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
                if (temperature > 1940) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
            }
            else {
                throw new ArgumentOutOfRangeException("temperatueUnit", "temperatueUnit unknown");
            }
            // For 58.5 degrees, TargetTemperature is 585. This payload's JSON is the plaintext
            // that CreateCustomMessage encrypts.
            SmartSousVideSetTemperatureMessage message = new SmartSousVideSetTemperatureMessage()
            {
                TargetTemperature = temperature,
                TemperatureUnit = temperatureUnit
            };
            string messageAsJson = message.ToJsonString();
            // The envelope is serialized too, so the caller gets JSON whose Payload field holds
            // the cipher text.
            return CreateCustomMessage(SmartSousVideMessageType.SetTemperature, messageAsJson).ToJsonString();
        }

        /// <summary>
        /// Public entry point taking degrees. The SousVideConsts limits for the chosen unit are
        /// checked before any scaling.
        /// </summary>
        public String SetTemperature(float targetTemperature, int temperatureUnit)
        {
            if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Celsius)
            {
                if (targetTemperature < SousVideConsts.TemperatureMinCelsius) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
                if (targetTemperature > SousVideConsts.TemperatureMaxCelsius) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
            }
            else if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Fahrenheit)
            {
                if (targetTemperature < SousVideConsts.TemperatureMinFahrenheit) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
                if (targetTemperature > SousVideConsts.TemperatureMaxFahrenheit) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
            }
            else
            {
                throw new ArgumentOutOfRangeException("temperatueUnit", "temperatueUnit unknown");
            }

            // Example: 58.5 Celsius becomes 585 here, and it must still fall within 0–900 in the
            // int overload.
            var microcontrollerValue = ConvertToMicrocontrollerTemperatureValue(targetTemperature);
            // microcontrollerValue is an int, so this call resolves to the private int overload
            // and not back to this float method.
            return SetTemperature(microcontrollerValue, temperatureUnit);
        }

        /// <summary>
        /// Multiplies by ten in float arithmetic, and Convert.ToInt32 rounds half to even. So 56.25
        /// becomes 562.5 and then 562, not 563.
        /// </summary>
        private int ConvertToMicrocontrollerTemperatureValue(float temperature)
        {
            //8.5 --> 85
            return Convert.ToInt32(10 * temperature);
        }

        /// <summary>
        /// Combined timer-and-temperature command. It validates the temperature and unit the same
        /// way as SetTemperature, scales to tenths and passes the timer values and start flag
        /// through unchanged.
        /// </summary>
        public String SetCookingParameters(int timerHours, int timerMinutes, float targetTemperature, int temperatureUnit, bool startCooking)
        {
            if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Celsius)
            {
                if (targetTemperature < SousVideConsts.TemperatureMinCelsius) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
                if (targetTemperature > SousVideConsts.TemperatureMaxCelsius) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
            }
            else if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Fahrenheit)
            {
                if (targetTemperature < SousVideConsts.TemperatureMinFahrenheit) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
                if (targetTemperature > SousVideConsts.TemperatureMaxFahrenheit) throw new ArgumentOutOfRangeException("targetTemperature", "targetTemperature out of range");
            }
            else
            {
                throw new ArgumentOutOfRangeException("temperatueUnit", "temperatueUnit unknown");
            }
            var microcontrollerValue = ConvertToMicrocontrollerTemperatureValue(targetTemperature);
            return SetCookingParameters(timerHours, timerMinutes, microcontrollerValue, temperatureUnit, startCooking);
        }

        /// <summary>
        /// Works like the int SetTemperature: it takes the tenths-scaled value and checks it
        /// against 0–900 or 320–1940 before building the payload.
        /// </summary>
        private String SetCookingParameters(int timerHours, int timerMinutes, int targetTemperature, int temperatureUnit, bool startCooking)
        {
            if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Celsius)
            {
                if (targetTemperature < 0) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
                if (targetTemperature > 900) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
            }
            else if (temperatureUnit == (int)SmartSousVideTemperatureUnit.Fahrenheit)
            {
                if (targetTemperature < 320) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
                if (targetTemperature > 1940) throw new ArgumentOutOfRangeException("temperatue", "temperature out of range");
            }
            else
            {
                throw new ArgumentOutOfRangeException("temperatueUnit", "temperatueUnit unknown");
            }
            // The int tenths value is assigned to the message's float TargetTemperature, so 58.5
            // degrees is serialized as 585.0.
            SetCookingParametersMessage message = new SetCookingParametersMessage()
            {
                TimerHours = timerHours,
                TimerMinutes = timerMinutes,
                TargetTemperature = targetTemperature,
                TemperatureUnit = temperatureUnit,
                StartCooking = startCooking
            };

            string payloadAsJson = message.ToJsonString();
            // Travels as one SetCookingParameters message. A true StartCooking flag is part of the
            // same encrypted payload, not a separate StartCooking command.
            return CreateCustomMessage(SmartSousVideMessageType.SetCookingParameters, payloadAsJson).ToJsonString();
        }

        /// <summary>
        /// Hours must be 0–99 and minutes 0–59, the same bounds the preset model declares.
        /// Out-of-range values throw before any message is built.
        /// </summary>
        public String SetTimer(int hours, int minutes)
        {
            if (hours < 0) throw new ArgumentOutOfRangeException("hours", "hours out of range");
            if (hours > 99) throw new ArgumentOutOfRangeException("hours", "hours out of range");
            if (minutes < 0) throw new ArgumentOutOfRangeException("minutes", "minutes out of range");
            if (minutes > 59) throw new ArgumentOutOfRangeException("minutes", "minutes out of range");

            SmartSousVideSetTimerMessage message = new SmartSousVideSetTimerMessage()
            {
                Hours = hours,
                Minutes = minutes
            };
            string messageAsJson = message.ToJsonString();
            return CreateCustomMessage(SmartSousVideMessageType.SetTimer, messageAsJson).ToJsonString();
        }

        /// <summary>
        /// This and every command below carry no data. Each passes string.Empty, so only
        /// MessageTypeId tells them apart.
        /// </summary>
        public String ResetTimer()
        {
            return CreateCustomMessage(SmartSousVideMessageType.ResetTimer, string.Empty).ToJsonString();
        }

        public String StartCooking()
        {
            return CreateCustomMessage(SmartSousVideMessageType.StartCooking, string.Empty).ToJsonString();
        }

        public String StopCooking()
        {
            return CreateCustomMessage(SmartSousVideMessageType.StopCooking, string.Empty).ToJsonString();
        }

        public String TargetTemperatureReached()
        {
            return CreateCustomMessage(SmartSousVideMessageType.TargetTemperatureReached, string.Empty).ToJsonString();
        }

        public String TimerElapsed()
        {
            return CreateCustomMessage(SmartSousVideMessageType.TimerElapsed, string.Empty).ToJsonString();
        }

        /// <summary>
        /// Sends only the unit-change message type. No stored temperature is converted here.
        /// </summary>
        public String SetUnitCelsius()
        {
            return CreateCustomMessage(SmartSousVideMessageType.SetUnitCelsius, string.Empty).ToJsonString();
        }

        public String SetUnitFahrenheit()
        {
            return CreateCustomMessage(SmartSousVideMessageType.SetUnitFahrenheit, string.Empty).ToJsonString();
        }

        public String StartPreHeating()
        {
            return CreateCustomMessage(SmartSousVideMessageType.StartPreHeating, string.Empty).ToJsonString();
        }

        public String CookingFinished()
        {
            return CreateCustomMessage(SmartSousVideMessageType.CookingFinished, string.Empty).ToJsonString();
        }
    }
}
