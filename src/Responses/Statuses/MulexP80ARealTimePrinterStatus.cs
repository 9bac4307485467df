/*
 * Drawer signal level; the adapter reports the drawer open when it is low.
 */
using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    public class MulexP80ARealTimePrinterStatus
    {
        public Boolean DrawerSignalHigh { get; set; }
    }
}
