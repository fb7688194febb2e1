/*
 * Device family, device type, and the error codes GetStringFromLastError turns into text.
 */
namespace DeviceConnections
{
    public enum TimeTrackDevicesType
    {
        SUPREMA
    }

    public enum DevicesType
    {
        SUPREMABIOCONTROL
    }

    public enum LastError
    {
        LE_NO_ERROR,
        LE_NOT_SUPPORT,
        LE_INVALID_ARGUMENT,
        LE_ERROR_SETTING_ACCESS_PERIOD_TIME
    }
}
