namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Character font, the parameter of ESC M n and GS f n.
    /// </summary>
    public enum MulexP80AFont : byte
    {
        A = 0,
        B = 1
    }
}
