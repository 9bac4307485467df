using System;

namespace com.aldalin.neofiscaldriver.ApplicationCommons.Helpers
{
    /// <summary>
    /// Byte helpers.
    /// </summary>
    public static class ByteHelper
    {
        #region Методы
        /// <summary>
        /// The bit order reversed: 0x01 gives 0x80, 0x03 gives 0xC0.
        /// </summary>
        public static Byte Reverse(Byte source)
        {
            Byte result = 0;
            for (int i = 0; i < 8; i++)
            {
                result = (Byte)((result << 1) | ((source >> i) & 1));
            }
            return result;
        }
        #endregion
    }
}
