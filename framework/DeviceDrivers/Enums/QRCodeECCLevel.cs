/*
 * Four error correction levels as fixed instances rather than an enum: the constructor is private,
 * so L, M, Q and H are the only values, they compare by reference, and Values lists them in that
 * order.
 */
using System.Collections.Generic;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Enums
{
    /// <summary>
    /// QR code error correction level.
    /// </summary>
    public class QRCodeECCLevel
    {
        #region Поля и свойства
        public static readonly QRCodeECCLevel L = new QRCodeECCLevel();
        public static readonly QRCodeECCLevel M = new QRCodeECCLevel();
        public static readonly QRCodeECCLevel Q = new QRCodeECCLevel();
        public static readonly QRCodeECCLevel H = new QRCodeECCLevel();

        public static IEnumerable<QRCodeECCLevel> Values { get; } = new[] { L, M, Q, H };
        #endregion

        #region Конструкторы
        private QRCodeECCLevel()
        {
        }
        #endregion
    }
}
