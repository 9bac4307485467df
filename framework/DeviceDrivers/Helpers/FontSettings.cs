/*
 * Settable only through the constructor: the private setters keep the printable width and
 * character sizes fixed afterwards. The UInt16 width allows up to 65535 dots, each character size
 * up to 255.
 */
using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Helpers
{
    /// <summary>
    /// Sizes of a printer font, in dots.
    /// </summary>
    public class FontSettings : IFontSettings
    {
        #region Поля и свойства
        public UInt16 PrintableAreaWidth { get; private set; }

        public Byte CharacterWidth { get; private set; }

        public Byte CharacterHeight { get; private set; }
        #endregion

        #region Конструкторы
        public FontSettings(UInt16 printableAreaWidth, Byte characterWidth, Byte characterHeight)
        {
            PrintableAreaWidth = printableAreaWidth;
            CharacterWidth = characterWidth;
            CharacterHeight = characterHeight;
        }
        #endregion
    }
}
