namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The device screen classes the art is made for.
	/// </summary>
	public enum WIResolutions
	{
		iPhone5,
		iPad2x
	}
}
