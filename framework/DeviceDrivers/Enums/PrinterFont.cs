namespace com.aldalin.neofiscaldriver.DeviceDrivers.Enums
{
    /// <summary>
    /// Fonts that a printer adapter prints text in.
    /// </summary>
    public enum PrinterFont
    {
        NORMAL,
        BOLD,
        TOTAL,
        SHTRIH_1,
        SHTRIH_2,
        SHTRIH_4
    }
}
