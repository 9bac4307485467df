namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// QR code model, the parameter n1 of GS ( k, function 165.
    /// </summary>
    public enum MulexP80AQRCodeModel : byte
    {
        Model1 = 49,
        Model2 = 50
    }
}
