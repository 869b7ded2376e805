using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolviRo
{
    /// <summary>
    /// Casters a MQTT log/message for reading purposes.
    /// </summary>
    public class MqttLog
    {
        private DateTime logTime;

        private long _ticks;


        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public MqttLog()
        {
        }


        /// <summary>
        /// Gets the DeviceId from topic.
        /// </summary>
        public string DeviceId
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Topic))
                {
                    // The device id is the third segment of the topic, so "a/b/dev42/x" gives
                    // "dev42"; a topic with fewer than three segments gives an empty string.
                    string[] topicPath = this.Topic.Split('/');
                    if (topicPath != null && topicPath.Length > 2)
                    {
                        return topicPath[2];
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the GALNOTO specific DeviceTypeId.
        /// </summary>
        public int DeviceTypeId { get; set; }

        /// <summary>
        /// Gets or sets the GALNOTO specific MessageType as Id.
        /// </summary>
        public int MessageTypeId { get; set; }

        /// <summary>
        /// Gets or sets the protocol version.
        /// </summary>
        public string ProtocolVersion { get; set; }


        /// <summary>
        /// Gets or sets the message payload as encrypted string.
        /// </summary>
        public string MessageAsString { get; set; }

        /// <summary>
        /// Gets or sets the topic.
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// Gets or sets the dup flag.
        /// </summary>
        public bool DupFlag { get; set; } = false;

        /// <summary>
        /// Gets or sets the qos level.
        /// </summary>
        public byte QosLevel { get; set; } = 0;

        /// <summary>
        /// Gets or sets the retain.
        /// </summary>
        public bool Retain { get; set; } = false;

        /// <summary>
        /// Gets or sets the log timestamp (UTC).
        /// </summary>
        public DateTime TimestampUtc
        {
            get
            {
                // An unset timestamp is fixed to the current local time on first read and then
                // stays at that value.
                if (logTime == default(DateTime))
                {
                    logTime = DateTime.Now;
                }

                // The stored value may be local or UTC; ToUniversalTime treats an Unspecified kind
                // as local time.
                return logTime.ToUniversalTime();
            }
            set {
                this.logTime = value;
            }
        }


        /// <summary>
        /// Gets or sets the log timestamp as ticks.
        /// </summary>
        public long TimestampTicks
        {
            get
            {
                // Zero counts as unset, so the ticks are taken from TimestampUtc on first read;
                // setting zero later brings that fallback back.
                if (_ticks == 0)
                {
                    this._ticks = TimestampUtc.Ticks;
                }

                return this._ticks;
            }
            set
            {
                this._ticks = value;
            }
        }
    }
}
