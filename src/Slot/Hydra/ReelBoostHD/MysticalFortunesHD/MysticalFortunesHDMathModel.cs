/*
 * Registers two reel probability keys, "Main" and "Free", and adds "FSCount" twice to the
 * free-spin keys.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD
{
	public class MysticalFortunesHDMathModel : HydraPhantomMathModel
	{
		public MysticalFortunesHDMathModel()
		{
			sReelProbKeys.Add( "Main" );
			sReelProbKeys.Add( "Free" );
			sFSKeys.Add( "FSCount" );
			sFSKeys.Add( "FSCount" );
		}
	}
}
