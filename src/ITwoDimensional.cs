namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Something with a logical width and height, such as the device's view.
	/// </summary>
	public interface ITwoDimensional
	{
		float Width();
		float Height();
	}
}
