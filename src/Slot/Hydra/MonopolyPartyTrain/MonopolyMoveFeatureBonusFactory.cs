/*
 * Builds pick-until bonuses for move-feature bonus IDs 1 to 8. Each ID group gets its own media
 * controller and its own pick count. The constructor captures an asset map, celebrations, a math
 * model and the insta-spin flag, and passes them unchanged to every controller and bonus it
 * creates.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
public class MonopolyMoveFeatureBonusFactory
{
	MonopolyPartyTrainAssetMap _pAssetMap = null;
	MonopolyPartyTrainCelebrations _pSlotCeleb = null;
	MonopolyPartyTrainMathModel _pMathModel = null;
	bool _bInstaSpinsEnabled = false;
	
	public MonopolyMoveFeatureBonusFactory	( MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainCelebrations pSlotCeleb, MonopolyPartyTrainMathModel pMathModel, bool bInstaSpinning )
	{
		_pAssetMap = pAssetMap;
		_pSlotCeleb = pSlotCeleb;
		_pMathModel = pMathModel;
		_bInstaSpinsEnabled = bInstaSpinning;
	}
	
	/// <summary>
	/// Returns a new object with zero trigger and transition times for any ID; only iUniqueID
	/// changes with the input.
	/// </summary>
	public BonusInformation GetBonusInformation( int iBonusID )
	{
		BonusInformation bfo =  new BonusInformation( );
		
		bfo.fTimeToShowTriggered = 0.0f;
		bfo.fTimeToTransitionOutOf = 0.0f;
		bfo.iUniqueID = iBonusID;
		bfo.bAddPaylinePayoutsEvent = true;
		bfo.bNeedsToShowPaylineInfo = true;
		
		return bfo;
	}
	
	public MonopolyPickUntilBonus GetBonusForID( int iBonusID )
	{
		MonopolyPickUntilBonus bonus = null;
		
		// IDs 1–2 get 2 picks, 3–4 get 4 picks and 5–8 get 5 picks. For example, ID 6 goes to
		// GetFourCornersBonus and yields a 5-pick bonus. Any other ID matches no case and the
		// method returns null.
		switch( iBonusID )
		{
			case 1:
			case 2:
				bonus = GetUtilityBonus( iBonusID );
			break;
			
			case 3:
			case 4:
				bonus = GetBoardWalkOrParkPlaceBonus( iBonusID );
			break;
			
			case 5:
			case 6:
			case 7:
			case 8:
				bonus = GetFourCornersBonus( iBonusID );
			break;
		}
		
		return bonus;
	}

	public MonopolyPickUntilBonus GetUtilityBonus( int iBonusID )
	{
		//iBonusID ==> 1 = Electric Company, 2 = Water Works
		
		MonopolyPartyTrainPickemUtilityMediaController pickemMediaController = 
			new MonopolyPartyTrainPickemUtilityMediaController( _pAssetMap, _pSlotCeleb, iBonusID, _bInstaSpinsEnabled );
		
		
		return CreatePickUntilBonus(pickemMediaController , 2, iBonusID );
	}
	
	public MonopolyPickUntilBonus GetBoardWalkOrParkPlaceBonus( int iBonusID )
	{
		//iBonusID ==> 3 = BoardWalk, 4 = Park Place
		
		MonopolyBoardwalkParkPlaceMediaController pickemMediaController = 
			new MonopolyBoardwalkParkPlaceMediaController( _pAssetMap, _pSlotCeleb, iBonusID, _bInstaSpinsEnabled );
		
		return CreatePickUntilBonus(pickemMediaController , 4, iBonusID );
	}
	
	
	public MonopolyPickUntilBonus GetFourCornersBonus( int iBonusID )
	{
		// Of the three controllers, only the four-corners one also receives the math model.
		MonopolyPTFourCornerPickemMediaController pickemMediaController = 
			new MonopolyPTFourCornerPickemMediaController( _pAssetMap, _pSlotCeleb, _pMathModel, iBonusID, _bInstaSpinsEnabled );
		
		
		return CreatePickUntilBonus(pickemMediaController , 5, iBonusID );
	}
	
	/// <summary>
	/// All three builders route through here, so the math model, bonus ID and insta-spin flag
	/// always reach MonopolyPickUntilBonus the same way.
	/// </summary>
	private MonopolyPickUntilBonus CreatePickUntilBonus( IMonopolyPickemMediaController pPickemMediaController, int numberOfPicks, int iBonusID )
	{
		return new MonopolyPickUntilBonus( pPickemMediaController, _pMathModel, numberOfPicks, iBonusID, _bInstaSpinsEnabled );
	}
	
}
}
