/*
 * Part of a five-reel slot game class: it sets up the free-spin reel strips, answers the base
 * class's queries for wild, scatter, bonus and other symbol IDs, draws the title-bar and respin
 * overlays, plays reel-landing effects, picks free-spin music and evaluates paylines. The
 * m_bDoingFreeSpins flag switches which symbol IDs the query methods return. m_bDoingRespinBonus
 * and bRespinThisReel control how each landed reel is handled. The title-bar sprites are scheduled
 * in DoPaylinePayouts and then updated and drawn each frame by RenderReelPlateLayer, so both
 * methods must agree on the same sprite set.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Replaces the reel strips with free-spin strips and puts each reel at a random start
		/// position.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			// The base setup runs first, so the strips installed below replace whatever it set.
			base.InitFreeSpinReelProbs();

			// Each strip's length equals the count passed to InitReelStrip below: 41, 41, 43, 41
			// and 43 entries. Adding or removing an entry means changing both that count and the
			// Random.Range bound. The literal 11 is the same value HandleReelLandedEvent checks to
			// start the beauty landing sprite.
			var strip1FS = new int[]{
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER,
				BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS		};
				
			// Strips 2 and 4 each hold four FS_WILD entries and are the only strips with wilds.
			// Each has two entries of the literal 11.
			var strip2FS = new int[]{
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, 
				BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_WILD,  BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS	};

			var strip3FS = new int[]{
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE		};
				
			var strip4FS = new int[]{
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, 11, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_WILD, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS	};

			var strip5FS = new int[]{
				BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO,
				BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,
				BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS,
				BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, BRAZILIAN_BEAUTY_SYMBOL_FS_CITY, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,
				11, BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE		};

			// UnityEngine.Random.Range with int arguments excludes the upper bound, so a 41-entry
			// strip starts at a position from 0 to 40.
			slotReels[0].InitReelStrip(strip1FS, 41);
			slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 41));		// 41 - Cycle length
			slotReels[1].InitReelStrip(strip2FS, 41);
			slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 41));		// 41 - Cycle length
			slotReels[2].InitReelStrip(strip3FS, 43);
			slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 43));		// 43 - Cycle length
			slotReels[3].InitReelStrip(strip4FS, 41);
			slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 41));		// 41 - Cycle length
			slotReels[4].InitReelStrip(strip5FS, 43);
			slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 43));		// 43 - Cycle length


		}

		/// <summary>
		/// In free spins this returns the free-spin wild, otherwise the base-game wild.
		/// GetLastSymbol uses the same rule.
		/// </summary>
		public override int GetWildSymbol()
		{
			if(m_bDoingFreeSpins)
				return BRAZILIAN_BEAUTY_SYMBOL_FS_WILD;
			return BRAZILIAN_BEAUTY_SYMBOL_WILD;
		}

		/// <summary>
		/// During free spins the sun god is the scatter. In the base game it is the literal 9, the
		/// same value DoPaylinePayouts counts before showing the title-bar message.
		/// </summary>
		public override int GetScatterSymbol()
		{
			if(m_bDoingFreeSpins)
				return BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
			return 9;
		}

		public override int GetBonusSymbol()
		{
			if(m_bDoingFreeSpins)
				return BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
			return 9;
		}

		/// <summary>
		/// Returning -1 means these three queries name no symbol in this game.
		/// </summary>
		public override int GetFreeSpinSymbol()		{	return -1;								}
		public override int GetOnReelsSpecialSymbol()		{	return -1;								}
		public override int GetJackpotPaySymbol() 		{	return -1;								}

		/// <summary>
		/// Returns the same IDs as GetWildSymbol in each mode.
		/// </summary>
		public override int GetLastSymbol()
		{
			if(m_bDoingFreeSpins)
				return BRAZILIAN_BEAUTY_SYMBOL_FS_WILD;
			return BRAZILIAN_BEAUTY_SYMBOL_WILD;
		}

		/// <summary>
		/// Both branches return 11, so the count does not depend on the mode.
		/// </summary>
		public override int GetSymbolCount()
		{
			if(m_bDoingFreeSpins)
				return 11;
			return 11;
		}
		
		/// <summary>
		/// Updates and draws the title-bar and respin overlays each frame, after the base reel
		/// plate.
		/// </summary>
		public override void RenderReelPlateLayer() {
			base.RenderReelPlateLayer();
			
			// These sprites update every frame even when hidden, so queued fades and scales keep
			// running while the five-of-a-kind animation covers them.
			m_pTitleBarEnterSprite.Update();
			m_pTitleBarExitSprite.Update();
			m_pRespinTriggerSprite.Update();

			for (int i = 0 ; i < 5 ; i ++)
				m_pTitleBarInfoSprite[i].Update();

			// The title-bar sprites are drawn only while the five-of-a-kind sprite is not visible,
			// so that animation is never drawn over by the title bar.
			if(!fiveOfAKindSprite.GetVisible()) {
				//Free Spins vs Respins
				m_pTitleBarExitSprite.Draw();
				m_pTitleBarEnterSprite.Draw();
				m_pRespinTriggerSprite.Draw();
				
				// The clip rectangle limits the five info sprites to one region, so an info sprite
				// scaled up to 1.1 in DoPaylinePayouts is cut at its edge. It is unset right after
				// so later draws are not clipped.
				DrawUtils.SetClipRect(new PhantomRect(0.1875f, 0.0166666675f, 0.625f, 0.8333333f));
				for (int i = 0 ; i < 5 ; i ++) 
					m_pTitleBarInfoSprite[i].Draw();
				DrawUtils.UnSetClipRect();
			}

			//Respins
			m_pLightingLoopSprite.Update();
			// The respin lighting and meter sprites are updated and drawn whatever the
			// five-of-a-kind state.
			m_pBonusTopMeterSprite.Update();
			m_pLightingLoopSprite.Draw();
			m_pBonusTopMeterSprite.Draw();
			m_pBonusPulseMeterSprite.Update();
			m_pBonusPulseMeterSprite.Draw();
		}
		
		/// <summary>
		/// The help background is drawn only in the SHOWING_PAYCHARTS state and before the base
		/// paycharts, so the paycharts are drawn after it.
		/// </summary>
		public override void RenderPaycharts() {
			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS) {
				m_pHelpScreenBackgroundSprite.Update();
				m_pHelpScreenBackgroundSprite.Draw();
			}
			base.RenderPaycharts();	
		}
		
		/// <summary>
		/// Runs once per landed reel. During a respin bonus, base handling runs only for reels
		/// flagged in bRespinThisReel. The bonus count, beauty effect and sun-god effects below run
		/// for every landed reel.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row) {
			
			//Respins
			if(!m_bDoingRespinBonus || bRespinThisReel[reel])
				base.HandleReelLandedEvent(reel, row);
			// Counts reels 0 through the current one that show the bonus symbol, including this
			// reel. For example, if reels 0 and 1 both show it when reel 1 lands, the count is 2
			// and anticipation starts on reel 2. Reel 4 gets no anticipation because no reel
			// follows it.
			int prevBonusCount = 0;
			for (int i = 0 ; i <= reel ; i ++)
				if(GetNumberOfSymbolsOnReel(i, (int) GetBonusSymbol(), false) > 0)
					prevBonusCount ++;
			//If there are 2 or more sun gods on any reel and there are still more reels to stop..
			if(prevBonusCount >= 2 &&  reel != 4 && bInstaSpinsEnabled == false)
				DoReelAnticipation(reel + 1);
			
			
			//Beauty Bonus
			if (GetNumberOfSymbolsOnReel(reel, 11, false) > 0) {
				// Places the landing sprite on the row holding symbol 11. The fade-in and
				// animation both start 100 ms from now, while the sound is queued for the current
				// time.
				m_pBeautyLandSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, 11), m_eSlotType));
				m_pBeautyLandSprite[reel].QueueFade(PhantomUtil.PhantomGetTimeMS() + 100, 0.0f, 1.0f, 100);
				m_pBeautyLandSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 100);
				
				m_pBeautyLandSprite[reel].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleGirlTrigger);
			}
			if (GetNumberOfSymbolsOnReel(reel, (int)GetBonusSymbol(), false) > 0 ) {
				
				// Reels 0 to 2 always show the bonus landing effect. Reel 3 needs at least two
				// bonus reels so far, and reel 4 needs at least three. For example, a bonus on
				// reel 4 with only reels 0 and 4 showing it gives a count of 2 and no effect.
				bool doAction = false;
				if (reel <= 2)
					doAction = true;
				if (reel == 3 && prevBonusCount >= 2)
					doAction = true;
				if (reel == 4 && prevBonusCount >= 3)
					doAction = true;
				
				if (doAction == true && bInstaSpinsEnabled == false) {
					
					// The count is at least 1 here because this reel holds the bonus symbol, so
					// the index runs from 0 up to 4 when all five reels show it.
					m_pSampleBB_Trig[prevBonusCount - 1].Play();
					
					// Counts of 1 or 2 get a smaller, slightly faded effect (0.9). From the third
					// bonus reel on, it is 1.1 scale at full opacity.
					if (prevBonusCount <= 2) {
						m_pSymbolLandSprite[reel].SetScale(0.9f);
						m_pSymbolLandSprite[reel].SetFadeLevel(0.9f);
					} else {
						m_pSymbolLandSprite[reel].SetScale(1.1f);
						m_pSymbolLandSprite[reel].SetFadeLevel(1f);
					}
					m_pSymbolLandSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, (int)GetBonusSymbol()), m_eSlotType));
					m_pSymbolLandSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				}
			}
			
			//Respins
			if(m_bDoingRespinBonus && bRespinThisReel[reel] && !bInstaSpinsEnabled) {
				// Each respun reel that stops plays the stop sound and hands the drum roll over.
				// If the first drum roll is still playing, it ends and the second loops while
				// another flagged reel remains. Otherwise the second drum roll ends and the
				// sun-god sound plays.
				m_pSampleRespinReelStop.Play();
				
				if(m_pSampleDrumRoll.IsPlaying()) {
					m_pSampleDrumRoll.Stop();
					m_pSampleDrumRollEnd.Play();
					// Play and Loop are called once for each other flagged reel, so two remaining
					// reels call them twice on the same sample.
					for (int i = 0 ; i < 5 ; i ++){
						if(i != reel && bRespinThisReel[i]){
							m_pSampleDrumRoll2.Play();
							m_pSampleDrumRoll2.Loop();
						}
					}
					// If no other reel is still respinning, the second drum roll was never
					// started, so the sun-god sound plays instead.
					if(m_pSampleDrumRoll2.IsPlaying() == false)
						m_pSampleSunGod1.Play();
				} else if(m_pSampleDrumRoll2.IsPlaying()) {
					m_pSampleDrumRoll2.Stop();
					m_pSampleDrumRoll2End.Play();
					m_pSampleSunGod1.Play();
				}
				
				// The respin sun god gets a flame sprite at its symbol position with y reduced by
				// 0.05. It fades in over 250 ms together with the trigger sound.
				if(GetNumberOfSymbolsOnReel(reel, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, false) > 0) {
					int sunGodRow = GetSymbolRowOnReel(reel, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD);
					
					m_pSunGodFlameSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, sunGodRow, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, sunGodRow, m_eSlotType).y - 0.05f);
					m_pSunGodFlameSprite[reel].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250);
					m_pSampleRespinTrigger.Play();
				}
			}
		}
		
		/// <summary>
		/// Returning null means this game supplies no storyboard music sample.
		/// </summary>
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		
		/// <summary>
		/// Picks the music by prize level. Levels 1 to 7 map to indices 0 to 6, and any higher
		/// level reuses index 6. For example, level 3 gives index 2 and level 9 gives index 6.
		/// </summary>
		public override PhantomSample GetFreeSpinMusicSoundFilename()				
		{
			if(m_iBonusNextPrizeLevel <= 7) {
				return m_pSamplesSpecificGameFreeSpinMusic[m_iBonusNextPrizeLevel-1];
			} else {
				return m_pSamplesSpecificGameFreeSpinMusic[6];
			}
		}
		
		/// <summary>
		/// The body is empty, so no per-symbol landing sound is played here. The landing sounds in
		/// this class come from HandleReelLandedEvent.
		/// </summary>
		public override void PlaySymbolLandingSound(int reel, int row) {
			
		}
			
		/// <summary>
		/// bDoneFreeSpins is cleared only on a base-game spin, so it keeps its value for the whole
		/// free-spin run.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			if(m_bDoingFreeSpins == false)
				bDoneFreeSpins = false;
		}
		
		
		/// <summary>
		/// Scores every bet payline, then starts the five-of-a-kind animation, stops free-spin
		/// music and shows the title-bar message as needed.
		/// </summary>
		public override void DoPaylinePayouts() {
			
			int i, j;
			// One list is reused for all paylines and cleared per line. It is passed to
			// SetPaylinePayout holding exactly one symbol per reel.
			PhantomArrayList<int> symbolsRow = new PhantomArrayList<int>();
			
			for(i = 0; i < m_iPaylinesBetCount; i ++) {
				symbolsRow.Clear();
				
				for(j = 0; j < 5; j ++) {
					// The payline shape gives the row to read on each reel, so the list holds that
					// line's symbols from left to right.
					symbolsRow.Add(GetSymbolImageIndex((int)j, SlotUtilityFunctions.GetPaylineShape(i, m_eSlotType).GetRowForReel(j)));
				}
				
				SetPaylinePayout(symbolsRow, i);
			}
			
			// StartFiveOfAKindAnim is called once for each normal payline with five matching
			// symbols, so two such lines call it twice.
			for (i = 0 ; i < currentWinningLines.Size() ; i++) {
				if(currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE) {
					if(currentWinningLines[i].winningSymbolCount == 5)
						StartFiveOfAKindAnim();
				}
			}

			// Any winning line during free spins stops the free-spin music.
			if(m_bDoingFreeSpins && currentWinningLines.Size() > 0)
				StopFreeSpinMusic();

			// The title-bar message plays only for a base-game win with fewer than three of symbol
			// 9 on the reels.
			if(GetTotalWinAmount() > 0 && !m_bDoingFreeSpins && GetTotalNumberOfSymbolsOnReels(9) < 3) {

				// Clearing queued actions cancels any message still running from an earlier spin.
				// Only sprites that are not already fully faded fade out over 250 ms.
				m_pTitleBarEnterSprite.ClearActionsQueue();
				m_pTitleBarExitSprite.ClearActionsQueue();
				for (i = 0 ; i < 5 ; i ++) {
					m_pTitleBarInfoSprite[i].ClearActionsQueue();
					if(m_pTitleBarInfoSprite[i].GetFadeLevel() != 0.0f)
						m_pTitleBarInfoSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
				}
				if(m_pTitleBarEnterSprite.GetFadeLevel() != 0.0f)
					m_pTitleBarEnterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
				if(m_pTitleBarExitSprite.GetFadeLevel() != 0.0f)
					m_pTitleBarExitSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);

				// Picks one of the five info sprites, 0 to 4, because the upper bound is excluded.
				int loseType = UnityEngine.Random.Range(0, 5);
				m_pTitleBarEnterSprite.SetFadeLevel(0.0f);
				m_pTitleBarExitSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

				// Timeline from now: the sprite fades in at 950 ms, grows from 0 to 1.1 between
				// 1000 and 1550 ms, and settles to 1.0 by 1600 ms. It starts fading out at 6500
				// ms.
				m_pTitleBarInfoSprite[loseType].SetFadeLevel(0.0f);
				m_pTitleBarInfoSprite[loseType].SetScale(0f);
				m_pTitleBarInfoSprite[loseType].QueueFade(PhantomUtil.PhantomGetTimeMS() + 950, 0.0f, 1.0f, 50);
				m_pTitleBarInfoSprite[loseType].QueueScale(PhantomUtil.PhantomGetTimeMS() + 1000, 0.0f, 1.1f, 550);
				m_pTitleBarInfoSprite[loseType].QueueScale(PhantomUtil.PhantomGetTimeMS() + 1550, 1.1f, 1.0f, 50);
				m_pTitleBarInfoSprite[loseType].QueueFade(PhantomUtil.PhantomGetTimeMS() + 6500, 1.0f, 0.0f, 250);

				// The enter sprite fades back in and restarts at 7000 ms, after the info sprite
				// has faded out at 6750 ms.
				m_pTitleBarEnterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 7000, 0.0f, 1.0f, 50);
				m_pTitleBarEnterSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 7000);
			}
		}
		
		
		/// <summary>
		/// Only bonus ID 3 sets the free-spin win offset. Any other bonus ID does nothing here.
		/// </summary>
		public override void InitBonusTriggered() {
			if(GetCurrentBonusID() == 3) {
				SetFreeSpinWinOffset();
			}
		}
		
	}
}
