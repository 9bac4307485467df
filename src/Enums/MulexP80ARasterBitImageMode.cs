namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Raster bit image mode, the parameter m of GS v 0 m.
    /// </summary>
    public enum MulexP80ARasterBitImageMode : byte
    {
        Normal = 0
    }
}
