using System;

namespace com.aldalin.neofiscal.Commons.Logging
{
    /// <summary>
    /// Log that writes each entry as a line to standard error.
    /// </summary>
    public static class Log
    {
        #region Методы
        public static void Trace(String message)
        {
            Console.Error.WriteLine(message);
        }

        public static void Error(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
        #endregion
    }
}
