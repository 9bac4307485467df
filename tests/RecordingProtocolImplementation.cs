using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A;
using com.aldalin.neofiscaldriver.DeviceDrivers.Protocol.Configurations;

namespace MulexP80A.Tests
{
    /// <summary>
    /// The tests' device: keeps every command sent and answers the status query DLE EOT n with the
    /// byte set for n, or with null. It never opens a port.
    /// </summary>
    public class RecordingProtocolImplementation : MulexP80AProtocolImplementation
    {
        #region Поля и свойства
        public List<Byte[]> Sent { get; } = new List<Byte[]>();

        public Dictionary<Byte, Byte> StatusBytes { get; } = new Dictionary<Byte, Byte>();
        #endregion

        #region Конструкторы
        public RecordingProtocolImplementation(params Byte[] statusBytes) : base(new ProtocolConfiguration())
        {
            for (int i = 0; i < statusBytes.Length; i++)
            {
                StatusBytes[(Byte)(i + 1)] = statusBytes[i];
            }
        }
        #endregion

        #region Методы
        public override void SendCommand(params byte[] command)
        {
            Sent.Add(command);
        }

        public override BitArray ExecuteCommand(params byte[] command)
        {
            Sent.Add(command);
            Byte status;
            return StatusBytes.TryGetValue(command[2], out status) ? new BitArray(new[] { status }) : null;
        }

        /// <summary>
        /// The bytes sent since the given command, as hex pairs split by spaces.
        /// </summary>
        public String SentSince(Int32 command)
        {
            return BitConverter.ToString(Sent.Skip(command).SelectMany(x => x).ToArray()).Replace('-', ' ');
        }
        #endregion
    }
}
