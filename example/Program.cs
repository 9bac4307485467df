/*
 * Configures a 9600-baud serial line on the port named by the first argument, opens the MULEX P80A
 * protocol on it and wraps that in an adapter set for 80 mm paper. The adapter's status flags are
 * printed once, then each later argument is printed as a line in the normal font, and a partial
 * cut ends the run. Any exception, including one from a missing port argument, prints its message
 * and gives exit code 1.
 */
using System;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A;
using com.aldalin.neofiscaldriver.DeviceDrivers.Enums;
using com.aldalin.neofiscaldriver.DeviceDrivers.Protocol.Configurations;

namespace Example
{
    /// <summary>
    /// Does the host program's part: dotnet run --project example -- PORT [LINE...] starts the
    /// adapter on the port, prints the printer's state, prints each line and cuts the paper.
    /// </summary>
    public static class Program
    {
        public static Int32 Main(String[] args)
        {
            try
            {
                ProtocolConfiguration configuration = new ProtocolConfiguration()
                {
                    PortName = args[0],
                    BaudRate = 9600,
                    DtrEnable = false,
                    CommandTimeout = 1000
                };
                using (MulexP80AProtocolImplementation protocol = new MulexP80AProtocolImplementation(configuration))
                {
                    MulexP80APrinterAdapter adapter = new MulexP80APrinterAdapter(protocol, new MulexP80APrinterAdapterConfiguration() { Use80mmPaper = true });
                    Console.WriteLine("IsOnline: {0}, IsReady: {1}, PaperOut: {2}, CoverOpen: {3}, CashDrawerOpen: {4}",
                        adapter.IsOnline, adapter.IsReady, adapter.PaperOut, adapter.CoverOpen, adapter.CashDrawerOpen);
                    // Starts at 1 because args[0] is the port; with only the port given, nothing
                    // is printed but the cut still happens.
                    for (int i = 1; i < args.Length; i++)
                    {
                        adapter.PrintFontString(PrinterFont.NORMAL, args[i]);
                    }
                    adapter.PerformSafeKnifeCut(PrinterCutMode.PART);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
