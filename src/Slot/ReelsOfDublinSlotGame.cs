/*
 * Runs a five-reel, twenty-line slot on top of its base class, supplying reel strips, weighted
 * stop tables, symbol pays, assets and an animated mascot. A spin starts in DoPlayRepeatBet and
 * SetAllReelsToSpin, which take each reel's stop from GetNewReelStop. As reels land,
 * HandleReelLandedEvent plays trigger sounds and sets preRespin, and the bonus-queue overrides
 * then choose what follows. With the feature off, three or more bonus symbols give 8 free spins;
 * with it on, at 10 extra credits per line, five give 15 free spins and two to four queue a
 * respin. InitBonus, UpdateBonus and UpdateGameObjects run that respin by spinning only the reels
 * that hold no bonus symbol. The mascot's next clip is picked in RenderFlamey from
 * m_iNextFlameyAnim, which many other methods write.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	namespace ReelsOfDublin
	{
		public class ReelsOfDublinSlotGame : TORVOVANMechanicalFiveReelSlotGame
		{
			/// <summary>
			/// Has a single state. InitPreAssetVariables sets m_eSubGameState to it, and nothing
			/// else in this class assigns the field.
			/// </summary>
			public enum ReelsOfDublinSlotGameStates
			{
				INITIAL_STATE
			};
			/// <summary>
			/// Passed to bundle.Init together with the bundle file name in InitAssetBundles.
			/// </summary>
			public static int ReelsOfDublinSlotGameBundleVersion = 1;
			/// <summary>
			/// When true, DoBetOnePayline calls CheckForMaxBetHHSRActivation, so betting every line
			/// switches the feature on and betting fewer switches it off. It starts false, which
			/// leaves the feature to HandleHotHotButton.
			/// </summary>
			public static bool ActivateHHSROnMaxBet = false;
			protected ReelsOfDublinSlotGameStates m_eSubGameState;
			/// <summary>
			/// Filled by InitAssetBundles from two atlas textures. InitPhantomTextures and
			/// InitPhantomTileMaps look up named textures in it, so that coroutine has to finish
			/// before they run.
			/// </summary>
			protected PhantomJSONData jsonData;
	
			/// <summary>
			/// Maps a bonus id to the label used for stats. REELS_OF_DUBLIN_BONUS_FREE_SPINS (0)
			/// gives "Free Spins", REELS_OF_DUBLIN_BONUS_RESPIN (1) gives "Respin", and any other
			/// id gives an empty string.
			/// </summary>
			public static string GetBonusStatsName (int iUniqueID)
			{
				switch (iUniqueID) {
				case REELS_OF_DUBLIN_BONUS_FREE_SPINS:
					return "Free Spins";
				case REELS_OF_DUBLIN_BONUS_RESPIN:
					return "Respin";
				default:
					return string.Empty;
				}
			}
	
			public override void Awake ()
			{
				base.Awake ();
			}
	
			/// <summary>
			/// The order matters. InitPreAssetVariables builds pwtReelProbs, which GetNewReelStop
			/// needs on every later spin. InitReels must create slotReels before the slowdown loop
			/// and InitReelProbs index into it. InitPhantomTextures comes last because it reads
			/// jsonData and the atlas fields.
			/// </summary>
			public override void Init ()
			{
				base.Init ();
	
				InitPreAssetVariables ();
				InitPaylineRenderer ();
				InitSymbolPays ();
				InitReels ();
				for (int rn = 0; rn < 5; ++rn) {
					// All five reels share the same slowdown rate, set once the reels exist.
					slotReels [rn].fSlowDownAmount = 0.00325f;
				}
				InitReelProbs ();
				SetSavedReels ();
				InitBonusCoords ();
				InitPhantomTextures ();
			}
	
			/// <summary>
			/// Stores a revision keyword string and logs what GetLastRevInfo derives from it at the
			/// TRIVIAL debug level.
			/// </summary>
			protected override void InitRevInfo ()
			{
				revKeywordSubstitionIdString = "$Id: ReelsOfDublinSlotGame.cs 21473 2014-01-14 22:07:25Z jdoe $:";
				PhantomDebug.Log (PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo ());
			}
	
			/// <summary>
			/// Resets the per-game values and builds the five stop-weight tables.
			/// InitAnimatingTileMaps sets animatingSymbolCount again.
			/// </summary>
			public override void InitPreAssetVariables ()
			{
				base.InitPreAssetVariables ();
	
				m_eSubGameState = ReelsOfDublinSlotGameStates.INITIAL_STATE;
	
				// One animating entry per symbol id, 0 to 10. UpdateGameObjects loops up to this
				// count over animatingSymbols, so it must not exceed the array length set in
				// InitAnimatingTileMaps.
				animatingSymbolCount = 11;
				m_iNumberOfPaylines = 20;
				m_iPaylinesBetCount = 20;
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iNumberOfPaycharts = 8;
	
				// The feature's extra stake, in units of the per-line bet. UpdateGame rewrites it
				// every frame from bHotHotFeatureActive, and HandleHotHotButton sets it to 10 or
				// 0.
				m_iFeatureBet		= 10;
	
				// Cleared so that UpdateBonus starts a fresh respin and UpdateGameObjects uses the
				// ordinary left-to-right stop chain.
				bDoneHotHotRespin = false;
				
				for (int i=0; i<5; i++)
				{
					fRespinReelDuration[i] = 0;
				}
				
				bPressedStartButton = false;
				
				// The mascot starts and queues the idle clip. RenderFlamey moves to
				// m_iNextFlameyAnim only after the current clip's actions complete.
				m_iCurrentFlameyAnim = FLAMEY_ANIM_IDLE;
				m_iNextFlameyAnim = FLAMEY_ANIM_IDLE;
				
				// Each table registers ids 0 to 21 with integer weights, one id for each of the 22
				// strip positions. GetNewReelStop maps a drawn id to a stop with (id + 20) % 22.
				// Reel 0's weights sum to 3840: ids 1–7 have 240 each (1680), ids 8–10 have 359
				// each (1077), ids 11–19 have 120 each (1080), and ids 0, 20 and 21 have 1 each.
				pwtReelProbs[0] = new PhantomWeightTable();
				pwtReelProbs[0].Add(0, 1);
				pwtReelProbs[0].Add(1, 240);
				pwtReelProbs[0].Add(2, 240);
				pwtReelProbs[0].Add(3, 240);
				pwtReelProbs[0].Add(4, 240);
				pwtReelProbs[0].Add(5, 240);
				pwtReelProbs[0].Add(6, 240);
				pwtReelProbs[0].Add(7, 240);
				pwtReelProbs[0].Add(8, 359);
				pwtReelProbs[0].Add(9, 359);
				pwtReelProbs[0].Add(10, 359);
				pwtReelProbs[0].Add(11, 120);
				pwtReelProbs[0].Add(12, 120);
				pwtReelProbs[0].Add(13, 120);
				pwtReelProbs[0].Add(14, 120);
				pwtReelProbs[0].Add(15, 120);
				pwtReelProbs[0].Add(16, 120);
				pwtReelProbs[0].Add(17, 120);
				pwtReelProbs[0].Add(18, 120);
				pwtReelProbs[0].Add(19, 120);
				pwtReelProbs[0].Add(20, 1);
				pwtReelProbs[0].Add(21, 1);
	
				// Reel 1's weights sum to 61: ids 0–8 at 2 each (18), ids 9–12 at 4 (16), ids
				// 13–15 at 1 (3) and ids 16–21 at 4 (24).
				pwtReelProbs[1] = new PhantomWeightTable();
				pwtReelProbs[1].Add(0, 2);
				pwtReelProbs[1].Add(1, 2);
				pwtReelProbs[1].Add(2, 2);
				pwtReelProbs[1].Add(3, 2);
				pwtReelProbs[1].Add(4, 2);
				pwtReelProbs[1].Add(5, 2);
				pwtReelProbs[1].Add(6, 2);
				pwtReelProbs[1].Add(7, 2);
				pwtReelProbs[1].Add(8, 2);
				pwtReelProbs[1].Add(9, 4);
				pwtReelProbs[1].Add(10, 4);
				pwtReelProbs[1].Add(11, 4);
				pwtReelProbs[1].Add(12, 4);
				pwtReelProbs[1].Add(13, 1);
				pwtReelProbs[1].Add(14, 1);
				pwtReelProbs[1].Add(15, 1);
				pwtReelProbs[1].Add(16, 4);
				pwtReelProbs[1].Add(17, 4);
				pwtReelProbs[1].Add(18, 4);
				pwtReelProbs[1].Add(19, 4);
				pwtReelProbs[1].Add(20, 4);
				pwtReelProbs[1].Add(21, 4);
	
				// Reel 2 also sums to 61: ids 0–6 at 2 (14), ids 7–11 at 4 (20), ids 12–14 at 1
				// (3), ids 15–19 at 4 (20) and ids 20–21 at 2 (4).
				pwtReelProbs[2] = new PhantomWeightTable();
				pwtReelProbs[2].Add(0, 2);
				pwtReelProbs[2].Add(1, 2);
				pwtReelProbs[2].Add(2, 2);
				pwtReelProbs[2].Add(3, 2);
				pwtReelProbs[2].Add(4, 2);
				pwtReelProbs[2].Add(5, 2);
				pwtReelProbs[2].Add(6, 2);
				pwtReelProbs[2].Add(7, 4);
				pwtReelProbs[2].Add(8, 4);
				pwtReelProbs[2].Add(9, 4);
				pwtReelProbs[2].Add(10, 4);
				pwtReelProbs[2].Add(11, 4);
				pwtReelProbs[2].Add(12, 1);
				pwtReelProbs[2].Add(13, 1);
				pwtReelProbs[2].Add(14, 1);
				pwtReelProbs[2].Add(15, 4);
				pwtReelProbs[2].Add(16, 4);
				pwtReelProbs[2].Add(17, 4);
				pwtReelProbs[2].Add(18, 4);
				pwtReelProbs[2].Add(19, 4);
				pwtReelProbs[2].Add(20, 2);
				pwtReelProbs[2].Add(21, 2);
	
				// Reel 3 sums to 32: ids 0–2 at 2 (6), ids 3–14 at 1 (12) and ids 15–21 at 2 (14).
				pwtReelProbs[3] = new PhantomWeightTable();
				pwtReelProbs[3].Add(0, 2);
				pwtReelProbs[3].Add(1, 2);
				pwtReelProbs[3].Add(2, 2);
				pwtReelProbs[3].Add(3, 1);
				pwtReelProbs[3].Add(4, 1);
				pwtReelProbs[3].Add(5, 1);
				pwtReelProbs[3].Add(6, 1);
				pwtReelProbs[3].Add(7, 1);
				pwtReelProbs[3].Add(8, 1);
				pwtReelProbs[3].Add(9, 1);
				pwtReelProbs[3].Add(10, 1);
				pwtReelProbs[3].Add(11, 1);
				pwtReelProbs[3].Add(12, 1);
				pwtReelProbs[3].Add(13, 1);
				pwtReelProbs[3].Add(14, 1);
				pwtReelProbs[3].Add(15, 2);
				pwtReelProbs[3].Add(16, 2);
				pwtReelProbs[3].Add(17, 2);
				pwtReelProbs[3].Add(18, 2);
				pwtReelProbs[3].Add(19, 2);
				pwtReelProbs[3].Add(20, 2);
				pwtReelProbs[3].Add(21, 2);
	
				// Reel 4 sums to 34: ids 0–10 at 2 (22), ids 11–20 at 1 (10) and id 21 at 2.
				pwtReelProbs[4] = new PhantomWeightTable();
				pwtReelProbs[4].Add(0, 2);
				pwtReelProbs[4].Add(1, 2);
				pwtReelProbs[4].Add(2, 2);
				pwtReelProbs[4].Add(3, 2);
				pwtReelProbs[4].Add(4, 2);
				pwtReelProbs[4].Add(5, 2);
				pwtReelProbs[4].Add(6, 2);
				pwtReelProbs[4].Add(7, 2);
				pwtReelProbs[4].Add(8, 2);
				pwtReelProbs[4].Add(9, 2);
				pwtReelProbs[4].Add(10, 2);
				pwtReelProbs[4].Add(11, 1);
				pwtReelProbs[4].Add(12, 1);
				pwtReelProbs[4].Add(13, 1);
				pwtReelProbs[4].Add(14, 1);
				pwtReelProbs[4].Add(15, 1);
				pwtReelProbs[4].Add(16, 1);
				pwtReelProbs[4].Add(17, 1);
				pwtReelProbs[4].Add(18, 1);
				pwtReelProbs[4].Add(19, 1);
				pwtReelProbs[4].Add(20, 1);
				pwtReelProbs[4].Add(21, 2);
			}
	
			/// <summary>
			/// Gives ranks 0 to 7 to eight symbols, with LOGO, the wild, at rank 0. BONUS, HARP and
			/// MANDOLIN receive no rank here and keep whatever base.InitSymbolPays left.
			/// </summary>
			public override void InitSymbolPays ()
			{
				base.InitSymbolPays ();
	
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_LOGO] = 0;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_FIDDLER] = 1;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_DANCERS] = 2;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_RING] = 3;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_SHIELD] = 4;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_CROSS] = 5;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_COFFEE] = 6;
				iSymbolRank [REELS_OF_DUBLIN_SYMBOL_PINTS] = 7;
	
				// Each symbol gets five pay amounts. BONUS and LOGO are the only ones with a
				// nonzero second amount. SetScatterPayout reads the BONUS row with GetSymbolPayout
				// using the scatter count and scales it by the whole line bet.
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_BONUS, 0, 2, 5, 20, 100);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_PINTS, 0, 0, 5, 20, 100);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_DANCERS, 0, 0, 20, 75, 300);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_FIDDLER, 0, 0, 25, 150, 1000);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_RING, 0, 0, 20, 75, 300);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_HARP, 0, 0, 5, 20, 100);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_LOGO, 0, 10, 200, 1000, 10000);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_MANDOLIN, 0, 0, 5, 20, 100);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_COFFEE, 0, 0, 5, 20, 100);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_SHIELD, 0, 0, 15, 50, 250);
				AddSymbolPay (REELS_OF_DUBLIN_SYMBOL_CROSS, 0, 0, 10, 50, 200);
			}
	
			/// <summary>
			/// Appends this game's loader after the base class's entries, so it runs as one more
			/// step of InitCoroutineQueue.
			/// </summary>
			public override void AddInitAssetBundlesMethods ()
			{
				base.AddInitAssetBundlesMethods ();
				InitCoroutineQueue.Add (InitAssetBundles ());
			}
			
			/// <summary>
			/// Coroutine that loads every bundle asset the game needs, then releases the bundle and
			/// reports completion to the init queue.
			/// </summary>
			private IEnumerator InitAssetBundles ()
			{
				bundle = new PhantomAssetBundle ();
				bundle.Init ("ReelsOfDublin.unity3d", ReelsOfDublinSlotGameBundleVersion);
	
				// Yields once per frame until the bundle can serve loads. Any Load call made
				// before that point would run against a bundle that is not ready.
				while (!bundle.ReadyForLoad()) {
					yield return null;
				}

				// JsonText and JsonTexture are passed to jsonData.Load as a pair. Index 0 of one
				// array goes with index 0 of the other, so the two arrays must stay aligned.
				JsonText[0] = "ReelsoDublin0";
				JsonText[1] = "ReelsoDublin1";
		
				JsonTexture[0] = bundle.Load<Texture2D>("ReelsoDublin0");
				JsonTexture[1] = bundle.Load<Texture2D>("ReelsoDublin1");

				jsonData = new PhantomJSONData();
				jsonData.Load(bundle, JsonText, string.Empty, JsonTexture);
	
				// Reel plates are loaded only when CONFIG_drawSkittles is off. The free-spin plate
				// reuses the same texture name.
				if (!CONFIG_drawSkittles)
				{
					reelPlateTexture = bundle.Load<Texture2D>("HotHotReelPlate");
					freeSpinReelPlateTexture = bundle.Load<Texture2D>("HotHotReelPlate");
				}
				
				helpPageBackgroundTexture = bundle.Load<Texture2D>("HelpBack_ROD");
				
				// Every element of the array starts out null, so all five samples are created
				// before any LoadSound call.
				for (int n=0; n<5; n++)
				{
					m_pSampleBonusTrigger[n] = new PhantomSample();
				}
				
				m_pSampleBonusTrigger[0].LoadSound(bundle, "RODtrigger1");
				m_pSampleBonusTrigger[1].LoadSound(bundle, "RODtrigger2");
				m_pSampleBonusTrigger[2].LoadSound(bundle, "RODtrigger3");
				m_pSampleBonusTrigger[3].LoadSound(bundle, "RODtrigger4");
				m_pSampleBonusTrigger[4].LoadSound(bundle, "RODtrigger5");
					
				sample_bonus_lvl_3				= new PhantomSample();
				sample_bonus_lvl_3.LoadSound 	(bundle, "bonus_lvl_3");
				
				// Runs only after every load above. EndInitCoroutine then lets InitCoroutineQueue
				// continue with its next step.
				bundle.Unload ();
				InitCoroutineQueue.EndInitCoroutine ();
			}
	
			/// <summary>
			/// Help-page textures come from jsonData at a 1280×720 reference size. The banners,
			/// buttons and blink frame are cut from the 1024-pixel texture_HotHotAssets atlas: each
			/// on-screen size is divided by 1280 or 720, and each source rectangle by 1024.
			/// </summary>
			public override void InitPhantomTextures ()
			{
				base.InitPhantomTextures ();
	
				m_pHelpPage1Texture1				= new PhantomTexture(jsonData, "HelpPage1Texture1", 1280, 720);
				m_pHelpPage1Texture2				= new PhantomTexture(jsonData, "HelpPage1Texture2", 1280, 720);
				m_pHelpPage2Texture1				= new PhantomTexture(jsonData, "HelpPage2Texture3", 1280, 720);
				m_pHelpPage2Texture2				= new PhantomTexture(jsonData, "HelpPage2Texture1", 1280, 720);
				m_pHelpPage2Texture3				= new PhantomTexture(jsonData, "HelpPage2Texture2", 1280, 720);
				m_pHelpPage3Texture1				= new PhantomTexture(jsonData, "HelpPage3Texture1", 1280, 720);
				m_pHelpPage3Texture2				= new PhantomTexture(jsonData, "HelpPage3Texture2", 1280, 720);
				m_pHelpPage4Texture1				= new PhantomTexture(jsonData, "HelpPage4Texture1", 1280, 720);
				m_pHelpPage5Texture1				= new PhantomTexture(jsonData, "HelpPage5Texture1", 1280, 720);
				m_pHelpPage5Texture2				= new PhantomTexture(jsonData, "HelpPage5Texture2", 1280, 720);
				m_pHelpPage6Texture1				= new PhantomTexture(jsonData, "HelpPage6Texture1", 1280, 720);
				m_pHelpPage7Texture1				= new PhantomTexture(jsonData, "HelpPage7Texture1", 1280, 720);
				m_pHelpPage7Texture2				= new PhantomTexture(jsonData, "HelpPage7Texture2", 1280, 720);
				m_pHelpPage8Texture1				= new PhantomTexture(jsonData, "HelpPage8Texture1", 1280, 720);
				m_pHelpPage8Texture2				= new PhantomTexture(jsonData, "HelpPage8Texture2", 1280, 720);
	
				// As an example, header 0 is 539×109 pixels. On screen it is 539/1280 ≈ 0.42 of
				// the width and 109/720 ≈ 0.15 of the height. In the atlas its rectangle starts at
				// x 487/1024 and y 297/1024.
				m_pTitleInfoTexture[0] = new PhantomTexture(texture_HotHotAssets, (539.0f/1280.0f), (109.0f/720.0f), new PhantomRect((487.0f/1024.0f), (297.0f/1024.0f), (539.0f/1024.0f), (109.0f/1024.0f)));
				m_pTitleInfoTexture[1] = new PhantomTexture(texture_HotHotAssets, (726.0f/1280.0f), (53.0f/720.0f), new PhantomRect((299.0f/1024.0f), (184.0f/1024.0f), (726.0f/1024.0f), (53.0f/1024.0f)));
				m_pTitleInfoTexture[2] = new PhantomTexture(texture_HotHotAssets, (570.0f/1280.0f), (63.0f/720.0f), new PhantomRect((454.0f/1024.0f), (237.0f/1024.0f), (570.0f/1024.0f), (63.0f/1024.0f)));
	
				m_pRemainingSpinTexture = new PhantomTexture(texture_HotHotAssets, (263.0f/1280.0f), (52.0f/720.0f), new PhantomRect((377.0f/1024.0f), (454.0f/1024.0f), (263.0f/1024.0f), (52.0f/1024.0f)));
				// The three respin banners share x 0 and a size of 376×106, stacked in the atlas
				// at y 400, 506 and 612, each 106 pixels below the last.
				m_pRespinBannerTexture[0] = new PhantomTexture(texture_HotHotAssets, (376.0f/1280.0f), (106.0f/720.0f), new PhantomRect((0.0f/1024.0f), (400.0f/1024.0f), (376.0f/1024.0f), (106.0f/1024.0f)));
				m_pRespinBannerTexture[1] = new PhantomTexture(texture_HotHotAssets, (376.0f/1280.0f), (106.0f/720.0f), new PhantomRect((0.0f/1024.0f), (506.0f/1024.0f), (376.0f/1024.0f), (106.0f/1024.0f)));
				m_pRespinBannerTexture[2] = new PhantomTexture(texture_HotHotAssets, (376.0f/1280.0f), (106.0f/720.0f), new PhantomRect((0.0f/1024.0f), (612.0f/1024.0f), (376.0f/1024.0f), (106.0f/1024.0f)));
	
				m_pCreditsWonTexture = new PhantomTexture(texture_HotHotAssets, (490.0f/1280.0f), (52.0f/720.0f), new PhantomRect((377.0f/1024.0f), (509.0f/1024.0f), (490.0f/1024.0f), (52.0f/1024.0f)));
				// The retrigger texture is divided into three full-width strips 342 pixels tall,
				// starting at y 0, 342 and 684. Each strip is drawn at 160/400 by 95/400.
				m_pRetriggerBannerTexture[0] = new PhantomTexture(texture_FreeSpinRetrigger, (160.0f/400.0f), (95.0f/400.0f), new PhantomRect((0.0f/1024.0f), (0.0f/1024.0f), (1024.0f/1024.0f), (342.0f/1024.0f)));
				m_pRetriggerBannerTexture[1] = new PhantomTexture(texture_FreeSpinRetrigger, (160.0f/400.0f), (95.0f/400.0f), new PhantomRect((0.0f/1024.0f), (342.0f/1024.0f), (1024.0f/1024.0f), (342.0f/1024.0f)));
				m_pRetriggerBannerTexture[2] = new PhantomTexture(texture_FreeSpinRetrigger, (160.0f/400.0f), (95.0f/400.0f), new PhantomRect((0.0f/1024.0f), (684.0f/1024.0f), (1024.0f/1024.0f), (342.0f/1024.0f)));
	
				m_pWildPayBannerTexture = new PhantomTexture (jsonData, "WinsPay8x_ROD", 1280, 720);
				m_pBonusStartButtonTexture = new PhantomTexture(texture_HotHotAssets, (281.0f/1280.0f), (37.0f/720.0f), new PhantomRect((0.0f/1024.0f), (326.0f/1024.0f), (281.0f/1024.0f), (37.0f/1024.0f)));
				m_pBonusStartButtonMOTexture = new PhantomTexture(texture_HotHotAssets, (281.0f/1280.0f), (37.0f/720.0f), new PhantomRect((0.0f/1024.0f), (363.0f/1024.0f), (281.0f/1024.0f), (37.0f/1024.0f)));
				symbolBlinkTexture = new PhantomTexture(texture_HotHotAssets, (147.0f/1280.0f), (84.0f/720.0f), new PhantomRect((724.0f/1024.0f), (409.0f/1024.0f), (147.0f/1024.0f), (84.0f/1024.0f)));
			}
	
			/// <summary>
			/// Builds the symbol sheet from jsonData, one tile map for each of the fourteen mascot
			/// clips, and the two flame-border strips. InitAnimatingTileMaps wraps all of these.
			/// </summary>
			public override void InitPhantomTileMaps ()
			{
				base.InitPhantomTileMaps ();
				
				m_pStaticSymbols					= new PhantomTileMap (jsonData, "ReelSymbols", 1280, 720);
				
				// IDLE and WAVE are built on the same first sheet, and so are POOF_OUT and
				// POOF_IN. The clips that call AddTexture append a second sheet with its own grid
				// and size. The integer pairs in InitAnimatingTileMaps divide up these shared
				// sheets.
				m_pFlameyTilemap[FLAMEY_ANIM_IDLE] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimWave0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_WAVE] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimWave0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_WAVE].AddTexture(texture_FlameyAnimWave1, 4, 4, 1024, 512);
				m_pFlameyTilemap[FLAMEY_ANIM_YUHU] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimYuhu0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_YUHU].AddTexture(texture_FlameyAnimYuhu1, 4, 4, 1024, 512);
				m_pFlameyTilemap[FLAMEY_ANIM_POOF_OUT] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimPoof0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_POOF_IN] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimPoof0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_POOF_IN].AddTexture(texture_FlameyAnimPoof1, 4, 5, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_JUMP] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimJump0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_JUMP].AddTexture(texture_FlameyAnimJump1, 4, 1, 1024, 128);
				m_pFlameyTilemap[FLAMEY_ANIM_WOOP] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimWoop0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_WOOP].AddTexture(texture_FlameyAnimWoop1, 4, 4, 1024, 512);
				m_pFlameyTilemap[FLAMEY_ANIM_BLAST] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimBlast), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_BOW] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimBow0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_BOW].AddTexture(texture_FlameyAnimBow1, 4, 8, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_SHOW_WIN] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimShowWin0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_SHOW_WIN].AddTexture(texture_FlameyAnimShowWin1, 4, 1, 1024, 128);
				m_pFlameyTilemap[FLAMEY_ANIM_THUMBS_UP] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimThumbsUp), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_POINT] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimPoint0), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_POINT].AddTexture(texture_FlameyAnimPoint1, 4, 6, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_BLINK] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimIdleBlink), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				m_pFlameyTilemap[FLAMEY_ANIM_MOVE] = new PhantomTileMap(new PhantomTexture(texture_FlameyAnimIdleMove), (264.0f/1280.0f), (163.0f/720.0f), 254, 126, 4, 8, 1, 1024, 1024);
				
				// Both border maps use texture_FlameFrameAnimation. The long map is 944/1280 of
				// the screen wide and is used by the top and bottom frames. The short map is
				// 590/1280 wide and is used by the two side frames.
				m_pFlameFrameTilemap			= new PhantomTileMap (texture_FlameFrameAnimation, (944.0f/1280.0f), (28.0f/720.0f), 944, 26, 1, 18, 1, 1024, 512);
				m_pFlameFrameTilemapShort		= new PhantomTileMap (texture_FlameFrameAnimation, (590.0f/1280.0f), (28.0f/720.0f), 944, 26, 1, 18, 1, 1024, 512);
			}
			
			/// <summary>
			/// Wraps the static tile maps in AnimatingTileMap objects: eleven for symbols, fourteen
			/// for the mascot and four for the flame border. InitAnimatingTileMapsOnFocus later
			/// rebinds the same slots.
			/// </summary>
			public override void InitAnimatingTileMaps ()
			{
				base.InitAnimatingTileMaps ();
				animatingSymbolCount = 11;
				animatingSymbols = new AnimatingTileMap[animatingSymbolCount];
				
				// Entries are in the order listed here, not in symbol-id order. For example, slot
				// 1 holds COFFEE (id 8), not PINTS (id 1).
				animatingSymbols[0] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_BONUS, 	0, 0, 30);
				animatingSymbols[1] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_COFFEE, 	0, 0, 30);
				animatingSymbols[2] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_FIDDLER,	0, 0, 30);
				animatingSymbols[3] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_DANCERS,	0, 0, 30);
				animatingSymbols[4] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_RING,	0, 0, 30);
				animatingSymbols[5] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_CROSS,	0, 0, 30);
				animatingSymbols[6] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_PINTS,	0, 0, 30);
				animatingSymbols[7] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_SHIELD,	0, 0, 30);
				animatingSymbols[8] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_MANDOLIN,	0, 0, 30);
				animatingSymbols[9] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_HARP,	0, 0, 30);
				animatingSymbols[10] 				= new AnimatingTileMap (m_pStaticSymbols, null, REELS_OF_DUBLIN_SYMBOL_LOGO,	0, 0, 30);
				
				// Indices 0 to 13 match the FLAMEY_ANIM constants. Clips that share a first sheet
				// use adjoining integer pairs: IDLE uses 0 and 8 while WAVE uses 9 and 44, and
				// POOF_OUT uses 0 and 20 while POOF_IN uses 21 and 49. Change both members of a
				// pair together.
				m_pFlameyAnimTilemap[0] = new AnimatingTileMap(m_pFlameyTilemap[0], 0, 8, 16.0f, false);
				m_pFlameyAnimTilemap[1] = new AnimatingTileMap(m_pFlameyTilemap[1], 9, 44, 16.0f, false);
				m_pFlameyAnimTilemap[2] = new AnimatingTileMap(m_pFlameyTilemap[2], 0, 45, 16.0f, false);
				m_pFlameyAnimTilemap[3] = new AnimatingTileMap(m_pFlameyTilemap[3], 0, 20, 16.0f, false);
				m_pFlameyAnimTilemap[4] = new AnimatingTileMap(m_pFlameyTilemap[4], 21, 49, 16.0f, false);
				m_pFlameyAnimTilemap[5] = new AnimatingTileMap(m_pFlameyTilemap[5], 0, 35, 16.0f, false);
				m_pFlameyAnimTilemap[6] = new AnimatingTileMap(m_pFlameyTilemap[6], 0, 44, 16.0f, false);
				m_pFlameyAnimTilemap[7] = new AnimatingTileMap(m_pFlameyTilemap[7], 0, 26, 16.0f, false);
				m_pFlameyAnimTilemap[8] = new AnimatingTileMap(m_pFlameyTilemap[8], 0, 60, 16.0f, false);
				m_pFlameyAnimTilemap[9] = new AnimatingTileMap(m_pFlameyTilemap[9], 0, 35, 16.0f, false);
				m_pFlameyAnimTilemap[10] = new AnimatingTileMap(m_pFlameyTilemap[10], 0, 16, 16.0f, false);
				m_pFlameyAnimTilemap[11] = new AnimatingTileMap(m_pFlameyTilemap[11], 0, 53, 16.0f, false);
				m_pFlameyAnimTilemap[12] = new AnimatingTileMap(m_pFlameyTilemap[12], 0, 17, 16.0f, false);
				m_pFlameyAnimTilemap[13] = new AnimatingTileMap(m_pFlameyTilemap[13], 0, 26, 16.0f, false);
				
				// Entries 0 and 2 use the long map and entries 1 and 3 the short one, which
				// matches the sprites rotated to 0°/180° and 90°/270°. Border entries pass true as
				// the last argument, while the mascot clips pass false.
				m_pFlameFrameAnimTilemap[0] = new AnimatingTileMap(m_pFlameFrameTilemap, 0, 17, 16.0f, true);
				m_pFlameFrameAnimTilemap[1] = new AnimatingTileMap(m_pFlameFrameTilemapShort, 0, 17, 16.0f, true);
				m_pFlameFrameAnimTilemap[2] = new AnimatingTileMap(m_pFlameFrameTilemap, 0, 17, 16.0f, true);
				m_pFlameFrameAnimTilemap[3] = new AnimatingTileMap(m_pFlameFrameTilemapShort, 0, 17, 16.0f, true);
			}
	
			public override void InitPhantomFonts ()
			{
				base.InitPhantomFonts ();
			}
	
			/// <summary>
			/// Creates every sprite hidden (fade 0) at its screen position. The top flame border is
			/// the only sprite shown and animated at once, and header pop-ins are queued so that
			/// the title appears shortly after start-up.
			/// </summary>
			public override void InitPhantomSprites ()
			{
				base.InitPhantomSprites ();
	
				m_pFlameySprite[FLAMEY_ANIM_IDLE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_IDLE]);
				m_pFlameySprite[FLAMEY_ANIM_WAVE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_WAVE]);
				m_pFlameySprite[FLAMEY_ANIM_YUHU] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_YUHU]);
				m_pFlameySprite[FLAMEY_ANIM_POOF_OUT] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_OUT]);
				m_pFlameySprite[FLAMEY_ANIM_POOF_IN] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_IN]);
				m_pFlameySprite[FLAMEY_ANIM_JUMP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_JUMP]);
				m_pFlameySprite[FLAMEY_ANIM_WOOP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_WOOP]);
				m_pFlameySprite[FLAMEY_ANIM_BLAST] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BLAST]);
				m_pFlameySprite[FLAMEY_ANIM_BOW] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BOW]);
				m_pFlameySprite[FLAMEY_ANIM_SHOW_WIN] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_SHOW_WIN]);
				m_pFlameySprite[FLAMEY_ANIM_THUMBS_UP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_THUMBS_UP]);
				m_pFlameySprite[FLAMEY_ANIM_POINT] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POINT]);
				m_pFlameySprite[FLAMEY_ANIM_BLINK] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BLINK]);
				m_pFlameySprite[FLAMEY_ANIM_MOVE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_MOVE]);
				// The bound 14 equals the number of FLAMEY_ANIM constants. All clips share one
				// midpoint, 0.765625 × 1280 = 980 pixels across, so switching clips in
				// RenderFlamey never moves the mascot.
				for (int i=0; i<14; i++)
				{
					m_pFlameySprite[i].SetMidPosition(0.765625f, 0.12986112f);
					m_pFlameySprite[i].SetFadeLevel(0);
				}
				
				m_pTitleInfoSprite[0] = new PhantomSprite(m_pTitleInfoTexture[0]);
				m_pTitleInfoSprite[1] = new PhantomSprite(m_pTitleInfoTexture[1]);
				m_pTitleInfoSprite[2] = new PhantomSprite(m_pTitleInfoTexture[2]);
				
				m_pTitleInfoSprite[0].SetFadeLevel(0);
				m_pTitleInfoSprite[1].SetFadeLevel(0);
				m_pTitleInfoSprite[2].SetFadeLevel(0);
				
				m_pTitleInfoSprite[0].SetMidPosition(0.49765626f, 0.17430556f);
				m_pTitleInfoSprite[1].SetMidPosition(0.47460938f, 0.07083333f);
				m_pTitleInfoSprite[2].SetMidPosition(0.46953124f, 0.16319445f);
				
				// Header 1 fades in from +250 ms and grows from scale 0 to 1.0 over 500 ms. Header
				// 0 grows to 1.1 over 450 ms, then shrinks back to 1.0 in 50 ms starting at +700,
				// which is 250 + 450. Header 2 stays hidden.
				m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
				m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
				m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.0f, 500);
				m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.1f, 450);
				m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+700, 1.1f, 1.0f, 50);
				
				// A single strip is rotated to frame the reels: sprite 0 at the top, 1 on the left
				// (x 0.142), 2 at the bottom and 3 on the right (x 0.858). The side sprites use
				// the short map.
				m_pFlameFrameSprite[0] = new PhantomSprite(m_pFlameFrameAnimTilemap[0]);
				m_pFlameFrameSprite[1] = new PhantomSprite(m_pFlameFrameAnimTilemap[1]);
				m_pFlameFrameSprite[2] = new PhantomSprite(m_pFlameFrameAnimTilemap[2]);
				m_pFlameFrameSprite[3] = new PhantomSprite(m_pFlameFrameAnimTilemap[3]);
				
				m_pFlameFrameSprite[0].SetFadeLevel(0);
				m_pFlameFrameSprite[1].SetFadeLevel(0);
				m_pFlameFrameSprite[2].SetFadeLevel(0);
				m_pFlameFrameSprite[3].SetFadeLevel(0);
				
				m_pFlameFrameSprite[0].SetRotation(0);
				m_pFlameFrameSprite[1].SetRotation(90.0f);
				m_pFlameFrameSprite[2].SetRotation(180.0f);
				m_pFlameFrameSprite[3].SetRotation(270.0f);
				
				m_pFlameFrameSprite[0].SetMidPosition(0.5f, 0.82361114f);
				m_pFlameFrameSprite[1].SetMidPosition(0.1421875f, 0.4375f);
				m_pFlameFrameSprite[2].SetMidPosition(0.5f, 0.043055557f);
				m_pFlameFrameSprite[3].SetMidPosition(0.8578125f, 0.4375f);
				
				// Only the top border starts visible and animating. InitBonus and
				// InitFreeSpinsTriggered bring in sprites 1 to 3, and TransitionOutOfFreeSpins or
				// the end of a respin removes them.
				m_pFlameFrameSprite[0].SetFadeLevel(1);
				m_pFlameFrameSprite[0].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				
				m_pRemainingSpinSprite = new PhantomSprite(m_pRemainingSpinTexture);
				m_pRemainingSpinSprite.SetFadeLevel(0);
				m_pRemainingSpinSprite.SetMidPosition(0.540625f, 0.2f);
				
				// Text sprites start with an empty string. RenderReelPlateLayer writes the spin
				// count on every frame, and TransitionOutOfFreeSpins writes the credit total.
				m_pRemainingSpinTextSprite = new PhantomSprite(string.Empty, torvovanHHSJMessageFont);
				m_pRemainingSpinTextSprite.SetFadeLevel(0);
				m_pRemainingSpinTextSprite.SetMidPosition(0.4296875f, 0.14444445f);
				m_pRemainingSpinTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
				m_pRemainingSpinTextSprite.SetScale(1.2f);
				
				// All three respin banners share one midpoint. InitBonus and UpdateBonus fade
				// entries 0 and 1.
				m_pRespinBannerSprite[0] = new PhantomSprite(m_pRespinBannerTexture[0]);
				m_pRespinBannerSprite[1] = new PhantomSprite(m_pRespinBannerTexture[1]);
				m_pRespinBannerSprite[2] = new PhantomSprite(m_pRespinBannerTexture[2]);
				
				m_pRespinBannerSprite[0].SetFadeLevel(0);
				m_pRespinBannerSprite[1].SetFadeLevel(0);
				m_pRespinBannerSprite[2].SetFadeLevel(0);
				
				m_pRespinBannerSprite[0].SetMidPosition(0.49296874f, 0.13194445f);
				m_pRespinBannerSprite[1].SetMidPosition(0.49296874f, 0.13194445f);
				m_pRespinBannerSprite[2].SetMidPosition(0.49296874f, 0.13194445f);
				
				m_pCreditsWonSprite = new PhantomSprite(m_pCreditsWonTexture);
				m_pCreditsWonSprite.SetFadeLevel(0);
				m_pCreditsWonSprite.SetMidPosition(0.540625f, 0.2f);
				
				m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, torvovanHHSJMessageFont);
				m_pCreditsWonTextSprite.SetFadeLevel(0);
				m_pCreditsWonTextSprite.SetMidPosition(0.540625f, 0.097222224f);
				m_pCreditsWonTextSprite.SetScale(1.2f);
				
				// The three retrigger strips sit at the same midpoint. The retrigger timelines
				// fade strips 0 and 1 over each other.
				for (int h=0; h<3; h++)
				{
					m_pRetriggerBannerSprite[h] = new PhantomSprite(m_pRetriggerBannerTexture[h]);
					m_pRetriggerBannerSprite[h].SetFadeLevel(0);
					m_pRetriggerBannerSprite[h].SetMidPosition(0.49765626f, 0.14375f);
				}
				
				m_pWildPayBannerSprite = new PhantomSprite (m_pWildPayBannerTexture);
				m_pWildPayBannerSprite.SetFadeLevel (0);
				m_pWildPayBannerSprite.SetMidPosition (0.5179688f, 0.097222224f);
				
				// The button and its mouse-over image overlap at the same position and scale
				// (1.8). RenderGameOverlay pulses the overlay only while the button itself is
				// visible.
				m_pBonusStartButtonSprite		= new PhantomSprite(m_pBonusStartButtonTexture);
				m_pBonusStartButtonMOSprite		= new PhantomSprite(m_pBonusStartButtonMOTexture);
				
				m_pBonusStartButtonSprite.SetFadeLevel(0);
				m_pBonusStartButtonMOSprite.SetFadeLevel(0);
				
				m_pBonusStartButtonSprite.SetMidPosition(0.52f, 0.4f);
				m_pBonusStartButtonMOSprite.SetMidPosition(0.52f, 0.4f);
				
				m_pBonusStartButtonSprite.SetScale(1.8f);
				m_pBonusStartButtonMOSprite.SetScale(1.8f);
				
				// There is one blink sprite per reel, not per cell. BlinkSymbols moves it onto
				// that reel's bonus symbol.
				for (int i=0; i<5; i++)
				{
					symbolBlinkSprite[i] = new PhantomSprite(symbolBlinkTexture);
					symbolBlinkSprite[i].SetFadeLevel(0);
				}
			}
	
			public override void InitPhantomTexts ()
			{
				base.InitPhantomTexts ();
			}
	
			public override PhantomSample GetFreeSpinMusicSoundFilename ()
			{
				return sample_bonus_lvl_3;
			}
	
			/// <summary>
			/// Random.Range with int bounds excludes the upper bound, so this returns one of
			/// entries 0, 1 and 2.
			/// </summary>
			public override PhantomSample GetStoryboardMusicFilename ()
			{
				return sampleNorvaTix[Random.Range(0,3)];
			}
	
			/// <summary>
			/// Computes the stake shown on the dashboard and broadcasts it every frame. For
			/// example, 2 per line on 20 lines is 40; with the feature on, the 10-unit feature bet
			/// adds 2 × 10 = 20, for 60. During free spins the win shown is the running free-spin
			/// total, not the last spin's win.
			/// </summary>
			public override void UpdateGame ()
			{
				UpdateSlot ();
				
				long iCurrentTotalPayboxBet		= m_iBetPerLine * m_iPaylinesBetCount;
				if (bHotHotFeatureActive)
				{
					m_iFeatureBet				= 10;
					iCurrentTotalPayboxBet		+= m_iBetPerLine * m_iFeatureBet;
				}
				else
				{
					m_iFeatureBet				= 0;
				}
				
				// Among the flags sent, the spin button is live only when input is enabled and the
				// reels screen is showing. Cash-out additionally needs OkToFireCashOut.
				SlotEventDispatcher.Broadcast(new SlotEventDashInfo 
				(
					m_iPaylinesBetCount,
					m_iBetPerLine,
					iCurrentTotalPayboxBet,
					m_iCredits,
					m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount,
					m_iNumberOfFreeSpins,
					!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
					m_eRenderState == RenderStates.SHOWING_REELS,
					bHotHotFeatureActive,
					m_strEncouragementText,
					!m_bDoingSkillStop,
					!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
					m_eGameState == GameStates.SPINNING_REELS
					)
				);
			}
	
			public override void Draw ()
			{
				base.Draw ();
			}
	
			/// <summary>
			/// Each strip has 22 symbols and exactly one BONUS, so a reel can show at most one
			/// bonus symbol and the total on screen runs from 0 to 5. LOGO appears once on each of
			/// the first four strips and twice on the fifth.
			/// </summary>
			public override void InitReelProbs ()
			{
				base.InitReelProbs ();
	
				int[] reel_1 = new int[22]
				{
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_BONUS,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_DANCERS
				};
	
				int[] reel_2 = new int[22]
				{
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_BONUS,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_DANCERS
				};
	
				int[] reel_3 = new int[22]
				{
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_BONUS,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_CROSS
				};
	
				int[] reel_4 = new int[22]
				{
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_BONUS,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_PINTS
				};
	
				int[] reel_5 = new int[22]
				{
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_FIDDLER,
					REELS_OF_DUBLIN_SYMBOL_MANDOLIN,
					REELS_OF_DUBLIN_SYMBOL_DANCERS,
					REELS_OF_DUBLIN_SYMBOL_LOGO,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_SHIELD,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_BONUS,
					REELS_OF_DUBLIN_SYMBOL_HARP,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_PINTS,
					REELS_OF_DUBLIN_SYMBOL_CROSS,
					REELS_OF_DUBLIN_SYMBOL_COFFEE,
					REELS_OF_DUBLIN_SYMBOL_RING,
					REELS_OF_DUBLIN_SYMBOL_SHIELD
				};
	
	
				// Each reel gets its strip and a random start position from 0 to 21 (the int
				// Random.Range excludes 22). Outcomes later come from GetNewReelStop, not from
				// this call.
				slotReels[0].InitReelStrip(reel_1, 22);
				slotReels[0].SetReelPosition(Random.Range(0, 22));
				
				slotReels[1].InitReelStrip(reel_2, 22);
				slotReels[1].SetReelPosition(Random.Range(0, 22));
				
				slotReels[2].InitReelStrip(reel_3, 22);
				slotReels[2].SetReelPosition(Random.Range(0, 22));
				
				slotReels[3].InitReelStrip(reel_4, 22);
				slotReels[3].SetReelPosition(Random.Range(0, 22));
				
				slotReels[4].InitReelStrip(reel_5, 22);
				slotReels[4].SetReelPosition(Random.Range(0, 22));
			}
	
			/// <summary>
			/// LOGO (id 6) acts as the wild. GetWildMultiplier sets the multiplier it applies.
			/// </summary>
			public override int GetWildSymbol ()
			{
				return REELS_OF_DUBLIN_SYMBOL_LOGO;
			}
	
			/// <summary>
			/// BONUS is both the scatter and the free-spin symbol, so the scatter pay, free-spin
			/// triggers, respins and trigger sounds all count the same symbol.
			/// </summary>
			public override int GetScatterSymbol ()
			{
				return REELS_OF_DUBLIN_SYMBOL_BONUS;
			}
	
			public override int GetFreeSpinSymbol ()
			{
				return REELS_OF_DUBLIN_SYMBOL_BONUS;
			}
	
			/// <summary>
			/// CROSS has the highest symbol id, 10, one below the 11 returned by GetSymbolCount.
			/// </summary>
			public override int GetLastSymbol ()
			{
				return REELS_OF_DUBLIN_SYMBOL_CROSS;
			}
	
			public override int GetSymbolCount ()
			{
				return REELS_OF_DUBLIN_SYMBOL_MAX_SYMBOL_ENUM;
			}
	
			public override void UpdateFreeSpinsPayingOutState ()
			{
				base.UpdateFreeSpinsPayingOutState ();
			}
	
			/// <summary>
			/// No symbol has a landing sound, and PlaySymbolLandingSound below does nothing.
			/// </summary>
			public override bool SymbolHasSound (int symbol)
			{
				return false;
			}
	
			public override void PlaySymbolLandingSound (int reel, int row)
			{
			}
	
			/// <summary>
			/// After the base class pays the lines, any win restarts the matching header pop-in if
			/// that header is hidden, and it picks the mascot's next reaction.
			/// </summary>
			public override void DoPaylinePayouts ()
			{
				base.DoPaylinePayouts ();
				
				if (GetTotalWinAmount () > 0) {
					if (bHotHotFeatureActive) {
						if (m_pTitleInfoSprite [2].GetFadeLevel () == 0) {
							m_pTitleInfoSprite [0].SetFadeLevel (0);
							m_pTitleInfoSprite [1].SetFadeLevel (0);
							m_pTitleInfoSprite [2].SetFadeLevel (0);
							m_pTitleInfoSprite [1].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
							m_pTitleInfoSprite [1].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 500.0f);
	
							m_pTitleInfoSprite [2].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
							m_pTitleInfoSprite [2].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.1f, 450.0f);
							m_pTitleInfoSprite [2].QueueScale (PhantomUtil.PhantomGetTimeMS () + 450, 1.1f, 1.0f, 50.0f);
						}
						// The int range gives 0 to 9, so JUMP has a 3 in 10 chance, SHOW_WIN 2 in
						// 10, WOOP 2 in 10 and THUMBS_UP 3 in 10.
						switch (Random.Range (0, 10)) {
						case 0:
							m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
							break;
						case 1:
							m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
							break;
						case 2:
							m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
							break;
						case 3:
							m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
							break;
						case 4:
							m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
							break;
						case 5:
							m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
							break;
						case 6:
							m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
							break;
						case 7:
							m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
							break;
						case 8:
							m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
							break;
						case 9:
							m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
							break;
						}
						// A large win overrides the random choice. At 1 per line on 20 lines the
						// threshold is 20 × 1 × 20 = 400, so a 401-credit win picks BOW.
						if (GetTotalWinAmount () > 20 * m_iBetPerLine * m_iPaylinesBetCount) {
							m_iNextFlameyAnim = FLAMEY_ANIM_BOW;
						}
					} else {
						if (m_pTitleInfoSprite [0].GetFadeLevel () == 0) {
							m_pTitleInfoSprite [0].SetFadeLevel (0);
							m_pTitleInfoSprite [1].SetFadeLevel (0);
							m_pTitleInfoSprite [2].SetFadeLevel (0);
							m_pTitleInfoSprite [1].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
							m_pTitleInfoSprite [1].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 500.0f);
	
							m_pTitleInfoSprite [0].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
							m_pTitleInfoSprite [0].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.1f, 450.0f);
							m_pTitleInfoSprite [0].QueueScale (PhantomUtil.PhantomGetTimeMS () + 450, 1.1f, 1.0f, 50.0f);
						}
						// Outside free spins, 4 rolls in 10 take this branch. If POOF_OUT (value
						// 3) is playing, the branch leaves the next clip unchanged, and no big-win
						// BOW check follows on this path.
						if (Random.Range (0, 10) < 4 && !m_bDoingFreeSpins) {
							if (m_iCurrentFlameyAnim != 3) {
								m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
							}
						} else {
							switch (Random.Range (0, 10)) {
							case 0:
								m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
								break;
							case 1:
								m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
								break;
							case 2:
								m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
								break;
							case 3:
								m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
								break;
							case 4:
								m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
								break;
							case 5:
								m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
								break;
							case 6:
								m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
								break;
							case 7:
								m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
								break;
							case 8:
								m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
								break;
							case 9:
								m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
								break;
							}
							if (GetTotalWinAmount () > 20 * m_iBetPerLine * m_iPaylinesBetCount) {
								m_iNextFlameyAnim = FLAMEY_ANIM_BOW;
							}
						}
					}
				}
			}
	
			/// <summary>
			/// During free spins this spends one spin and counts it in the stats. Otherwise
			/// tournament mode forces every line at the maximum bet per line, and the stake is
			/// deducted only outside tournaments.
			/// </summary>
			public override void DoPlayRepeatBet ()
			{
				m_eGameState = GameStates.SPINNING_REELS;
				if (m_bDoingFreeSpins) {
					--m_iNumberOfFreeSpins;
					++m_iStatsFreeSpinCount;
				} else {
					if (m_bTournamentMode) {
						m_iPaylinesBetCount = m_iNumberOfPaylines;
						m_iBetPerLine = m_iMaxBetPerLine;
					}
					UpdatePlacingBetsState ();
					if (!m_bTournamentMode) {
						// Example: 20 lines at 5 per line deducts 100, and with the feature on a
						// further 10 × 5 = 50, for 150 in total.
						m_iCredits -= m_iPaylinesBetCount * m_iBetPerLine;
						
						if (bHotHotFeatureActive)
						{
							m_iCredits -= m_iFeatureBet * m_iBetPerLine;
						}
					}
				}
				// Clean-up runs before the reels start, so the previous spin's state cannot carry
				// into the new one.
				PreSpinCleanUp ();
				SetAllReelsToSpin ();
			}

			/// <summary>
			/// Runs when a respin bonus begins. It blinks the bonus symbols and clears the win
			/// lines. Unless insta-spins are on, it also queues the banner and border fades, starts
			/// the one-second delay and cues the mascot's BLAST.
			/// </summary>
			public override void InitBonus ()
			{
				if (GetCurrentBonusID () == REELS_OF_DUBLIN_BONUS_RESPIN) {
					BlinkSymbols (GetFreeSpinSymbol ());
					
					ClearWinningLines ();
					
					if (!bInstaSpinsEnabled)
					{
						// Timeline from now: the headers fade at +250 ms, respin banner 0 fades in
						// at +750 ms and banner 1 at +1000 ms. The side borders appear at +725 ms
						// and the bottom border at +625 ms.
						m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 250);
						m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 250);
						m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 250);
						
						m_pRespinBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+750, 0, 1, 250);
						m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+1000, 0, 1, 333.3f);
						
						// UpdateBonus waits until 1000 ms have passed since this time before
						// spinning. In insta mode the timer is not reset here, and that wait is
						// skipped.
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
						
						m_pFlameFrameSprite[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						m_pFlameFrameSprite[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						m_pFlameFrameSprite[3].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						
						m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+725, 0, 1, 250);
						m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS()+625, 0, 1, 250);
						m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS()+725, 0, 1, 250);
						
						// Clearing the running clip's queue lets RenderFlamey's completion check
						// pass sooner, so BLAST follows without waiting for the current clip to
						// finish.
						m_pFlameySprite[m_iCurrentFlameyAnim].ClearActionsQueue();
						m_iNextFlameyAnim = FLAMEY_ANIM_BLAST;
						
						m_pSampleBonusTrans.Play();
					}
				}
			}

			/// <summary>
			/// Drives the respin frame by frame. It keeps banner 1 blinking, spins the reels once
			/// after the delay, and once nothing is spinning either awards free spins (three or
			/// more bonus symbols) or ends the effect, then restores the headers.
			/// </summary>
			public override void UpdateBonus ()
			{
				if (GetCurrentBonusID () == REELS_OF_DUBLIN_BONUS_RESPIN) {
					// Each time banner 1's queue empties, a fade toward the opposite level is
					// queued, 500 ms later when hidden and 250 ms later when shown, which keeps
					// the banner blinking.
					if (m_pRespinBannerSprite[1].ActionsComplete() == true)
					{
						if (m_pRespinBannerSprite[1].GetFadeLevel() == 0)
							m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+500, 0, 1, 333.3f);
						if (m_pRespinBannerSprite[1].GetFadeLevel() == 1)
							m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 1, 0, 333.3f);
					}
					
					// bDoneHotHotRespin makes this block run once per respin. The broadcast counts
					// as unpaid, because PaidForSpin returns false while the respin bonus is
					// active.
					if (m_fStateUpdateTimer + 1000 < PhantomUtil.PhantomGetTimeMS ()|| bInstaSpinsEnabled) {
						if (!bDoneHotHotRespin)
						{
							int stopReel = -1;
							SlotEventDispatcher.Broadcast (new SlotEventSpinStarted (m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, 
								m_iMaxBetPerLine, GetTotalBetAmount (true), GetMaxBet (), m_bDoingFreeSpins || !PaidForSpin (), GetTotalFeatureBet (), m_iLinesPerBet));
							// Reels showing no bonus symbol spin, or jump straight to a stop in
							// insta mode. Reels holding one are told not to stop, which leaves
							// them in place.
							for (int rn = 0; rn < 5; rn ++) {
								if (GetNumberOfSymbolsOnReel (rn, GetFreeSpinSymbol (), false) == 0) {
									if (!bInstaSpinsEnabled)
									{
										slotReels [rn].SpinReel (PhantomUtil.PhantomGetTimeMS (), GetNorvaTixDuration (rn), GetNewReelStop (rn), NorvaTixDirections.FORWARDS);
									}
									else
									{
										slotReels[rn].SetReelPosition (GetNewReelStop (rn));
									}
									if (stopReel == -1) {
										stopReel = rn;
									}
								} else {
									slotReels [rn].SetOKToStopSpinning (false);
								}
							}
							// Setting the flag also switches UpdateGameObjects to its respin
							// stopping rules until SetAllReelsToSpin clears it outside a respin.
							m_pSampleRespinMusic.Play ();
							bDoneHotHotRespin = true;
						}
					}
					
					// The respin counts as finished only when no reel reports spinning.
					bool isReelsRespin = false;
					// check if reels are spinning
					for (int n=0; n<5; n++)
					{
						if (slotReels[n].IsSpinning())
						{
							isReelsRespin = true;
						}
					}
					
					if (bDoneHotHotRespin && !isReelsRespin)
					{
						// Three or more bonus symbols after the respin trigger a free-spin award.
						// The two cases below differ by whether free spins are already running.
						if (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
						{
							if (!m_bDoingFreeSpins)
							{
								BonusInformation tmpBonus2 = new BonusInformation ();
								tmpBonus2.bNeedsToShowPaylineInfo = false;
								tmpBonus2.fTimeToShowTriggered = 0;
								tmpBonus2.fTimeToTransitionOutOf = 2000;
								tmpBonus2.eTaskType = BonusRoundTasks.FREE_SPINS;
								tmpBonus2.iUniqueID = REELS_OF_DUBLIN_BONUS_FREE_SPINS;
								// 15 free spins are queued, followed by a PAYOUT task so that the
								// respin's line and scatter wins are paid after the award.
								tmpBonus2.iFreeSpinCount = 15;
								tmpBonus2.m_bUsePayoutTaskQueue = true;
								tmpBonus2.bAddPaylinePayoutsEvent = true;
								tmpBonus2.bAddScatterPayoutsEvent = true;
								tmpBonus2.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor (m_eSlotType);
								tmpBonus2.line.AddWinningSymbol (GetFreeSpinSymbol ());
								tmpBonus2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
								for (int i = 0; i < 5; ++i) {
									for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j) {
										if (GetSymbolImageIndex (i, j) == GetFreeSpinSymbol ()) {
											tmpBonus2.line.AddSymbolOfInterest (i, j);
										}
									}
								}
								AddBonusToQueue (tmpBonus2, GetRelevantTaskQueue ());
								
								BonusInformation tmpBonus1 = new BonusInformation ();
								tmpBonus1.eTaskType = BonusRoundTasks.PAYOUT;
								tmpBonus1.bAddPaylinePayoutsEvent = true;
								tmpBonus1.bAddScatterPayoutsEvent = true;
								AddBonusToQueue (tmpBonus1, GetRelevantTaskQueue ());
							}
							else
							{
								m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
								m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
								m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 500);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1000, 0, 1, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1500, 1, 0, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2000, 0, 1, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2500, 1, 0, 250);
								m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3000, 1, 0, 500);
								m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
								m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
								// Already in free spins, the award is 8 more spins. The banners
								// hide the spin counter at 0 ms, blink the retrigger art until
								// 3000 ms, and bring the counter back at 3500 ms.
								m_iNumberOfFreeSpins += 8;
							}
						}
						else
						{
							// Fewer than three bonus symbols: the side and bottom borders fade out
							// now and stop animating 250 ms later.
							m_pFlameFrameSprite[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
							m_pFlameFrameSprite[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
							m_pFlameFrameSprite[3].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
							
							m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
							m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
							m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
						}
						
						// Shared close-down for both outcomes: check payouts, swap the respin
						// music for its end sting, clear any pending banner blink and fade both
						// banners out.
						CheckPayoutStatus ();
						m_pSampleRespinMusic.Stop ();
						
						m_pSampleRespinEnd.Play();

						m_pRespinBannerSprite[0].ClearActionsQueue ();
						m_pRespinBannerSprite[1].ClearActionsQueue ();
						
						m_pRespinBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 333.3f);
						m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 333.3f);
						
						// Restores the header as ChangeHHSJHeader does. Header 1 always reappears,
						// header 2 appears when the feature is on, and header 0 appears only at a
						// bet of 1 per line, so at higher bets with the feature off only header 1
						// returns.
						m_pTitleInfoSprite[0].SetFadeLevel(0);
						m_pTitleInfoSprite[1].SetFadeLevel(0);
						m_pTitleInfoSprite[2].SetFadeLevel(0);
						m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
						m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.0f, 500);
	
						if (bHotHotFeatureActive)
						{
							m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
							m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.1f, 450);
							m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS()+700, 1.1f, 1.0f, 50);
							if (m_iCurrentFlameyAnim != 3)
							{
								m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
							}
						}
						else if (m_iBetPerLine == 1)
						{
							m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
							m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.1f, 450);
							m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+700, 1.1f, 1.0f, 50);
							if (m_iCurrentFlameyAnim != 3)
							{
								m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
							}
						}
					}
				}
			}

			/// <summary>
			/// Pays scatters from the total BONUS count across all reels, scaled by the whole line
			/// bet.
			/// </summary>
			public override void SetScatterPayout ()
			{
				WinningLineInfo scatterPayout = new WinningLineInfo ();
				int iNumScatter = GetTotalNumberOfSymbolsOnReels (GetScatterSymbol ());
				// Holds the count within 0 to 5, the range of the pay table and of the
				// one-BONUS-per-strip layout.
				iNumScatter = Mathf.Clamp (iNumScatter, 0, 5);
				
				long scatterPayoutAmount = GetSymbolPayout (GetScatterSymbol (), iNumScatter) * m_iBetPerLine * m_iPaylinesBetCount;

				// if starting respin, symbols land
				if (preRespin && bHotHotFeatureActive)
				{
					// preRespin is set by HandleReelLandedEvent when two to four bonus symbols
					// land with the feature on. It zeroes one scatter pay and is then cleared, so
					// the next evaluation pays normally.
					scatterPayoutAmount = 0;
					preRespin = false;
				}
				
				// A zero amount adds no line, which includes the case where the pay table gives
				// nothing for the count, such as a single BONUS.
				if (scatterPayoutAmount > 0) {
					scatterPayout.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					scatterPayout.paylineIndex = -1;
					scatterPayout.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor (m_eSlotType);
					// Example: if the table gives 5 for the count at 2 per line on 20 lines, the
					// amount is 5 × 2 × 20 = 200, which is then multiplied by
					// GetMultiplierForPayout and m_iPowerMultiplier.
					scatterPayout.creditsWon = scatterPayoutAmount * GetMultiplierForPayout () * m_iPowerMultiplier;
					scatterPayout.winningSymbolCount = iNumScatter;
					scatterPayout.ClearWinningSymbols ();
					scatterPayout.AddWinningSymbol (GetScatterSymbol ());
					// Rows are 1-based, from 1 to GetSlotRowCount, and every cell holding the
					// scatter is marked so that it highlights.
					for (int iRn = 0;iRn < m_iNumberOfReels;iRn ++) {
						for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); ++j) {
							if (GetSymbolImageIndex (iRn, j) == GetScatterSymbol ()) {
								scatterPayout.AddSymbolOfInterest (iRn, j);
							}
						}
					}
					scatterPayout.text = "Scatter Paid:" + scatterPayout.creditsWon;
					AddWinningLine (scatterPayout);
					SlotEventDispatcher.Broadcast (new SlotEventScatterPay (iNumScatter, m_bDoingFreeSpins, scatterPayout.creditsWon));
				}
			}

			public override void RenderBonusRound ()
			{
			}

			/// <summary>
			/// Besides the base reset, it stops and hides all five blink sprites so that a blink
			/// cannot continue into the next spin.
			/// </summary>
			public override void ResetSpinBasedVariables ()
			{
				base.ResetSpinBasedVariables ();
				for (int i=0; i<5; i++)
				{
					symbolBlinkSprite[i].ClearActionsQueue ();
					symbolBlinkSprite[i].SetFadeLevel (0);
				}
			}

			/// <summary>
			/// For each reel it scans rows 1 to 3 and, when the symbol is there, moves that reel's
			/// blink sprite onto it and queues three on/off flashes. The strips hold one BONUS
			/// each, so for the bonus symbol there is at most one match per reel.
			/// </summary>
			public void BlinkSymbols (int symbol)
			{
				float currentTime = PhantomUtil.PhantomGetTimeMS ();
				for (int i=0; i <5; i++)
				{
					for (int j=1; j<=3; j++)
					{
						if (GetSymbolImageIndex(i, j) == symbol)
						{
							symbolBlinkSprite[i].SetMidPosition (SlotUtilityFunctions.GetSymbolMidPosition (i, j, m_eSlotType));
							// Each fade lasts 1000 / 40 = 25 ms. The sprite switches on at 0, 1000
							// and 2000 ms and off at 500, 1500 and 2500 ms.
							symbolBlinkSprite[i].QueueFade (currentTime, 0, 1, 1000*(1.0f/40.0f));
							symbolBlinkSprite[i].QueueFade (currentTime+500, 1, 0, 1000*(1.0f/40.0f));
							symbolBlinkSprite[i].QueueFade (currentTime+1000, 0, 1, 1000*(1.0f/40.0f));
							symbolBlinkSprite[i].QueueFade (currentTime+1500, 1, 0, 1000*(1.0f/40.0f));
							symbolBlinkSprite[i].QueueFade (currentTime+2000, 0, 1, 1000*(1.0f/40.0f));
							symbolBlinkSprite[i].QueueFade (currentTime+2500, 1, 0, 1000*(1.0f/40.0f));
						}
					}
				}
			}

			/// <summary>
			/// Decides which free-spin awards are queued before payouts. With the feature on, only
			/// five bonus symbols qualify (two to four go to the respin in
			/// AddPostPayBonusRoundsToQueue). With it off, three or more qualify.
			/// </summary>
			protected override void AddPrePayBonusRoundsToQueue (PhantomArrayList<BonusInformation> pQueue)
			{
				if (bHotHotFeatureActive)
				{
					// Five is the most possible, since each strip has one BONUS.
					if (GetTotalNumberOfSymbolsOnReels (GetFreeSpinSymbol ()) == 5)
					{
						if (!m_bDoingFreeSpins)
						{
							BonusInformation tmpBonus3 = new BonusInformation ();
							tmpBonus3.bNeedsToShowPaylineInfo = false;
							tmpBonus3.fTimeToShowTriggered = 2000;
							tmpBonus3.fTimeToTransitionOutOf = 2000;
							// Insta mode shortens both the trigger display and the transition to
							// 10 ms.
							if (bInstaSpinsEnabled)
							{
								tmpBonus3.fTimeToShowTriggered = 10;
								tmpBonus3.fTimeToTransitionOutOf = 10;
							}
							tmpBonus3.eTaskType = BonusRoundTasks.FREE_SPINS;
							tmpBonus3.iUniqueID = REELS_OF_DUBLIN_BONUS_FREE_SPINS;
							tmpBonus3.iFreeSpinCount = 15;
							tmpBonus3.m_bUsePayoutTaskQueue = true;
							tmpBonus3.bAddPaylinePayoutsEvent = true;
							tmpBonus3.bAddScatterPayoutsEvent = true;
							tmpBonus3.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor (m_eSlotType);
							tmpBonus3.line.AddWinningSymbol (GetFreeSpinSymbol ());
							tmpBonus3.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
							for (int i = 0; i < 5; ++i) {
								for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j) {
									if (GetSymbolImageIndex (i, j) == GetFreeSpinSymbol ()) {
										tmpBonus3.line.AddSymbolOfInterest (i, j);
									}
								}
							}
							AddBonusToQueue (tmpBonus3, pQueue);
						}
						else
						{
							m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
							m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
							if (!bInstaSpinsEnabled)
							{
								m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 500);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1000, 0, 1, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1500, 1, 0, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2000, 0, 1, 250);
								m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2500, 1, 0, 250);
								m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3000, 1, 0, 500);
								m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
								m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
							}
							// A retrigger during free spins adds 8 spins. The banner timeline is
							// skipped in insta mode, but the counter still fades out and is not
							// faded back in here.
							m_iNumberOfFreeSpins += 8;
						}
					}
				}
				else if (GetTotalNumberOfSymbolsOnReels (GetFreeSpinSymbol ()) >= 3) {
					if (!m_bDoingFreeSpins) {
						BonusInformation tmpBonus1 = new BonusInformation ();
						tmpBonus1.bNeedsToShowPaylineInfo = false;
						tmpBonus1.fTimeToShowTriggered = 2000;
						tmpBonus1.fTimeToTransitionOutOf = 2000;
						if (bInstaSpinsEnabled)
						{
							tmpBonus1.fTimeToShowTriggered = 10;
							tmpBonus1.fTimeToTransitionOutOf = 10;
							// In insta mode the start button is treated as already pressed, so
							// UpdateFreeSpinsTriggeredState does not wait for a click.
							bPressedStartButton = true;
						}
						tmpBonus1.eTaskType = BonusRoundTasks.FREE_SPINS;
						tmpBonus1.iUniqueID = REELS_OF_DUBLIN_BONUS_FREE_SPINS;
						tmpBonus1.iFreeSpinCount = 8;
						tmpBonus1.m_bUsePayoutTaskQueue = true;
						tmpBonus1.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor (m_eSlotType);
						tmpBonus1.line.AddWinningSymbol (GetFreeSpinSymbol ());
						tmpBonus1.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						for (int i = 0; i < 5; ++i) {
							for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j) {
								if (GetSymbolImageIndex (i, j) == GetFreeSpinSymbol ()) {
									tmpBonus1.line.AddSymbolOfInterest (i, j);
								}
							}
						}
						AddBonusToQueue (tmpBonus1, pQueue);
					} else {
						m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
						m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 250);
						if (!bInstaSpinsEnabled)
						{
							m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 500);
							m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1000, 0, 1, 250);
							m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+1500, 1, 0, 250);
							m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2000, 0, 1, 250);
							m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+2500, 1, 0, 250);
							m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3000, 1, 0, 500);
							m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
							m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0+3500, 0, 1, 250);
						}
						m_iNumberOfFreeSpins += 8;
					}
				}
			}

			/// <summary>
			/// With the feature on, two to four bonus symbols queue the respin bonus after payouts.
			/// Five symbols are left to AddPrePayBonusRoundsToQueue, and nothing is queued with the
			/// feature off.
			/// </summary>
			protected override void AddPostPayBonusRoundsToQueue (PhantomArrayList<BonusInformation> pQueue)
			{
				if (bHotHotFeatureActive)
				{
					if (GetTotalNumberOfSymbolsOnReels (GetFreeSpinSymbol ()) >= 2 && GetTotalNumberOfSymbolsOnReels (GetFreeSpinSymbol ()) < 5) {
						BonusInformation tmpBonus2 = new BonusInformation ();
						tmpBonus2.bNeedsToShowPaylineInfo = false;
						tmpBonus2.fTimeToShowTriggered = 2000;
						tmpBonus2.fTimeToTransitionOutOf = 2000;
						if (bInstaSpinsEnabled)
						{
							tmpBonus2.fTimeToShowTriggered = 10;
							tmpBonus2.fTimeToTransitionOutOf = 10;
						}				
						tmpBonus2.eTaskType = BonusRoundTasks.BONUS;
						tmpBonus2.iUniqueID = REELS_OF_DUBLIN_BONUS_RESPIN;
						tmpBonus2.m_bUsePayoutTaskQueue = false;
						tmpBonus2.bAddPaylinePayoutsEvent = true;
						tmpBonus2.bAddScatterPayoutsEvent = true;
						tmpBonus2.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor (m_eSlotType);
						tmpBonus2.line.AddWinningSymbol (GetFreeSpinSymbol ());
						tmpBonus2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						for (int i = 0; i < 5; ++i) {
							for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j) {
								if (GetSymbolImageIndex (i, j) == GetFreeSpinSymbol ()) {
									tmpBonus2.line.AddSymbolOfInterest (i, j);
								}
							}
						}
						
						AddBonusToQueue (tmpBonus2, pQueue);
					}
				}
			}

			/// <summary>
			/// Draws the mascot and flame borders, then the headers or free-spin banners, then the
			/// pulsing start button.
			/// </summary>
			public override void RenderGameOverlay ()
			{
				base.RenderGameOverlay ();

				// This rectangle is the reel window. Inside it go the mascot and the top and
				// bottom borders.
				DrawUtils.SetClipRect(new PhantomRect(0.1296875f, 0.023611112f, 0.7375f, 0.8194444f));
				RenderFlamey();
				DrawUtils.UnSetClipRect();

				m_pFlameFrameSprite[0].Update ();
				m_pFlameFrameSprite[1].Update ();
				m_pFlameFrameSprite[2].Update ();
				m_pFlameFrameSprite[3].Update ();
				DrawUtils.SetClipRect(new PhantomRect(0.1296875f, 0.023611112f, 0.7375f, 0.8194444f));
				
				m_pFlameFrameSprite[0].Draw ();
				m_pFlameFrameSprite[2].Draw ();
				
				DrawUtils.UnSetClipRect();
				
				// The side borders are drawn after the clip is removed, so they can extend past
				// the reel window.
				m_pFlameFrameSprite[1].Draw ();
				m_pFlameFrameSprite[3].Draw ();
				
				// Headers and banners are hidden while the big-win sprite is visible. During free
				// spins the counter and wild-pay banner are also hidden while respin banner 0
				// shows.
				if (m_pBigWinSprite.GetFadeLevel () == 0) {
					if (!m_bDoingFreeSpins) {
						m_pTitleInfoSprite [1].Draw ();
						m_pTitleInfoSprite [0].Draw ();
						m_pTitleInfoSprite [2].Draw ();
					} else {
						if (m_pRespinBannerSprite[0].GetFadeLevel() == 0)
						{
							m_pRemainingSpinSprite.Draw();
							m_pRemainingSpinTextSprite.Draw();
							m_pWildPayBannerSprite.Draw ();
						}
						for (int i=0; i<3; i++)
						{
							m_pRetriggerBannerSprite[i].Update();
							m_pRetriggerBannerSprite[i].Draw();
						}
					}
				}
				
				// While the start button is fully shown, the overlay fades between 0 and 1 over
				// 500 ms each time its queue empties. Otherwise the overlay is cleared and hidden.
				m_pBonusStartButtonSprite.Update ();
				m_pBonusStartButtonSprite.Draw ();
				
				m_pBonusStartButtonMOSprite.Update ();
				
				if (m_pBonusStartButtonSprite.GetFadeLevel() == 1)
				{
					if (m_pBonusStartButtonMOSprite.ActionsComplete() == true)
					{
						if (m_pBonusStartButtonMOSprite.GetFadeLevel () == 1)
							m_pBonusStartButtonMOSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 500);
						if (m_pBonusStartButtonMOSprite.GetFadeLevel () == 0)
							m_pBonusStartButtonMOSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 1, 500);
					}
				}
				else
				{
					m_pBonusStartButtonMOSprite.ClearActionsQueue ();
					m_pBonusStartButtonMOSprite.SetFadeLevel (0);
				}
				m_pBonusStartButtonMOSprite.Draw ();
			}

			/// <summary>
			/// Prepares the free-spin intro. It starts the timer, blinks the triggering symbols and
			/// waits for the start button unless insta mode is on. It also brings in the borders
			/// and spin counter and cues the mascot's BLAST.
			/// </summary>
			public override void InitFreeSpinsTriggered ()
			{
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				
				BlinkSymbols (GetFreeSpinSymbol ());
				
				bPressedStartButton = false;
				
				if (bInstaSpinsEnabled)
				{
					bPressedStartButton = true;
				}
				
				if (!bInstaSpinsEnabled)
				{
					m_pSampleFSMusicIntro.Play();
					m_pBonusStartButtonSprite.SetFadeLevel(1);
					
					
					m_pSampleFSMusicLoop.SetFadeIn(1000);
				}
				
				// The borders are started only if the left border is hidden, so a respin that
				// already lit them does not restart them or replay the transition sound.
				if (m_pFlameFrameSprite[1].GetFadeLevel() == 0)
				{
					m_pFlameFrameSprite[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					m_pFlameFrameSprite[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					m_pFlameFrameSprite[3].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					
					m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+725, 0, 1, 250);
					m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS()+625, 0, 1, 250);
					m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS()+725, 0, 1, 250);
					
					m_pSampleBonusTrans.Play();
				}
				
				// The counter grows from 0 to full size over 1000 × 1/2 = 500 ms, and its text is
				// set at once to the spins just awarded.
				m_pRemainingSpinSprite.SetFadeLevel(1);
				m_pRemainingSpinSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0, 1, 1000*(1.0f/2.0f));
				m_pRemainingSpinTextSprite.SetText (m_iNumberOfFreeSpins.ToString ());
				m_pRemainingSpinTextSprite.SetFadeLevel(1);
				
				m_pFlameySprite[m_iCurrentFlameyAnim].ClearActionsQueue();
				m_iNextFlameyAnim = FLAMEY_ANIM_BLAST;
			}

			/// <summary>
			/// Ends the free-spin visuals. It stops the music, removes the side and bottom borders
			/// and hides the counter. It then shows the free-spin total for 1000 ms with a tally
			/// sound.
			/// </summary>
			public override void TransitionOutOfFreeSpins ()
			{
				base.TransitionOutOfFreeSpins ();
				
				StopFreeSpinMusic();
				m_pFlameFrameSprite[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
				m_pFlameFrameSprite[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
				m_pFlameFrameSprite[3].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()+250);
				
				m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
				m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
				m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 0, 250);
				
				m_pRemainingSpinSprite.SetFadeLevel(0);
				m_pRemainingSpinTextSprite.SetFadeLevel(0);
				
				// The total is formatted by PhantomSlotUtil.GetCreditsString using the current
				// denomination, the CONFIG_usingCredits setting and the bet per line.
				m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
				m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 1, 250);
				m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+1000, 1, 0, 250);
				
				m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+0, 0, 1, 250);
				m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+1000, 1, 0, 250);
				
				m_pSampleBonusTally.Play ();
	
			}

			public override bool SymbolAnimatesOnSecondLayer (int symbolType)
			{
				return false;
			}
	
			/// <summary>
			/// Acts only while the current bonus id is 0, the free-spin bonus, and only on the
			/// first press. It swaps the loop music for the outro and hides the button.
			/// UpdateFreeSpinsTriggeredState waits for the outro to finish.
			/// </summary>
			public void CheckForBonusInput ()
			{
				if (GetCurrentBonusID() == 0)
				{
					if (!bPressedStartButton)
					{
						bPressedStartButton = true;
						m_pSampleFSMusicLoop.Stop();
						m_pSampleFSMusicOutro.Play();
						m_pBonusStartButtonSprite.SetFadeLevel(0);
					}
				}
			}

			/// <summary>
			/// A left-button release anywhere counts as pressing the free-spin start button.
			/// </summary>
			public override void HandleInput ()
			{
				base.HandleInput ();
				
				if(Input.GetMouseButtonUp (0))
				{
					CheckForBonusInput();
				}
			}

			/// <summary>
			/// The external max-bet request also presses the start button, after the base class has
			/// handled it.
			/// </summary>
			public override void HandleRequestMaxBetExternal (SlotEvent e)
			{
				base.HandleRequestMaxBetExternal (e);
				CheckForBonusInput();
			}

			/// <summary>
			/// The external repeat-bet request likewise presses the start button after the base
			/// class handles it.
			/// </summary>
			public override void HandleRequestRepeatBetExternal (SlotEvent e)
			{
				base.HandleRequestRepeatBetExternal (e);
				CheckForBonusInput();
			}

			/// <summary>
			/// Runs as each reel lands, in reel order. It updates preRespin, plays a rising trigger
			/// sound for each bonus symbol, cues the mascot when the base game lands two bonus
			/// symbols, and stops the storyboard music on the last reel.
			/// </summary>
			public override void HandleReelLandedEvent (int reel, int row)
			{
				// Worked out before the base handler runs, so that the scatter payout check later
				// sees the flag. The last reel's landing sets its final value.
				int iTemporaryCheck = GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol ());
				if (iTemporaryCheck >= 2 && iTemporaryCheck < 5 && GetCurrentBonusID () != REELS_OF_DUBLIN_BONUS_RESPIN && bHotHotFeatureActive)
				{
					preRespin = true;
				}
				else
				{
					preRespin = false;
				}
				
				base.HandleReelLandedEvent (reel, row);
				
				int scatters = 0;
				
				// Counts the reels from 0 to this one that show a bonus symbol. With one BONUS per
				// strip, that is the number landed so far.
				for (int i=0; i<=reel; i++)
				{
					if (GetNumberOfSymbolsOnReel(i, GetFreeSpinSymbol (), false) > 0)
					{
						scatters++;
					}
				}
				
				// The sample index is that count minus 1. Reels 0 to 2 always play. Reel 3 plays
				// only at a count of 2 or more, and reel 4 only at 3 or more. Example: bonus
				// symbols on reels 0 and 3 play sample 0, then sample 1 when reel 3 lands.
				if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol (), false) > 0)
				{
					if (reel < 3)
					{
						m_pSampleBonusTrigger[scatters-1].Play();
					}
					
					if (reel == 3 && scatters>=2)
					{
						m_pSampleBonusTrigger[scatters-1].Play();
					}
					
					if (reel == 4 && scatters>=3)
					{
						m_pSampleBonusTrigger[scatters-1].Play();
					}
				}
				
				// In the base game with the feature off, exactly two bonus symbols after the last
				// reel cue POINT. Three or more already trigger free spins.
				if (reel == 4 && !m_bDoingFreeSpins && !bHotHotFeatureActive && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol ()) == 2)
				{
					m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
				}
				
				if (reel == 4)
				{
					StopStoryboardMusic(100.0f);
				}
			}

			/// <summary>
			/// The multiplier does not depend on the payline or symbol count: 8 during free spins
			/// and 2 otherwise.
			/// </summary>
			public override int GetWildMultiplier (PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
			{
				if (m_bDoingFreeSpins)
					return 8;
				return 2;
			}

		        /// <summary>
		        /// Credits are converted to the PENNY denomination before the base cash-out runs.
		        /// </summary>
		        public override void DoCashOut ()
			{
				ConvertCreditsToNewDenom (SlotMachineDenominations.PENNY);
				base.DoCashOut ();
			}

			/// <summary>
			/// The five blink sprites are updated and drawn over the symbols on every frame,
			/// including hidden ones.
			/// </summary>
			public override void RenderSymbolOverlayLayer ()
			{
				base.RenderSymbolOverlayLayer ();
				
				for (int i=0; i<5; i++)
				{
					symbolBlinkSprite[i].Update();
					symbolBlinkSprite[i].Draw();
				}
				
			}

			/// <summary>
			/// Updates the header, counter and credit sprites once per frame, then draws the respin
			/// banners and the credit banner over the reel plate.
			/// </summary>
			public override void RenderReelPlateLayer ()
			{
				base.RenderReelPlateLayer ();
				
				m_pTitleInfoSprite [0].Update ();
				m_pTitleInfoSprite [1].Update ();
				m_pTitleInfoSprite [2].Update ();
				
				m_pRemainingSpinSprite.Update ();
				// The counter text is rewritten every frame, so retriggers and spin use show
				// without any extra call.
				m_pRemainingSpinTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
				m_pRemainingSpinTextSprite.Update ();
				
				m_pCreditsWonTextSprite.Update();
				m_pCreditsWonSprite.Update();
				
				// The wild-pay banner copies the counter's fade level, so it appears and
				// disappears with the counter.
				m_pWildPayBannerSprite.SetFadeLevel(m_pRemainingSpinSprite.GetFadeLevel());
				m_pWildPayBannerSprite.Update();
				
				m_pRespinBannerSprite[0].Update();
				m_pRespinBannerSprite[1].Update();
				m_pRespinBannerSprite[2].Update();
				
				m_pRespinBannerSprite[0].Draw ();
				m_pRespinBannerSprite[1].Draw ();
				m_pRespinBannerSprite[2].Draw ();
				
				m_pCreditsWonTextSprite.Draw();
				m_pCreditsWonSprite.Draw();
			}

			/// <summary>
			/// Steps the mascot's current clip. When the clip finishes, it hides the clip, switches
			/// to m_iNextFlameyAnim, starts it, and straight away picks a random next clip. An
			/// outside choice therefore only takes effect if it is written while a clip is playing.
			/// </summary>
			public void RenderFlamey ()
			{
				m_pFlameySprite[m_iCurrentFlameyAnim].Update();
				
				if (m_pFlameySprite[m_iCurrentFlameyAnim].ActionsComplete() == true)
				{
					m_pFlameySprite[m_iCurrentFlameyAnim].SetFadeLevel(0);
					m_pFlameySprite[m_iCurrentFlameyAnim].Update();
					
					// The outgoing clip was hidden and updated first, so two clips never show in
					// the same frame.
					m_iCurrentFlameyAnim = m_iNextFlameyAnim;
					
					m_pFlameySprite[m_iCurrentFlameyAnim].SetFadeLevel(1);
					m_pFlameySprite[m_iCurrentFlameyAnim].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					if (m_iCurrentFlameyAnim == FLAMEY_ANIM_BLAST)
					{
						m_pFlameyGlovesSFX.Play();
					}
					
					m_pFlameySprite[m_iCurrentFlameyAnim].Update();
					
					// POOF_OUT always leads to POOF_IN.
					if (m_iCurrentFlameyAnim == FLAMEY_ANIM_POOF_OUT)
					{
						m_iNextFlameyAnim = FLAMEY_ANIM_POOF_IN;
					}
					else
					{
						// Out of 50 outcomes: 4 give BLINK, 1 YUHU, 3 WAVE, 2 MOVE, and the
						// remaining 40 (10 to 49) give IDLE.
						switch (Random.Range (0, 50))
						{
						case 0:
							m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
							break;
						case 1:
							m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
							break;
						case 2:
							m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
							break;
						case 3:
							m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
							break;
						case 4:
							m_iNextFlameyAnim = FLAMEY_ANIM_YUHU;
							break;
						case 5:
							m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
							break;
						case 6:
							m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
							break;
						case 7:
							m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
							break;
						case 8:
							m_iNextFlameyAnim = FLAMEY_ANIM_MOVE;
							break;
						case 9:
							m_iNextFlameyAnim = FLAMEY_ANIM_MOVE;
							break;
						default:
							m_iNextFlameyAnim = FLAMEY_ANIM_IDLE;
							break;
						}
					}
				}
				
				m_pFlameySprite[m_iCurrentFlameyAnim].Draw();
			}
	
			/// <summary>
			/// Draws one of eight help pages, indexes 0 to 7, which matches m_iNumberOfPaycharts.
			/// Any other index draws only the background and buttons.
			/// </summary>
			public override void RenderPaycharts ()
			{
				helpPageBackground.DrawMid (0.5f, 0.43333334f, null);
				
				switch (m_iCurrentPaychartIndex) {
				case 0:
					m_pHelpPage1Texture1.DrawMid (0.5f, 0.15277778f, null);
					m_pHelpPage1Texture2.DrawMid (0.5f, 0.67638886f, null);
					break;
				case 1:
					m_pHelpPage2Texture1.DrawMid (0.72578126f, 0.09236111f, null);
					m_pHelpPage2Texture2.DrawMid (0.49609375f, 0.18541667f, null);
					m_pHelpPage2Texture3.DrawMid (0.5f, 0.6840278f, null);
					break;
				case 2:
					m_pHelpPage3Texture1.DrawMid (0.5023438f, 0.15555556f, null);
					m_pHelpPage3Texture2.DrawMid (0.50625f, 0.66944444f, null);
					break;
				case 3:
					m_pHelpPage4Texture1.DrawMid (0.49570313f, 0.16319445f, null);
					break;
				case 4:
					m_pHelpPage5Texture1.DrawMid (0.51601565f, 0.14305556f, null);
					m_pHelpPage5Texture2.DrawMid (0.5144531f, 0.6666667f, null);
					break;
				case 5:
					m_pHelpPage6Texture1.DrawMid (0.49609375f, 0.16736111f, null);
					break;
				case 6:
					m_pHelpPage7Texture1.DrawMid (0.51601565f, 0.15625f, null);
					m_pHelpPage7Texture2.DrawMid (0.503125f, 0.67638886f, null);
					break;
				case 7:
					m_pHelpPage8Texture1.DrawMid (0.51171875f, 0.14722222f, null);
					m_pHelpPage8Texture2.DrawMid (0.5f, 0.7013889f, null);
					break;
				default:
					break;
				}
				
				closeMenuButton.Draw ();
				nextPageButton.Draw ();
				previousPageButton.Draw ();
			}

			/// <summary>
			/// Ignored while the reels spin. After the base class toggles the feature, it shows
			/// header 2 and sets the feature bet to 10 when on, or shows header 0 and sets it to 0
			/// when off. In both cases it cues the mascot unless POOF_OUT (3) is playing.
			/// </summary>
			public override void HandleHotHotButton (ButtonEvent e)
			{
				if (m_eGameState != GameStates.SPINNING_REELS)
				{
					base.HandleHotHotButton (e);
					if (bHotHotFeatureActive) {
						m_pTitleInfoSprite [0].SetFadeLevel (0);
						m_pTitleInfoSprite [2].SetFadeLevel (0);
	
						m_pTitleInfoSprite [2].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
						m_pTitleInfoSprite [2].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.1f, 450.0f);
						m_pTitleInfoSprite [2].QueueScale (PhantomUtil.PhantomGetTimeMS () + 450, 1.1f, 1.0f, 50.0f);
						if (m_iCurrentFlameyAnim != 3)
						{
							m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
						}
						m_iFeatureBet = 10;
						sampleHotHotButtonSFX.Play ();
					} else {
						m_pTitleInfoSprite [0].SetFadeLevel (0);
						m_pTitleInfoSprite [2].SetFadeLevel (0);
	
						m_pTitleInfoSprite [0].QueueFade (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.0f, 100.0f);
						m_pTitleInfoSprite [0].QueueScale (PhantomUtil.PhantomGetTimeMS (), 0.0f, 1.1f, 450.0f);
						m_pTitleInfoSprite [0].QueueScale (PhantomUtil.PhantomGetTimeMS () + 450, 1.1f, 1.0f, 50.0f);
						if (m_iCurrentFlameyAnim != 3)
						{
							m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
						}
						m_iFeatureBet = 0;
						m_pFlameyHHSJoffSFX.Play ();
					}
				}
			}

			/// <summary>
			/// When ActivateHHSROnMaxBet is set, changing the line count can switch the feature on
			/// or off through CheckForMaxBetHHSRActivation.
			/// </summary>
			public override void DoBetOnePayline ()
			{
				base.DoBetOnePayline ();
				
				if (ActivateHHSROnMaxBet)
				{
					CheckForMaxBetHHSRActivation();
				}
			}

			/// <summary>
			/// Ignored while spinning. Betting every line switches the feature on, and any fewer
			/// switches it off. ChangeHHSJHeader runs only when the state actually changes.
			/// </summary>
			public void CheckForMaxBetHHSRActivation ()
			{
				if (m_eGameState != GameStates.SPINNING_REELS)
				{
					if (!bHotHotFeatureActive && m_iPaylinesBetCount == m_iNumberOfPaylines)
					{
						bHotHotFeatureActive = true;
						ChangeHHSJHeader();
					}
					else if (bHotHotFeatureActive && m_iPaylinesBetCount != m_iNumberOfPaylines)
					{
						bHotHotFeatureActive = false;
						ChangeHHSJHeader();
					}
				}
			}

			/// <summary>
			/// Hides all three headers, then pops header 1 and either header 2 (feature on) or
			/// header 0 (feature off at 1 per line) in at +250 ms. Header 1's scale runs 0 to 1.0;
			/// the other goes 0 to 1.1 and back to 1.0 at +700 ms.
			/// </summary>
			public void ChangeHHSJHeader ()
			{
				m_pTitleInfoSprite[0].SetFadeLevel(0);
				m_pTitleInfoSprite[1].SetFadeLevel(0);
				m_pTitleInfoSprite[2].SetFadeLevel(0);
				m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
				m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.0f, 500);
				
				if (bHotHotFeatureActive)
				{
					m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
					m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.1f, 450);
					m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS()+700, 1.1f, 1.0f, 50);
					if (m_iCurrentFlameyAnim != 3)
					{
						m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
					}
				}
				else if (m_iBetPerLine == 1)
				{
					m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 0, 1, 100);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+250, 0.0f, 1.1f, 450);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+700, 1.1f, 1.0f, 50);
					if (m_iCurrentFlameyAnim != 3)
					{
						m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
					}
				}
			}

			/// <summary>
			/// When the bet per line becomes 1, header 0 replaces header 2 and the mascot is cued
			/// to POINT.
			/// </summary>
			public override void DoBetOneCredit ()
			{
				base.DoBetOneCredit ();
				
				if (m_iBetPerLine == 1)
				{
					m_pTitleInfoSprite[0].SetFadeLevel(0);
					m_pTitleInfoSprite[2].SetFadeLevel(0);
					m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 1, 100);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+450, 1.1f, 1.0f, 50);
				
					if (m_iCurrentFlameyAnim != 3)
					{
						m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
					}
				}
			}

			/// <summary>
			/// If the feature is off but header 2 is still visible, header 0 replaces it with the
			/// same pop-in.
			/// </summary>
			public override void DoBetOneLessCredit ()
			{
				base.DoBetOneLessCredit ();
				if (!bHotHotFeatureActive && m_pTitleInfoSprite[2].GetFadeLevel() > 0)
				{
					m_pTitleInfoSprite[0].SetFadeLevel(0);
					m_pTitleInfoSprite[2].SetFadeLevel(0);
					m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 1, 100);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
					m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS()+450, 1.1f, 1.0f, 50);
					if (m_iCurrentFlameyAnim != 3)
					{
						m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
					}
				}
			}

			/// <summary>
			/// Starts a normal spin. It broadcasts the spin start, then either sets every stop at
			/// once and fires each landing (insta mode) or spins the reels 150 ms apart. Outside a
			/// respin it then clears bDoneHotHotRespin.
			/// </summary>
			public override void SetAllReelsToSpin ()
			{
				SlotEventDispatcher.Broadcast (new SlotEventSpinStarted (m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, 
					GetTotalBetAmount (true), GetMaxBet (), m_bDoingFreeSpins || !PaidForSpin (), GetTotalFeatureBet (), m_iLinesPerBet));
				
				if (bInstaSpinsEnabled)
				{
					// Landings are fired in reel order with row 0, so HandleReelLandedEvent's
					// running counts work the same as in an animated spin.
					for (int rn = 0; rn < m_iNumberOfReels; ++rn) {
						slotReels[rn].SetReelPosition (GetNewReelStop (rn));
						HandleReelLandedEvent (rn, 0);
					}
					SetAllReelsReadyToStop ();
				}
				else
				{
					StartStoryboardMusic();
					// Set up our reel info
					for (int rn = 0; rn < 5; rn ++) {
						if (bShouldNextSpinBeCheat){
							// Each reel starts 150 ms after the one before it, so reel 4 starts
							// 600 ms after reel 0. When the cheat flag is set, the stops come from
							// iCheatSymbols instead of GetNewReelStop.
							slotReels [rn].SpinReel (PhantomUtil.PhantomGetTimeMS () + 150 * rn, GetNorvaTixDuration (rn), iCheatSymbols[rn], NorvaTixDirections.FORWARDS);
						}
						else{
							slotReels [rn].SpinReel (PhantomUtil.PhantomGetTimeMS () + 150 * rn, GetNorvaTixDuration (rn), GetNewReelStop (rn), NorvaTixDirections.FORWARDS);
						}
					}
					// The flag covers only one spin.
					bShouldNextSpinBeCheat = false;
					PlaySlotSoundEffect (SoundTypes.LEVER_PULL);
				}
				
				// Clearing this flag outside a respin returns UpdateGameObjects to the ordinary
				// stop chain and allows the next respin to spin.
				if (GetCurrentBonusID () != REELS_OF_DUBLIN_BONUS_RESPIN)
				{
					bDoneHotHotRespin = false;
				}
			}

			/// <summary>
			/// Spins a single reel at once, with no stagger, using the weighted stop.
			/// </summary>
			public override void SetReelToSpin (int iReel)
			{
				slotReels [iReel].SpinReel (PhantomUtil.PhantomGetTimeMS (), GetNorvaTixDuration (iReel), GetNewReelStop (iReel), NorvaTixDirections.FORWARDS);
			}

			/// <summary>
			/// Draws an id from the reel's weight table and shifts it by 20 positions around the
			/// 22-stop strip. Id 0 gives stop 20, id 1 gives 21, id 2 gives 0 and id 21 gives 19.
			/// </summary>
			protected override int GetNewReelStop (int reel)
			{
				int iRan = 0;
				
				iRan = pwtReelProbs[reel].GetRandomID();
				
				iRan = (iRan + 20) % 22;
				
				return iRan;
			}

			/// <summary>
			/// During a respin each reel spins 1000 × 2.5 = 2500 ms longer than the base duration.
			/// </summary>
			public override float GetNorvaTixDuration (int reel)
			{
				float baseInc = base.GetNorvaTixDuration(reel);
				
				int curBonusID = GetCurrentBonusID ();
				if (curBonusID == REELS_OF_DUBLIN_BONUS_RESPIN)
				{
					baseInc += 1000 * 2.5f;
				}
				
				return baseInc;
			}

			/// <summary>
			/// Leaves the trigger screen only when three conditions hold: the top bonus's
			/// fTimeToShowTriggered has passed, the start button was pressed, and the outro has
			/// stopped. It then starts free-spin music and play, and resets both timers.
			/// </summary>
			public override void UpdateFreeSpinsTriggeredState ()
			{
				if (PhantomUtil.PhantomGetTimeMS () - m_fStateUpdateTimer > m_CurrentBonusStack.Last ().fTimeToShowTriggered
					&& bPressedStartButton == true && m_pSampleFSMusicOutro.IsPlaying() == false) {
					m_eGameState = GameStates.SHOWING_PAYOUTS;
					m_eRenderState = RenderStates.SHOWING_REELS;
					SetAllSymbolsState (SymbolStates.IDLE);
					ClearWinningLines ();
					StartFreeSpinMusic();
					m_bDoingFreeSpins = true;
					SlotEventDispatcher.Broadcast (new SlotEventFreeSpinsStarted ());
					m_bShownAllWinningPaylines = true;
					m_fStateUpdateTimer = m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS ();
				}
			}

			/// <summary>
			/// Updates reels, saved reels and symbol animations, and grants each reel permission to
			/// stop.
			/// </summary>
			public override void UpdateGameObjects ()
			{
				for (int rn = 0; rn < 5; ++rn) {
					if (slotReels [rn] != null) {
						slotReels [rn].Update ();
					}
	
					if (m_SavedReels [rn] != null) {
						m_SavedReels [rn].Update ();
					}
				}
	
				// Reel 0 may always stop. In a normal spin each reel may stop once the reel before
				// it is done, so the reels stop left to right.
				slotReels [0].SetOKToStopSpinning (true);
				for (int i = 0; i <= 4; i ++)
				{
					if (!bDoneHotHotRespin)
					{
						if (slotReels [i].IsDoneSpinning () == true && i < 4) {
							slotReels [i + 1].SetOKToStopSpinning (true);
						}
					}
					else
					{
						if (slotReels [i].IsDoneSpinning () == true)
						{						
							if (GetNumberOfSymbolsOnReel(i, GetFreeSpinSymbol(), false) == 0)
							{
								if (i < 4)
								{
									slotReels [i + 1].SetOKToStopSpinning (true);
								}
							}
							else
							{
								// True when some earlier reel is still spinning. A finished reel
								// holding a bonus symbol unlocks the next reel only after every
								// reel to its left is done.
								bool everyReelBefore = false;
								for (int j=0; j<i; j++)
								{
									if (slotReels[j].IsDoneSpinning() == false)
									{
										everyReelBefore = true;
									}
								}
								
								if (everyReelBefore == false)
								{
									if (i < 4)
									{
										slotReels [i + 1].SetOKToStopSpinning (true);
									}
								}
							}
						}
						else
						{
							// Picks the lowest-numbered reel still spinning, since the downward
							// loop keeps overwriting the value. If none is spinning, the choice
							// stays at 0.
							int reelToJudge = 0;
							
							for (int j=4; j>=0; j--)
							{
								if (slotReels[j].IsSpinning() == true)
								{
									reelToJudge = j;
								}
							}
							
							// Once that reel's end time is within 3500 ms and it is not yet
							// slowing, it is held and given a 3500 ms slowdown. With 2000 ms left,
							// for example, now + 3500 is past the end time, so the slowdown
							// starts.
							if (slotReels[reelToJudge].bDoingReelSlowDown == false && PhantomUtil.PhantomGetTimeMS() + 1000 * 3.5f > slotReels[reelToJudge].fNorvaTixEndTime)
							{					
								slotReels[reelToJudge].SetOKToStopSpinning(false);
								slotReels[reelToJudge].StartSlowDown(1000 * 3.5f);
							}	
						}
					}
				}

				// The loop relies on animatingSymbolCount never exceeding the animatingSymbols
				// array length.
				for (int symbolTilemapIdx = 0; symbolTilemapIdx < animatingSymbolCount; symbolTilemapIdx++)
				{
					animatingSymbols[symbolTilemapIdx].Update();
				}
	
			}

			public override void Start ()
			{
				base.Start ();
			}	

			/// <summary>
			/// Menu and denomination buttons work only on the reels screen, outside spins and free
			/// spins. They stay disabled while the free-spin start button is visible.
			/// </summary>
			public override void RenderReelPlateButtons ()
			{
				this.changeDenomButton.SetEnabled (m_eRenderState == RenderStates.SHOWING_REELS && m_eGameState != GameStates.SPINNING_REELS && !m_bDoingFreeSpins);
				this.menuButton.SetEnabled (m_eRenderState == RenderStates.SHOWING_REELS && m_eGameState != GameStates.SPINNING_REELS && !m_bDoingFreeSpins);
				
				if (m_pBonusStartButtonSprite.GetFadeLevel() > 0)
				{
					this.menuButton.SetEnabled (false);
					this.changeDenomButton.SetEnabled (false);
				}
			}

			/// <summary>
			/// During payout display, a SPECIFIC_SYMBOLS line such as the scatter keeps restarting
			/// BlinkSymbols whenever no blink is running. Any other line type stops and hides the
			/// blinks.
			/// </summary>
			public override void RenderPaylineLayer ()
			{
				base.RenderPaylineLayer ();
				
				bool fadeLevelIn = false;
				for (int i=0; i<5; i++)
				{
					if (symbolBlinkSprite[i].ActionsComplete() == false)
					{
						fadeLevelIn = true;
					}
				}
				
				if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
					{
						WinningLineInfo pWinningLine = currentWinningLines [m_iCurrentWinningLineIndex];
						if (pWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
						{
							for (int j=0; j<pWinningLine.symbolsOfInterest.Size(); j++)
							{
								if (fadeLevelIn == false)
								{
									BlinkSymbols(GetFreeSpinSymbol());
								}
							}
						}
						else
						{
							for (int i=0; i<5; i++)
							{
								symbolBlinkSprite[i].ClearActionsQueue ();
								symbolBlinkSprite[i].SetFadeLevel (0);
							}
						}
					}
				}
			}

			/// <summary>
			/// Points each animating wrapper back at the current tile maps. The symbol slots here
			/// are indexed by symbol id, and the mascot and border slots use the same pairing as
			/// InitAnimatingTileMaps.
			/// </summary>
			public override void InitAnimatingTileMapsOnFocus ()
			{
				base.InitAnimatingTileMapsOnFocus();
				
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_BONUS].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_LOGO].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_FIDDLER].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_DANCERS].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_RING].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_CROSS].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_PINTS].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_SHIELD].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_HARP].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_COFFEE].SetPhantomTileMap (m_pStaticSymbols, null);
				animatingSymbols[REELS_OF_DUBLIN_SYMBOL_MANDOLIN].SetPhantomTileMap (m_pStaticSymbols, null);
				
				for (int i=0; i<14; i++)
				{
					m_pFlameyAnimTilemap[i].SetPhantomTileMap (m_pFlameyTilemap[i]);
				}
				
				m_pFlameFrameAnimTilemap[0].SetPhantomTileMap (m_pFlameFrameTilemap);
				m_pFlameFrameAnimTilemap[1].SetPhantomTileMap (m_pFlameFrameTilemapShort);
				m_pFlameFrameAnimTilemap[2].SetPhantomTileMap (m_pFlameFrameTilemap);
				m_pFlameFrameAnimTilemap[3].SetPhantomTileMap (m_pFlameFrameTilemapShort);
			}

			public override void InitPhantomTextsOnFocus ()
			{
				base.InitPhantomTextsOnFocus ();
			}

			/// <summary>
			/// Points every sprite back at its texture, animating map or font, one for one with
			/// InitPhantomSprites, so fade and position state are kept.
			/// </summary>
			public override void InitPhantomSpritesOnFocus ()
			{
				base.InitPhantomSpritesOnFocus ();
				
				m_pFlameySprite[FLAMEY_ANIM_IDLE].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_IDLE]);
				m_pFlameySprite[FLAMEY_ANIM_WAVE].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_WAVE]);
				m_pFlameySprite[FLAMEY_ANIM_YUHU].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_YUHU]);
				m_pFlameySprite[FLAMEY_ANIM_POOF_OUT].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_OUT]);
				m_pFlameySprite[FLAMEY_ANIM_POOF_IN].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_IN]);
				m_pFlameySprite[FLAMEY_ANIM_JUMP].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_JUMP]);
				m_pFlameySprite[FLAMEY_ANIM_WOOP].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_WOOP]);
				m_pFlameySprite[FLAMEY_ANIM_BLAST].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_BLAST]);
				m_pFlameySprite[FLAMEY_ANIM_BOW].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_BOW]);
				m_pFlameySprite[FLAMEY_ANIM_SHOW_WIN].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_SHOW_WIN]);
				m_pFlameySprite[FLAMEY_ANIM_THUMBS_UP].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_THUMBS_UP]);
				m_pFlameySprite[FLAMEY_ANIM_POINT].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_POINT]);
				m_pFlameySprite[FLAMEY_ANIM_BLINK].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_BLINK]);
				m_pFlameySprite[FLAMEY_ANIM_MOVE].SetAnimatingTileMap (m_pFlameyAnimTilemap[FLAMEY_ANIM_MOVE]);
				
				m_pTitleInfoSprite[0].SetPhantomTexture(m_pTitleInfoTexture[0]);
				m_pTitleInfoSprite[1].SetPhantomTexture(m_pTitleInfoTexture[1]);
				m_pTitleInfoSprite[2].SetPhantomTexture(m_pTitleInfoTexture[2]);
				
				m_pFlameFrameSprite[0].SetAnimatingTileMap(m_pFlameFrameAnimTilemap[0]);
				m_pFlameFrameSprite[1].SetAnimatingTileMap(m_pFlameFrameAnimTilemap[1]);
				m_pFlameFrameSprite[2].SetAnimatingTileMap(m_pFlameFrameAnimTilemap[2]);
				m_pFlameFrameSprite[3].SetAnimatingTileMap(m_pFlameFrameAnimTilemap[3]);
				
				m_pRemainingSpinSprite.SetPhantomTexture(m_pRemainingSpinTexture);
				m_pRemainingSpinTextSprite.SetFont(torvovanHHSJMessageFont);
				
				m_pRespinBannerSprite[0].SetPhantomTexture(m_pRespinBannerTexture[0]);
				m_pRespinBannerSprite[1].SetPhantomTexture(m_pRespinBannerTexture[1]);
				m_pRespinBannerSprite[2].SetPhantomTexture(m_pRespinBannerTexture[2]);
				
				m_pCreditsWonSprite.SetPhantomTexture(m_pCreditsWonTexture);
				m_pCreditsWonTextSprite.SetFont(torvovanHHSJMessageFont);
				
				for (int h=0; h<3; h++)
				{
					m_pRetriggerBannerSprite[h].SetPhantomTexture(m_pRetriggerBannerTexture[h]);
				}
				
				m_pWildPayBannerSprite.SetPhantomTexture (m_pWildPayBannerTexture);
				
				m_pBonusStartButtonSprite.SetPhantomTexture (m_pBonusStartButtonTexture);
				m_pBonusStartButtonMOSprite.SetPhantomTexture (m_pBonusStartButtonMOTexture);
	
				for (int i=0; i<5; i++)
				{
					symbolBlinkSprite[i].SetPhantomTexture (symbolBlinkTexture);
				}
			}

			public override void KillAllParticleSystems ()
			{
				base.KillAllParticleSystems ();
			}
	
			/// <summary>
			/// After the base flush, the game's asset bundle is flushed as well.
			/// </summary>
			public override void FlushAllTextures (float fTime)
			{
				base.FlushAllTextures (fTime);
				bundle.Flush ();
			}
	
			public override string GetSlotName ()
			{
				return "Reels O'Dublin";
			}

			/// <summary>
			/// A respin is never treated as paid, so spin-start events during it are reported as
			/// free.
			/// </summary>
			public override bool PaidForSpin ()
			{
				if (GetCurrentBonusID () == REELS_OF_DUBLIN_BONUS_RESPIN)
				{
					return false;
				}
				return base.PaidForSpin ();
			}
	
			protected PhantomTileMap m_pStaticSymbols;
			/// <summary>
			/// Three headers: 1 always accompanies the others, 2 marks the feature being on, and 0
			/// shows with the feature off. DoPaylinePayouts, ChangeHHSJHeader and the bet handlers
			/// pop them in and out.
			/// </summary>
			protected PhantomTexture[] m_pTitleInfoTexture = new PhantomTexture[3];
			protected PhantomSprite[] m_pTitleInfoSprite = new PhantomSprite[3];
	
			protected PhantomTexture m_pHelpPage1Texture1;
			protected PhantomTexture m_pHelpPage1Texture2;
			protected PhantomTexture m_pHelpPage2Texture1;
			protected PhantomTexture m_pHelpPage2Texture2;
			protected PhantomTexture m_pHelpPage2Texture3;
			protected PhantomTexture m_pHelpPage3Texture1;
			protected PhantomTexture m_pHelpPage3Texture2;
			protected PhantomTexture m_pHelpPage4Texture1;
			protected PhantomTexture m_pHelpPage5Texture1;
			protected PhantomTexture m_pHelpPage5Texture2;
			protected PhantomTexture m_pHelpPage6Texture1;
			protected PhantomTexture m_pHelpPage7Texture1;
			protected PhantomTexture m_pHelpPage7Texture2;
			protected PhantomTexture m_pHelpPage8Texture1;
			protected PhantomTexture m_pHelpPage8Texture2;
				
			protected PhantomTileMap m_pFlameFrameTilemap;
			protected PhantomTileMap m_pFlameFrameTilemapShort;
			
			/// <summary>
			/// Index 0 is the top border, which is always animating. Indexes 1 to 3 are the left,
			/// bottom and right borders, shown only during bonuses.
			/// </summary>
			protected PhantomSprite[] m_pFlameFrameSprite = new PhantomSprite[4];
			protected AnimatingTileMap[] m_pFlameFrameAnimTilemap = new AnimatingTileMap[4];
	
			protected PhantomTexture[] m_pRespinBannerTexture = new PhantomTexture[3];
			protected PhantomSprite[] m_pRespinBannerSprite = new PhantomSprite[3];
			
			protected PhantomTexture m_pRemainingSpinTexture;
			protected PhantomSprite m_pRemainingSpinSprite;
			protected PhantomSprite m_pRemainingSpinTextSprite;
			
			protected PhantomTexture m_pCreditsWonTexture;
			protected PhantomSprite m_pCreditsWonSprite;
			protected PhantomSprite m_pCreditsWonTextSprite;
			
			protected PhantomTexture[] m_pRetriggerBannerTexture = new PhantomTexture[3];
			protected PhantomSprite[] m_pRetriggerBannerSprite = new PhantomSprite[3];
			
			protected PhantomTexture m_pWildPayBannerTexture;
			protected PhantomSprite m_pWildPayBannerSprite;
			
			protected PhantomTexture m_pBonusStartButtonTexture;
			protected PhantomSprite m_pBonusStartButtonSprite;
			
			protected PhantomTexture m_pBonusStartButtonMOTexture;
			protected PhantomSprite m_pBonusStartButtonMOSprite;
			
			/// <summary>
			/// Gates UpdateFreeSpinsTriggeredState. It is cleared by InitFreeSpinsTriggered and set
			/// by CheckForBonusInput, or automatically in insta mode.
			/// </summary>
			protected bool bPressedStartButton;
			
			protected PhantomTileMap[] m_pFlameyTilemap = new PhantomTileMap[14];
			protected AnimatingTileMap[] m_pFlameyAnimTilemap = new AnimatingTileMap[14];
			protected PhantomSprite[] m_pFlameySprite = new PhantomSprite[14];
			
			// flamey animation states
			protected const int FLAMEY_ANIM_IDLE = (0);
			/// <summary>
			/// These values double as indexes into the three 14-entry mascot arrays and the literal
			/// indexes used in InitAnimatingTileMaps, so they must stay 0 to 13.
			/// </summary>
			protected const int FLAMEY_ANIM_WAVE = (1);
			protected const int FLAMEY_ANIM_YUHU = (2);
			protected const int FLAMEY_ANIM_POOF_OUT = (3);
			protected const int FLAMEY_ANIM_POOF_IN = (4);
			protected const int FLAMEY_ANIM_JUMP = (5);
			protected const int FLAMEY_ANIM_WOOP = (6);
			protected const int FLAMEY_ANIM_BLAST = (7);
			protected const int FLAMEY_ANIM_BOW = (8);
			protected const int FLAMEY_ANIM_SHOW_WIN = (9);
			protected const int FLAMEY_ANIM_THUMBS_UP = (10);
			protected const int FLAMEY_ANIM_POINT = (11);
			protected const int FLAMEY_ANIM_BLINK = (12);
			protected const int FLAMEY_ANIM_MOVE = (13);
			
			/// <summary>
			/// RenderFlamey plays the current clip and switches to the next one when it ends. Other
			/// methods write only the next clip, except InitBonus and InitFreeSpinsTriggered, which
			/// also clear the current clip's queue.
			/// </summary>
			protected int m_iCurrentFlameyAnim;
			protected int m_iNextFlameyAnim;
				
			/// <summary>
			/// Ids 0 to 10 index iSymbolRank, the reel strips and, in InitAnimatingTileMapsOnFocus,
			/// animatingSymbols. MAX_SYMBOL_ENUM is the count of 11.
			/// </summary>
			protected const int REELS_OF_DUBLIN_SYMBOL_BONUS = (0);
			protected const int REELS_OF_DUBLIN_SYMBOL_PINTS = (1);
			protected const int REELS_OF_DUBLIN_SYMBOL_DANCERS = (2);
			protected const int REELS_OF_DUBLIN_SYMBOL_FIDDLER = (3);
			protected const int REELS_OF_DUBLIN_SYMBOL_RING = (4);
			protected const int REELS_OF_DUBLIN_SYMBOL_HARP = (5);
			protected const int REELS_OF_DUBLIN_SYMBOL_LOGO = (6);
			protected const int REELS_OF_DUBLIN_SYMBOL_MANDOLIN = (7);
			protected const int REELS_OF_DUBLIN_SYMBOL_COFFEE = (8);
			protected const int REELS_OF_DUBLIN_SYMBOL_SHIELD = (9);
			protected const int REELS_OF_DUBLIN_SYMBOL_CROSS = (10);
			protected const int REELS_OF_DUBLIN_SYMBOL_MAX_SYMBOL_ENUM = (11);
			
			/// <summary>
			/// Bonus ids are read back through GetCurrentBonusID. CheckForBonusInput compares
			/// against the literal 0, which is the free-spin id.
			/// </summary>
			protected const int REELS_OF_DUBLIN_BONUS_FREE_SPINS = (0);
			protected const int REELS_OF_DUBLIN_BONUS_RESPIN = (1);
			
			/// <summary>
			/// Set once UpdateBonus has spun the respin. It stops a second spin within the same
			/// respin and switches UpdateGameObjects to the respin stop rules until the next
			/// non-respin spin clears it.
			/// </summary>
			protected bool bDoneHotHotRespin;
			
			/// <summary>
			/// One table per reel, built in InitPreAssetVariables and read only by GetNewReelStop.
			/// </summary>
			private PhantomWeightTable[] pwtReelProbs = new PhantomWeightTable[5];
	
			/// <summary>
			/// A paired name and texture for each of the two atlases that jsonData is loaded from.
			/// </summary>
			protected Texture2D[] JsonTexture = new Texture2D[2];
			protected string[] JsonText = new string[2];
			
			/// <summary>
			/// One per reel. BlinkSymbols positions them, and RenderSymbolOverlayLayer draws them.
			/// </summary>
			protected PhantomSprite[] symbolBlinkSprite = new PhantomSprite[5];
			protected PhantomTexture symbolBlinkTexture;
			
			protected PhantomSample sample_bonus_lvl_3;
			
			/// <summary>
			/// Indexed by the number of reels showing a bonus symbol so far, minus 1, so each
			/// further bonus symbol plays the next sample.
			/// </summary>
			protected PhantomSample[] m_pSampleBonusTrigger = new PhantomSample[5];

			protected float[] fRespinReelDuration = new float[5];
			/// <summary>
			/// Set during landings when a respin is about to start with the feature on.
			/// SetScatterPayout reads it once and clears it, so that spin pays no scatter.
			/// </summary>
			protected bool preRespin = false;
			
			/// <summary>
			/// Created in InitAssetBundles and flushed by FlushAllTextures.
			/// </summary>
			private PhantomAssetBundle bundle;
		}
	}
}
