namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// QR code error correction level, the parameter n of GS ( k, function 169.
    /// </summary>
    public enum MulexP80AQRCodeECCLevel : byte
    {
        L = 48
    }
}
