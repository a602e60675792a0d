/// <summary>
/// Who clears an on-demand asset's cached file. SystemControlled leaves it to the device's
/// cache handling.
/// </summary>
public enum OnDemandClearSettings
{
    SystemControlled
}
