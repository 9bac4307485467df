/*
 * Offline flags from a real-time reply. The adapter reads PlatenOpen as CoverOpen, which clears
 * PaperFixated and so raises ErrorCondition.
 */
using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses
{
    public class MulexP80ARealTimeOfflineStatus
    {
        public Boolean PlatenOpen
        {
            get;
            set;
        }

        public Boolean FeedButtonPressed
        {
            get;
            set;
        }

        public Boolean PrintingStopped
        {
            get;
            set;
        }

        public Boolean ErrorOccured
        {
            get;
            set;
        }
    }
}
