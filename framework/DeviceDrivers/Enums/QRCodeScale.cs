/*
 * Module sizes 1 to 16 as sixteen instances built once into Values; the private constructor allows
 * no others, so they compare by reference, and Value gives the size.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Enums
{
    /// <summary>
    /// QR code module size, 1 to 16 dots.
    /// </summary>
    public class QRCodeScale
    {
        #region Поля и свойства
        public static IEnumerable<QRCodeScale> Values { get; } = Enumerable.Range(1, 16).Select(x => new QRCodeScale(x)).ToArray();

        public Int32 Value { get; private set; }
        #endregion

        #region Конструкторы
        private QRCodeScale(Int32 value)
        {
            Value = value;
        }
        #endregion
    }
}
