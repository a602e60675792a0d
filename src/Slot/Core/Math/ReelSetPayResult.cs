using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The line, scatter and pattern pays of one reel set, evaluated by the model's delegates on the
	/// pay window of that set's SpinResult in the frame before it.
	/// </summary>
	public class ReelSetPayResult : Result, IResult
	{
		public delegate List<HydraPhantomPay> PayEvaluator( PayWindow pPayWindow );

		public int iReelSetId;

		protected PayEvaluator linePayDelegate;
		protected PayEvaluator scatterPayDelegate;
		protected PayEvaluator patternPayDelegate;

		protected List<HydraPhantomPay> lhpLinePays;
		protected List<HydraPhantomPay> lhpScatterPays;
		protected List<HydraPhantomPay> lhpPatternPays;

		public ReelSetPayResult( int iReelSetIdIn )
		{
			iReelSetId = iReelSetIdIn;
		}

		public void AttatchLinePayDelegate( PayEvaluator evaluator )
		{
			linePayDelegate = evaluator;
		}

		public void AttatchScatterPayDelegate( PayEvaluator evaluator )
		{
			scatterPayDelegate = evaluator;
		}

		public void AttatchPatternPayDelegate( PayEvaluator evaluator )
		{
			patternPayDelegate = evaluator;
		}

		/// <summary>
		/// Finds this set's SpinResult in the frame and evaluates its window. A set without a spin in
		/// the frame keeps no pays (each getter gives null, as an evaluator with no table does).
		/// </summary>
		public virtual void SetupResult( Frame lPreviousResults )
		{
			lhpLinePays = null;
			lhpScatterPays = null;
			lhpPatternPays = null;

			SpinResult spin = null;
			foreach( IResult result in lPreviousResults.fFrame )
			{
				SpinResult candidate = result as SpinResult;
				if( candidate != null && candidate.iReelSetId == iReelSetId )
				{
					spin = candidate;
					break;
				}
			}
			if( spin == null || spin.pwPayWindow == null )
			{
				return;
			}

			if( linePayDelegate != null )
			{
				lhpLinePays = linePayDelegate( spin.pwPayWindow );
			}
			if( scatterPayDelegate != null )
			{
				lhpScatterPays = scatterPayDelegate( spin.pwPayWindow );
			}
			if( patternPayDelegate != null )
			{
				lhpPatternPays = patternPayDelegate( spin.pwPayWindow );
			}
		}

		public List<HydraPhantomPay> GetLinePay()
		{
			return lhpLinePays;
		}

		public List<HydraPhantomPay> GetScatterPay()
		{
			return lhpScatterPays;
		}

		public List<HydraPhantomPay> GetPatternPay()
		{
			return lhpPatternPays;
		}

		// The frames are released as the spin ends, and the reel set pays out this result after
		// that; so the release drops the evaluators and keeps the pays.
		public virtual void Cleanup()
		{
			linePayDelegate = null;
			scatterPayDelegate = null;
			patternPayDelegate = null;
		}

		public virtual IResult Clone()
		{
			ReelSetPayResult clone = new ReelSetPayResult( iReelSetId );
			clone.linePayDelegate = linePayDelegate;
			clone.scatterPayDelegate = scatterPayDelegate;
			clone.patternPayDelegate = patternPayDelegate;
			clone.lhpLinePays = ClonePays( lhpLinePays );
			clone.lhpScatterPays = ClonePays( lhpScatterPays );
			clone.lhpPatternPays = ClonePays( lhpPatternPays );
			return clone;
		}

		private static List<HydraPhantomPay> ClonePays( List<HydraPhantomPay> pays )
		{
			if( pays == null )
			{
				return null;
			}
			List<HydraPhantomPay> clone = new List<HydraPhantomPay>( pays.Count );
			foreach( HydraPhantomPay pay in pays )
			{
				clone.Add( pay.Clone() );
			}
			return clone;
		}
	}
}
