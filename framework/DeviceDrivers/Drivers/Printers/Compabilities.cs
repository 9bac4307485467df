/*
 * Sets of the QR code module sizes and error correction levels a printer supports; their instances
 * compare by reference, so only the shared static ones match.
 */
using System.Collections.Generic;

using com.aldalin.neofiscaldriver.DeviceDrivers.Enums;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers
{
    /// <summary>
    /// What a printer can print.
    /// </summary>
    public class Compabilities
    {
        public HashSet<QRCodeScale> QRCodeScales { get; set; }

        public HashSet<QRCodeECCLevel> QRCodeECCLevels { get; set; }
    }
}
