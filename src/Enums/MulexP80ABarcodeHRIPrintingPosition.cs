namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Printing position of the HRI characters, the parameter of GS H n.
    /// </summary>
    public enum MulexP80ABarcodeHRIPrintingPosition : byte
    {
        None = 0
    }
}
