/*
 * Tests run the protocol over a real port path that a P80APrinter object serves, using a 300 ms
 * command timeout. The first block reads status byte 4 directly and through an adapter. The second
 * block uses a printer that has no status bytes, so queries time out, and the adapter constructor
 * fails. At the end the path is gone, and opening and disposing a protocol there still completes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

using com.aldalin.neofiscal.Commons.Helpers;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Exceptions;
using com.aldalin.neofiscaldriver.DeviceDrivers.Protocol.Configurations;
using Stubs;
using Xunit;

namespace MulexP80A.Tests
{
    public class MulexP80AProtocolImplementationTests
    {
        private static MulexP80AProtocolImplementation Open(String path)
        {
            return new MulexP80AProtocolImplementation(new ProtocolConfiguration()
            {
                PortName = path,
                BaudRate = 9600,
                DtrEnable = false,
                CommandTimeout = 300
            });
        }

        [Fact]
        public void SerialLineToStandInPrinter()
        {
            MulexP80APrinterAdapterConfiguration configuration = new MulexP80APrinterAdapterConfiguration() { Use80mmPaper = true };
            // A fresh path for each run keeps runs from sharing a port.
            String path = Path.Combine(Path.GetTempPath(), "p80a-" + Guid.NewGuid().ToString("N"));
            using (new P80APrinter(path, 0x12, 0x12, 0x12, 0x32))
            using (MulexP80AProtocolImplementation protocol = Open(path))
            {
                Assert.Equal(0x32, BinaryHelper.ToByte(protocol.ExecuteCommand(0x10, 0x04, 0x04)));
                MulexP80APrinterAdapter adapter = new MulexP80APrinterAdapter(protocol, configuration);
                Assert.True(adapter.IsOnline);
                Assert.True(adapter.PaperOut);
            }

            using (new P80APrinter(path))
            using (MulexP80AProtocolImplementation protocol = Open(path))
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                BitArray answer = protocol.ExecuteCommand(0x10, 0x04, 0x01);
                Assert.Null(answer);
                // The lower bound is a little under the 300 ms timeout, to allow for timer slack.
                Assert.InRange(stopwatch.ElapsedMilliseconds, 250, 5000);
                Assert.Throws<MulexP80ADriverException>(() => new MulexP80APrinterAdapter(protocol, configuration));
            }
            // Disposing the P80APrinter removes the path.
            Assert.False(File.Exists(path));
            Open(path).Dispose();
        }
    }
}
