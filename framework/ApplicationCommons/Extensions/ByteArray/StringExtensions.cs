using System;
using System.Text;

namespace com.aldalin.neofiscaldriver.ApplicationCommons.Extensions.ByteArray
{
    /// <summary>
    /// Extensions that turn strings into byte arrays.
    /// </summary>
    public static class StringExtensions
    {
        #region Методы
        public static Byte[] GetBytes(this String source, Encoding encoding)
        {
            return encoding.GetBytes(source);
        }
        #endregion
    }
}
