/*
 * Configures a GPlus slot game for a 5-reel by 3-row HD layout: it fills a table of 36 normalized
 * screen rectangles, builds the touch-to-start, five-of-a-kind and retrigger sprites from its
 * asset map, sets up the big-win celebration manager, and runs the free-spin interstitial
 * sequences. Each sequence follows one pattern: an Init method queues timed fades, animations,
 * sounds and a dummy action on sprites, and the matching Update method waits for a sprite's
 * ActionsComplete before handing control back through CheckPayoutStatus. RenderGameOverlay is
 * where all of these sprites, including the undrawn timer sprites, get their per-frame Update.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public abstract class HydraGPlusFiveByThreeSlotGameHD : HydraGPlusSlotGame
	{
		protected HydraGPlusFiveByThreeAssetMapHD assetMap_GPlusFiveByThree;
		protected HydraGPlusFiveByThreeSoundAssetMapHD assetMap_GPlusFiveByThreeSounds;

		// Common Game Asset Variables
		protected PhantomRect[]				pRects_GPlusFiveByThreeCoords = new PhantomRect[36];
		/// <summary>
		/// Set when DoClickToStartInitial queues the touch-to-start animation and cleared in
		/// DoClickToStartClicked, so the prompt is not restarted while it is already playing.
		/// </summary>
		protected bool						bPlayingTouchToStart;	
		protected PhantomSprite				pSprite_Anticipation;

		protected PhantomSprite				pSprite_ClickToContinue;
		/// <summary>
		/// Never drawn; its queued dummy actions act as the timer that gates each step of
		/// UpdateFSClickToContinue.
		/// </summary>
		protected PhantomSprite				pSprite_ClickToContinueDummy = new PhantomSprite();
		protected PhantomSprite				pSprite_Retrigger;
		protected PhantomSprite				pSprite_FiveOfAKind;
		/// <summary>
		/// Never drawn; UpdateFiveOfAKind ends the five-of-a-kind sequence once this sprite's
		/// queued dummy action completes.
		/// </summary>
		protected PhantomSprite				pSprite_FiveOfAKindDummy = new PhantomSprite();
		/// <summary>
		/// Holds only the play and stop sound actions of the five-of-a-kind sequence, on their own
		/// queue, so DoFiveOfKindClickThrough can cancel the pending sound restart.
		/// </summary>
		protected PhantomSprite				pSprite_FiveOfAKindSoundTimer = new PhantomSprite();




		/// <summary>
		/// Step of the free-spin click-to-continue sequence: 0 queues the prompt, 1 waits for a
		/// mouse release or insta spins, 2 plays the exit effect, 3 returns to 0 and calls
		/// CheckPayoutStatus. InitFSClickToContinue resets it to 0.
		/// </summary>
		protected int m_eHydraGPlusFiveByThreeSubGameState;
		protected HydraGPlusFiveByThreeSlotGameHD ()
		{
		}

		/// <summary>
		/// Runs after the base so the 5-by-3 grid size overrides whatever the base set.
		/// </summary>
		public override void InitPreAssetVariables ()
		{
			base.InitPreAssetVariables ();		
			bPlayingTouchToStart = false;
			iNumberOfReels = 5;
			iNumberOfRows = 3;
		}

		/// <summary>
		/// InitPhantomSprites reads particle systems and textures from this map, so this must run
		/// before it.
		/// </summary>
		protected override void InitializeAssetMaps ()
		{
			base.InitializeAssetMaps ();
			assetMap_GPlusFiveByThree = new HydraGPlusFiveByThreeAssetMapHD (atlas);
			assetMapManager.Add (assetMap_GPlusFiveByThree);
		}

		public override void InitPhantomSprites ()
		{
			base.InitPhantomSprites ();

			// The prompt starts fully visible at the normalized point (0.5, 0.7); the
			// five-of-a-kind and retrigger sprites start hidden at fade 0, centred on rects 30 and
			// 31, and are faded in by their Init sequences.
			pSprite_ClickToContinue = new PhantomSprite(assetMap_GPlusFiveByThree.pParticleSystem_TouchToStart);
			pSprite_ClickToContinue.SetFadeLevel(1.0f);
			pSprite_ClickToContinue.SetMidPosition(new PhantomPoint(0.5f, 0.7f));
			pSprite_FiveOfAKind = new PhantomSprite(assetMap_GPlusFiveByThree.pParticleSystem_5ofaKindAnim);
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);
			pSprite_FiveOfAKind.SetMidPosition(pRects_GPlusFiveByThreeCoords[30].Center());
			pSprite_Retrigger = new PhantomSprite(assetMap_GPlusFiveByThree.pTexture_Retrigger);
			pSprite_Retrigger.SetFadeLevel(0.0f);
			pSprite_Retrigger.SetMidPosition(pRects_GPlusFiveByThreeCoords[31].Center());
		}

		/// <summary>
		/// Rects are (x, y, w, h) in normalized screen units, and other methods refer to them only
		/// by index. Reels are evenly spaced: each starts 0.1125 after the previous with width
		/// 0.1109375, e.g. reel 1 at x 0.21953125 and reel 5 at 0.21953125 + 4 × 0.1125 =
		/// 0.66953125.
		/// </summary>
		protected override void InitCoords ()
		{
			base.InitCoords ();


			pRects_GPlusFiveByThreeCoords[0]	= new PhantomRect(0.125f, 0.016666668f, 0.75f, 0.8333333f);	// reel mask - background and reel 1 (smaller)
			pRects_GPlusFiveByThreeCoords[1]	= new PhantomRect(0.1875f, 0.016666668f, 0.625f, 0.8333333f);	// reel mask - reel 1, reel 2, 3, 4, 5 - allreels

			// Button Area 
			pRects_GPlusFiveByThreeCoords[2]	= new PhantomRect(0.22109374f, 0.7152778f, 0.06796875f, 0.12083333f);		//pcs_BetDownButton		
			pRects_GPlusFiveByThreeCoords[3]	= new PhantomRect(0.29453126f, 0.7152778f, 0.06796875f, 0.12083333f);		//pcs_SpinButton							 					
			pRects_GPlusFiveByThreeCoords[4]	= new PhantomRect(0.29921874f, 0.7263889f, 0.0609375f, 0.05277778f);		//pcs_AutoSpinButton						
			pRects_GPlusFiveByThreeCoords[5]	= new PhantomRect(0.51953125f, 0.78055555f, 0.02734375f, 0.048611112f);	// Paylines reduce
			pRects_GPlusFiveByThreeCoords[6]	= new PhantomRect(0.603125f, 0.78055555f, 0.02734375f, 0.048611112f);	// Paylines increase 
			pRects_GPlusFiveByThreeCoords[7]	= new PhantomRect(0.37421876f, 0.78333336f, 0.1265625f, 0.036111113f);		// Winlines
			pRects_GPlusFiveByThreeCoords[8]	= new PhantomRect(0.5546875f, 0.78333336f, 0.0390625f, 0.036111113f);	// Paytable

			// Credit Area
			pRects_GPlusFiveByThreeCoords[9]	= new PhantomRect(0.64375f, 0.71805555f, 0.13359375f, 0.10138889f);		// pcs_WinMeter							
			pRects_GPlusFiveByThreeCoords[10]	= new PhantomRect(0.371875f, 0.71944445f, 0.25859374f, 0.044444446f);		// pcs_CreditMeterBackground
			pRects_GPlusFiveByThreeCoords[11]	= new PhantomRect(0.35f, 0.78333336f, 0.1265625f, 0.036111113f);		// pcs_BetMeterBackground
			pRects_GPlusFiveByThreeCoords[12]	= new PhantomRect(0.5359375f, 0.78333336f, 0.0390625f, 0.036111113f);	// Autospin counter					
			pRects_GPlusFiveByThreeCoords[13]	= new PhantomRect(0.61328125f, 0.71805555f, 0.13359375f, 0.10138889f);	// Winmeter
			pRects_GPlusFiveByThreeCoords[14]	= new PhantomRect(0.34140626f, 0.71944445f, 0.25859374f, 0.044444446f);	// Message rect
			pRects_GPlusFiveByThreeCoords[15]	= new PhantomRect(0.259375f, 0.73888886f, 0.06328125f, 0.08055556f);		// Speed button


			// Reels are stored in reverse, reel 5 at index 16 down to reel 1 at 20; GetRectForReel
			// undoes this order.
			pRects_GPlusFiveByThreeCoords[16]	= new PhantomRect(0.6695312f, 0.13333334f, 0.1109375f, 0.5416667f);	// Reel 5
			pRects_GPlusFiveByThreeCoords[17]	= new PhantomRect(0.5570313f, 0.13333334f, 0.1109375f, 0.5416667f);	// Reel 4
			pRects_GPlusFiveByThreeCoords[18]	= new PhantomRect(0.44453126f, 0.13333334f, 0.1109375f, 0.5416667f);	// Reel 3
			pRects_GPlusFiveByThreeCoords[19]	= new PhantomRect(0.33203125f, 0.13333334f, 0.1109375f, 0.5416667f);	// Reel 2
			pRects_GPlusFiveByThreeCoords[20]	= new PhantomRect(0.21953125f, 0.13333334f, 0.1109375f, 0.5416667f);	// Reel 1

			// Alternate reels for animations
			pRects_GPlusFiveByThreeCoords[21]	= new PhantomRect(0.21953125f, 0.13333334f, 0.1109375f, 0.18055555f); // Small mask top half of reel 1

			// Extra assets
			pRects_GPlusFiveByThreeCoords[22]	= new PhantomRect(0.64140624f, 0.7125f, 0.13984375f, 0.14027777f);	// BackgroundMeter Location - Land - 5 of a Kind win sequence	
			pRects_GPlusFiveByThreeCoords[23]	= new PhantomRect(0.64140624f, 0.7097222f, 0.13984375f, 0.14027777f);	// Location for Credits+Word
			pRects_GPlusFiveByThreeCoords[24]	= new PhantomRect(0.61015624f, 0.7111111f, 0.13984375f, 0.14027777f);	// Winmeter Rect for Phantom Font
			pRects_GPlusFiveByThreeCoords[25]	= new PhantomRect(0.61015624f, 0.7111111f, 0.13984375f, 0.14027777f);	// Winmeter Rect for Number
			pRects_GPlusFiveByThreeCoords[26]	= new PhantomRect(0.228125f, 0f, 0.5445312f, 0.17777778f);				//pdpr_Retrigger
			pRects_GPlusFiveByThreeCoords[27]	= new PhantomRect(0.37421876f, 0.12916666f, 0.25546876f, 0.08611111f);	//pdpr_SignagePoster
			pRects_GPlusFiveByThreeCoords[28]	= new PhantomRect(0.35234374f, 0.033333335f, 0.2921875f, 0.1f);			//pcs_ScoreBonusCelebration
			pRects_GPlusFiveByThreeCoords[30]	= new PhantomRect(0.31875f, 0.016666668f, 0.3625f, 0.11388889f);			// 5 of a Kind
			pRects_GPlusFiveByThreeCoords[31]	= new PhantomRect(0.296875f, 0.016666668f, 0.40625f, 0.16666667f);		// Land - Retrigger	
			pRects_GPlusFiveByThreeCoords[29]	= new PhantomRect(0.3171875f, 0.5277778f, 0.365625f, 0.13472222f);		// PopUP - Free Spins
			// New Rects
			pRects_GPlusFiveByThreeCoords[32]	= new PhantomRect(0.33671874f, 0.7722222f, 0.32734376f, 0.06111111f); 		// Meter Selectors
			pRects_GPlusFiveByThreeCoords[33]	= new PhantomRect(0.44296876f, 0.78055555f, 0.11484375f, 0.034722224f); 	// Score
			pRects_GPlusFiveByThreeCoords[34]	= new PhantomRect(0.6171875f, 0.78194445f, 0.0375f, 0.030555556f);			// Autospin Left
			pRects_GPlusFiveByThreeCoords[35]	= new PhantomRect(0.34609374f, 0.78194445f, 0.0375f, 0.030555556f);			// Winmeter Title
				
		}

		/// <summary>
		/// Set 0 writes its dashboard messages in the credit meter background rect 10 and set 1 in
		/// rect 14, each limited to that rect's width; other set IDs keep whatever the base
		/// configured.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet (iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			if (iSetID == 0) 
			{
				pListReelSets [iSetID].SetDashboardMessageRect (pRects_GPlusFiveByThreeCoords[10]);
				pListReelSets [iSetID].SetMessageDrawWithinWidth (pRects_GPlusFiveByThreeCoords [10].w);
			}
			else if (iSetID == 1) 
			{
				pListReelSets [iSetID].SetDashboardMessageRect (pRects_GPlusFiveByThreeCoords[14]);
				pListReelSets [iSetID].SetMessageDrawWithinWidth (pRects_GPlusFiveByThreeCoords [14].w);
			}

		}

		protected override void InitDashboard ()
		{
			base.InitDashboard ();
		}
		/// <summary>
		/// Empty and without a base call, so the base's celebration coordinate setup does not run
		/// for this layout.
		/// </summary>
		protected override void InitCelebrationCoords ()
		{
		}

		/// <summary>
		/// InitCelebrations casts the result to HydraGPlusFiveByThreeSlotCelebrations, so an
		/// override must return that type or a subclass, or the cast throws InvalidCastException.
		/// </summary>
		public virtual HydraSlotCelebrations GetNewSlotCelebrationsInstance()
		{
			return new HydraGPlusFiveByThreeSlotCelebrations (m_bShowAsCash);
		}

		public override void InitCelebrations ()
		{
			base.InitCelebrations ();

			// Replaces any manager the base call created; all following setup registers on this
			// new instance.
			pSlotCelebrationManager = GetNewSlotCelebrationsInstance ();
			((HydraGPlusFiveByThreeSlotCelebrations) pSlotCelebrationManager).InitCelebrationCountupFont (assetMap_GPlus.pFont_GPlus5x3WinMeterFont, pRects_GPlusFiveByThreeCoords [28]);
			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard) 
			{
				((HydraGPlusFiveByThreeSlotCelebrations) pSlotCelebrationManager).InitWinFonts (assetMap_GPlus.pFont_GPlus5x3WinMeterFont, assetMap_GPlus.pFont_GPlus5x3WinMeterFont, pRects_GPlusFiveByThreeCoords [9], pRects_GPlusFiveByThreeCoords [13]);
			}

			((HydraGPlusFiveByThreeSlotCelebrations) pSlotCelebrationManager).AddMainAreaTileMap (assetMap_GPlusFiveByThree.pTileMap_BigWin, assetMap_GPlusFiveByThree.pTileMap_BigWinText, HydraReelSlotCelebrations.TypeOfEffect.TypeOfEffect_BigWin, pRects_GPlusFiveByThreeCoords [26], pRects_GPlusFiveByThreeCoords [27]);
			((HydraGPlusFiveByThreeSlotCelebrations) pSlotCelebrationManager).AddMainAreaCelebrationCountup (HydraReelSlotCelebrations.TypeOfEffect.TypeOfEffect_BigWin, pRects_GPlusFiveByThreeCoords [28]);
			pSlotCelebrationManager.AddMainParticleSystem (assetMap_GPlus.pParticle_CoinSpray, HydraReelSlotCelebrations.TypeOfEffect.TypeOfEffect_BigWin);
			((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetBigWinSounds (assetMap_GPlusSounds.pSample_GPLUSBigWin);

			((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
			((HydraGPlusFiveByThreeSlotCelebrations) pSlotCelebrationManager).SetStingers(assetMap_GPlusSounds.pSample_Stingers);

		}

		/// <summary>
		/// The time is read before the base call so the dim starts when the state is entered; the
		/// black box is queued from fade 0 to 0.4 over a zero duration, dimming at once.
		/// </summary>
		protected override void InitFSClickToContinue ()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			base.InitFSClickToContinue ();

			m_eHydraGPlusFiveByThreeSubGameState = 0;
			pSprite_BlackBox.QueueFade (fTime, 0.0f, .40f, 0.0f);

		}
		protected override void UpdateFSClickToContinue ()
		{
			if (pSprite_ClickToContinueDummy.ActionsComplete ()) 
			{
				if(m_eHydraGPlusFiveByThreeSubGameState == 0)
				{
					// When it plays the prompt, DoClickToStartInitial queues a 500 ms dummy
					// action, so the mouse check of step 1 starts only after that delay.
					DoClickToStartInitial();
					m_eHydraGPlusFiveByThreeSubGameState = 1;
				}
				else if(m_eHydraGPlusFiveByThreeSubGameState == 1)
				{
					if(PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						DoClickToStartMouseButtonUp();
						m_eHydraGPlusFiveByThreeSubGameState = 2;
					}
				}
				else if(m_eHydraGPlusFiveByThreeSubGameState == 2)
				{
					DoClickToStartClicked();
					m_eHydraGPlusFiveByThreeSubGameState = 3;
				}
				else if(m_eHydraGPlusFiveByThreeSubGameState == 3)
				{
					m_eHydraGPlusFiveByThreeSubGameState = 0;
					CheckPayoutStatus ();
				}
				
			}
		}

		/// <summary>
		/// Unless insta spins are on, the retrigger sprite fades in over 150 ms as its animation
		/// starts, then fades out from 2500 ms later with slimmed assets or 812.5 ms otherwise;
		/// e.g. started at t = 0 with full assets, it is hidden again at 812.5 + 150 = 962.5 ms.
		/// </summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fCurrentTime					= PhantomUtil.PhantomGetTimeMS();
			float fFontTransitionInDrawTime		= HydraReelSlotGame.CONFIG_UsingSlimmedAssets ? 2500f : 812.5f;
			float fFontTransitionInFadeTime 	= 150.0f;
			if(!bInstaSpinsEnabled)
			{
				pSprite_Retrigger.QueueFade(fCurrentTime, 0.0f, 1.0f, fFontTransitionInFadeTime);
				pSprite_Retrigger.QueueStartAnimation(fCurrentTime);		
				fCurrentTime += fFontTransitionInDrawTime;
				pSprite_Retrigger.QueueFade(fCurrentTime, 1.0f, 0.0f, fFontTransitionInFadeTime);
			}
		}

		protected override void UpdateFSRetrigger()
		{
			if(pSprite_Retrigger.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Timeline from t, skipped under insta spins. Full assets: instant fade-in, animation and
		/// transition sound at t; at t + 1083.33 the sound is stopped and replayed; the dummy
		/// action lands at t + 2166.67. Slimmed assets fade in over 416.67 ms, fade out from t +
		/// 666.67 (1083.33 − 416.67), fade back in from t + 1083.33 with the sound restart, and
		/// reach the same dummy time.
		/// </summary>
		protected override void InitFiveOfAKind ()
		{
			base.InitFiveOfAKind ();
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			float fFiveOfAKindDisplayDuration 		= 1083.3334f;
			float fFiveOfAKindFadeSwitchDuration 	= 416.66666f;

			if (!bInstaSpinsEnabled) 
			{
				if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets) 
				{
					pSprite_FiveOfAKind.QueueFade (fTime, 0f, 1f, fFiveOfAKindFadeSwitchDuration);
				}
				else
				{
					pSprite_FiveOfAKind.QueueFade (fTime, 0f, 1f, 0f);		
				}
				pSprite_FiveOfAKind.QueueStartAnimation (fTime);	
				pSprite_FiveOfAKindSoundTimer.QueuePlaySound (fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);

				if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets) 
				{
					fTime += (fFiveOfAKindDisplayDuration - fFiveOfAKindFadeSwitchDuration);
					pSprite_FiveOfAKind.QueueFade (fTime, 1f, 0f, fFiveOfAKindFadeSwitchDuration);
					fTime += fFiveOfAKindFadeSwitchDuration;
					pSprite_FiveOfAKind.QueueFade (fTime, 0f, 1f, fFiveOfAKindFadeSwitchDuration);
				}
				else
				{
					fTime += (fFiveOfAKindDisplayDuration);

				}
				pSprite_FiveOfAKindSoundTimer.QueueStopSound(fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
				pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);			
				fTime += fFiveOfAKindDisplayDuration;

				pSprite_FiveOfAKindDummy.QueueDummyAction(fTime, 1f);
			}
		}

		/// <summary>
		/// When the dummy completes, pending sprite actions are dropped and the sprite fades out,
		/// over 416.67 ms with slimmed assets or at once otherwise, before control passes on
		/// through CheckPayoutStatus.
		/// </summary>
		protected override void UpdateFiveOfAKind ()
		{
			base.UpdateFiveOfAKind ();
			if (pSprite_FiveOfAKindDummy.ActionsComplete ()) 
			{
				float fTime = PhantomUtil.PhantomGetTimeMS ();

				pSprite_FiveOfAKind.ClearActionsQueue ();
				if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets) 
				{
					pSprite_FiveOfAKind.QueueFade (fTime, 1f, 0f, 416.66667f);
				} 
				else 
				{
					pSprite_FiveOfAKind.QueueFade (fTime, 1f, 0f, 0f);		
				}
				CheckPayoutStatus ();
			}
		}

		/// <summary>
		/// Clearing the sound timer drops the queued stop and replay, the sprite is hidden at once,
		/// and the transition sample already playing fades out over 150 ms.
		/// </summary>
		protected override void DoFiveOfKindClickThrough()
		{
			base.DoFiveOfKindClickThrough ();
			pSprite_FiveOfAKindSoundTimer.ClearActionsQueue ();
			pSprite_FiveOfAKind.ClearActionsQueue ();
			pSprite_FiveOfAKind.SetFadeLevel (0.0f);
			assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut (150.0f);
		}

		/// <summary>
		/// Under insta spins or while the prompt is already playing nothing is queued; otherwise
		/// the animation starts now and a dummy action 500 ms later releases step 1.
		/// </summary>
		protected virtual void DoClickToStartInitial ()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			if (!bInstaSpinsEnabled && !bPlayingTouchToStart) 
			{
				bPlayingTouchToStart = true;
				// The sprite still holds the exit effect from the last DoClickToStartClicked.
				if (pSprite_ClickToContinue.GetNewPhantomParticleSystem () == assetMap_GPlusFiveByThree.pParticleSystem_TouchToStartExits)
					pSprite_ClickToContinue.CreateFromParticleSystem (assetMap_GPlusFiveByThree.pParticleSystem_TouchToStart);
				pSprite_ClickToContinue.QueueStartAnimation (fTime);
				fTime += 500f;
				pSprite_ClickToContinueDummy.QueueDummyAction (fTime, 1.0f);
			}
		}

		protected virtual void ShowFreeSpinsAwardedText(float fTime)
		{}

		protected virtual void FadeFreeSpinsAwardedText(float fTime)
		{}

		protected virtual void DoClickToStartMouseButtonUp ()
		{
			FadeFreeSpinsAwardedText (PhantomUtil.PhantomGetTimeMS ());
		}

		/// <summary>
		/// Removes the dim, stops and kills the prompt particles, swaps in the exit particle system
		/// and plays it for 500 ms; the dummy action at the same 500 ms mark lets step 3 run only
		/// after the exit effect is killed.
		/// </summary>
		protected virtual void DoClickToStartClicked ()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			if (!bInstaSpinsEnabled) 
			{
				pSprite_BlackBox.ClearActionsQueue ();
				pSprite_BlackBox.SetFadeLevel (0.0f);
				bPlayingTouchToStart 	= false;
				pSprite_ClickToContinue.QueueStopAnimation (fTime);
				pSprite_ClickToContinue.QueueKillParticles(fTime);
				pSprite_ClickToContinue.CreateFromParticleSystem (assetMap_GPlusFiveByThree.pParticleSystem_TouchToStartExits);
				pSprite_ClickToContinue.QueueStartAnimation (fTime);
				fTime += 500;
				pSprite_ClickToContinue.QueueStopAnimation (fTime);
				pSprite_ClickToContinue.QueueKillParticles(fTime);
				pSprite_ClickToContinueDummy.QueueDummyAction (fTime, 1.0f);
			}
		}

		public override void RenderGameOverlay ()
		{
			base.RenderGameOverlay ();

			// The black box is clipped to the rect covering all reels of the current set, so the
			// dim covers only the reels.
			DrawUtils.SetClipRect (GetRectForAllReels (GetAppropriateReelSet ()));
			pSprite_BlackBox.Update ();
			pSprite_BlackBox.Draw ();
			DrawUtils.UnSetClipRect ();
				
			// Dummy and sound-timer sprites are updated but never drawn; they exist only for their
			// queued actions.
			pSprite_FiveOfAKindDummy.Update ();
			pSprite_FiveOfAKindSoundTimer.Update ();
			pSprite_FiveOfAKind.Update ();
			pSprite_FiveOfAKind.Draw ();

			pSprite_ClickToContinueDummy.Update ();
			pSprite_ClickToContinue.Update ();
			pSprite_ClickToContinue.Draw ();

			pSprite_Retrigger.Update ();
			pSprite_Retrigger.Draw ();
		}

		protected override void StopAllAnticipationSounds ()
		{
			base.StopAllAnticipationSounds ();
		}



		/// <summary>
		/// Each of these four transition durations is a fixed 10, independent of game state.
		/// </summary>
		protected override float GetTransitionOutOfBonusRoundDuration ()
		{
			return 10f;
		}

		public override float GetTransitionIntoFreeSpinsFadeDuration ()
		{
			return 10f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration ()
		{
			return 10f;
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration ()
		{
			return 10;
		}

		/// <summary>
		/// iSetID is ignored, so every reel set shares one layout; reel 0 maps to rect 20 and reel
		/// 4 to rect 16. Any other index gets the full-screen rect (0, 0, 1, 1) instead of an
		/// exception.
		/// </summary>
		protected override PhantomRect GetRectForReel (int iSetID, int iReelID)
		{
			switch(iReelID)
			{
			case 0:
				return pRects_GPlusFiveByThreeCoords[20];
			case 1:
				return pRects_GPlusFiveByThreeCoords[19];
			case 2:
				return pRects_GPlusFiveByThreeCoords[18];
			case 3:
				return pRects_GPlusFiveByThreeCoords[17];
			case 4:
				return pRects_GPlusFiveByThreeCoords[16];
			default:
				return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			}
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
		}
	}
}
