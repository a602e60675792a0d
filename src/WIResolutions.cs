namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The device screen classes the client lays its art out for.
	/// </summary>
	public enum WIResolutions
	{
		iPhone,
		iPhone5,
		iPad,
		iPad2x
	}
}
