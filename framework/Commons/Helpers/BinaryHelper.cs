using System;
using System.Collections;

namespace com.aldalin.neofiscal.Commons.Helpers
{
    /// <summary>
    /// Conversions between bytes and bits. Bit index 0 is the lowest bit.
    /// </summary>
    public static class BinaryHelper
    {
        #region Методы
        public static Byte ToByte(BitArray source)
        {
            Byte[] result = new Byte[1];
            source.CopyTo(result, 0);
            return result[0];
        }

        public static BitArray ToBitArray(Byte source)
        {
            return new BitArray(new[] { source });
        }

        /// <summary>
        /// Little-endian: the lowest byte first, up to 8 bytes.
        /// </summary>
        public static UInt64 ToUInt64(this Byte[] source)
        {
            UInt64 result = 0;
            for (int i = source.Length - 1; i >= 0; i--)
            {
                result = (result << 8) | source[i];
            }
            return result;
        }
        #endregion
    }
}
