/*
 * Shows a Community Chest multiplier meter. An animated multiplier drops in, the backgrounds fade
 * in, then the multiplier texture, then three text fields for spin credits, bonus credits and
 * total winnings, and finally everything fades out. InitializeBonus picks the multiplier sprites
 * and sets the text. PerformBonus queues the timed sprite actions plus a dummy timer action.
 * UpdateBonus polls the timer and marks the bonus finished. EndBonus resets the state and returns
 * the stored total. Graphics update and draw walk one list that holds every sprite the class
 * creates.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
public class MonopolyPartyTrainCommunityChestBonus
{
	/// <summary>
	/// Durations are in milliseconds, the same units as the queued sprite times.
	/// </summary>
	private const float	_METER_FADE_DURATION = 250.0f;
	private const float	_FTIME_PAUSE_DURATION = 500.0f;
	private const float	_BONUS_PAUSE_DURATION = 3000.0f;
	
	private const int _STATE_INIT = 0;
	private const int _STATE_PERFORMING = 1;
	private const int _STATE_FINISHED = 2;
	
	private MonopolyPartyTrainAssetMap _pAssetMap = null;
	
	/// <summary>
	/// Keyed by multiplier value. CreateAssets fills keys 5, 10, 15, 20 and 30.
	/// </summary>
	Dictionary<int, PhantomSprite> _pSpriteDict_AEMultipliers = null;
	Dictionary<int, PhantomSprite> _pSpriteDict_TextureMultipliers = null;
	PhantomSprite _pSprite_CurrentAEMultiplier = null;
	PhantomSprite _pSprite_CurrentTextureMultiplier = null;
	PhantomSprite _pSprite_Background = null;
	PhantomSprite[] _pSprite_MeterBackground;
	
	PhantomSprite _pSprite_CreditsFromWinningSpin = null;
	PhantomSprite _pSprite_BonusCredits = null;
	PhantomSprite _pSprite_TotalWinnings = null;
	
	PhantomSprite _pSprite_Timer = null;
	
	PhantomSample _pSample_BoxDrop = null;
	PhantomSample _pSample_BonusCreds = null;
	PhantomSample _pSample_SpinTotal = null;
	PhantomSample _pSample_Win = null;
	
	List<PhantomSprite> _pSpriteList_RenderUpdateList = null;
	
	int _iState = 0;
	
	long _lTotalWinnings = 0;
	
	bool _bInstaSpinsEnabled = false;
	
	
	public MonopolyPartyTrainCommunityChestBonus( MonopolyPartyTrainAssetMap pAssetMap, bool bInstaSpinning)
	{
		_pAssetMap = pAssetMap;
		_bInstaSpinsEnabled = bInstaSpinning;
		CreateAssets();
	}
	
	public bool IsFinished
	{
		get{ return _iState == _STATE_FINISHED; }
	}
	  
	public void InitializeBonus(long iTotalWinnings, long iCreditsFromSpin, long iMultiplier, long iBonusCredits, int iBetPerLine)
	{
		_lTotalWinnings = iTotalWinnings;
		// If the multiplier has no key, the current sprite keeps whatever it held before, which is
		// null before the first match.
		if(_pSpriteDict_AEMultipliers.ContainsKey((int)iMultiplier ) )
		{
			_pSprite_CurrentAEMultiplier = _pSpriteDict_AEMultipliers[(int)iMultiplier];
		}
		
		if(_pSpriteDict_TextureMultipliers.ContainsKey((int)iMultiplier ) )
		{
			_pSprite_CurrentTextureMultiplier = _pSpriteDict_TextureMultipliers[(int)iMultiplier];
		}
		
		// All three texts use the same formatting. The fourth argument is true when the bet per
		// line is 100 or more: 100 passes true and 99 passes false.
		_pSprite_CreditsFromWinningSpin.SetText( HydraUtil.GetMoneyStringFromPennies(iCreditsFromSpin, true, iBetPerLine >= 100, false, 1) );
		_pSprite_BonusCredits.SetText( HydraUtil.GetMoneyStringFromPennies(iBonusCredits, true, iBetPerLine >= 100, false, 1) );
		_pSprite_TotalWinnings.SetText( HydraUtil.GetMoneyStringFromPennies(iTotalWinnings, true, iBetPerLine >= 100, false, 1) );
	}
	
	public void UpdateBonus()
	{
		_pSprite_Timer.Update();
		// A finished timer counts only while performing. Before PerformBonus the state is init, so
		// nothing changes.
		if(_iState == _STATE_PERFORMING && _pSprite_Timer.ActionsComplete())
		{
			_iState = _STATE_FINISHED;
		}
	}
	
	
	public void UpdateGraphics()
	{
		// Every multiplier sprite is updated and drawn, not just the current pair, so which ones
		// are visible depends on their fade levels.
		foreach(PhantomSprite ps in _pSpriteList_RenderUpdateList)
		{
			ps.Update();
		}
	}
	
	public void DrawGraphics()
	{
		foreach(PhantomSprite ps in _pSpriteList_RenderUpdateList)
		{
			ps.Draw();
		}
	}
	
	public void PerformBonus( float fTime)
	{
		// The animation length is read before the insta-spin check, so a current multiplier sprite
		// must already be set even when insta-spins skip the display.
		AnimatingTileMap atm = _pSprite_CurrentAEMultiplier.GetAnimatingTileMap();
		float fAETilemapTransitionDuration = atm.GetEndFrame() * 1000.0f / atm.GetFrameRate();
		
		if( !_bInstaSpinsEnabled )
		{
			_pSprite_CurrentAEMultiplier.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
			_pSprite_CurrentAEMultiplier.QueueStartAnimation( fTime );
			_pSprite_CurrentAEMultiplier.QueuePlaySound( fTime, _pSample_BoxDrop );
			// Example with a 1500 ms drop animation: the background fades in at 1750, the texture
			// at 2250, spin credits at 2750, bonus credits at 3250 and the total at 3750. The
			// fade-out starts at 6750, and the timer action is queued at 7000.
			fTime += fAETilemapTransitionDuration + _METER_FADE_DURATION;
			
			foreach(PhantomSprite ps in _pSprite_MeterBackground)
			{
				ps.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);			//Fade in Background
			}
			_pSprite_Background.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);
			fTime += _FTIME_PAUSE_DURATION;								//For text sound sync
		
			_pSprite_CurrentTextureMultiplier.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);			//Fade In Multiplier Symbol
			fTime += _FTIME_PAUSE_DURATION;								//For text sound sync
		
			_pSprite_CreditsFromWinningSpin.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);			//Fade in Credits into slots
			_pSprite_CreditsFromWinningSpin.QueuePlaySound( fTime, _pSample_SpinTotal );
			fTime += _FTIME_PAUSE_DURATION;
		
			_pSprite_BonusCredits.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);				//Fade in Bonus Credits into slots
			_pSprite_BonusCredits.QueuePlaySound( fTime, _pSample_BonusCreds );
			fTime += _FTIME_PAUSE_DURATION;
		
			_pSprite_TotalWinnings.QueueFade( fTime, 0.0f, 1.0f, _METER_FADE_DURATION);				//Fade in Total Winnings into slots
			_pSprite_TotalWinnings.QueuePlaySound( fTime, _pSample_Win );
			fTime += _BONUS_PAUSE_DURATION;							//Perform a bit of pause so sound can play catch up
		
			foreach(PhantomSprite ps in _pSpriteList_RenderUpdateList)
			{
				// Fading from each sprite's current level keeps sprites that never faded in from
				// jumping to full before fading out.
				ps.QueueFade( fTime, ps.GetFadeLevel(), 0.0f, _METER_FADE_DURATION);	//Fade Out
			}
			fTime += _METER_FADE_DURATION;								//Wait until fade is done
		}
		
		
		_iState = _STATE_PERFORMING;
		// With insta-spins, fTime is unchanged, so the bonus reads as finished on the next
		// UpdateBonus call without showing anything.
		_pSprite_Timer.QueueDummyAction( fTime, 0.0f );
	}
	
	public long EndBonus()
	{
		// Returning to init makes IsFinished false again. The chosen multiplier sprites and text
		// are left as they were.
		_iState = _STATE_INIT;
		return _lTotalWinnings;
	}
	
	private void CreateAssets()
	{
		_pSpriteList_RenderUpdateList = new List<PhantomSprite>();
		//*Create Multipliers for animated meter.
		_pSpriteDict_AEMultipliers = new Dictionary<int, PhantomSprite>();
		_pSpriteDict_TextureMultipliers = new Dictionary<int, PhantomSprite>();
		_pSprite_Timer = new PhantomSprite();
		//*Text Sprites
		_pSprite_CreditsFromWinningSpin = _pAssetMap.GetCommChestFontSprite( 0 );
		_pSprite_BonusCredits = _pAssetMap.GetCommChestFontSprite( 1 );
		_pSprite_TotalWinnings = _pAssetMap.GetCommChestFontSprite( 2 );
		
		_pSprite_MeterBackground = _pAssetMap.GetAdditionalFSMeter();
		_pSprite_Background = _pAssetMap.GetCommChestMeterBackground();
		
		
		//*Sounds
		
		_pSample_BoxDrop = _pAssetMap.GetCommChestDropSample();
		_pSample_BonusCreds = _pAssetMap.GetCommChestBonusCredSample();
		_pSample_SpinTotal = _pAssetMap.GetCommChestSpinTotalSample();
		_pSample_Win = _pAssetMap.GetCommChestWinSample();
		
		// List order is draw order, so meter backgrounds are drawn first and the multiplier
		// sprites added below are drawn last.
		foreach(PhantomSprite ps in  _pSprite_MeterBackground)
		{
			_pSpriteList_RenderUpdateList.Add(ps);
		}
		
		
		_pSpriteList_RenderUpdateList.Add(_pSprite_Background);
		_pSpriteList_RenderUpdateList.Add(_pSprite_CreditsFromWinningSpin);
		_pSpriteList_RenderUpdateList.Add(_pSprite_BonusCredits);
		_pSpriteList_RenderUpdateList.Add(_pSprite_TotalWinnings);
		
		// Adds multipliers 5, 10, 15 and 20. There is no 25, so a multiplier of 25 finds no sprite
		// in InitializeBonus.
		for(int i = 5; i <=20; i+=5)
		{
			_pSpriteDict_AEMultipliers.Add(i, _pAssetMap.GetCommChestMultiplierSprite(i));
			_pSpriteDict_TextureMultipliers.Add(i, _pAssetMap.GetCommChestTextureMultiplier(i));
			_pSpriteList_RenderUpdateList.Add(_pSpriteDict_AEMultipliers[i]);
			_pSpriteList_RenderUpdateList.Add(_pSpriteDict_TextureMultipliers[i]);
		}
		//**Hack for Community Chest 30x
		_pSpriteDict_AEMultipliers.Add(30, _pAssetMap.GetCommChestMultiplierSprite(30));
		_pSpriteDict_TextureMultipliers.Add(30, _pAssetMap.GetCommChestTextureMultiplier(30));
		_pSpriteList_RenderUpdateList.Add(_pSpriteDict_AEMultipliers[30]);
		_pSpriteList_RenderUpdateList.Add(_pSpriteDict_TextureMultipliers[30]);
	}
}
}
