/*
 * Extends the slot celebrations with a platinum payout path. When PlatinumSoundsShouldPlay is set,
 * the paying-out sound is replaced by the progressive alarm followed by the jackpot sample, each
 * queued on its own sprite controller, and the count-up is stretched to their combined length.
 * Callers must assign both samples before setting the flag. Update has to keep running so the
 * queued sounds fire, and StopCreditCounterLoop clears the flag either on an early cancel or once
 * both controllers finish.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS
{
public class QuickHitPlatinumBWSCelebrations : HydraSlotCelebrations
{
	
	
	
	PhantomSprite _pSprite_ProgSoundController;
	PhantomSprite _pSprite_JackpotSoundController;
	
	PhantomSample _pSample_ProgAlarm;
	PhantomSample _pSample_JackpotSound;
	
	bool _bPlatinumSoundShouldPlay = false;
	bool _bCancelledPlatinumEarly = false;
	
		
	/* 
	 * OPEN
	 * PUBLIC PROPERTIES
	 * */
	
	public PhantomSample PlatinumWinProgAlarm
	{
		get{return _pSample_ProgAlarm;}
		set{_pSample_ProgAlarm = value;}
	}
	
	public PhantomSample PlatinumJackpotSound
	{
		get{return _pSample_JackpotSound;}
		set{_pSample_JackpotSound = value;}
	}
	
	public bool PlatinumSoundsShouldPlay
	{
		get{return _bPlatinumSoundShouldPlay;}
		set{_bPlatinumSoundShouldPlay = value;}
	}
	
	public bool PlatinumCelebrationEndedEarly
	{
		get{return _bCancelledPlatinumEarly;}
		set{_bCancelledPlatinumEarly = value;}
	}
	/* 
	 * CLOSE 
	 * PUBLIC PROPERTIES
	 * */
	
	public QuickHitPlatinumBWSCelebrations (bool bShowingCash) : base(bShowingCash)
	{
		
	}
	
	/// <summary>
	/// Creates the controllers used by PlayPayingOutSound, StopCreditCounterLoop and Update, so
	/// this must run before those. The base call has to come first because its arrays are then
	/// overwritten.
	/// </summary>
	public override void InitBaseSamples(PhantomSample[] pSamples_Bangups,PhantomSample[] pSamples_Stingers)
	{	
		base.InitBaseSamples(pSamples_Bangups, pSamples_Stingers);
		
		_pSprite_ProgSoundController 		= new PhantomSprite();
		_pSprite_JackpotSoundController 	= new PhantomSprite();
		
		//eat the count up sound
		fCountupDurations[(fCountupDurations.Length-1)] = 40057f;
	}

	protected override void PlayPayingOutSound (bool m_bDoingFreeSpins)
	{
		float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
		
		if(!_bPlatinumSoundShouldPlay)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);
		}
		else
		{
			//Queue up the prog alarm and then the jackpot sound after that
			_pSprite_ProgSoundController.QueuePlaySound(fCurrentTime, _pSample_ProgAlarm);
			// The jackpot starts when the alarm ends: at 10000 ms with a 3000 ms alarm, it is
			// queued for 13000 ms.
			_pSprite_JackpotSoundController.QueuePlaySound((fCurrentTime+_pSample_ProgAlarm.GetSampleLength()), _pSample_JackpotSound);
		}
	}
	
	public override void StopCreditCounterLoop ()
	{
		float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
		
		
		// If neither later branch matches because a controller still has queued actions, nothing
		// changes and the flag stays set for a later call.
		if(!_bPlatinumSoundShouldPlay)
		{
			base.StopCreditCounterLoop ();
		}
		else if(_bCancelledPlatinumEarly)
		{
			// Clearing first drops any pending play, so the jackpot cannot start after its fade
			// has been queued.
			_pSprite_ProgSoundController.ClearActionsQueue();
			_pSprite_ProgSoundController.QueueFadeOutSound(fCurrentTime, 250f, _pSample_ProgAlarm, false);
			
			_pSprite_JackpotSoundController.ClearActionsQueue();
			_pSprite_JackpotSoundController.QueueFadeOutSound(fCurrentTime, 250f, _pSample_JackpotSound, false);
			
			_bCancelledPlatinumEarly = false;
			_bPlatinumSoundShouldPlay = false;
		}
		else if(_pSprite_ProgSoundController.ActionsComplete() && _pSprite_JackpotSoundController.ActionsComplete())
		{
			//once the progress alarm and the jackpot sound have played out, fade the jackpot sound
			_pSprite_JackpotSoundController.QueueFadeOutSound(fCurrentTime, 250f, _pSample_JackpotSound, false);
			
			_bPlatinumSoundShouldPlay = false;
		}		
			
	}
		
	public override void Update ()
	{
		base.Update();
		
		// Without these ticks, queued plays and fades never run and ActionsComplete never reports
		// done.
		_pSprite_ProgSoundController.Update();
		_pSprite_JackpotSoundController.Update();
	}
	
	protected override float GetCountupDuration (long betAmount, long totalWinAmount)
	{
		if(!_bPlatinumSoundShouldPlay)
		{
			return base.GetCountupDuration (betAmount, totalWinAmount);
		}
		
		// The count-up lasts the alarm plus the jackpot, for example 3000 + 5000 = 8000.
		return (_pSample_JackpotSound.GetSampleLength() + _pSample_ProgAlarm.GetSampleLength());
	}
	
	protected override PhantomSample GetCelebrationSample (int iCelebrationLevel)
	{
		// Returns the first base counter for every level.
		return pSamples_BaseCounters[0];
	}

	protected override void StopWinMeterCelebrations ()
	{
		base.StopWinMeterCelebrations ();
		
		//Platinum Only
		if (pSprite_ParticleLoopController[iCurrentCelebrationLevel] != null && pSample_ParticleLoopSamples[iCurrentCelebrationLevel] != null)
		    {
		        pSample_ParticleLoopSamples[iCurrentCelebrationLevel].SetFadeOut(250);        
		    }
	}
}
}
