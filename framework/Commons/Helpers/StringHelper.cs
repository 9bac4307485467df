using System;

namespace com.aldalin.neofiscal.Commons.Helpers
{
    /// <summary>
    /// String extensions.
    /// </summary>
    public static class StringHelper
    {
        #region Методы
        /// <summary>
        /// String.Format of the format with the arguments.
        /// </summary>
        public static String FillWith(this String format, params Object[] args)
        {
            return String.Format(format, args);
        }
        #endregion
    }
}
