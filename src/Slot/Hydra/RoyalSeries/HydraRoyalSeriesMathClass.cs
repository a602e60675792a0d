/*
 * Abstract math-model base that holds reel probability tables per reel set and three progressive
 * reset values; the constructor makes room for reel set 0 only, and subclasses fill both.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
using System.Xml.Serialization;
using UnityEngine;
public abstract class HydraRoyalSeriesMathClass : PhantomMathModel
{
	protected int[] iProgressiveResetValues = new int[3] ;

	public HydraRoyalSeriesMathClass() : base() { iReelProbs = new int[1][][]; }

	public int[][] GetReelProbsForSet( int iReelSetID ) { return iReelProbs[ iReelSetID ] ; }

	public int GetProgressiveResetValue( int iProgressiveType ) { return iProgressiveResetValues[iProgressiveType] ; }

}//HydraRoyalSeriesMathClass
}//RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
