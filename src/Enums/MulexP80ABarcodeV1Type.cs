namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Barcode system of GS k m d1...dk NUL.
    /// </summary>
    public enum MulexP80ABarcodeV1Type : byte
    {
        UPC_A = 0,
        UPC_E = 1,
        JAN13_EAN13 = 2,
        JAN8_EAN8 = 3,
        CODE39 = 4,
        ITF = 5,
        CODABAR = 6
    }
}
