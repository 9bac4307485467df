using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Exceptions
{
    /// <summary>
    /// Base of the driver failures. The message is formatted with the arguments, where they are
    /// given.
    /// </summary>
    public abstract class AbstractDriverException : Exception
    {
        protected AbstractDriverException(String message, Exception innerException, params Object[] args)
            : base(args != null ? String.Format(message, args) : message, innerException)
        {
        }
    }
}
