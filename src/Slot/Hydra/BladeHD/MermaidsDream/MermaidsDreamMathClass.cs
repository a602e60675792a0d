/*
 * Math model that registers the Main and Free reel probability keys, and adds Free_Spins twice as
 * a free-spin key.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public class MermaidsDreamMathClass : HydraPhantomMathModel
	{
		public MermaidsDreamMathClass () : base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");

			sFSKeys.Add("Free_Spins");
			sFSKeys.Add("Free_Spins");
		}
		 
	}//end of MermaidsDreamMathClass
}//namespace
