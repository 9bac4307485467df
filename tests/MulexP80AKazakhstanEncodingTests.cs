/*
 * Checks that MulexP80AKazakhstanEncoding turns each Kazakh letter and Ё into one byte and back
 * unchanged, and how it handles what its table lacks.
 */
using System;
using System.Text;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Encodings;
using Xunit;

namespace MulexP80A.Tests
{
    public class MulexP80AKazakhstanEncodingTests
    {
        [Fact]
        public void KazakhTextGoesThereAndBackWithBestFitAndQuestionMark()
        {
            Encoding encoding = new MulexP80AKazakhstanEncoding();
            String kazakh = "Әә Ғғ Ққ Ңң Өө Ұұ Үү Һһ Іі Ёё";
            Byte[] bytes = encoding.GetBytes(kazakh);
            Assert.Equal("A3 BC 20 AA BA 20 8D 9D 20 BD BE 20 A5 B4 20 A1 A2 20 AF BF 20 8E 9E 20 B2 B3 20 A8 B8", BitConverter.ToString(bytes).Replace('-', ' '));
            Assert.Equal(kazakh, encoding.GetString(bytes));

            // «, » and № fall back to bytes 22, 22 and 23, while 中 has no fallback and becomes
            // '?'.
            Assert.Equal(new Byte[] { 0x22, 0x22, 0x23, 0x3F }, encoding.GetBytes("«»№中"));
            // Byte 98 has no table entry, so it decodes to '?'.
            Assert.Equal("A?", encoding.GetString(new Byte[] { 0x41, 0x98 }));
            Assert.Equal("MULEX P80A Kazakhstan", encoding.EncodingName);
        }
    }
}
