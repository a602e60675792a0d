using System.Globalization;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Numbers as the text the slots show and the sound names they build (a spins-left counter,
	/// "GG_BonusTrig" + 1): plain digits, whatever the device's culture.
	/// </summary>
	public static class StringConverter
	{
		public static string ToString( int value )
		{
			return value.ToString( CultureInfo.InvariantCulture );
		}
	}
}
