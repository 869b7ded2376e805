/*
 * Builds the JSON command strings sent to a wine cooler, one method per command. Each method fills
 * a WineCoolerDataMessage with a message type id, the protocol version and device type held by the
 * base class, and a payload, then returns the result of ToJsonString. Commands without parameters
 * carry an empty payload. The temperature and area commands first serialize a small payload object
 * to JSON and encrypt it with the cipher. The zone count fixed in the constructor gates the
 * second-zone commands, which throw on a single-zone device.
 */
using SolviRo.BusinessLayer;
using SolviRo.Enums;
using GalnotoInterfaces;
using System;
using System.ComponentModel.Design;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes the BusinessLayer that is able to build valid messages for each winecooler protocol supported.
    /// </summary>
    public sealed class WineCoolerBusinessLayer : BusinessLayerBase, IGalnotoBusinessLayer
    {
        /// <summary>
        /// Cipher read back from the base after its constructor runs. It encrypts the JSON payloads
        /// of SetTemperature1, SetTemperature2 and SetAreaState and is used by no other method.
        /// </summary>
        private readonly IAesCipher _cipher;
        /// <summary>
        /// Device type written as DeviceTypeId into every message built here, so the receiver sees
        /// the same value on each command.
        /// </summary>
        private readonly GalnotoDeviceType _typeToUse;

        /// <summary>
        /// Number of zones, 1 or 2, set once in the constructor. Every second-zone command compares
        /// against it before building anything.
        /// </summary>
        private readonly int _zones;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="cipher">The <see cref="IAesCipher"/> used for securing confidential data of galnoto messages.</param>
        /// <param name="deviceType">The <see cref="GalnotoDeviceType"/>.</param>
        /// <exception cref="ArgumentNullException">When parameter cipher is <code>null</code>.</exception>
        public WineCoolerBusinessLayer(IAesCipher cipher, GalnotoDeviceType deviceType) : base(cipher, deviceType, "1.2")
        {
            // Both fields take what the base constructor stored rather than the raw arguments; the
            // base also received the protocol version string "1.2".
            this._cipher = base.Cipher;
            this._typeToUse = base.DeviceType;
            // The zone count is chosen from the deviceType argument. The constructor throws for
            // any type other than the four listed, so a constructed instance always holds 1 or 2
            // zones.
            switch (deviceType)
            {
                // UndefinedOrCommon falls through with the two wine cooler types and is treated as
                // two-zone, so every second-zone command is allowed for it.
                case GalnotoDeviceType.UndefinedOrCommon:
                case GalnotoDeviceType.WineCooler:
                case GalnotoDeviceType.WineCoolerTwoIndepentendZones:
                    this._zones = 2;
                    break;
                case GalnotoDeviceType.WineCoolerSingleZone:
                    this._zones = 1;
                    break;
                // Any other device type is rejected with an ArgumentException that names the
                // parameter, and no instance is produced.
                default:
                    throw new ArgumentException("Unsupported Device Type", nameof(deviceType));   
            }
        }



        /// <summary>
        /// Creates a power 1 on message.
        /// </summary>
        public string Power1On()
        {
            // Parameterless command: the payload is an empty string rather than null, and the
            // cipher is not used.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Power1On,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            // If serialization throws, GalnotoDataMessage.ToJsonString writes the exception to the
            // debug output and returns an empty string, so callers may receive "" instead of an
            // exception.
            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates a power 1 off message.
        /// </summary>
        public string Power1Off()
        {
            // Same shape as Power1On; only the message type id differs.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Power1Off,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }




        /// <summary>
        /// Creates a power 2 on message.
        /// </summary>
        public string Power2On()
        {
            // Second-zone guard: with _zones equal to 1 (WineCoolerSingleZone) this throws
            // InvalidOperationException before any message is built; with 2 it falls through.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }
           
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Power2On,
                Payload = string.Empty, 
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates a power 2 off message.
        /// </summary>
        public string Power2Off()
        {
            // Same guard as Power2On. It must stay ahead of message construction so that a
            // single-zone instance never returns a zone-2 command string.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Power2Off,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates a light 1 on message.
        /// </summary>
        public string Light1On()
        {
            // Zone-1 commands carry no guard, because every accepted device type has at least one
            // zone.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Light1On,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates a light 1 off message.
        /// </summary>
        public string Light1Off()
        {
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Light1Off,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }




        /// <summary>
        /// Creates a light 2 on message.
        /// </summary>
        public string Light2On()
        {
            // Second-zone guard; a single-zone instance throws here and builds nothing.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Light2On,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates a light 2 off message.
        /// </summary>
        public string Light2Off()
        {
            // Same second-zone guard, kept before the message is created.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.Light2Off,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates increase T1 message.
        /// </summary>
        public string IncreaseT1()
        {
            // Step command for the zone-1 target temperature. No amount is sent, so the payload
            // stays empty.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.IncreaseT1,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates decrease T1 message.
        /// </summary>
        public string DecreaseT1()
        {
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.DecreaseT1,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates increase T2 message.
        /// </summary>
        public string IncreaseT2()
        {
            // Second-zone guard for the zone-2 temperature step commands.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.IncreaseT2,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates decrease T2 message.
        /// </summary>
        public string DecreaseT2()
        {
            // Same guard as IncreaseT2; it runs before the message object exists.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.DecreaseT2,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates set unit °C message.
        /// </summary>
        public string SetUnitCelsius()
        {
            // Unit switches apply to the whole device, so they carry neither a zone guard nor a
            // payload.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.SetUnitCelsius,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }

        /// <summary>
        /// Creates set unit °F message.
        /// </summary>
        public string SetUnitFahrenheit()
        {
            // Counterpart of SetUnitCelsius that differs only in the message type id.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.SetUnitFahrenheit,
                Payload = string.Empty,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates target temperature message for first zone.
        /// </summary>
        /// <param name="temperature">The temperature.</param>
        /// <param name="isCelsius"><code>True</code> if unit of temperature parameter is in °C, else <code>False</code>.</param>
        public string SetTemperature1(int temperature, bool isCelsius)
        {
            // The target temperature and unit flag are wrapped in a payload object. For example,
            // temperature 12 with isCelsius true serializes to {"Temperature":12,"IsCelsius":true}
            // before encryption. The value is copied as given.
            var payload = new WineCoolerSetTemperatureMessage()
            {
                Temperature = temperature,
                IsCelsius = isCelsius
            };

            // Order matters: the payload is serialized first and then encrypted, and only the
            // encrypted string goes into the outer message, whose type, version and device fields
            // stay readable JSON.
            string payloadAsString = payload.ToJsonString();
            string encryptedPayload = _cipher.EncryptString(payloadAsString);

            // The outer message carries the encrypted text in Payload; the type id SetTemperature1
            // tells the receiver which zone the value applies to.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.SetTemperature1,
                Payload = encryptedPayload,
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }


        /// <summary>
        /// Creates target temperature message for second zone.
        /// </summary>
        /// <param name="temperature">The temperature.</param>
        /// <param name="isCelsius"><code>True</code> if unit of temperature parameter is in °C, else <code>False</code>.</param>
        public string SetTemperature2(int temperature, bool isCelsius)
        {
            // The zone-2 guard runs before the payload is serialized or encrypted, so a
            // single-zone instance throws without doing any cipher work.
            if (_zones < 2)
            {
                throw new InvalidOperationException("Operation not supported with current device type");
            }

            var payload = new WineCoolerSetTemperatureMessage()
            {
                Temperature = temperature,
                IsCelsius = isCelsius
            };

            string payloadAsString = payload.ToJsonString();
            string encryptedPayload = _cipher.EncryptString(payloadAsString);

            // Same layout as SetTemperature1; only the type id SetTemperature2 selects the zone.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.SetTemperature2,
                Payload = encryptedPayload, 
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates a Set Area State message.
        /// </summary>
        public string SetAreaState(int area, bool power, bool light, int temperature, bool isCelsius)
        {
            // One message sets power, light and target temperature of an area together. The area
            // number is copied into the payload as given, alongside the unit flag.
            var payload = new WineCoolerSetAreaStateMessage()
            {
                Temperature = temperature,
                IsCelsius = isCelsius,
                Area = area,
                Light = light,
                Power = power
            };

            // Serialized and encrypted in the same order as the temperature commands before being
            // placed in the outer message.
            string payloadAsString = payload.ToJsonString();
            string encryptedPayload = _cipher.EncryptString(payloadAsString);

            // Type id SetAreaState with the encrypted payload; version and device type come from
            // the same fields as every other command.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)WineCoolerMessageType.SetAreaState,
                Payload = encryptedPayload, 
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates a device online notification.
        /// </summary>
        public string OnlineNotification()
        {
            // Notifications take their type id from the shared GalnotoDataMessageType enum instead
            // of WineCoolerMessageType, and they carry an empty payload.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)GalnotoDataMessageType.OnlineNotification,
                Payload = string.Empty, 
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Creates a device offline notification.
        /// </summary>
        public string OfflineNotification()
        {
            // Counterpart of OnlineNotification with the offline type id from the shared enum.
            WineCoolerDataMessage msg = new WineCoolerDataMessage()
            {
                MessageTypeId = (int)GalnotoDataMessageType.OfflineNotification,
                Payload = string.Empty, 
                Version = this.ProtocolVersion,
                DeviceTypeId = (int)this._typeToUse
            };

            return msg.ToJsonString();
        }



        /// <summary>
        /// Exposes the zone count fixed in the constructor. Callers can check it for 2 before
        /// calling a second-zone method instead of catching InvalidOperationException.
        /// </summary>
        public int Zones
        {
            get => _zones;
        }
    }
}
