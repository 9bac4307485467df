namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// QR code module size in dots, the parameter n of GS ( k, function 167.
    /// </summary>
    public enum MulexP80AQRCodeModuleSize : byte
    {
        x3 = 3
    }
}
