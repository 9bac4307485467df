namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Justification, the parameter of ESC a n.
    /// </summary>
    public enum MulexP80AJustification : byte
    {
        LeftAligned = 0,
        CenterAligned = 1
    }
}
