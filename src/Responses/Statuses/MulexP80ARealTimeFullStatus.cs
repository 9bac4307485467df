/*
 * Groups the four real-time sub-statuses into one object, which the adapter keeps in its status
 * cache. Setters are protected, so outside this class and its subclasses the values are fixed at
 * construction. Any part may be null, and the adapter then reports IsOnline as false.
 */
namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    public class MulexP80ARealTimeFullStatus
    {
        public MulexP80ARealTimePrinterStatus PrinterStatus
        {
            get;
            protected set;
        }

        public MulexP80ARealTimeOfflineStatus OfflineStatus
        {
            get;
            protected set;
        }

        public MulexP80ARealTimeErrorStatus ErrorStatus
        {
            get;
            protected set;
        }

        public MulexP80ARealTimePaperStatus PaperStatus
        {
            get;
            protected set;
        }

        public MulexP80ARealTimeFullStatus(MulexP80ARealTimePrinterStatus printerStatus, MulexP80ARealTimeOfflineStatus offlineStatus,
            MulexP80ARealTimeErrorStatus errorStatus, MulexP80ARealTimePaperStatus paperStatus)
        {
            this.PrinterStatus = printerStatus;
            this.OfflineStatus = offlineStatus;
            this.ErrorStatus = errorStatus;
            this.PaperStatus = paperStatus;
        }
    }
}
