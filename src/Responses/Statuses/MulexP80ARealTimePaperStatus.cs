using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    /// <summary>
    /// The adapter uses this one flag for both PaperOut and PaperNearEnd.
    /// </summary>
    public class MulexP80ARealTimePaperStatus
    {
        public Boolean PaperOut
        {
            get;
            set;
        }
    }
}
