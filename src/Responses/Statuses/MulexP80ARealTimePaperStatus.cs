using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    /// <summary>
    /// Paper flags read by the adapter for PaperOut and PaperNearEnd.
    /// </summary>
    public class MulexP80ARealTimePaperStatus
    {
        public Boolean PaperOut
        {
            get;
            set;
        }

        public Boolean PaperNearEnd
        {
            get;
            set;
        }
    }
}
