/*
 * Moves raw bytes over a serial port to the printer. The port is created and opened lazily through
 * a cache the first time it is used, with settings taken from the protocol configuration.
 * SendCommand writes without waiting. ExecuteCommand writes and then reads exactly one reply byte,
 * returned as bits, or null when no byte arrives before the timeout.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Ports;

using com.aldalin.neofiscal.Commons.DataCache;
using com.aldalin.neofiscal.Commons.Helpers;
using com.aldalin.neofiscaldriver.DeviceDrivers.Protocol.Configurations;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A
{
    public class MulexP80AProtocolImplementation : IDisposable
    {
        #region Поля и свойства
        protected ProtocolConfiguration Configuration
        {
            get;
            set;
        }

        protected DataCache<SerialPort> SerialPortCache
        {
            get;
            set;
        }

        protected SerialPort SerialPort
        {
            get
            {
                return SerialPortCache.Value;
            }
        }
        #endregion

        #region Конструкторы

        public MulexP80AProtocolImplementation(ProtocolConfiguration configuration)
        {
            this.Configuration = configuration;
            // The cache has only a factory, so the port is opened on first access to SerialPort,
            // not at construction.
            SerialPortCache = new DataCache<SerialPort>(InializeSerialPort);
        }
        protected virtual SerialPort InializeSerialPort()
        {
            // Fixed to 8 data bits, no parity and one stop bit; only the name, speed, DTR and
            // timeout come from the configuration.
            SerialPort port = new SerialPort(Configuration.PortName, Configuration.BaudRate, Parity.None, 8, StopBits.One);
            port.DtrEnable = Configuration.DtrEnable;
            port.ReadTimeout = this.Configuration.CommandTimeout;
            port.Open();
            return port;
        }
        #endregion

        #region Методы
        public virtual void SendCommand(params byte[] command)
        {
            SerialPort.Write(command, 0, command.Length);
        }
        public virtual BitArray ExecuteCommand(params byte[] command)
        {
            // Clears unread input first, so a byte left over from earlier traffic is not taken as
            // this command's reply.
            SerialPort.DiscardInBuffer();
            SendCommand(command);
            SerialPort.ReadTimeout = Configuration.CommandTimeout;
            try
            {
                byte value = ReadByte();
                return BinaryHelper.ToBitArray(value);
            }
            catch (EndOfStreamException)
            {
                // Timeout and end of stream both come back as null rather than as exceptions;
                // callers must check for null.
                return null;
            }
            catch (TimeoutException)
            {
                return null;
            }
        }
        protected byte ReadByte()
        {
            int value = SerialPort.ReadByte();
            // SerialPort.ReadByte returns -1 at end of stream, and that value is turned into an
            // exception so that ExecuteCommand maps it to null.
            if (value == -1)
            {
                throw new EndOfStreamException();
            }
            return (byte)value;
        }
        /// <summary>
        /// Disposes the port only if it was opened; a port never used is not opened for it.
        /// </summary>
        public virtual void Dispose()
        {
            if (SerialPortCache.HasValue)
            {
                SerialPort.Dispose();
            }
        }
        #endregion
    }
}
