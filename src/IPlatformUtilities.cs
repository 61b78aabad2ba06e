/// <summary>
/// Platform query that returns, as a bool, whether location permission is granted.
/// </summary>
public interface IPlatformUtilities
{
    bool IsLocationPermissionGranted();
}
