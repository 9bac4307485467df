using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A
{
    /// <summary>
    /// Settings of MulexP80APrinterAdapter.
    /// </summary>
    public class MulexP80APrinterAdapterConfiguration
    {
        /// <summary>
        /// 80 mm paper; otherwise the narrow paper with font B.
        /// </summary>
        public Boolean Use80mmPaper
        {
            get;
            set;
        }
    }
}
