namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Barcode module width, the parameter of GS w n.
    /// </summary>
    public enum MulexP80ABarcodeHorizontalSize : byte
    {
        Size2 = 2,
        Size3 = 3
    }
}
