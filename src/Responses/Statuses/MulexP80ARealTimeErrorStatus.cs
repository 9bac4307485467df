/*
 * Three error flags from a real-time status reply. AutoCutterError feeds both KnifeError and
 * Jammed in the adapter.
 */
using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    public class MulexP80ARealTimeErrorStatus
    {
        public Boolean AutoCutterError
        {
            get;
            set;
        }

        public Boolean UnrecoverableError
        {
            get;
            set;
        }

        public Boolean AutoRecoverableError
        {
            get;
            set;
        }
    }
}
