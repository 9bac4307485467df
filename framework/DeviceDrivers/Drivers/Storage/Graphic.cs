/*
 * Holds a picture as an array of byte rows, enumerable row by row, and gives trimmed copies of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Storage
{
    /// <summary>
    /// A picture made from its rows of dots, 8 to a byte, bit 0 the leftmost dot.
    /// </summary>
    public class Graphic : IGraphic
    {
        #region Поля и свойства
        private readonly Byte[][] rows;
        #endregion

        #region Конструкторы
        public Graphic(IEnumerable<Byte[]> rows)
        {
            // ToArray copies the sequence of rows once, but each row array is shared with the
            // caller.
            this.rows = rows.ToArray();
        }
        #endregion

        #region Методы
        public IGraphic Normalize(Int32 lineWidth)
        {
            // Take keeps shorter rows whole and cuts longer ones; the row count stays. With
            // lineWidth 2, a 3-byte row keeps its first 2 bytes and a 1-byte row is unchanged; 0
            // or less gives empty rows.
            return new Graphic(rows.Select(x => x.Take(lineWidth).ToArray()));
        }

        public IEnumerator<Byte[]> GetEnumerator()
        {
            return ((IEnumerable<Byte[]>)rows).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
