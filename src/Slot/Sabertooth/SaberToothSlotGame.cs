using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Sabertooth
{
	public class SaberToothSlotGame : TORVOVANFiveByFourSlotGame
	{
	
		/// <summary>
		/// Built in InitAssetBundles. It must exist before InitPhantomTextures and
		/// InitPhantomTileMaps, because every texture and tile map below is looked up in it by
		/// name.
		/// </summary>
		protected PhantomJSONData JsonData;
		protected SaberToothSlotGameStates m_eSubGameState;

		/// <summary>
		/// Base-game symbol ids. These values are the entries of the base reel strips and the
		/// indexes into iSymbolRank and animatingSymbols.
		/// </summary>
		protected const int SABERTOOTH_SYMBOL_WILD_TRIG = 0;
		protected const int SABERTOOTH_SYMBOL_BONUS = 1;
		protected const int SABERTOOTH_SYMBOL_WILD = 2;
		protected const int SABERTOOTH_SYMBOL_MAMMOTH = 3;
		protected const int SABERTOOTH_SYMBOL_RHINO = 4;
		protected const int SABERTOOTH_SYMBOL_DODO = 5;
		protected const int SABERTOOTH_SYMBOL_MOUSE = 6;
		protected const int SABERTOOTH_SYMBOL_NECKLACE = 7;
		protected const int SABERTOOTH_SYMBOL_SPEAR = 8;
		protected const int SABERTOOTH_SYMBOL_MELON = 9;
		protected const int SABERTOOTH_SYMBOL_PEAR = 10;
		protected const int SABERTOOTH_SYMBOL_PLUM = 11;
		protected const int SABERTOOTH_SYMBOL_ORANGE = 12;
		protected const int SABERTOOTH_SYMBOL_CHERRY = 13;
		/// <summary>
		/// BASE_SYMBOL_COUNT and SABERTOOTH_SYMBOL_FS_WILD_TRIG share the value 14. Each free-spin
		/// id is its base id plus 14, so mammoth 3 becomes 17 and cherry 13 becomes 27.
		/// </summary>
		protected const int BASE_SYMBOL_COUNT = 14;
		protected const int SABERTOOTH_SYMBOL_FS_WILD_TRIG = 14;
		protected const int SABERTOOTH_SYMBOL_FS_BONUS = 15;
		protected const int SABERTOOTH_SYMBOL_FS_WILD = 16;
		protected const int SABERTOOTH_SYMBOL_FS_MAMMOTH = 17;
		protected const int SABERTOOTH_SYMBOL_FS_RHINO = 18;
		protected const int SABERTOOTH_SYMBOL_FS_DODO = 19;
		protected const int SABERTOOTH_SYMBOL_FS_MOUSE = 20;
		protected const int SABERTOOTH_SYMBOL_FS_NECKLACE = 21;
		protected const int SABERTOOTH_SYMBOL_FS_SPEAR = 22;
		protected const int SABERTOOTH_SYMBOL_FS_MELON = 23;
		protected const int SABERTOOTH_SYMBOL_FS_PEAR = 24;
		protected const int SABERTOOTH_SYMBOL_FS_PLUM = 25;
		protected const int SABERTOOTH_SYMBOL_FS_ORANGE = 26;
		protected const int SABERTOOTH_SYMBOL_FS_CHERRY = 27;
		protected const int FREESPIN_SYMBOL_COUNT = 14;
		/// <summary>
		/// Size of both symbol sets together (14 + 14). It sizes animatingSymbols, and
		/// GetSymbolCount derives the free-spin count from it as 28 − 14 = 14.
		/// </summary>
		protected const int SABERTOOTH_SYMBOL_MAX_SYMBOL_ENUM = 28;

		private const int SABERTOOTH_NUMBER_OF_COUNTER_LOOPS = 3;
		private const int SABERTOOTH_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		/// <summary>
		/// Minimum number of adjacent scatters from CountAdjacentScatters that starts free spins,
		/// or retriggers them during free spins.
		/// </summary>
		private const int SABERTOOTH_NUMBER_OF_BONUS_TRIGGERS = 3;
		/// <summary>
		/// First necklace tile under a base-game wild trigger in the symbol animation tile map. The
		/// necklace sprite is rewound to this tile after each animation ends.
		/// </summary>
		private const int NECKLACE_ANIM_FIRST_INDEX = 60;
		/// <summary>
		/// Free-spin counterpart of the tile above; RenderSymbolsLayer picks between the two by
		/// m_bDoingFreeSpins.
		/// </summary>
		private const int NECKLACE_FS_ANIM_FIRST_INDEX = 144;
		/// <summary>
		/// Distance between a symbol id and its counterpart in the other mode. Subtracting it from
		/// a free-spin id gives the base id, e.g. 17 − 14 = 3, which InitAnimatingTileMaps uses as
		/// the static tile.
		/// </summary>
		private const int FS_SYMBOL_OFFSET = 14;
		protected PhantomTileMap m_pStaticSymbolTilemap ;
		protected PhantomTileMap m_pSymbolAnimationTilemap ;
		protected PhantomTileMap m_pFreeSpinStartButtonTilemap ;
		protected PhantomTileMap m_pFreeSpinSpinsAwardedTilemap ;
		protected PhantomTileMap m_p8FreeSpinSpinsTilemap ;
		protected PhantomTileMap m_pMiniSymbolTilemap ;
		protected PhantomTileMap m_pCreditsWonTilemap ;
		protected PhantomSprite m_pFreeSpinStartButtonSprite ;
		protected PhantomSprite m_pAwardedSprite ;
		protected PhantomSprite m_pFreeSpinSpinsAwardedSprite ;
		protected PhantomSprite m_p8FreeSpinSpinsSprite ;
		protected PhantomSprite m_pTransitionSabertoothSprite ;
		protected PhantomSprite m_pTransitionSaberClawSprite ;
		protected PhantomSprite m_pTransitionSaberClawMarkSprite ;
		protected PhantomSprite m_pCreditsWonSprite ;
		protected PhantomSprite m_pCreditsWonTextSprite ;
		protected PhantomSprite m_pFreeSpinsRemainTextSprite ;
		protected PhantomSprite m_pDummySprite ;
		protected PhantomSprite m_pDummySoundSprite ;
		protected PhantomSprite m_pTransitionBlueOverlaySprite ;
		protected PhantomSprite m_pWildTrigOverlaySprite;
		protected PhantomSprite m_pWildTrigNecklaceSprite;
		protected PhantomTexture m_pTransitionBlueOverlayTexture ;
		protected PhantomTexture m_pAwardedTexture ;
		protected PhantomTexture m_pTransitionSabertoothTexture ;
		protected PhantomTexture m_pTransitionSaberClawTexture ;
		protected PhantomTexture m_pTransitionSaberClawMarkTexture ;
		/// <summary>
		/// One overlay sprite per reel and row slot for the claw-bonus nudge. The six row slots
		/// cover row 0 through row count + 1, as walked in UpdateBonus, so a symbol can slide in
		/// from either edge.
		/// </summary>
		protected PhantomSprite[,] m_pWildOverlaySprite = new PhantomSprite[5,6];
		/// <summary>
		/// One trigger sound per reel. HandleReelLandedEvent plays the one for the reel that just
		/// landed while every reel landed so far shows a scatter.
		/// </summary>
		protected PhantomSample[] m_pSampleWildTrigger = new PhantomSample[5];
		/// <summary>
		/// Set to true at the start of each claw-bonus check and cleared by any reel 1–4 that still
		/// holds one to three wilds. It stays true only when no nudge is needed, which lets the
		/// bonus finish.
		/// </summary>
		protected bool NoMoreWilds;
		protected PhantomSample m_pSampleBase2Bonus ;
		protected PhantomSample m_pSampleBonusTally ;
		protected PhantomSample m_pSampleBonus2Base ;
		protected PhantomSample m_pSampleCymroll ;
		protected PhantomSample m_pSampleJackpotSetup ;
		protected PhantomSample m_pSampleFreeSpinIntro ;
		protected PhantomSample m_pSampleTigerSwipe ;
		protected PhantomSample m_pSampleNudge ;
		protected PhantomSample m_pSampleNudgeTrigger ;
		protected PhantomSample m_pSampleNudgeTriggerEnd ;
		/// <summary>
		/// Copied from the inherited bell sample in InitAssetBundles; played on free-spin setup and
		/// on retrigger.
		/// </summary>
		protected PhantomSample zBell ;

		/// <summary>
		/// Ten slots, paired by index with the ten atlas names listed in InitAssetBundles.
		/// </summary>
		protected Texture2D[] JsonTexture = new Texture2D[10];
		/// <summary>
		/// Version passed along with the bundle name when the asset bundle is initialised.
		/// </summary>
		public static int SabertoothBundleVersion = 1;
		
		/// <summary>
		/// Aliases of the inherited dynamic win-meter fonts, taken in InitAssetBundles and wrapped
		/// into the free-spin meter textures and fonts.
		/// </summary>
		private Texture2D font5x4DynamicCreditsL ;
		private Texture2D font5x4DynamicCreditsM ;
		private Texture2D font5x4DynamicCreditsS ;
		
		protected PhantomTexture winFSMeterSmallFontTexture ;
		protected PhantomTexture winFSMeterMediumFontTexture ;
		protected PhantomTexture winFSMeterLargeFontTexture ;
		protected PhantomFont winFSMeterSmallFont ;
		protected PhantomFont winFSMeterMediumFont ;
		protected PhantomFont winFSMeterLargeFont ;
		/// <summary>
		/// Kept so FlushAllTextures can flush it; it stays null until InitAssetBundles runs.
		/// </summary>
		private PhantomAssetBundle bundle ;
		
		
	
		public SaberToothSlotGame () : base()
		{

		}
		public override void Awake()
		{
			base.Awake ();
		}

		/// <summary>
		/// Calls the base Init first, then sets up paylines, pays and the base reel strips, and
		/// takes the saved-reel copy. InitBonusCoords runs last, after these inits.
		/// </summary>
		public override void Init ()
		{
			base.Init ();

			// basewms5x4game inits for release
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();

			// basewms5x4game inits for base game, need to put these after the base game inits
			InitBonusCoords();
		}

		/// <summary>
		/// Stores the revision keyword string and logs, at trivial debug level, the text
		/// GetLastRevInfo derives from it.
		/// </summary>
		protected override void InitRevInfo()
		{
		   revKeywordSubstitionIdString = "$Id: SaberToothSlotGame.cs 21473 2014-01-14 22:07:25Z devuser $:";
		   PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Runs before any assets load and sets up 100 paylines and 6 paychart pages.
		/// m_iPaylinesBetCount of 100 is the factor RenderCreditAndBetInformation multiplies by the
		/// bet per line to get the total bet.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables ();

			m_eSubGameState = SaberToothSlotGameStates.INITIAL_STATE;
			
			// One animating entry per symbol id across both modes, 28 in all.
			animatingSymbolCount = SABERTOOTH_SYMBOL_MAX_SYMBOL_ENUM;
			
			m_iNumberOfPaylines = 100;
			m_iNumberOfPaycharts = 6;
			m_iPaylinesBetCount = 100;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			
			// Scatter wins count only when they are adjacent. This is why
			// AddPrePayBonusRoundsToQueue scans only the first iNumberOfScatters reels for bonus
			// symbols.
			m_bScatterPaysMustBeAdjacent = true;
			m_iNumberOfSmallPaySounds = SABERTOOTH_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = SABERTOOTH_NUMBER_OF_COUNTER_LOOPS;

		    // Preliminary paychart rect; InitAssetBundles assigns a different one after the help
		    // screens load.
		    paychartDrawRect = new PhantomRect(.1f, -0.2777778f, 0.8f, 1.4222223f);

		}
		
		/// <summary>
		/// Adds InitAssetBundles to the shared init coroutine queue after whatever the base class
		/// queued.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods ();
			
			InitCoroutineQueue.Add( InitAssetBundles() );
		}
		
		/// <summary>
		/// Waits for the bundle, loads the atlas textures one per frame, builds JsonData, then
		/// loads help screens, reel plates and sounds. The bundle is unloaded just before
		/// EndInitCoroutine lets the queue move on, so every asset has to be pulled from it above
		/// that point.
		/// </summary>
		IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("Sabertooth.unity3d", SabertoothBundleVersion);
			
			// Yields one frame at a time until the bundle reports it can be loaded from.
			while ( !bundle.ReadyForLoad() )
			{
				yield return null;
			}
			
			// These ten names serve twice: as the texture names loaded below and as the data names
			// handed to JsonData.Load, paired by index with JsonTexture.
			string[] JsonText = new string[]{
				"Sabertooth0",
				"Sabertooth1",
				"Sabertooth2",
				"Sabertooth3",
				"Sabertooth_A0",
				"Sabertooth_A1",
				"Sabertooth_A2",
				"Sabertooth_A3",
				"Sabertooth_A4",
				"Sabertooth_A5" };
			// Loads one texture per frame, yielding between loads so the work is spread over
			// frames.
			for (int i = 0; i < JsonText.Length; i ++ )
			{
				JsonTexture [i] = bundle.Load<Texture2D> (JsonText [i], string.Empty);
				yield return null;
			}
		
			JsonData = new PhantomJSONData ();
				
		
			// From here on, textures, tile maps and sprites can be looked up by name in JsonData.
			JsonData.Load (bundle, JsonText, string.Empty, JsonTexture);
			// The dynamic fonts come from inherited fields, not from the bundle, and are reused
			// for the free-spin win meter.
			font5x4DynamicCreditsL = fontWinMeterDynamicFontL;
			font5x4DynamicCreditsM = fontWinMeterDynamicFontM;
			font5x4DynamicCreditsS = fontWinMeterDynamicFontS;
			
			payglass1Texture = bundle.Load<Texture2D>("HelpScreen1", string.Empty);
			payglass2Texture = bundle.Load<Texture2D>("HelpScreen2", string.Empty);
			payglass3Texture = bundle.Load<Texture2D>("HelpScreen3", string.Empty);
			payglass4Texture = bundle.Load<Texture2D>("HelpScreen4", string.Empty);
			payglass5Texture = bundle.Load<Texture2D>("HelpScreen5", string.Empty);
			payglass6Texture = bundle.Load<Texture2D>("HelpScreen6", string.Empty);
			// Replaces the rect set in InitPreAssetVariables; RenderPaycharts insets it further
			// when drawing each help page.
			paychartDrawRect = new PhantomRect(.1f, 0.05f, 0.78125f, 1.4583334f);
			
			reelPlateTexture = bundle.Load<Texture2D>("SabertoothBaseReelPlate", string.Empty);
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("SabertoothFSReelPlate", string.Empty);
			
			m_pSampleBase2Bonus = new PhantomSample ();
			m_pSampleBase2Bonus.LoadSound (bundle, "BASE_TO_BONUS_TRANSITION");
			m_pSampleBonusTally = new PhantomSample ();
			m_pSampleBonusTally.LoadSound (bundle, "BONUS_TALLY");
			m_pSampleBonus2Base = new PhantomSample ();
			m_pSampleBonus2Base.LoadSound (bundle, "BONUS_TO_BASE_TRANSITION");
			m_pSampleCymroll = new PhantomSample ();
			m_pSampleCymroll.LoadSound (bundle, "Cym_Roll");
			m_pSampleJackpotSetup = new PhantomSample ();
			m_pSampleJackpotSetup.LoadSound (bundle, "JackpotSetup");
			m_pSampleFreeSpinIntro = new PhantomSample ();
			m_pSampleFreeSpinIntro.LoadSound (bundle, "SABERTOOTH_FREESPIN_INTRO");
			m_pSampleFreeSpinMusic = new PhantomSample ();
			m_pSampleFreeSpinMusic.LoadSound (bundle, "SABERTOOTH_FREESPIN_MUSIC");
			m_pSampleTigerSwipe = new PhantomSample ();
			m_pSampleTigerSwipe.LoadSound (bundle, "TIGER_SWIPE");
			m_pSampleNudge = new PhantomSample ();
			m_pSampleNudge.LoadSound (bundle, "Nudge");
			m_pSampleNudgeTrigger = new PhantomSample ();
			m_pSampleNudgeTrigger.LoadSound (bundle, "NUDGE_TRIGGER");
			m_pSampleNudgeTriggerEnd = new PhantomSample ();
			m_pSampleNudgeTriggerEnd.LoadSound (bundle, "NudgeTriggerEnd");
			// The bell is the inherited sample, not one loaded from this bundle.
			zBell = zBellSample;
			// Loads "Trigger1" through "Trigger5" into slots 0–4, using i + 1 in the name, one
			// sound per reel.
			for(int i = 0; i < 5; i++)
			{
			  m_pSampleWildTrigger[i] = new PhantomSample();
			  m_pSampleWildTrigger[i].LoadSound(bundle, "Trigger" + (i+1).ToString());
			}
				
			// Everything needed has been loaded above; later code reads only the objects created
			// from it.
			bundle.Unload ();
			
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Each texture is looked up in JsonData by name at a 1280×720 reference size. The
		/// free-spin meter textures wrap the dynamic fonts aliased in InitAssetBundles.
		/// </summary>
		public override void InitPhantomTextures ()
		{
			base.InitPhantomTextures ();
			
			m_pAwardedTexture = new PhantomTexture(JsonData,"FreeSpins_AwardedText", 1280, 720);
			m_pTransitionBlueOverlayTexture = new PhantomTexture(JsonData,"BlueOverlay", 1280, 720);
			m_pTransitionSaberClawMarkTexture = new PhantomTexture(JsonData,"SabertoothRaar", 1280, 720);
			m_pTransitionSaberClawTexture = new PhantomTexture(JsonData,"SabertoothClaw", 1280, 720);
			m_pTransitionSabertoothTexture = new PhantomTexture(JsonData,"SabertoothTransition", 1280, 720);

			winFSMeterLargeFontTexture = new PhantomTexture(font5x4DynamicCreditsL) ;
			winFSMeterMediumFontTexture = new PhantomTexture(font5x4DynamicCreditsM) ;
			winFSMeterSmallFontTexture = new PhantomTexture(font5x4DynamicCreditsS) ;
		}
		
		public override void InitPhantomTileMaps ()
		{
			base.InitPhantomTileMaps ();
			
			// This and m_pFreeSpinSpinsAwardedTilemap are built from the same data name
			// "8FreeSpins" but as separate instances.
			m_p8FreeSpinSpinsTilemap = new  PhantomTileMap(JsonData,  "8FreeSpins",  1280,  720 );
			m_pCreditsWonTilemap = new  PhantomTileMap(JsonData,  "CreditsWon",  1280,  720,1.5f,1.5f  );
			m_pFreeSpinSpinsAwardedTilemap = new  PhantomTileMap(JsonData,  "8FreeSpins",  1280,  720 );
			m_pFreeSpinStartButtonTilemap = new  PhantomTileMap(JsonData,  "FreeSpinStartBonus",  1280,  720 );
			// The mini-symbol tiles drawn in the dashboard message come from the data named
			// "SabertoothClaw", the same name as the claw transition texture.
			m_pMiniSymbolTilemap = new  PhantomTileMap(JsonData,  "SabertoothClaw",  1280,  720 );
			m_pStaticSymbolTilemap = new  PhantomTileMap(JsonData,  "Symbols",  1280,  720 );
			m_pSymbolAnimationTilemap = new  PhantomTileMap(JsonData,  "SymbolAnims",  1280,  720 );
		}
		
		/// <summary>
		/// Builds one AnimatingTileMap per symbol id. The third argument is the static tile, which
		/// is the id moved 14 places the other way: base ids 0–13 use tiles 14–27 and free-spin ids
		/// 14–27 use tiles 0–13, the same mapping GetSymbolTileNumber returns. Bonus and wild in
		/// both modes also get a frame range in the animation tile map; base bonus 1, for example,
		/// uses frames 28–43.
		/// </summary>
		public override void InitAnimatingTileMaps ()
		{
			base.InitAnimatingTileMaps ();

			animatingSymbols = new AnimatingTileMap[SABERTOOTH_SYMBOL_MAX_SYMBOL_ENUM];
			// Base wild trigger 0 shows static tile 14.
			animatingSymbols[0] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,14,0,0,16.0f);
			animatingSymbols[1] = new AnimatingTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap,SABERTOOTH_SYMBOL_FS_BONUS,28,43,16.0f);
			animatingSymbols[2] = new AnimatingTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap,SABERTOOTH_SYMBOL_FS_WILD,44,59,16.0f);
			animatingSymbols[3] = new AnimatingTileMap(m_pStaticSymbolTilemap,null, SABERTOOTH_SYMBOL_FS_MAMMOTH, 0, 0, 16.0f);
			animatingSymbols[4] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_RHINO, 0, 0, 16.0f);
			animatingSymbols[5] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_DODO, 0, 0, 16.0f);
			animatingSymbols[6] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_MOUSE, 0, 0, 16.0f);
			// The necklace ranges start at NECKLACE_ANIM_FIRST_INDEX (60) here and at
			// NECKLACE_FS_ANIM_FIRST_INDEX (144) for free-spin id 21.
			animatingSymbols[7] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_NECKLACE, 60, 85, 16.0f);
			animatingSymbols[8] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_SPEAR, 0, 0, 16.0f);
			animatingSymbols[9] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_MELON, 0, 0, 16.0f);
			animatingSymbols[10] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_PEAR, 0, 0, 16.0f);
			animatingSymbols[11] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_PLUM, 0, 0, 16.0f);
			animatingSymbols[12] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_ORANGE, 0, 0, 16.0f);
			animatingSymbols[13] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_CHERRY, 0, 0, 16.0f);
			// Free-spin wild trigger 14 shows static tile 0.
			animatingSymbols[14] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,0,0,0,16.0f);
			animatingSymbols[15] = new AnimatingTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap,1,112,127,16.0f);
			animatingSymbols[16] = new AnimatingTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap,2,128,143,16.0f);
			animatingSymbols[17] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_MAMMOTH - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[18] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_RHINO - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[19] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_DODO - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[20] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_MOUSE - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[21] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_NECKLACE - FS_SYMBOL_OFFSET, 144, 169, 16.0f);
			animatingSymbols[22] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_SPEAR - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[23] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_MELON - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[24] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_PEAR - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[25] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_PLUM - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[26] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_ORANGE - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
			animatingSymbols[27] = new AnimatingTileMap(m_pStaticSymbolTilemap,null,SABERTOOTH_SYMBOL_FS_CHERRY - FS_SYMBOL_OFFSET, 0, 0, 16.0f);
		}
		
		/// <summary>
		/// Defines three glyph sets laid out left to right in their atlases. Each rect is in
		/// fractions of its texture, and each glyph starts where the previous one ends; large '0',
		/// for example, starts at 0.0674 + 0.0244 = 0.0918.
		/// </summary>
		public override void InitPhantomFonts ()
		{
			base.InitPhantomFonts();
			
			// The large atlas is 1024 wide, so '$' at 0.042 is about 43 px. The medium (512) and
			// small (256) fonts use 0.084 and 0.168 for the same width of about 43 px.
			winFSMeterLargeFont = new PhantomFont(font5x4DynamicCreditsL, 1024.0f, 128.0f) ;
			winFSMeterLargeFont.SetPixelPerScreenDimensions(1280, 720) ;
			winFSMeterLargeFont.AddCharacter('$',
									new PhantomRect(0.000f,
												0.000f,
												0.042f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter(',',
									new PhantomRect(0.042f,
												0.000f,
												0.0254f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('.',
									new PhantomRect(0.0674f,
												0.000f,
												0.0244f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('0',
									new PhantomRect(0.0918f,
												0.000f,
												0.04880f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('1',
									new PhantomRect(0.1406f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('2',
									new PhantomRect(0.1895f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('3',
									new PhantomRect(0.2383f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('4',
									new PhantomRect(0.2871f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('5',
									new PhantomRect(0.3359f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('6',
									new PhantomRect(0.3848f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('7',
									new PhantomRect(0.4336f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('8',
									new PhantomRect(0.4824f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterLargeFont.AddCharacter('9',
									new PhantomRect(0.5313f,
												0.000f,
												0.0488f,
												0.650f)) ;
												
			// Medium atlas at half the width of the large one, so its fractions run roughly
			// double.
			winFSMeterMediumFont = new PhantomFont(font5x4DynamicCreditsM, 512.0f, 128.0f) ;
			winFSMeterMediumFont.SetPixelPerScreenDimensions(1280, 720) ;
			winFSMeterMediumFont.AddCharacter('$',
									new PhantomRect(0.000f,
												0.000f,
												0.084f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter(',',
									new PhantomRect(0.084f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('.',
									new PhantomRect(0.1348f,
												0.000f,
												0.0488f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('0',
									new PhantomRect(0.1836f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('1',
									new PhantomRect(0.2344f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('2',
									new PhantomRect(0.2852f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('3',
									new PhantomRect(0.3359f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('4',
									new PhantomRect(0.3867f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('5',
									new PhantomRect(0.4375f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('6',
									new PhantomRect(0.4883f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('7',
									new PhantomRect(0.5391f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('8',
									new PhantomRect(0.5898f,
												0.000f,
												0.0508f,
												0.650f)) ;
			winFSMeterMediumFont.AddCharacter('9',
									new PhantomRect(0.6406f,
												0.000f,
												0.0508f,
												0.650f)) ;
												
			// Small atlas at a quarter of the large width; its digits at 0.0547 are about 14 px
			// wide.
			winFSMeterSmallFont = new PhantomFont(font5x4DynamicCreditsS, 256.0f, 128.0f) ;
			winFSMeterSmallFont.SetPixelPerScreenDimensions(1280, 720) ;
			winFSMeterSmallFont.AddCharacter('$',
									new PhantomRect(0.000f,
												0.000f,
												0.168f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter(',',
									new PhantomRect(0.168f,
												0.000f,
												0.1016f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('.',
									new PhantomRect(0.2695f,
												0.000f,
												0.0977f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('0',
									new PhantomRect(0.3672f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('1',
									new PhantomRect(0.4219f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('2',
									new PhantomRect(0.4766f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('3',
									new PhantomRect(0.5313f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('4',
									new PhantomRect(0.5859f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('5',
									new PhantomRect(0.6406f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('6',
									new PhantomRect(0.6953f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('7',
									new PhantomRect(0.7500f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('8',
									new PhantomRect(0.8047f,
												0.000f,
												0.0547f,
												0.650f)) ;
			winFSMeterSmallFont.AddCharacter('9',
									new PhantomRect(0.8594f,
												0.000f,
												0.0547f,
												0.650f)) ;
		}
		
		/// <summary>
		/// The big-win text uses the large free-spin meter font, centred near (0.5, 0.092);
		/// InitPhantomTextsOnFocus reapplies that font.
		/// </summary>
		public override void InitPhantomTexts ()
		{
			base.InitPhantomTexts ();
			
			bigWinText = new PhantomText(winFSMeterLargeFont) ;
			bigWinText.SetMiddleAligned() ;
			bigWinText.SetCenterAligned() ;
			bigWinText.SetAnchorPosition(0.50039065f, 0.09166667f) ;
		}
		
		/// <summary>
		/// Creates every overlay sprite hidden (fade 0) at a fixed screen position, for InitBonus,
		/// UpdateBonus and TransitionOutOfFreeSpins to animate later. The two dummy sprites reuse
		/// the transition texture but are only updated, never drawn. Their queued waits and sounds
		/// gate other steps through ActionsComplete.
		/// </summary>
		public override void InitPhantomSprites ()
		{
			base.InitPhantomSprites ();

			m_p8FreeSpinSpinsSprite = new PhantomSprite(m_p8FreeSpinSpinsTilemap) ;
			m_p8FreeSpinSpinsSprite.SetFadeLevel(0.0f) ;
			m_p8FreeSpinSpinsSprite.SetMidPosition(0.50f, 0.41666666f) ;
			m_pAwardedSprite = new PhantomSprite(m_pAwardedTexture) ;
			m_pAwardedSprite.SetFadeLevel(0.0f) ;
			m_pAwardedSprite.SetMidPosition(0.50f, 0.29027778f) ;
			m_pCreditsWonSprite = new PhantomSprite(m_pCreditsWonTilemap) ;
			m_pCreditsWonSprite.SetFadeLevel(0.0f) ;
			m_pCreditsWonSprite.SetMidPosition(0.50f, 0.19166666f) ;
			// Text sprite for the final free-spin total; TransitionOutOfFreeSpins sets its text.
			m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, winFSMeterLargeFont) ;
			m_pCreditsWonTextSprite.SetMidPosition(0.50f, 0.22916667f) ;
			m_pDummySoundSprite = new PhantomSprite(m_pTransitionSabertoothTexture) ;
			m_pDummySprite = new PhantomSprite(m_pTransitionSabertoothTexture) ;
			m_pFreeSpinSpinsAwardedSprite = new PhantomSprite(m_pFreeSpinSpinsAwardedTilemap) ;
			m_pFreeSpinSpinsAwardedSprite.SetCurrentTile(0) ;
			m_pFreeSpinSpinsAwardedSprite.SetFadeLevel(0.0f) ;
			m_pFreeSpinSpinsAwardedSprite.SetMidPosition(0.50f, 0.15138888f) ;
			// The remaining-spins counter uses the inherited large win-meter font;
			// RenderCreditAndBetInformation sets its text and position every frame during free
			// spins.
			m_pFreeSpinsRemainTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont) ;
			m_pFreeSpinStartButtonSprite = new PhantomSprite(m_pFreeSpinStartButtonTilemap) ;
			m_pFreeSpinStartButtonSprite.SetFadeLevel(0.0f) ;
			m_pFreeSpinStartButtonSprite.SetMidPosition(0.50f, 0.4625f) ;
			m_pTransitionBlueOverlaySprite = new PhantomSprite(m_pTransitionBlueOverlayTexture) ;
			m_pTransitionBlueOverlaySprite.SetScale(14.0f) ;
			m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f) ;
			m_pTransitionBlueOverlaySprite.SetMidPosition(0.50f, 0.35694444f) ;
			m_pTransitionSaberClawMarkSprite = new PhantomSprite(m_pTransitionSaberClawMarkTexture) ;
			m_pTransitionSaberClawMarkSprite.SetFadeLevel(0.0f) ;
			m_pTransitionSaberClawMarkSprite.SetMidPosition(new PhantomPoint(0.65669924f, 0.40596354f)) ;
			m_pTransitionSaberClawSprite = new PhantomSprite(m_pTransitionSaberClawTexture) ;
			m_pTransitionSaberClawSprite.SetFadeLevel(0.0f) ;
			m_pTransitionSaberClawSprite.SetMidPosition(new PhantomPoint(0.3491211f, 1.1699219f)) ;
			m_pTransitionSabertoothSprite = new PhantomSprite(m_pTransitionSabertoothTexture) ;
			m_pTransitionSabertoothSprite.SetFadeLevel(0.0f) ;
			m_pTransitionSabertoothSprite.SetPosition(0.2f, 0.2f) ;
			m_pTransitionSabertoothSprite.SetScale(1.02f) ;

			//set up wild sprites
			for( int i = 0; i < 5; i++)
			{
				for( int j = 0; j < 6; j++)
				{
					// Each overlay starts at the midpoint of its cell showing tile 16, which
					// GetSymbolTileNumber returns for the base wild, id 2.
					m_pWildOverlaySprite[i, j] = new PhantomSprite(m_pStaticSymbolTilemap);
					m_pWildOverlaySprite[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
					m_pWildOverlaySprite[i, j].SetCurrentTile(SABERTOOTH_SYMBOL_FS_WILD);
					m_pWildOverlaySprite[i, j].SetFadeLevel(0.0f);
				}
			}
			// The wild-trigger overlay and necklace draw from the symbol animation tile map.
			// HandleReelLandedEvent positions and animates them; UpdateGame and
			// ResetSpinBasedVariables rewind them.
			m_pWildTrigOverlaySprite = new PhantomSprite(m_pSymbolAnimationTilemap);
			m_pWildTrigOverlaySprite.SetCurrentTile(0);
			m_pWildTrigOverlaySprite.SetFadeLevel(0.0f);
			m_pWildTrigNecklaceSprite = new PhantomSprite(m_pSymbolAnimationTilemap);
			m_pWildTrigNecklaceSprite.SetCurrentTile(0);
			m_pWildTrigNecklaceSprite.SetFadeLevel(0.0f);

		}
		
		public override void InitButtons ()
		{			
			base.InitButtons ();
		}
	
		public override void InitAllOtherAssets ()
		{
			base.InitAllOtherAssets ();
		}
		
		/// <summary>
		/// Hover and disabled rects for the previous, return and next paychart buttons, as x, y,
		/// width and height screen fractions. RenderPaycharts tests the mouse against the MO rects.
		/// </summary>
		public override void InitPostAssetVariables ()
		{
			base.InitPostAssetVariables();
			
			paychartPrevButtonMODrawRect = new PhantomRect(0.34609375f,0.66111111f, 0.0375f, 0.030555556f);
			paychartPrevButtonMORect = new PhantomRect(0.30781250f, 0.73333335f, 0.0750f, 0.061111111f);
			paychartPrevButtonDisabledDrawRect = new PhantomRect(0.345312500f,0.76388889f, 0.0375f, 0.030555556f);
			
			paychartReturnButtonMODrawRect = new PhantomRect(0.44296876f,0.6597222f, 0.11484375f, 0.034722224f);
			paychartReturnButtonMORect = new PhantomRect(0.4421875f,0.7291666f, 0.11484375f,  0.06666667f);
			paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.033333335f);
			
			paychartNextButtonMODrawRect = new PhantomRect(0.6171875f, 0.66111111f, 0.0375f, 0.030555556f);
			paychartNextButtonMORect = new PhantomRect(0.61640626f, 0.73333335f, 0.0750f,  0.061111111f);
			paychartNextButtonDisabledDrawRect = new PhantomRect(0.616406250f, 0.76388889f, 0.0375f, 0.030555556f);
		}
		
		/// <summary>
		/// Ranks eight base symbols, mammoth 0 through pear 7, and registers pays for all 28 ids.
		/// Symbol constants used as pay arguments contribute their integer values: FS_PLUM is 25,
		/// FS_BONUS 15, FS_MOUSE 20 and PEAR 10. So the mammoth row reads 0, 0, 25, 200, 500, and
		/// the bonus row 0, 0, 2, 20, 50.
		/// </summary>
		public override void InitSymbolPays ()
		{
			base.InitSymbolPays ();

			iSymbolRank[SABERTOOTH_SYMBOL_MAMMOTH] = 0;
			iSymbolRank[SABERTOOTH_SYMBOL_RHINO] = 1;
			iSymbolRank[SABERTOOTH_SYMBOL_DODO] = 2;
			iSymbolRank[SABERTOOTH_SYMBOL_MOUSE] = 3;
			iSymbolRank[SABERTOOTH_SYMBOL_NECKLACE] = 4;
			iSymbolRank[SABERTOOTH_SYMBOL_SPEAR] = 5;
			iSymbolRank[SABERTOOTH_SYMBOL_MELON] = 6;
			iSymbolRank[SABERTOOTH_SYMBOL_PEAR] = 7;

			AddSymbolPay(SABERTOOTH_SYMBOL_WILD_TRIG, 0, 0, 0, 0, 0);
			AddSymbolPay(SABERTOOTH_SYMBOL_BONUS, 0, 0, 2, SABERTOOTH_SYMBOL_FS_MOUSE, 50);
			AddSymbolPay(SABERTOOTH_SYMBOL_WILD, 0, 0, 0, 0, 0);
			AddSymbolPay(SABERTOOTH_SYMBOL_MAMMOTH, 0, 0, SABERTOOTH_SYMBOL_FS_PLUM, 200, 500);
			AddSymbolPay(SABERTOOTH_SYMBOL_RHINO, 0, 0, SABERTOOTH_SYMBOL_FS_BONUS, 100, 300);
			AddSymbolPay(SABERTOOTH_SYMBOL_DODO, 0, 0, SABERTOOTH_SYMBOL_FS_BONUS, 75, 250);
			AddSymbolPay(SABERTOOTH_SYMBOL_MOUSE, 0, 0, 10, 50, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_NECKLACE, 0, 0, 10, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_SPEAR, 0, 0, 10, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_MELON, 0, 0, 10, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_PEAR, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_PLUM, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_ORANGE, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_CHERRY, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			// Every free-spin row carries the same numbers as its base row. The free-spin mouse,
			// for example, passes PEAR (10), 50 and 100 where the base mouse passes 10, 50 and
			// 100.
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_WILD_TRIG, 0, 0, 0, 0, 0);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_BONUS, 0, 0, 2, SABERTOOTH_SYMBOL_FS_MOUSE, 50);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_WILD, 0, 0, 0, 0, 0);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_MAMMOTH, 0, 0, SABERTOOTH_SYMBOL_FS_PLUM, 200, 500);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_RHINO, 0, 0, SABERTOOTH_SYMBOL_FS_BONUS, 100, 300);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_DODO, 0, 0, SABERTOOTH_SYMBOL_FS_BONUS, 75, 250);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_MOUSE, 0, 0, SABERTOOTH_SYMBOL_PEAR, 50, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_NECKLACE, 0, 0, SABERTOOTH_SYMBOL_PEAR, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_SPEAR, 0, 0, SABERTOOTH_SYMBOL_PEAR, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_MELON, 0, 0, SABERTOOTH_SYMBOL_PEAR, SABERTOOTH_SYMBOL_FS_PLUM, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_PEAR, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_PLUM, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_ORANGE, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
			AddSymbolPay(SABERTOOTH_SYMBOL_FS_CHERRY, 0, 0, 5, SABERTOOTH_SYMBOL_FS_BONUS, 100);
		}
	
		/// <summary>
		/// Runs each spin. It hides the wild-trigger overlay and necklace and rewinds them, to the
		/// static tile of the current mode's wild trigger and to NECKLACE_ANIM_FIRST_INDEX, so a
		/// new trigger animation starts from its first frame.
		/// </summary>
		public override void ResetSpinBasedVariables ()
		{


			m_pWildTrigOverlaySprite.SetCurrentTile(GetSymbolTileNumber(GetWildTrigSymbol()));
			m_pWildTrigOverlaySprite.SetFadeLevel(0.0f);
			m_pWildTrigNecklaceSprite.SetCurrentTile(NECKLACE_ANIM_FIRST_INDEX);
			m_pWildTrigNecklaceSprite.SetFadeLevel(0.0f);
		}

	
	public override void DeleteSounds ()
	{
	}

/// <summary>
/// Both wilds of the current mode count as wild. A base id during free spins, or a free-spin id in
/// the base game, does not, because both getters follow m_bDoingFreeSpins.
/// </summary>
public override bool SymbolIsWild(int symbolType)
{	
	return symbolType == GetWildSymbol() || symbolType == GetWildTrigSymbol();
}

	/// <summary>
	/// Loads the five base strips and places each reel at a random stop. Random.Range with int
	/// arguments excludes its upper bound, so stops run 0–119, within the length of 120 passed for
	/// each strip.
	/// </summary>
	public override void InitReelProbs ()
	{		
		base.InitReelProbs ();
		// Strip for reel 0. It carries the wild trigger (0) and the bonus (1); the claw bonus, the
		// trigger animation and the necklace drawing all look for the trigger on reel 0.
		int[] pReelStrip = new int[]{
			3,
			3,
			13,
			8,
			7,
			10,
			13,
			4,
			4,
			12,
			13,
			7,
			3,
			4,
			 0,
			7,
			3,
			4,
			9,
			5,
			5,
			10,
			7,
			11,
			8,
			3,
			3,
			3,
			3,
			11,
			9,
			6,
			6,
			6,
			7,
			4,
			4,
			4,
			4,
			8,
			12,
			6,
			6,
			13,
			7,
			8,
			10,
			12,
			13,
			6,
			6,
			6,
			8,
			13,
			12,
			10,
			8,
			7,
			12,
			 5,
			5,
			5,
			7,
			 1,
			12,
			 5,
			5,
			13,
			8,
			6,
			6,
			7,
			8,
			10,
			 0,
			7,
			8,
			10,
			8,
			 1,
			11,
			7,
			9,
			4,
			4,
			4,
			4,
			9,
			5,
			5,
			5,
			11,
			 1,
			9,
			3,
			3,
			3,
			3,
			11,
			10,
			9,
			11,
			 1,
			13,
			10,
			9,
			11,
			12,
			10,
			 1,
			9,
			11,
			13,
			10,
			12,
			9,
			 1,
			11,
			12,
			 9
		};
		// Strip for reel 1. Its entries are base ids, with runs of wild (2) that the claw bonus
		// can nudge.
		int[] pReelStrip1 = new int[]{ 
			4,
			4,
			4,
			7,
			 1,
			3,
			3,
			3,
			10,
			7,
			5,
			5,
			5,
			11,
			9,
			 1,
			10,
			7,
			13,
			9,
			2,
			2,
			2,
			2,
			2,
			7,
			13,
			9,
			11,
			 1,
			10,
			3,
			3,
			3,
			3,
			8,
			13,
			4,
			4,
			4,
			4,
			11,
			7,
			12,
			5,
			5,
			5,
			5,
			10,
			7,
			6,
			6,
			6,
			12,
			9,
			11,
			10,
			12,
			8,
			11,
			 1,
			7,
			10,
			6,
			6,
			6,
			12,
			8,
			11,
			9,
			5,
			5,
			5,
			8,
			9,
			7,
			10,
			13,
			3,
			3,
			3,
			8,
			7,
			13,
			9,
			2,
			2,
			2,
			2,
			2,
			7,
			13,
			9,
			10,
			4,
			4,
			4,
			12,
			8,
			6,
			6,
			11,
			10,
			8,
			13,
			9,
			12,
			 1,
			8,
			13,
			12,
			6,
			6,
			8,
			12,
			11,
			13,
			12,
			8,
			11
		};
		int[] pReelStrip2 = new int[]{
			4,
			4,
			4,
			7,
			1,
			3,
			3,
			3,
			10,
			7,
			5,
			5,
			5,
			11,
			9,
			1,
			10,
			7,
			13,
			9,
			2,
			2,
			2,
			2,
			2,
			7,
			13,
			9,
			11,
			1,
			10,
			7,
			3,
			3,
			3,
			11,
			8,
			10,
			4,
			4,
			4,
			4,
			11,
			7,
			12,
			5,
			5,
			5,
			10,
			9,
			12,
			6,
			6,
			13,
			9,
			12,
			10,
			13,
			8,
			11,
			1,
			7,
			10,
			6,
			6,
			6,
			12,
			8,
			11,
			9,
			5,
			5,
			5,
			8,
			9,
			7,
			10,
			12,
			3,
			3,
			3,
			8,
			7,
			13,
			9,
			2,
			2,
			2,
			2,
			2,
			7,
			13,
			9,
			10,
			4,
			4,
			4,
			12,
			8,
			6,
			6,
			11,
			10,
			8,
			13,
			9,
			12,
			1,
			8,
			13,
			12,
			6,
			6,
			6,
			8,
			11,
			13,
			12,
			8,
			11
		};
		int[] pReelStrip3 = new int[]{
			7,
			11,
			3,
			3,
			13,
			7,
			9,
			11,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			10,
			3,
			3,
			3,
			1,
			7,
			12,
			9,
			3,
			3,
			13,
			10,
			4,
			4,
			11,
			1,
			8,
			13,
			4,
			4,
			4,
			10,
			13,
			5,
			5,
			9,
			1,
			11,
			8,
			13,
			3,
			3,
			11,
			9,
			10,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			13,
			8,
			5,
			5,
			5,
			13,
			6,
			6,
			11,
			12,
			7,
			13,
			1,
			10,
			5,
			5,
			11,
			8,
			4,
			4,
			4,
			12,
			10,
			6,
			6,
			6,
			8,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			11,
			6,
			6,
			8,
			10,
			5,
			5,
			5,
			13,
			8,
			6,
			6,
			6,
			10,
			8,
			11,
			4,
			4,
			10,
			8
		};
		int[] pReelStrip4 = new int[]{
			7,
			11,
			3,
			3,
			13,
			7,
			9,
			11,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			13,
			10,
			3,
			3,
			11,
			7,
			12,
			9,
			3,
			3,
			1,
			10,
			4,
			4,
			11,
			12,
			8,
			13,
			4,
			4,
			4,
			10,
			13,
			5,
			5,
			9,
			10,
			11,
			8,
			13,
			3,
			3,
			11,
			9,
			10,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			13,
			8,
			5,
			5,
			5,
			13,
			6,
			6,
			11,
			12,
			7,
			13,
			8,
			10,
			5,
			5,
			1,
			8,
			4,
			4,
			4,
			1,
			10,
			6,
			6,
			6,
			8,
			12,
			7,
			9,
			2,
			2,
			2,
			2,
			12,
			7,
			9,
			11,
			6,
			6,
			8,
			10,
			5,
			5,
			5,
			13,
			8,
			6,
			6,
			6,
			1,
			8,
			11,
			4,
			4,
			10,
			8
		};
		
		// Each strip is installed before its reel is positioned on it.
		slotReels[0].InitReelStrip(pReelStrip, 120);
		slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[1].InitReelStrip(pReelStrip1, 120);
		slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[2].InitReelStrip(pReelStrip2, 120);
		slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[3].InitReelStrip(pReelStrip3, 120);
		slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[4].InitReelStrip(pReelStrip4, 120);
		slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 120));
}



	/// <summary>
	/// Free-spin counterpart of InitReelProbs, called when free spins start. Its strips use
	/// free-spin ids 14–27, so pays, wild checks and tile lookups stay on the free-spin set while
	/// m_bDoingFreeSpins is true.
	/// </summary>
	public override void InitFreeSpinReelProbs ()
	{		
		base.InitFreeSpinReelProbs ();
		int[] pReelStrip = new int[]{
			17,
			17,
			27,
			20,
			20,
			25,
			27,
			18,
			18,
			26,
			27,
			21,
			17,
			18,
			14,
			21,
			17,
			18,
			19,
			19,
			19,
			21,
			17,
			18,
			14,
			21,
			17,
			18,
			20,
			20,
			20,
			25,
			23,
			26,
			27,
			25,
			21,
			22,
			24,
			14,
			21,
			22,
			24,
			19,
			19,
			19,
			21,
			17,
			18,
			14,
			21,
			17,
			18,
			19,
			19,
			27,
			23,
			15,
			21,
			22,
			24,
			14,
			21,
			22,
			24,
			26,
			20,
			20,
			20,
			27,
			26,
			21,
			22,
			24,
			14,
			21,
			22,
			24,
			25,
			15,
			21,
			17,
			18,
			14,
			21,
			17,
			18,
			23,
			19,
			19,
			26,
			25,
			27,
			15,
			23,
			26,
			27,
			25,
			21,
			22,
			24,
			14,
			21,
			22,
			24,
			23,
			25,
			26,
			15,
			23,
			25,
			27,
			20,
			20,
			26,
			23,
			15,
			25,
			26,
			23
		};
		int[] pReelStrip1 = new int[]{
			18,
			18,
			18,
			21,
			15,
			17,
			17,
			17,
			24,
			21,
			19,
			19,
			19,
			25,
			23,
			15,
			24,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			15,
			21,
			17,
			17,
			17,
			17,
			22,
			24,
			18,
			18,
			18,
			18,
			21,
			26,
			19,
			19,
			19,
			19,
			24,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			24,
			20,
			20,
			20,
			26,
			22,
			25,
			23,
			19,
			19,
			19,
			22,
			23,
			21,
			24,
			25,
			17,
			17,
			17,
			22,
			27,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			18,
			18,
			26,
			22,
			20,
			20,
			26,
			24,
			22,
			25,
			23,
			26,
			15,
			22,
			23,
			26,
			20,
			20,
			20,
			22,
			25,
			27,
			26,
			22,
			25
		};
		int[] pReelStrip2 = new int[]{
			18,
			18,
			18,
			21,
			15,
			17,
			17,
			17,
			24,
			21,
			19,
			19,
			19,
			25,
			23,
			15,
			24,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			15,
			21,
			17,
			17,
			17,
			17,
			22,
			24,
			18,
			18,
			18,
			18,
			21,
			26,
			19,
			19,
			19,
			19,
			24,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			24,
			20,
			20,
			20,
			26,
			22,
			15,
			23,
			19,
			19,
			19,
			22,
			23,
			21,
			24,
			25,
			17,
			17,
			17,
			22,
			27,
			21,
			27,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			21,
			27,
			23,
			18,
			18,
			26,
			22,
			20,
			20,
			25,
			26,
			22,
			24,
			23,
			26,
			15,
			22,
			27,
			26,
			20,
			20,
			20,
			22,
			25,
			23,
			26,
			22,
			25
		};
		
		int[] pReelStrip3 = new int[]{
			21,
			25,
			17,
			17,
			27,
			21,
			23,
			25,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			24,
			27,
			17,
			17,
			15,
			23,
			27,
			17,
			17,
			24,
			26,
			27,
			25,
			15,
			22,
			27,
			18,
			18,
			18,
			24,
			27,
			19,
			19,
			23,
			15,
			25,
			22,
			27,
			17,
			17,
			25,
			23,
			24,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			24,
			19,
			19,
			27,
			20,
			20,
			25,
			26,
			21,
			27,
			15,
			24,
			19,
			19,
			25,
			22,
			18,
			18,
			18,
			26,
			24,
			20,
			20,
			20,
			22,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			25,
			20,
			20,
			27,
			19,
			19,
			19,
			22,
			20,
			20,
			20,
			24,
			22,
			25,
			18,
			18,
			24,
			22
		};
		
		int[] pReelStrip4 = new int[]{
			21,
			25,
			17,
			17,
			27,
			21,
			23,
			25,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			27,
			24,
			17,
			17,
			26,
			23,
			17,
			17,
			15,
			24,
			18,
			18,
			25,
			26,
			22,
			27,
			18,
			18,
			18,
			24,
			27,
			19,
			19,
			23,
			24,
			25,
			22,
			27,
			17,
			17,
			25,
			23,
			24,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			19,
			19,
			19,
			27,
			20,
			20,
			25,
			26,
			21,
			27,
			22,
			24,
			19,
			19,
			15,
			22,
			18,
			18,
			18,
			15,
			24,
			20,
			20,
			20,
			22,
			26,
			21,
			23,
			16,
			16,
			16,
			16,
			16,
			16,
			26,
			21,
			23,
			25,
			20,
			20,
			27,
			19,
			19,
			19,
			22,
			20,
			20,
			20,
			15,
			22,
			25,
			18,
			18,
			24,
			22
		};
		// Random start positions again, 0–119 for each reel, on the free-spin strips.
		slotReels[0].InitReelStrip(pReelStrip, 120);
		slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[1].InitReelStrip(pReelStrip1, 120);
		slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[2].InitReelStrip(pReelStrip2, 120);
		slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[3].InitReelStrip(pReelStrip3, 120);
		slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 120));
		slotReels[4].InitReelStrip(pReelStrip4, 120);
		slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 120));
}
	
	public override void Draw ()
	{
			base.Draw() ;
	}
	
	
	/// <summary>
	/// Returns 16 in free spins and 2 in the base game. UpdateBonus, checkForWildsOnReels and
	/// moveReelUp all compare reel contents against this value.
	/// </summary>
	public override int GetWildSymbol ()
	{
		if (m_bDoingFreeSpins)
			{
				return (SABERTOOTH_SYMBOL_FS_WILD) ;
			}
			
			return (SABERTOOTH_SYMBOL_WILD) ;
		
	}
	
	/// <summary>
	/// Returns 14 in free spins and 0 in the base game. It is not an override, so the base class
	/// reaches it only through SymbolIsWild.
	/// </summary>
	public int GetWildTrigSymbol ()
	{
		if (m_bDoingFreeSpins)
			{
				return (SABERTOOTH_SYMBOL_FS_WILD_TRIG) ;
			}
			
			return (SABERTOOTH_SYMBOL_WILD_TRIG) ;
		
	}
	
	/// <summary>
	/// Scatter and bonus are the same symbol: 15 in free spins, 1 otherwise.
	/// </summary>
	public override int GetScatterSymbol ()
	{
		if (m_bDoingFreeSpins)
		{
			return (SABERTOOTH_SYMBOL_FS_BONUS) ;
		}
		
		return (SABERTOOTH_SYMBOL_BONUS) ;
	}
	
	public override int GetBonusSymbol ()
	{
		if (m_bDoingFreeSpins)
		{
			return (SABERTOOTH_SYMBOL_FS_BONUS);
		}
		
		return (SABERTOOTH_SYMBOL_BONUS);
	}
	
	/// <summary>
	/// Returns 27 in free spins and 13 in the base game.
	/// </summary>
	public override int GetLastSymbol ()
	{
		if (m_bDoingFreeSpins)
		{
		return (SABERTOOTH_SYMBOL_FS_CHERRY) ;
		}
		return (SABERTOOTH_SYMBOL_CHERRY) ;
	}
	
	/// <summary>
	/// Returns 14 in either mode, computed as 28 − 14 in free spins.
	/// </summary>
	public override int GetSymbolCount ()
	{
		if (m_bDoingFreeSpins)
		{
			return (SABERTOOTH_SYMBOL_MAX_SYMBOL_ENUM - BASE_SYMBOL_COUNT) ;
		}
		
		return (BASE_SYMBOL_COUNT) ;
	}
	
	
	
	/// <summary>
	/// Runs when a bonus is first shown. Only the free-spin setup reacts: it rings the bell, resets
	/// the tiger transition scale and records the free-spin win offset that the win meter and final
	/// total add on.
	/// </summary>
	public override void InitBonusTriggered ()
	{
		if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP) {
		    zBell.Play() ;
			m_pTransitionSabertoothSprite.SetScale(1.02f) ;
			SetFreeSpinWinOffset() ;
		}
	
	}
	
	/// <summary>
	/// Bonus rounds draw the normal reel scene. Their overlays come from RenderGameOverlay, the
	/// last step of RenderReelStuff.
	/// </summary>
	public override void RenderBonusRound ()
	{
		
		RenderReelStuff() ;
		
	}
	
	
	/// <summary>
	/// Draws back to front: plate, case, banners, symbols, paylines, meters, messages, skittles,
	/// then the game overlay. Moving a call changes what covers what.
	/// </summary>
	public void RenderReelStuff()
	{
	
		RenderReelPlateLayer();
					
		RenderCaseDenomination() ;
		
		RenderGameLogoAndInfoBanners() ;
		
		RenderSlotCaseButtons();
		
		RenderPreSymbolLayer();
		
		RenderSymbolsLayer() ;

		RenderSavedSymbolsLayer();
		
		RenderSymbolOverlayLayer();
		
		RenderPaylineLayer();
		
		RenderPaylineOverlayLayer();
		
		RenderCreditAndBetInformation() ;
		
		RenderDashboardInformationText();
		
		RenderSkittles() ;
		
		RenderGameOverlay();
	
	}
	
	/// <summary>
	/// After the base symbols, draws the first necklace frame one row below each reel-0 wild
	/// trigger, then the wild-trigger sprites, all inside the reel clip rect.
	/// </summary>
	public override void RenderSymbolsLayer ()
	{
		base.RenderSymbolsLayer ();
		
		DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
		if(GetNumberOfSymbolsOnReel(0, GetWildTrigSymbol(), false) > 0)
		{
			PhantomPoint temp = new PhantomPoint();
			float temp1, temp2;
			// Shows only the first frame; the animated necklace is the separate sprite drawn
			// below.
			int j = m_bDoingFreeSpins ? NECKLACE_FS_ANIM_FIRST_INDEX : NECKLACE_ANIM_FIRST_INDEX;
			// Stops before the last row, so the necklace drawn at row + 1 never goes past the last
			// row.
			for(int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row ++)
			{
				if(GetSymbolImageIndex(0, row) == GetWildTrigSymbol())
				{
					temp = SlotUtilityFunctions.GetSymbolMidPosition(0, row + 1, m_eSlotType);
					temp1 = temp.x;
					// Adding reel 0's current y offset makes the necklace scroll with the reel
					// while it moves.
					temp2 = temp.y + slotReels[0].fCurrentYOffset;
					m_pSymbolAnimationTilemap.DrawMid(j, temp1, temp2);
				}
			}
		}
		m_pWildTrigOverlaySprite.Update();
		m_pWildTrigOverlaySprite.Draw();
		m_pWildTrigNecklaceSprite.Update();
		m_pWildTrigNecklaceSprite.Draw();
		DrawUtils.UnSetClipRect();
	}
	
	/// <summary>
	/// Draws the help page for index 0–5 inset from paychartDrawRect by (+0.02, −0.028, −0.05,
	/// −0.05). For example, (0.1, 0.05, 0.78125, 1.4583334) becomes (0.12, 0.022, 0.73125,
	/// 1.4083334). Any other index draws no page.
	/// </summary>
	public override void RenderPaycharts ()
	{
		if(m_iCurrentPaychartIndex == 0)
		{
			payglass1Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}
		else if(m_iCurrentPaychartIndex == 1)
		{	
			payglass2Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}
		else if(m_iCurrentPaychartIndex == 2)
		{	
			payglass3Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}
		else if(m_iCurrentPaychartIndex == 3)
		{	
			payglass4Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}
		else if(m_iCurrentPaychartIndex == 4)
		{	
			payglass5Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}	
		else if(m_iCurrentPaychartIndex == 5)
		{	
			payglass6Drawable.Draw(new PhantomRect(paychartDrawRect.x + 0.02f, paychartDrawRect.y-0.028f, paychartDrawRect.w-0.05f, paychartDrawRect.h-0.05f));
		}

		// The button panel and its hover highlights are drawn 0.1 lower than their stored rects.
		paychartButtonPanelDrawable.Draw(new PhantomRect(paychartButtonPanelDrawRect.x, paychartButtonPanelDrawRect.y+0.1f, paychartButtonPanelDrawRect.w, paychartButtonPanelDrawRect.h), paychartButtonPanelUVRect);
		
		// The mouse is tested against the MO rects in order previous, return, next; only the first
		// match is highlighted.
		PhantomPoint temp = PhantomUtil.GetCurrentMouseCoord() ;
		if(paychartPrevButtonMORect.Contains(temp))
		{
			paychartButtonPanelDrawable.Draw(new PhantomRect(paychartPrevButtonMODrawRect.x, paychartPrevButtonMODrawRect.y+0.1f, paychartPrevButtonMODrawRect.w, paychartPrevButtonMODrawRect.h), paychartPrevButtonMOUVRect);
		} else if(paychartReturnButtonMORect.Contains(temp))
		{
			paychartButtonPanelDrawable.Draw(new PhantomRect(paychartReturnButtonMODrawRect.x, paychartReturnButtonMODrawRect.y+0.1f, paychartReturnButtonMODrawRect.w, paychartReturnButtonMODrawRect.h), paychartReturnButtonMOUVRect);
		} else if(paychartNextButtonMORect.Contains(temp))
		{
			paychartButtonPanelDrawable.Draw(new PhantomRect(paychartNextButtonMODrawRect.x, paychartNextButtonMODrawRect.y+0.1f, paychartNextButtonMODrawRect.w, paychartNextButtonMODrawRect.h), paychartNextButtonMOUVRect);
		}
	}
	
	/// <summary>
	/// True when any of reels 1–4 shows one to three wilds. A reel with no wild, or more than
	/// three, has nothing to nudge. Reel 0 is left out, since the trigger sits there.
	/// </summary>
	public bool checkForWildsOnReels()
	{
		for(int i = 1; i < 5; i++)
		{
			if(GetNumberOfSymbolsOnReel(i, GetWildSymbol(), true) >= 1 && GetNumberOfSymbolsOnReel(i, GetWildSymbol(), true) <= 3)
			{
				return true;
			}
		}
		return false;
		
	
	}

	/// <summary>
	/// Runs before pays. A wild trigger on reel 0 together with a partial wild stack on reels 1–4
	/// queues the claw bonus. Three or more adjacent scatters then queue the free-spin setup and
	/// the free-spin round in the base game, or add 8 spins and a retrigger banner during free
	/// spins.
	/// </summary>
	protected override void AddPrePayBonusRoundsToQueue ( PhantomArrayList<BonusInformation> pQueue )
	{
		if(GetNumberOfSymbolsOnReel(0, GetWildTrigSymbol(), true) > 0 && checkForWildsOnReels())
		{
			BonusInformation nudgeBonus = new BonusInformation();
			nudgeBonus.eTaskType = BonusRoundTasks.BONUS;
			nudgeBonus.iUniqueID = (int)SabertoothBonusRound.SABER_CLAW_BONUS;
			// The claw bonus pays through the normal flow and has no show or transition delay.
			nudgeBonus.m_bUsePayoutTaskQueue = false;
			nudgeBonus.fTimeToShowTriggered = 0.0f;
			nudgeBonus.fTimeToTransitionOutOf = 0.0f;
			nudgeBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS ;
			nudgeBonus.bNeedsToShowPaylineInfo = false;
			
			// The nudge trigger sound starts here; UpdateBonus stops it when the claw bonus
			// finishes.
			m_pSampleNudgeTrigger.Play() ;
			
			AddBonusToQueue ( nudgeBonus, pQueue ) ;
		}
		
		int iNumberOfScatters = CountAdjacentScatters(false);
		
		// Checked after the claw bonus, so both can be queued by the same spin.
		if ( iNumberOfScatters >= SABERTOOTH_NUMBER_OF_BONUS_TRIGGERS )
		{
						
			if(!m_bDoingFreeSpins)
			{
				BonusInformation bonus = new BonusInformation() ;
				bonus.eTaskType = BonusRoundTasks.BONUS ;
				bonus.iUniqueID = (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP ;
				// UpdateFreeSpinsTriggeredState waits this 3300 ms before entering free spins;
				// insta spins cut it to 10 ms.
				bonus.fTimeToShowTriggered = 3300.0f ;
				if(bInstaSpinsEnabled)
				{
					bonus.fTimeToShowTriggered = 10.0f ;
				}
				
				bonus.bHideHUDItems = true ;
				bonus.bNeedsToShowPaylineInfo = false;
				bonus.fTimeToTransitionOutOf = 0.0f ;
				m_pSampleBase2Bonus.Play() ;
				
				
				bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS ;
				bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				bonus.line.AddWinningSymbol(SABERTOOTH_SYMBOL_BONUS);
				
				// Scatters are counted adjacent from reel 0, so the first iNumberOfScatters reels
				// hold them. With 3 scatters, reels 0–2 are scanned over rows 1 to the row count,
				// and every bonus symbol found is marked.
				for ( int reel = 0 ; reel < iNumberOfScatters ; reel++ )
				{
					for ( int row = 1 ; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1 ; row++ )
					{
						if( GetSymbolImageIndex( reel, row ) == (int)GetBonusSymbol() )
						{
							bonus.line.AddSymbolOfInterest( reel, row ) ;
						}
					}
				}
				
				// The setup is queued before the free-spin round on the same queue, so the award
				// screen plays before spins begin.
				AddBonusToQueue ( bonus, GetRelevantTaskQueue() ) ;
				
				BonusInformation freeSpinsInfo = new BonusInformation();

				freeSpinsInfo.bHideHUDItems = false;
				freeSpinsInfo.bNeedsToShowPaylineInfo = true;
				freeSpinsInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
				freeSpinsInfo.iUniqueID = (int)SabertoothBonusRound.SABERTOOTH_BONUS_FREE_SPIN;

				freeSpinsInfo.fTimeToShowTriggered = 0.0f;
				// Gives a 3000 ms transition out of the free-spin round, or 10 ms with insta
				// spins.
				freeSpinsInfo.fTimeToTransitionOutOf = 3000.0f;
				if(bInstaSpinsEnabled)
				{
					freeSpinsInfo.fTimeToTransitionOutOf = 10.0f ;
				}				
				

				// Eight spins, which is also the count RenderCreditAndBetInformation shows during
				// setup.
				freeSpinsInfo.iFreeSpinCount = 8;

				freeSpinsInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				freeSpinsInfo.line.AddWinningSymbol(SABERTOOTH_SYMBOL_BONUS);
				freeSpinsInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				
				for ( int reel = 0 ; reel < iNumberOfScatters ; reel++ )
				{
					for ( int row = 1 ; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1 ; row++ )
					{
							if( GetSymbolImageIndex( reel, row ) == (int)GetBonusSymbol() )
						{
							freeSpinsInfo.line.AddSymbolOfInterest( reel, row ) ;
						}
					}
				}


				AddBonusToQueue(freeSpinsInfo, GetRelevantTaskQueue());
			}
			else
			{
			    zBell.Play() ;
				// The 8 extra spins are added at once, whether or not the retrigger banner is
				// queued below.
				AdjustNumberOfFreeSpins ( 8, true ) ;
					
				BonusInformation bonus = new BonusInformation() ;
				bonus.bHideHUDItems = false ;
				bonus.bNeedsToShowPaylineInfo = true ;
				bonus.eTaskType = BonusRoundTasks.BONUS ;
				bonus.iUniqueID = (int)SabertoothBonusRound.SABERTOOTH_BONUS_RETRIGGER ;
				bonus.fTimeToShowTriggered = 1000.0f;
							
				// With insta spins the banner is skipped, but the added spins remain.
				if ( !bInstaSpinsEnabled )
				{
					AddBonusToQueue ( bonus, pQueue ) ;
				}
			}
		}		
		
	}
	
	/// <summary>
	/// Polled every frame during a bonus. In the free-spin setup, once m_pDummySprite's 1300 ms
	/// wait ends, the reels switch to the free-spin strips and the award sprites loop. In the
	/// retrigger it waits for the banner. In the claw bonus it runs nudge passes after the claw
	/// sprites finish, until no reel needs one.
	/// </summary>
	public override void UpdateBonus ()
	{
		if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP)
		{
			// The !m_bDoingFreeSpins guard makes the save-and-swap happen once, although this
			// branch runs every frame.
			if(!m_bDoingFreeSpins && m_pDummySprite.ActionsComplete())
			{
				// Saves the base reels before the strips change, so RestoreSavedReels can bring
				// them back when free spins end.
				SetSavedReels();
				InitFreeSpinReelProbs();
				m_bDoingFreeSpins = true;
			}
				
			// Once the intro run of tiles 0–9 has ended on tile 9, replays tiles 4–9, so the
			// button loops its tail.
			if(m_pFreeSpinStartButtonSprite.GetFadeLevel() == 1.0f && m_pFreeSpinStartButtonSprite.ActionsComplete() && m_pFreeSpinStartButtonSprite.GetCurrentTile() == 9)
			{
				m_pFreeSpinStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16.0f);
			}
			// Each time its queue empties, the spins-awarded sprite replays tiles 2–7 followed by
			// a dummy wait.
			if(m_pFreeSpinSpinsAwardedSprite.GetFadeLevel() == 1.0f && m_pFreeSpinSpinsAwardedSprite.ActionsComplete() == true)
			{
				m_pFreeSpinSpinsAwardedSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 2, 7, 16.0f);
				m_pFreeSpinSpinsAwardedSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000,500);
			}
		}
		else if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_RETRIGGER)
		{
			// When the banner's animation and wait finish, hides it and resumes payouts.
			if(m_p8FreeSpinSpinsSprite.ActionsComplete())
			{
				m_p8FreeSpinSpinsSprite.SetFadeLevel(0);
				CheckPayoutStatus();
			}
		}
		else if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABER_CLAW_BONUS)
		{
			// Nothing starts until both claw sprites finish. A pass queues moves only while every
			// overlay is idle, so the bonus ends on the first idle frame in which no reel holds
			// one to three wilds.
			if(m_pTransitionSaberClawMarkSprite.ActionsComplete() && m_pTransitionSaberClawSprite.ActionsComplete())
			{
				NoMoreWilds = true;
				if(allWildSpritesDoneMoving())
				{
					// Hides the overlays and returns them to their home cells before a new pass.
					for(int i = 0; i < 5; i++)
					{
						for(int j = 0; j < 6; j++)
						{
							m_pWildOverlaySprite[i,j].SetFadeLevel(0.0f);
							m_pWildOverlaySprite[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
						}
					}
					for( int n = 1; n < 5; n++)
					{
						//moving a reel over by one
						if(GetNumberOfSymbolsOnReel(n, GetWildSymbol(), true) >= 1 && GetNumberOfSymbolsOnReel(n, GetWildSymbol(), true) <= 3)
						{
							// Any reel that still qualifies keeps the bonus going for another
							// pass.
							NoMoreWilds= false;

							// moveReelUp is true when the wilds sit at the bottom. The reel's
							// contents then shift up one row with a wild fed in at slot 5;
							// otherwise a wild goes into slot 0 and the contents shift down. Each
							// pass repeats until the reel leaves the one-to-three range.
							if ( moveReelUp(n) )
							{
								//set the wild symbol stopped at the bottom and move all other reels up by one symbol
								slotReels[n].SetSymbolType(5, (int)GetWildSymbol());
								// Walks upward because writes go to row i − 1, which this loop has
								// already read, so every row is read before the shift overwrites
								// it.
								for(int i = 0; i <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i++)
								{
									if(GetSymbolImageIndex(n,i) == GetWildSymbol())
									{
										//wild sprite
										m_pWildOverlaySprite[n,i].SetCurrentTile(GetSymbolTileNumber(GetWildSymbol()));
										// Each overlay shows the symbol that was in its cell and
										// slides to the row above over 100 ms, while the reel data
										// changes underneath it.
										m_pWildOverlaySprite[n,i].SetFadeLevel(1.0f);
										m_pWildOverlaySprite[n,i].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(n,i-1,m_eSlotType), 100.0f);
										// Only rows 1–4 are copied, into slots 0–3.
										if(i <= 4 && i >= 1)
										{
											slotReels[n].SetSymbolType(i - 1, GetWildSymbol());
										}
									}
									else
									{
										//any other symbol sprites
										m_pWildOverlaySprite[n,i].SetCurrentTile(GetSymbolTileNumber(GetSymbolImageIndex(n,i)));
										m_pWildOverlaySprite[n,i].SetFadeLevel(1.0f);
										m_pWildOverlaySprite[n,i].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(n,i-1,m_eSlotType), 100.0f);
										if(i <= 4 && i >= 1)
										{
											slotReels[n].SetSymbolType(i - 1, GetSymbolImageIndex(n,i));
										}
									}
								}
							}
							else
							{
								//same as before but with wild stopped at the top
								slotReels[n].SetSymbolType(0, GetWildSymbol());
								// Walks downward for the same reason: writes go to row i + 1,
								// which has already been read.
								for(int i = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i >= 0; i--)
								{
									if(GetSymbolImageIndex(n,i) == GetWildSymbol())
									{
										m_pWildOverlaySprite[n,i].SetCurrentTile(GetSymbolTileNumber(GetWildSymbol()));
										m_pWildOverlaySprite[n,i].SetFadeLevel(1.0f);
										m_pWildOverlaySprite[n,i].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(n,i+1,m_eSlotType), 100.0f);
										// Only rows 0–3 are copied, into slots 1–4.
										if(i <= 3 && i >= 0)
										{
											slotReels[n].SetSymbolType(i + 1, GetWildSymbol());
										}
										
									}
									else
									{
										m_pWildOverlaySprite[n,i].SetCurrentTile(GetSymbolTileNumber(GetSymbolImageIndex(n,i)));
										m_pWildOverlaySprite[n,i].SetFadeLevel(1.0f);
										m_pWildOverlaySprite[n,i].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(n,i+1,m_eSlotType), 100.0f);
										if(i <= 3 && i >= 0)
										{
											slotReels[n].SetSymbolType(i + 1, GetSymbolImageIndex(n,i));
										}
									}
								}
							}
						}
					}
				}
				
				if(NoMoreWilds == true && allWildSpritesDoneMoving())
				{
					//have to take the wilds off, there can not be any 
					//when checkForWildsOnReels() is called
					for(int i = 0; i < 5; i++)
					{
						for(int j = 0; j < 6; j++)
						{
							m_pWildOverlaySprite[i,j].SetFadeLevel(0.0f);
						}
					}
					// Ends the looping nudge-trigger sound started in AddPrePayBonusRoundsToQueue
					// and plays the end sound instead.
					m_pSampleNudgeTriggerEnd.Play() ;
					m_pSampleNudgeTrigger.Stop() ;
					
					
					// Payouts are then evaluated on the nudged reels.
					CheckPayoutStatus();
					
				}
			}
			
		}
	}
	/// <summary>
	/// Maps a symbol id to its static tile by swapping it with its counterpart 14 away, e.g. 2 → 16
	/// and 17 → 3. Ids outside 0–27 give −1.
	/// </summary>
	public int GetSymbolTileNumber(int index)
	{
		switch(index)
		{
			case 0: return SABERTOOTH_SYMBOL_FS_WILD_TRIG;
			case 1: return SABERTOOTH_SYMBOL_FS_BONUS;
			case 2: return SABERTOOTH_SYMBOL_FS_WILD;
			case 3: return SABERTOOTH_SYMBOL_FS_MAMMOTH;
			case 4: return SABERTOOTH_SYMBOL_FS_RHINO;
			case 5: return SABERTOOTH_SYMBOL_FS_DODO;
			case 6: return SABERTOOTH_SYMBOL_FS_MOUSE;
			case 7: return SABERTOOTH_SYMBOL_FS_NECKLACE;
			case 8: return SABERTOOTH_SYMBOL_FS_SPEAR;
			case 9: return SABERTOOTH_SYMBOL_FS_MELON;
			case 10: return SABERTOOTH_SYMBOL_FS_PEAR;
			case 11: return SABERTOOTH_SYMBOL_FS_PLUM;
			case 12: return SABERTOOTH_SYMBOL_FS_ORANGE;
			case 13: return SABERTOOTH_SYMBOL_FS_CHERRY;
			case 14: return SABERTOOTH_SYMBOL_WILD_TRIG;
			case 15: return SABERTOOTH_SYMBOL_BONUS;
			case 16: return SABERTOOTH_SYMBOL_WILD;
			case 17: return SABERTOOTH_SYMBOL_MAMMOTH;
			case 18: return SABERTOOTH_SYMBOL_RHINO;
			case 19: return SABERTOOTH_SYMBOL_DODO;
			case 20: return SABERTOOTH_SYMBOL_MOUSE;
			case 21: return SABERTOOTH_SYMBOL_NECKLACE;
			case 22: return SABERTOOTH_SYMBOL_SPEAR;
			case 23: return SABERTOOTH_SYMBOL_MELON;
			case 24: return SABERTOOTH_SYMBOL_PEAR;
			case 25: return SABERTOOTH_SYMBOL_PLUM;
			case 26: return SABERTOOTH_SYMBOL_ORANGE;
			case 27: return SABERTOOTH_SYMBOL_CHERRY;
			default: return -1;
		}
	}
	/// <summary>
	/// True only when none of the 30 overlay sprites has actions left. It gates each nudge pass and
	/// the wider clip rect in RenderGameOverlay.
	/// </summary>
	public bool allWildSpritesDoneMoving()
	{
		for(int reel = 0; reel < 5; reel++)
		{
			for(int row = 0; row < 6; row++)
			{
				if(!m_pWildOverlaySprite[reel,row].ActionsComplete())
				{
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// True when the wilds on the reel form a run that ends at row 4: row 4 alone for one wild,
	/// rows 3–4 for two, rows 2–4 for three. Any other count or layout returns false, and
	/// UpdateBonus grows the stack from the top instead.
	/// </summary>
	public bool moveReelUp(int reel)
	{
		switch(GetNumberOfSymbolsOnReel(reel, GetWildSymbol(), true))
		{
			case 1:
				if(GetSymbolImageIndex(reel, 4) == GetWildSymbol()){
					return true;
				}
				return false; 
			case 2:
				if(GetSymbolImageIndex(reel, 4) == GetWildSymbol() && GetSymbolImageIndex(reel, 3) == GetWildSymbol()) {
					return true;
				}
				return false; 
			case 3:
				if(GetSymbolImageIndex(reel, 4) == GetWildSymbol() && GetSymbolImageIndex(reel, 3) == GetWildSymbol() && GetSymbolImageIndex(reel, 2) == GetWildSymbol()) {
					return true;
				}
				return false; 
		}
		return false;
	}
	
	/// <summary>
	/// Draws the bonus overlays inside a fixed clip rect over the reels. The award and credit
	/// panels appear only after m_pDummySprite's wait ends, 1300 ms into the tiger transition. The
	/// credits-won panel and text are drawn only while free spins are still on.
	/// </summary>
	public override void RenderGameOverlay ()
	{
		base.RenderGameOverlay ();
		DrawUtils.SetClipRect(new PhantomRect(0.18359375f, 0.0166666668f, 0.6328125f, 0.8333333f));
		if(m_pDummySprite.ActionsComplete()) {
			m_pTransitionBlueOverlaySprite.Update() ;
			m_pTransitionBlueOverlaySprite.Draw() ;
			m_pAwardedSprite.Update() ;
			m_pAwardedSprite.Draw() ;
			
			m_pFreeSpinStartButtonSprite.Update();
			m_pFreeSpinStartButtonSprite.Draw();
			m_p8FreeSpinSpinsSprite.Update();
			m_p8FreeSpinSpinsSprite.Draw();
			m_pFreeSpinSpinsAwardedSprite.Update();
			m_pFreeSpinSpinsAwardedSprite.Draw();
			
			m_pCreditsWonTextSprite.Update() ;
			m_pCreditsWonSprite.Update() ;
			if(m_bDoingFreeSpins == true)
			{
				m_pCreditsWonSprite.Draw() ;
				m_pCreditsWonTextSprite.Draw() ;
			}
		}

		// The timing sprites are updated here every frame; the checks that poll their
		// ActionsComplete rely on this call.
		m_pDummySprite.Update();
		m_pDummySoundSprite.Update() ;
		m_pTransitionSabertoothSprite.Update();
		m_pTransitionSabertoothSprite.Draw();
		m_pTransitionSaberClawSprite.Update();
		m_pTransitionSaberClawSprite.Draw();
		
		// While any overlay is moving, the reel clip rect is widened by 0.5 to the right.
		if(!allWildSpritesDoneMoving())
		{
			DrawUtils.SetClipRect(new PhantomRect( SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType).x, SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType).y, SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType).w + 0.5f, SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType).h));
		}
		for(int y = 0; y < 5; y ++)
		{
			for(int j = 0 ; j < 6; j++)
			{
					m_pWildOverlaySprite[y,j].Update();
					m_pWildOverlaySprite[y,j].Draw();
			}
		}
		
		m_pTransitionSaberClawMarkSprite.Update();
		m_pTransitionSaberClawMarkSprite.Draw();
		DrawUtils.UnSetClipRect();
		
	}
	
	/// <summary>
	/// After the base handling, and not at all with insta spins, this stops anticipation sounds and
	/// plays this reel's trigger sound while every reel up to it shows a scatter. For reel 0 it
	/// also starts the wild-trigger animation.
	/// </summary>
	public override void HandleReelLandedEvent (int reel, int row)
	{
		base.HandleReelLandedEvent (reel, row);
		if (bInstaSpinsEnabled)
		{
			return ;
		}
		for (int a = 0; a < 4; ++a)
		{
			anticipationSound[a].Stop() ;
		}
		//play the trigger sound while every landed reel so far shows a scatter
		int noScatOnReelCount = 0;
		// Counts landed reels that show a scatter. For example, reel 2 lands and reels 0, 1 and 2
		// each show one: the count is 3 = reel + 1, so sound 2 plays and reel 3 gets anticipation.
		// Only landed reels 1–3 request anticipation, for reels 2–4.
		for(int i = 0; i < (reel+1); i++ ) {
			if(GetNumberOfSymbolsOnReel(i, GetScatterSymbol(), false) > 0){
				noScatOnReelCount ++;
			}
		}
		if(noScatOnReelCount == (reel +1))
		{
			m_pSampleWildTrigger[reel].Play();
			if(reel > 0 && reel < 4)
			{
				DoReelAnticipation(reel+1);
			}
		}
		if (reel == 0)
		{
			// Checks rows 1–4 of reel 0. For each wild trigger, the overlay goes on its cell and
			// the necklace one row below; both start 750 ms later with a 50 ms fade-in.
			for(int i = 1; i < 5; i++)
			{
				if(GetSymbolImageIndex(reel, i) == (int)GetWildTrigSymbol()) {
					m_pWildTrigOverlaySprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,i,m_eSlotType));
					m_pWildTrigNecklaceSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,i+1,m_eSlotType));
					// Tile ranges are 0–13 and 60–85 in the base game, and 86–111 and 144–162 in
					// free spins.
					if(GetWildTrigSymbol() == 0) {
						//if wild tiger, draw wild tiger start to end 
						//(this anim plays in png after the reel slam overlay)
						m_pWildTrigOverlaySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 750.0f,0,13,16.0f);
						m_pWildTrigNecklaceSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 750.0f,60,85,16.0f);
					}
					else {
						//free spins wild tiger animation
						m_pWildTrigOverlaySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 750.0f,86,111,16.0f);
						m_pWildTrigNecklaceSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 750.0f,144,162,16.0f);
					}
					m_pWildTrigOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 750.0f,1,50.0f);
					m_pWildTrigNecklaceSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 750.0f,1,50.0f);
				}
			}
		}
	}
	
	public override void DoReelAnticipation(int reel) {
		base.DoReelAnticipation(reel);
	}
	
	/// <summary>
	/// While anticipation is on, adds 1500 ms to the base duration for the reel.
	/// </summary>
	public override float GetNorvaTixDuration(int reel)
	{
		float temp = base.GetNorvaTixDuration(reel);
	
		if(bDoingAnticipation)
		{
			temp += 1500.0f ;
		}
		
		return temp;
	}
	
	/// <summary>
	/// Sets up a bonus as it begins. With insta spins, the setup swaps strips and starts spins at
	/// once, and the claw bonus fills every reel 1–4 that has a wild. Otherwise timed actions are
	/// queued from one timestamp; in the setup, for example, the tiger fades in at +500 ms, zooms
	/// from 1.02 to 1.5 at +1000 ms and fades out at +1500 ms.
	/// </summary>
	public override void InitBonus ()
	{
		if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP)
			{
				if(bInstaSpinsEnabled)
				{
					SetSavedReels();
					InitFreeSpinReelProbs();
					m_bDoingFreeSpins = true;
					CheckPayoutStatus();	
					return;			
				}
				
				m_pCreditsWonSprite.SetFadeLevel(0.0f);
				m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
				m_pCreditsWonSprite.SetCurrentTile(0);
			
				float currentMSTime = PhantomUtil.PhantomGetTimeMS();
				
				m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f);
				// The blue backdrop fades from 0 to 0.6 over about 1333 ms.
				m_pTransitionBlueOverlaySprite.QueueFade(currentMSTime, 0.0f, 0.6f, 1333.33f);
				//push into the tiger head
				m_pTransitionSabertoothSprite.SetPosition(0.19f, 0.03f);
				m_pTransitionSabertoothSprite.QueueFade(currentMSTime + 500.0f, 1.0f, 200.0f);
				m_pTransitionSabertoothSprite.QueueScale(currentMSTime + 1000.0f, 1.02f, 1.5f, 400.0f);
				m_pTransitionSabertoothSprite.QueueMove(currentMSTime + 1000.0f, new PhantomPoint(m_pTransitionSabertoothSprite.GetMidPosition().x, m_pTransitionSabertoothSprite.GetMidPosition().y+0.05f), 400.0f);
				m_pTransitionSabertoothSprite.QueueFade(currentMSTime + 1500.0f, 0.0f, 400.0f);
				
				// This 1300 ms wait gates the strip swap in UpdateBonus and the award panels in
				// RenderGameOverlay.
				m_pDummySprite.QueueDummyAction(currentMSTime, 1300.0f);
			
				//queue words
				m_pAwardedSprite.SetFadeLevel(1.0f);
				m_pAwardedSprite.SetScale(0.1f);
				// The "awarded" text pops from 0.1 to 1.08 in 267 ms, then settles to 1.0 over 230
				// ms.
				m_pAwardedSprite.QueueScale(currentMSTime, 0.1f, 1.08f, 267.0f); //16 frames at 60fps shake animation
				m_pAwardedSprite.QueueScale(currentMSTime + 267.0f, 1.08f, 1.0f, 230.0f); //14 frames at 60fps shake animation, rounded
				
				//queue start button
				m_pFreeSpinStartButtonSprite.SetFadeLevel(0);
				// The start button fades in over 125 ms while it plays tiles 0–9; UpdateBonus then
				// loops its tail.
				m_pFreeSpinStartButtonSprite.QueueFade(currentMSTime, 0, 1.0f, 125.0f);
				m_pFreeSpinStartButtonSprite.QueueTileMapAnimation(currentMSTime, 0, 9, 16.0f);
				
				//queue spins awarded
				m_pFreeSpinSpinsAwardedSprite.ClearActionsQueue();
				m_pFreeSpinSpinsAwardedSprite.QueueTileMapAnimation(currentMSTime, 0, 7, 16.0f);
				m_pFreeSpinSpinsAwardedSprite.QueueDummyAction(currentMSTime + 1000, 500);
				m_pFreeSpinSpinsAwardedSprite.SetFadeLevel(1.0f);
				
				//queue free spin sound
				m_pSampleFreeSpinIntro.SetFadeIn(1000.0f) ;
			}
			else if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABER_CLAW_BONUS)
			{
				// The claw sweeps out and back in 250 ms moves from +500 ms, the mark fades in
				// with the swipe sound at +900 and out from +1400, and the nudge sound plays at
				// +1800.
				if(!bInstaSpinsEnabled)
				{
					//queue up sprites
					m_pTransitionSaberClawSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 900, m_pSampleTigerSwipe);
					m_pTransitionSaberClawSprite.SetMidPosition(new PhantomPoint(0.3491211f, 1.1699219f));
					m_pTransitionSaberClawSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1.0f, 50.0f);
					m_pTransitionSaberClawSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 500, new PhantomPoint(0.65669924f, 0.65596354f), 250.0f);
					m_pTransitionSaberClawSprite.SetMidPosition(new PhantomPoint(0.65669924f, 0.65596354f));
					m_pTransitionSaberClawSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 760, new PhantomPoint(0.3491211f, 1.1699219f), 250.0f);
					m_pTransitionSaberClawSprite.SetMidPosition(new PhantomPoint(0.3491211f, 1.1699219f));
					m_pTransitionSaberClawSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1050, 0.0f, 100.0f);
					
					m_pTransitionSaberClawMarkSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 900, 1.0f, 100.0f);
					m_pTransitionSaberClawMarkSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1400, 0.0f, 500.0f);
					
					m_pDummySoundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1800, m_pSampleNudge);
				}
				else
				{
			// Insta path: every reel 1–4 with any wild has slots 0–4 set to wild in one step, then
			// payouts continue.
			for ( int j = 1 ; j < 5 ; j++ )
				{
					for ( int i = 0 ; i < 5 ; i ++ ) {
						if ( GetNumberOfSymbolsOnReel(j, GetWildSymbol(), true ) > 0 )
						{
							slotReels[j].SetSymbolType(i, GetWildSymbol());
						}
						
					}
				}
				CheckPayoutStatus();
		       return;
				}
			}
		else if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_RETRIGGER)
		{
			// Plays the banner's tiles 0–11, then a 1000 ms wait; UpdateBonus hides it once both
			// are done.
			m_p8FreeSpinSpinsSprite.ClearActionsQueue();
			m_p8FreeSpinSpinsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 11, 16.0f);
			m_p8FreeSpinSpinsSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000, 1000);
			m_p8FreeSpinSpinsSprite.SetFadeLevel(1.0f);
		}


	}
	
	
	/// <summary>
	/// Only a mouse-button release during the setup, after m_bDoingFreeSpins has turned on (1300 ms
	/// in), closes the award screen. The panels fade over 250 ms, payouts resume and the intro
	/// sound gives way to the free-spin music.
	/// </summary>
	public override void HandleInput ()
	{
		base.HandleInput ();
		
		//when the free spin trigger comes up, the game waits for an input to start the actual free spins
		if(Input.GetMouseButtonUp(0) && m_bDoingFreeSpins == true && (GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP))
		{
			m_pAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
			
			m_pFreeSpinStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
			
			m_pFreeSpinSpinsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
			
			m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);

			CheckPayoutStatus();
			
			m_pSampleFreeSpinIntro.SetFadeOut(250.0f) ;
			StartFreeSpinMusic() ;
		}
	}
	
	/// <summary>
	/// Waits out the show time of the last stacked bonus (3300 ms, or 10 with insta spins). It then
	/// enters free spins, clears winning lines, announces the start and resets the state and payout
	/// timers.
	/// </summary>
	public override void UpdateFreeSpinsTriggeredState ()
	{
		if ( PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered )
		{
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			SetAllSymbolsState ( SymbolStates.IDLE );
			ClearWinningLines() ;
			
			m_bDoingFreeSpins = true;
	
			SlotEventDispatcher.Broadcast ( new SlotEventFreeSpinsStarted() ) ;
			
			m_bShownAllWinningPaylines = true ;
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS() ;
			m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();				
		}
	}
	
	/// <summary>
	/// Queues the end-of-free-spins presentation: the credits-won panel and total, the music swap
	/// and, without insta spins, the tiger transition. The 7333 ms dummy wait on the tiger sprite
	/// keeps it busy, so UpdateTransitionOutOfFreeSpinMode waits for the whole sequence.
	/// </summary>
	public override void TransitionOutOfFreeSpins ()
	{
		//do not want a stuck offset screwing things up
		SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
		skittleRenderer.SetDrawRectOffsetL(0, 0);
		skittleRenderer.SetDrawRectOffsetR(0, 0);
		m_pCreditsWonSprite.SetFadeLevel(1.0f);
		m_pCreditsWonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 9, 15.0f, 15, 5, 5, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
		// The panel starts fading out 7500 ms from now, after the tiger transition.
		m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 7500, 1.0f, 0.0f, 133.0f) ;

		m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
		
		// The total includes the offset recorded at setup, when there is one.
		if(bHasFreeSpinWinOffset)
		{
			m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine)) ;
		}
		else
		{
			m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine)) ;
		}
		
		// The total fades in 750 ms after the panel starts animating.
		m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 750.0f, 0.0f, 1.0f,250.0f);
		//queue sounds
		// fade out FS music and fade in bonus tally music
		m_pSampleFreeSpinMusic.SetFadeOut(750.0f);
		m_pSampleBonusTally.SetFadeIn(750.0f) ;
		
		float currentMSTime = PhantomUtil.PhantomGetTimeMS();
		if(!bInstaSpinsEnabled)
		{
		//reset position for posterity
		m_pTransitionSabertoothSprite.SetPosition(0.19f, 0.03f);
		m_pTransitionSabertoothSprite.SetScale(1.02f);
		//Transition out
		m_pTransitionSabertoothSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 5600.0f, m_pSampleBonus2Base);
		// The tiger fades in at +5600 ms, zooms at +6100 and fades out at +7000; the sound queued
		// above plays at +5600.
		m_pTransitionSabertoothSprite.QueueFade(currentMSTime + 5600, 1.0f, 200.0f);
		m_pTransitionSabertoothSprite.QueueScale(currentMSTime + 6100, 1.02f, 1.5f, 400.0f);
		m_pTransitionSabertoothSprite.QueueMove(currentMSTime + 6100, new PhantomPoint(m_pTransitionSabertoothSprite.GetMidPosition().x, m_pTransitionSabertoothSprite.GetMidPosition().y+0.05f), 400.0f);
		m_pTransitionSabertoothSprite.QueueFade(currentMSTime + 7000, 0.0f, 400.0f);
		m_pTransitionSabertoothSprite.QueueDummyAction(currentMSTime, 7333.33f);
		}
	
		m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
		ClearWinningLines() ;

		m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS() ;
	}

	/// <summary>
	/// Works in two steps. After 6833 ms, or at once with insta spins, the free-spin state is torn
	/// down; the base transition runs only after the tiger sprite's queue empties.
	/// </summary>
	public override void UpdateTransitionOutOfFreeSpinMode ()
	{
		if(bInstaSpinsEnabled || m_fStateUpdateTimer + 6833.0f < PhantomUtil.PhantomGetTimeMS())
		{
			// This guard makes the teardown run once, although the timer test stays true on every
			// later frame.
			if ( m_bDoingFreeSpins )
			{
                m_bDoingFreeSpins = false;
				ClearFreeSpinWinOffset();
				ClearWinningLines() ;
				// Reloads the base strips first, then puts back the reel stops saved at setup.
				InitReelProbs();
				
				RestoreSavedReels() ;
				
				AdjustFreeSpinStats();
				
				StopFreeSpinMusic() ;
				ClearFreeSpinWinOffset();
				
				m_pSampleBonusTally.SetFadeOut(250.0f);
				
				m_pCreditsWonSprite.ClearActionsQueue() ;
				m_pCreditsWonSprite.SetFadeLevel(0) ;
				m_pCreditsWonSprite.SetCurrentTile(0) ;
				m_pCreditsWonSprite.Update() ;
				
				m_pCreditsWonTextSprite.SetFadeLevel(0) ;
			}
		}

		if(m_pTransitionSabertoothSprite.ActionsComplete())
		{		
			base.UpdateTransitionOutOfFreeSpinMode();
			ClearFreeSpinWinOffset();
		}
	}	
	
	
	/// <summary>
	/// Draws the free-spin plate during free spins and the base plate otherwise.
	/// </summary>
	public override void RenderReelPlateLayer ()
	{
		base.RenderReelPlateLayer();
		RenderTransform transform = new RenderTransform();
		if(m_bDoingFreeSpins)
		{
			freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), transform);
		}
		else
		{
			reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), transform);
		}
	}
	/// <summary>
	/// Draws the denomination badge (base game only), then the message line. The line shows a
	/// payout with mini symbols, a bonus trigger, a play prompt or a congratulation, drawn with
	/// stroke and centre text at 0.75 scale.
	/// </summary>
	public override void RenderDashboardInformationText ()
	{
		if ( !m_bDoingFreeSpins )
		{
            // Draws the first of the 17 denominations that matches the current one.
            for(int index = 0 ; index < 17 ; ++index)
            {
				if ( m_eCurrentDenomination == denomValues[index] )
				{
					torvovan5x4Atlas.Draw(denomDrawRects[index], denomUVRects[index]);
					break ;
				}
			}
		}
			
			SetMessagePosition(0.49f, .745f) ;
			
			if ( m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText("Pays " + PhantomSlotUtil.GetCreditsString(currentWinningLines[m_iCurrentWinningLineIndex].creditsWon, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
				
					int curTile = -1;
					// The mini tile always uses the base id: 14–27 map to 0–13, and any other
					// value leaves −1.
					switch (currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbol())
				{
					case 0: curTile = SABERTOOTH_SYMBOL_WILD_TRIG;
					break;
					case 1: curTile = SABERTOOTH_SYMBOL_BONUS;
					break;
					case 2: curTile = SABERTOOTH_SYMBOL_WILD;
					break;
					case 3: curTile = SABERTOOTH_SYMBOL_MAMMOTH;
					break;
					case 4: curTile = SABERTOOTH_SYMBOL_RHINO;
					break;
					case 5: curTile = SABERTOOTH_SYMBOL_DODO;
					break;
					case 6: curTile = SABERTOOTH_SYMBOL_MOUSE;
					break;
					case 7: curTile = SABERTOOTH_SYMBOL_NECKLACE;
					break;
					case 8: curTile = SABERTOOTH_SYMBOL_SPEAR;
					break;
					case 9: curTile = SABERTOOTH_SYMBOL_MELON;
					break;
					case 10: curTile = SABERTOOTH_SYMBOL_PEAR;
					break;
					case 11: curTile = SABERTOOTH_SYMBOL_PLUM;
					break;
					case 12: curTile = SABERTOOTH_SYMBOL_ORANGE;
					break;
					case 13: curTile = SABERTOOTH_SYMBOL_CHERRY;
					break;

					case 14: curTile = SABERTOOTH_SYMBOL_WILD_TRIG;
					break;
					case 15: curTile = SABERTOOTH_SYMBOL_BONUS;
					break;
					case 16: curTile = SABERTOOTH_SYMBOL_WILD;
					break;
					case 17: curTile = SABERTOOTH_SYMBOL_MAMMOTH;
					break;
					case 18: curTile = SABERTOOTH_SYMBOL_RHINO;
					break;
					case 19: curTile = SABERTOOTH_SYMBOL_DODO;
					break;
					case 20: curTile = SABERTOOTH_SYMBOL_MOUSE;
					break;
					case 21: curTile = SABERTOOTH_SYMBOL_NECKLACE;
					break;
					case 22: curTile = SABERTOOTH_SYMBOL_SPEAR;
					break;
					case 23: curTile = SABERTOOTH_SYMBOL_MELON;
					break;
					case 24: curTile = SABERTOOTH_SYMBOL_PEAR;
					break;
					case 25: curTile = SABERTOOTH_SYMBOL_PLUM;
					break;
					case 26: curTile = SABERTOOTH_SYMBOL_ORANGE;
					break;
					case 27: curTile = SABERTOOTH_SYMBOL_CHERRY;
					break;
					}


				float temp = 0.0f;
				// Mini symbols step 0.024 from x = 0.4. With 3 symbols, the last sits at 0.448 and
				// the message starts at 0.498.
				for ( int i = 0 ; i < currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount ; i++ )			
				{
					temp = (0.4f + ( i * 0.024f )) ;
					
						m_pMiniSymbolTilemap.DrawMid(curTile, temp, .745f); 
				}
				// With no mini symbols, temp stays 0 and the message moves to x = −0.1.
				if(temp <= 0) {
					//avoid displaying in the middle of the screen if there is less than 2 ofthe winning symbols
					SetMessagePosition((-0.1f), .745f);
				} else {
					//run the message right after the mini symbols
					SetMessagePosition(temp + 0.05f, .745f);
				}
			}
			else if ( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED )
			{
				SetMessageText("Bonus Trigger", new PhantomColor(1,1,1,1));
			}
			else if ( m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED )
			{
				SetMessageText("Bonus Trigger", new PhantomColor(1,1,1,1));
			}
			else if ( m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins )
			{
				SetMessageText("Playing " + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine) + " Credits Per Line. Good Luck!", new PhantomColor(1,1,1,1));
			}
			else if ( m_bDoingFreeSpins )
			{
				SetMessageText("Playing Bonus Feature. Good Luck!", new PhantomColor(1,1,1,1));
			}
			else
			{
				SetMessageText(string.Empty, new PhantomColor(1,1,1,1) ) ;
			}
			
			//congrats message after free spins finish
			if(m_pCreditsWonSprite.GetFadeLevel() == 1.0f && m_bDoingFreeSpins)
			{
				// The panel is at full fade from TransitionOutOfFreeSpins until the teardown
				// clears m_bDoingFreeSpins, so in that window this message replaces the others.
				SetMessageText("CONGRATULATIONS!", new PhantomColor(1, 1, 1, 1));
			}
			
			RenderTransform transform = new RenderTransform();
			transform.globalScale = 0.75f;
			
		    torvovanMessageStrokeText.Draw(transform);
			torvovanMessageCenterText.Draw(transform);
	
	}
	
	public override void UpdateFreeSpinsPayingOutState ()
	{
		base.UpdateFreeSpinsPayingOutState ();
	}
	
	
	/// <summary>
	/// Draws credits and total bet (with slightly different anchors per mode), advances the win
	/// animation, then draws the win meter and the free-spin counter.
	/// </summary>
	public override void RenderCreditAndBetInformation ()
	{
		if ( TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons )
		{
			if( m_bDoingFreeSpins )
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.434375f, 0.80833334f));
			
			}
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80777776f));
			}
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine)) ;
			creditsText.Draw(null);
			
			if(m_bDoingFreeSpins == true)
			{
				betText.SetAnchorPosition(new PhantomPoint(0.56875f, 0.80833334f));
			}
			else
			{
				betText.SetAnchorPosition(new PhantomPoint(0.56421876f, 0.80777776f));
			}

			RenderTransform transform = new RenderTransform();
			transform.xScale = 0.8f;
			//This is for penny or nickel denom
			betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			betText.Draw(transform);		
		}						
			
		if(bShowingWinAnimation)
		{
			// Frames advance every 33.3 ms through 0–33. During the first loop, alpha is frame /
			// 33, so about 0.5 at frame 16.
			if((PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) > 33.3f)
			{
				if(++currentWinAnimFrame > 33) 
				{
					currentWinAnimFrame = 0 ;
					bWinAnimFirstLoop = false ;
				}
	
				lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
			}
			if(bWinAnimFirstLoop)
			{	
				RenderTransform temp = new RenderTransform();
				temp.color.a = (float)currentWinAnimFrame/33.0f;
				m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), temp);
			}
			else {
				m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center());
			}
		}
		else {
			// When no win animation plays, the coin spray is told to stop but is still updated and
			// drawn every frame.
			miniCoinSpraySprite.QueueStopAnimation (PhantomUtil.PhantomGetTimeMS ());
		}
		miniCoinSpraySprite.Update ();
		miniCoinSpraySprite.Draw ();
		
		if ( TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons )
		{
			String temp;
			// The meter shows the base win, the free-spin total, or either one plus the offset.
			if (!bHasFreeSpinWinOffset)
			{
				if (!m_bDoingFreeSpins) 
				{
					temp = PhantomSlotUtil.GetCreditsString((int)m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else 
				{
					temp = PhantomSlotUtil.GetCreditsString((int)m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
			}
			else
			{
				if(!m_bDoingFreeSpins)
				{
					temp = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					temp = PhantomSlotUtil.GetCreditsString((int)(iFreeSpinWinOffset + m_i64FreeSpinWinAmount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}			
			}
			
			// Chooses the font by string length: up to 4 characters large, 5–6 medium, longer
			// small; "1,250" (5 characters) gets medium.
			if(temp.Length <= 4)
			{
				winText.SetFont(winMeterLargeFont);
			}
			else if(temp.Length <= 6)
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}
			
			if(m_bDoingFreeSpins)
			{
				// While credits are still paying out in free spins, the free-spin fonts replace
				// these. With nothing pending, only strings over 6 characters switch, to the
				// free-spin small font.
				if(m_i64CreditsToPayout > 0)
				{
					if(temp.Length <= 4)
						{
						winText.SetFont(winFSMeterLargeFont);
						}
					else if(temp.Length <= 6)
					{
						winText.SetFont(winFSMeterMediumFont);
					}
					else
					{
						winText.SetFont(winFSMeterSmallFont);
					}
				}		
				else
				{
					if(temp.Length > 6)
					{
						winText.SetFont(winFSMeterSmallFont);
					}
				}
			}
			winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7857778f));
			winText.SetText(temp);
			winText.Draw(null);		
		}
		if(m_bDoingFreeSpins) 
		{
			// Shows 8 during the setup and the live count afterwards.
			if(GetCurrentBonusID() == (int)SabertoothBonusRound.SABERTOOTH_BONUS_FS_SETUP)
			{
				m_pFreeSpinsRemainTextSprite.SetText("8");		
			}
			else
			{	
				m_pFreeSpinsRemainTextSprite.SetText("" + m_iNumberOfFreeSpins);
			}
			
			m_pFreeSpinsRemainTextSprite.SetMidPosition(0.294222f, 0.7857778f) ;
			m_pFreeSpinsRemainTextSprite.Update() ;
			m_pFreeSpinsRemainTextSprite.Draw() ;
		}
	}
	
	
	

	public override PhantomSample GetFreeSpinMusicSoundFilename() 
	{ 
		return(m_pSampleFreeSpinMusic) ; 
	}
	

	/// <summary>
	/// Only the reel-stop sound is supplied; every other type returns null.
	/// </summary>
	public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
	{
		switch(eSoundType)
		{
			case SoundTypes.INTRO:
				return(null) ;
			case SoundTypes.LARGE_JACKPOT:
				return(null) ;
			case SoundTypes.LEVER_PULL:
				return(null) ;
			case SoundTypes.REEL_STOP:
				return(reelStopSample) ;
			case SoundTypes.SMALL_JACKPOT:
				return(null) ;
			default:
				return(null) ;
		}
	}


	/// <summary>
	/// No symbol plays its own sound.
	/// </summary>
	public override bool SymbolHasSound(int symbol)
	{
	return (false);
	}


	/// <summary>
	/// Advances the slot and picks the win value the same way the meter does, then broadcasts the
	/// dashboard state.
	/// </summary>
	public override void UpdateGame ()
	{
		
		UpdateSlot() ;	
		long tempWin = (long)m_iWinAmount ;

		if(!bHasFreeSpinWinOffset)
		{
			if ( !m_bDoingFreeSpins )
			{
				tempWin = m_iWinAmount;
			}
			else
			{
				tempWin = m_i64FreeSpinWinAmount ;
			}
		}
		else
		{
			if ( !m_bDoingFreeSpins )
			{
				tempWin = iFreeSpinWinOffset;
			}
			else
			{
				tempWin = (iFreeSpinWinOffset + m_i64FreeSpinWinAmount);
			}
		}
	
		// Spinning is allowed only with input enabled on the reels screen; cash-out also requires
		// OkToFireCashOut. The last flag reports whether the reels are spinning.
		SlotEventDispatcher.Broadcast ( new SlotEventDashInfo ( m_iPaylinesBetCount, m_iBetPerLine, (m_iPaylinesBetCount * m_iBetPerLine), 
																m_iCredits, tempWin, m_iNumberOfFreeSpins,
																(!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS),
																m_eRenderState == RenderStates.SHOWING_REELS,
																false,
																m_strEncouragementText,
																!m_bDoingSkillStop, 
																(!bInputDisabled && this.OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS),
																(m_eGameState == GameStates.SPINNING_REELS)) ) ;
					
																
		// Once a visible wild-trigger sprite has finished its actions, it is hidden and rewound,
		// ready for the next trigger.
		if(m_pWildTrigOverlaySprite.GetFadeLevel() != 0.0f && m_pWildTrigOverlaySprite.ActionsComplete()) {
					m_pWildTrigOverlaySprite.SetCurrentTile(GetSymbolTileNumber(GetWildTrigSymbol()));
					m_pWildTrigOverlaySprite.SetFadeLevel(0.0f);
		}
		if(m_pWildTrigNecklaceSprite.GetFadeLevel() != 0.0f && m_pWildTrigNecklaceSprite.ActionsComplete()) {
					m_pWildTrigNecklaceSprite.SetCurrentTile(NECKLACE_ANIM_FIRST_INDEX);
					m_pWildTrigNecklaceSprite.SetFadeLevel(0.0f);
		}
	}

	/// <summary>
	/// Reattaches the tile maps to the animating symbols when focus returns. The pairing with the
	/// animation tile map must match InitAnimatingTileMaps, which gives it to ids 1, 2, 15 and 16.
	/// </summary>
	public override void InitAnimatingTileMapsOnFocus ()
	{
		base.InitAnimatingTileMapsOnFocus();
		
		animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap);
		animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap);
		animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[10].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[11].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[12].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[13].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[14].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[15].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap);
		animatingSymbols[16].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimationTilemap);
		animatingSymbols[17].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[18].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[19].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[20].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[21].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[22].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[23].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[24].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[25].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[26].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
		animatingSymbols[27].SetPhantomTileMap(m_pStaticSymbolTilemap,null);
	}
	
	public override void InitPhantomTextsOnFocus ()
	{
		base.InitPhantomTextsOnFocus ();
		
		// Reapplies the free-spin large font set in InitPhantomTexts.
		bigWinText.SetFont(winFSMeterLargeFont) ;

	}
	
	/// <summary>
	/// Rebinds every sprite to the texture, tile map or font it was built with in
	/// InitPhantomSprites.
	/// </summary>
	public override void InitPhantomSpritesOnFocus ()
	{
		base.InitPhantomSpritesOnFocus ();
		
		m_p8FreeSpinSpinsSprite.SetPhantomTileMap(m_p8FreeSpinSpinsTilemap) ;
		m_pAwardedSprite.SetPhantomTexture(m_pAwardedTexture) ;
		m_pCreditsWonSprite.SetPhantomTileMap(m_pCreditsWonTilemap) ;
		m_pCreditsWonTextSprite.SetFont(winFSMeterLargeFont) ;
		m_pDummySoundSprite.SetPhantomTexture(m_pTransitionSabertoothTexture) ;
		m_pDummySprite.SetPhantomTexture(m_pTransitionSabertoothTexture) ;
		m_pFreeSpinSpinsAwardedSprite.SetPhantomTileMap(m_pFreeSpinSpinsAwardedTilemap) ;
		m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont) ;
		m_pFreeSpinStartButtonSprite.SetPhantomTileMap(m_pFreeSpinStartButtonTilemap) ;
		m_pTransitionBlueOverlaySprite.SetPhantomTexture(m_pTransitionBlueOverlayTexture) ;
		m_pTransitionSaberClawMarkSprite.SetPhantomTexture(m_pTransitionSaberClawMarkTexture) ;
		m_pTransitionSaberClawSprite.SetPhantomTexture(m_pTransitionSaberClawTexture) ;

		m_pTransitionSabertoothSprite.SetPhantomTexture(m_pTransitionSabertoothTexture) ;

		for (int a = 0 ; a < 5 ; ++a) 
		{
			for (int y = 0 ; y < 6 ; ++y)
			{
				m_pWildOverlaySprite[a,y].SetPhantomTileMap(m_pStaticSymbolTilemap) ;
			}
		}
		m_pWildTrigOverlaySprite.SetPhantomTileMap(m_pSymbolAnimationTilemap);
		m_pWildTrigNecklaceSprite.SetPhantomTileMap(m_pSymbolAnimationTilemap);
	}
	
	public override void KillAllParticleSystems ()
	{
		base.KillAllParticleSystems();
	}
	
	public override void FlushAllTextures ( float fTime )
	{
		base.FlushAllTextures( fTime );
		// Flushes the bundle only once InitAssetBundles has assigned it.
		if (bundle != null ) 
		{
			bundle.Flush() ;
		}
	}

	public override string GetSlotName() { return("Sabertooth") ; }
	
	
}
}
