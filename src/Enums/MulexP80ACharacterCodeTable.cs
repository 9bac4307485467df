namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Character code table, the parameter of ESC t n. RK1048 is the Kazakh table that MulexP80AKazakhstanEncoding holds.
    /// </summary>
    public enum MulexP80ACharacterCodeTable : byte
    {
        RK1048 = 53
    }
}
