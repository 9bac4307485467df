namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// International character set, the parameter of ESC R n.
    /// </summary>
    public enum MulexP80ACharacterSet : byte
    {
        USA = 0
    }
}
