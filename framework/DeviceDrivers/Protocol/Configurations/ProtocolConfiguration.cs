using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Protocol.Configurations
{
    /// <summary>
    /// Settings of a serial line.
    /// </summary>
    public class ProtocolConfiguration
    {
        public String PortName { get; set; }

        public Int32 BaudRate { get; set; }

        public Boolean DtrEnable { get; set; }

        /// <summary>
        /// Read timeout of a reply, in milliseconds.
        /// </summary>
        public Int32 CommandTimeout { get; set; }
    }
}
