/*
 * A licence's state; only Valid opens paid features and unlimited assets.
 */
namespace LS
{
    public enum LicenseStatus
    {
        Valid = 0,
        Expired = 1,
        NoKeyFound = 2,
        Blocked = 3,
        Unauthorized = 4,
    }
}
