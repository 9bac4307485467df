using System;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Helpers
{
    /// <summary>
    /// Sizes of a printer font, in dots.
    /// </summary>
    public interface IFontSettings
    {
        UInt16 PrintableAreaWidth { get; }

        Byte CharacterWidth { get; }

        Byte CharacterHeight { get; }
    }
}
