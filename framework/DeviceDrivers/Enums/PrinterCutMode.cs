namespace com.aldalin.neofiscaldriver.DeviceDrivers.Enums
{
    /// <summary>
    /// Paper cuts: full, partial, or full where the printer can and partial elsewhere.
    /// </summary>
    public enum PrinterCutMode
    {
        FULL,
        PART,
        FULL_OR_PART
    }
}
