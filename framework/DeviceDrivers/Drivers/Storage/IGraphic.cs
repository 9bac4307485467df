using System;
using System.Collections.Generic;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Storage
{
    /// <summary>
    /// A picture as rows of dots, 8 to a byte, bit 0 the leftmost dot.
    /// </summary>
    public interface IGraphic : IEnumerable<Byte[]>
    {
        /// <summary>
        /// The picture with each row cut to at most lineWidth bytes.
        /// </summary>
        IGraphic Normalize(Int32 lineWidth);
    }
}
