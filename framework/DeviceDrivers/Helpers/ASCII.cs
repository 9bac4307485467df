namespace com.aldalin.neofiscaldriver.DeviceDrivers.Helpers
{
    /// <summary>
    /// Base of the drivers of devices that take byte commands.
    /// </summary>
    public abstract class ASCII
    {
    }
}
