namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// 2D barcode type, the parameter of GS Z n.
    /// </summary>
    public enum MulexP80A2DBarcodeType : byte
    {
        PDF417 = 0,
        DataMatrix = 1,
        QRCode = 2
    }
}
