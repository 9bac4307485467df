/*
 * Driver exception that carries only a message; the adapter throws it when the printer returns no
 * status during setup.
 */
using System;

using com.aldalin.neofiscaldriver.DeviceDrivers.Exceptions;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Exceptions
{
    public class MulexP80ADriverException : AbstractDriverException
    {
        public MulexP80ADriverException(String message) : base(message, null, null)
        {
        }
    }
}
