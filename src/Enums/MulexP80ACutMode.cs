namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums
{
    /// <summary>
    /// Cut mode, the parameter m of GS V m [n].
    /// </summary>
    public enum MulexP80ACutMode : byte
    {
        PartialCut = 1,
        FeedAndPartialCut = 66
    }
}
