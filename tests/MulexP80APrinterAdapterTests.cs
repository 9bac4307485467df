/*
 * Tests drive MulexP80APrinterAdapter against a recording device that keeps every command and
 * answers status queries from a byte table keyed by query number. The adapter's constructor
 * already probes and sends its setup sequence, so each test records Sent.Count after Start and
 * compares only the bytes sent since then. Together the tests check the setup bytes, the status
 * flags, the status cache, the text encoding, feeding and cutting, graphics, capabilities and
 * barcodes.
 */
using System;
using System.Linq;
using System.Threading;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Exceptions;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Storage;
using com.aldalin.neofiscaldriver.DeviceDrivers.Enums;
using com.aldalin.neofiscaldriver.DeviceDrivers.Helpers;
using Xunit;

namespace MulexP80A.Tests
{
    public class MulexP80APrinterAdapterTests
    {
        private static MulexP80APrinterAdapter Start(RecordingProtocolImplementation device, Boolean use80mmPaper = true)
        {
            return new MulexP80APrinterAdapter(device, new MulexP80APrinterAdapterConfiguration() { Use80mmPaper = use80mmPaper });
        }

        [Fact]
        public void StartProbesThenSendsSetupWithFontOfPaper()
        {
            // The only status byte is 0x12 under key 1, so only the first probe gets an answer.
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12);
            Start(device);
            Assert.Equal("10 04 01 1B 40 1C 2E 1D 57 FF FF 1D 50 00 00 1B 20 00 1D 4C 00 00 1B 33 1E 1B 61 00 1B 74 35 1B 52 00 1B 4D 00 "
                + "1D 68 4C 1D 77 02 1D 66 00 1D 48 00 1B 42 01 01", device.SentSince(0));

            RecordingProtocolImplementation narrow = new RecordingProtocolImplementation(0x12);
            Start(narrow, false);
            // The twelfth command carries the last byte 01 when Use80mmPaper is false, where the
            // 80mm sequence sends 1B 4D 00.
            Assert.Equal(new Byte[] { 0x1B, 0x4D, 0x01 }, narrow.Sent[11]);

            RecordingProtocolImplementation silent = new RecordingProtocolImplementation();
            // With no status bytes the first probe returns null, and the constructor throws after
            // sending exactly that one command.
            Assert.Throws<MulexP80ADriverException>(() => Start(silent));
            Assert.Single(silent.Sent);
        }

