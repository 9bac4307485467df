/*
 * Checks, through a recording protocol, the exact bytes MulexP80ADeviceDriver sends for a QR code,
 * a CODE39 barcode, two print mode selections, a beep and text in code page 1251.
 */
using System;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums;
using Xunit;

namespace MulexP80A.Tests
{
    public class MulexP80ADeviceDriverTests
    {
        [Fact]
        public void CommandsThatTheAdapterDoesNotUse()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation();
            MulexP80ADeviceDriver driver = new MulexP80ADeviceDriver(device);

            driver.PrintQRCode(MulexP80AQRCodeModel.Model2, MulexP80AQRCodeModuleSize.x3, MulexP80AQRCodeECCLevel.L, 0x41, 0x42);
            Assert.Equal(5, device.Sent.Count);
            // The QR code goes out as five separate GS ( k commands, with the data bytes 41 42
            // inside the fourth.
            Assert.Equal("1D 28 6B 04 00 31 41 32 00 1D 28 6B 03 00 31 43 03 1D 28 6B 03 00 31 45 30 1D 28 6B 05 00 31 50 30 41 42 1D 28 6B 03 00 31 51 30", device.SentSince(0));

            // Remembers the count so that SentSince shows only the commands that follow.
            Int32 sent = device.Sent.Count;
            driver.PrintBarcodeV1("123", MulexP80ABarcodeV1Type.CODE39);
            driver.SelectPrintModes(MulexP80AFont.B, true, true, true, true);
            driver.SelectPrintModes(MulexP80AFont.B, false, false, false, true);
            driver.MakeBeep(12, 0);
            // In code page 1251, Привет becomes CF F0 E8 E2 E5 F2, one byte per letter.
            driver.Buffer(1251, "Привет");
            Assert.Equal("1D 6B 04 31 32 33 00 1B 21 B9 1B 21 81 1B 42 09 01 CF F0 E8 E2 E5 F2", device.SentSince(sent));
        }
    }
}
