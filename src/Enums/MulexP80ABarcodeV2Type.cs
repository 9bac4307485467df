namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Barcode system of GS k m n d1...dn.
    /// </summary>
    public enum MulexP80ABarcodeV2Type : byte
    {
        JAN13_EAN13 = 67
    }
}