        [Theory]
        [InlineData(0x12, 0x12, 0x12, 0x12, "IsReady IsOnline PaperFixated CashDrawerOpen")]
        [InlineData(0x16, 0x16, 0x12, 0x12, "ErrorCondition IsOnline CoverOpen")]
        [InlineData(0x12, 0x12, 0x1A, 0x32, "ErrorCondition IsOnline PaperFixated KnifeError Jammed PaperOut CashDrawerOpen")]
        [InlineData(0x12, 0x12, 0x32, 0x52, "ErrorCondition IsOnline PaperFixated PaperOut UnrecoverableError CashDrawerOpen")]
        [InlineData(0x12, 0x12, 0x52, 0x12, "ErrorCondition IsOnline PaperFixated AutoRecoverableError CashDrawerOpen")]
        [InlineData(0x12, 0x12, 0x12, 0x13, "ErrorCondition PaperFixated")]
        [InlineData(0x12, 0x12, 0x12, null, "ErrorCondition PaperFixated")]
        public void StatusBytesGiveFlags(Byte printer, Byte offline, Byte error, Int32? paper, String flags)
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(printer, offline, error);
            if (paper != null)
            {
                // A null paper value leaves key 4 unset, so that query answers null; this gives
                // the same flags as 0x13.
                device.StatusBytes[4] = (Byte)paper.Value;
            }
            IPrinterAdapter adapter = Start(device);
            Assert.Equal(flags, String.Join(" ", typeof(IPrinterAdapter).GetProperties().Where(x => (Boolean)x.GetValue(adapter)).Select(x => x.Name)));
        }

        [Fact]
        public void StatusIsReadAgainAfterHalfASecond()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12, 0x12, 0x12, 0x12);
            MulexP80APrinterAdapter adapter = Start(device);
            Assert.False(adapter.PaperOut);
            // The new paper byte is not seen at once because the status is cached; after 600 ms,
            // longer than the half second the test name gives, it is read again.
            device.StatusBytes[4] = 0x32;
            Assert.False(adapter.PaperOut);
            Thread.Sleep(600);
            Assert.True(adapter.PaperOut);
        }

        [Fact]
        public void PrintFontStringSendsModeTextInKazakhTableAndLineFeed()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12);
            MulexP80APrinterAdapter adapter = Start(device);
            Int32 setup = device.Sent.Count;
            adapter.PrintFontString(PrinterFont.NORMAL, "Сәлем «Қ» №1");
            // NORMAL sends its mode, the converted text and a line feed, with no mode reset
            // afterwards.
            Assert.Equal("1B 21 00 D1 BC EB E5 EC 20 22 8D 22 20 23 31 0A", device.SentSince(setup));
            setup = device.Sent.Count;
            adapter.PrintFontString(PrinterFont.TOTAL, "ұ");
            Assert.Equal("1B 21 20 A2 0A 1B 21 00", device.SentSince(setup));

            RecordingProtocolImplementation narrow = new RecordingProtocolImplementation(0x12);
            MulexP80APrinterAdapter narrowAdapter = Start(narrow, false);
            setup = narrow.Sent.Count;
            narrowAdapter.PrintFontString(PrinterFont.BOLD, "A");
            Assert.Equal("1B 21 21 41 0A 1B 21 01", narrow.SentSince(setup));

            IFontSettings normal = adapter.ReadFontSettings(PrinterFont.NORMAL);
            IFontSettings total = narrowAdapter.ReadFontSettings(PrinterFont.TOTAL);
            IFontSettings bold = narrowAdapter.ReadFontSettings(PrinterFont.BOLD);
            // On 80mm paper NORMAL is 576 dots wide with 12x24 characters; on narrow paper TOTAL
            // and BOLD are 378 dots wide with 18-dot characters that are 34 and 17 dots high.
            Assert.Equal(new Int32[] { 576, 12, 24 }, new Int32[] { normal.PrintableAreaWidth, normal.CharacterWidth, normal.CharacterHeight });
            Assert.Equal(new Int32[] { 378, 18, 34 }, new Int32[] { total.PrintableAreaWidth, total.CharacterWidth, total.CharacterHeight });
            Assert.Equal(new Int32[] { 378, 18, 17 }, new Int32[] { bold.PrintableAreaWidth, bold.CharacterWidth, bold.CharacterHeight });
        }

        [Fact]
        public void FeedAndPartialCut()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12);
            MulexP80APrinterAdapter adapter = Start(device);
            Int32 setup = device.Sent.Count;
            adapter.FeedNPrintLines(3);
            adapter.FeedNDotRows(5);
            adapter.PerformSafeKnifeCut(PrinterCutMode.PART);
            // A partial cut sends two dot feeds, of 0x6E and 0x3C rows, before the cut command.
            Assert.Equal("1B 64 03 1B 4A 05 1B 4A 6E 1B 4A 3C 1B 6D", device.SentSince(setup));
            setup = device.Sent.Count;
            Assert.Throws<NotSupportedException>(() => adapter.PerformSafeKnifeCut(PrinterCutMode.FULL));
            // A full cut throws NotSupportedException, but only after those two feeds have gone
            // out.
            Assert.Equal("1B 4A 6E 1B 4A 3C", device.SentSince(setup));
        }

        [Fact]
        public void PrintGraphicSendsCentredRasterWithPaddedReversedRows()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12);
            MulexP80APrinterAdapter adapter = Start(device);
            Int32 setup = device.Sent.Count;
            adapter.PrintGraphic(new Graphic(new[] { new Byte[] { 0x01 }, new Byte[] { 0x03, 0x10 } }));
            // Rows are padded to the widest row, 2 bytes, and each byte has its bits reversed: 01
            // becomes 80 00, and 03 10 becomes C0 08. The header gives width 2 and height 2, and
            // the image is wrapped in centre and left alignment commands.
            Assert.Equal("1B 61 01 1D 76 30 00 02 00 02 00 80 00 C0 08 1B 61 00", device.SentSince(setup));

            Assert.Equal(72, adapter.GetGraphicLineWidth());
            adapter.PrintGraphic(new Graphic(new[] { new Byte[80] }));
            // An 80-byte row is cut down to the 72-byte line width, so the header says 72 by 1 and
            // the command is 8 + 72 bytes; it is second to last because the alignment reset
            // follows it.
            Assert.Equal(new Byte[] { 0x1D, 0x76, 0x30, 0x00, 72, 0x00, 0x01, 0x00 }, device.Sent[device.Sent.Count - 2].Take(8));
            Assert.Equal(8 + 72, device.Sent[device.Sent.Count - 2].Length);
        }

        [Fact]
        public void CompabilitiesHaveScalesUpToEightAndAllECCLevels()
        {
            Compabilities compabilities = Start(new RecordingProtocolImplementation(0x12)).GetCompabilities();
            Assert.Equal(Enumerable.Range(1, 8), compabilities.QRCodeScales.Select(x => x.Value).OrderBy(x => x));
            Assert.True(compabilities.QRCodeECCLevels.SetEquals(new[] { QRCodeECCLevel.L, QRCodeECCLevel.M, QRCodeECCLevel.Q, QRCodeECCLevel.H }));
        }

        [Fact]
        public void PrintBarcodeSendsLittleEndianNumberAsEAN13()
        {
            RecordingProtocolImplementation device = new RecordingProtocolImplementation(0x12);
            MulexP80APrinterAdapter adapter = Start(device);
            Int32 setup = device.Sent.Count;
            adapter.PrintBarcode(new Byte[] { 0x35, 0x1C, 0xDC, 0xDF, 0x02 });
            // The five bytes read little-endian make 0x02DFDC1C35 = 12345678901, which is padded
            // to the 12 digits 012345678901 and sent as ASCII with the length 0x0C.
            Assert.Equal("1B 61 01 1D 6B 43 0C 30 31 32 33 34 35 36 37 38 39 30 31 1B 61 00", device.SentSince(setup));
        }
    }
}
