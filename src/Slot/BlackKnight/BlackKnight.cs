/*
 * Runs a five-reel, 30-line slot game with a base mode and a free-spin mode, each with its own set
 * of ten symbol IDs (0–9 base, 10–19 free spin). The flag m_bDoingFreeSpins decides which IDs the
 * symbol getters return, which reel strips are loaded and which reel plate and overlays are drawn.
 * All art and sound come from one asset bundle that a queued coroutine loads; the Init* overrides
 * then build textures, tile maps, fonts and sprites from it, and the *OnFocus overrides attach
 * those same objects again. Three or more leading reels holding a bonus or wild queue a setup
 * bonus and then a seven-spin free-spin bonus. During free spins, any visible wild on a reel not
 * yet expanded queues a reel bonus that turns rows 1–3 of that reel wild for the rest of the
 * round. fullWildReels is the state these paths share: landing sounds, payline drawing, overlay
 * drawing and the symbol overwrite all read it, and it is cleared when free spins are set up and
 * again when they end.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.BlackKnight
{
	/// <summary>
	/// Overrides the five-reel base class's hooks to supply this game's symbols, pays, reel strips,
	/// art, sounds and bonus flow. The fields below carry state between those overrides across
	/// frames.
	/// </summary>
	public class BlackKnight : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Values cast to int become BonusInformation.iUniqueID and are compared against
		/// GetCurrentBonusID(). Declaration order fixes the numbers: FS_SETUP 0, FREE_SPIN 1,
		/// RETRIGGER 2, REEL_BONUS 3. HandleInput tests the literal 0, so it relies on FS_SETUP
		/// staying first.
		/// </summary>
		public enum BlackKnightBonusRound
		{
			BlackKnight_BONUS_FS_SETUP,
			BlackKnight_BONUS_FREE_SPIN,
			BlackKnight_BONUS_RETRIGGER,
			BlackKnight_REEL_BONUS
		};
		
		/// <summary>
		/// The only sub-state; InitPreAssetVariables puts m_eSubGameState here before assets load.
		/// </summary>
		public enum BlackKnightSlotGameStates
		{
			INITIAL_STATE,
		};
		
		public static bool CONFIG_transitionCompensatesForReelOffset = false;
		public static bool CONFIG_usingJPSCFormat = false;
		
		
		/// <summary>
		/// Passed with the bundle file name to PhantomAssetBundle.Init in InitAssetBundles.
		/// </summary>
		public static int BlackKnightBundleVersion = 1;
		
		protected BlackKnightSlotGameStates m_eSubGameState;

		/// <summary>
		/// Base-mode symbol IDs. The base reel strips in InitReelProbs list these same numbers
		/// directly. The IDs also index iSymbolRank, the pay table and animatingSymbols.
		/// </summary>
		protected const int BLACK_KNIGHT_SYMBOL_BONUS = 0;
		protected const int BLACK_KNIGHT_SYMBOL_WILD = 1;
		protected const int BLACK_KNIGHT_SYMBOL_KING = 2;
		protected const int BLACK_KNIGHT_SYMBOL_PRINCESS = 3;
		protected const int BLACK_KNIGHT_SYMBOL_JESTER = 4;
		protected const int BLACK_KNIGHT_SYMBOL_CROWN = 5;
		protected const int BLACK_KNIGHT_SYMBOL_GLOBE = 6;
		protected const int BLACK_KNIGHT_SYMBOL_MAP = 7;
		protected const int BLACK_KNIGHT_SYMBOL_RING = 8;
		protected const int BLACK_KNIGHT_SYMBOL_SCEPTER = 9;
		/// <summary>
		/// GetSymbolCount returns this while not in free spins.
		/// </summary>
		protected const int BASE_SYMBOL_COUNT = 10;
		
		/// <summary>
		/// Each free-spin ID is its base ID plus 10, in the same order. The pay table and the
		/// static tile indices in InitAnimatingTileMaps repeat the base values for each pair.
		/// </summary>
		protected const int BLACK_KNIGHT_FS_SYMBOL_BONUS = 10;
		protected const int BLACK_KNIGHT_FS_SYMBOL_WILD = 11;
		protected const int BLACK_KNIGHT_FS_SYMBOL_KING = 12;
		protected const int BLACK_KNIGHT_FS_SYMBOL_PRINCESS = 13;
		protected const int BLACK_KNIGHT_FS_SYMBOL_JESTER = 14;
		protected const int BLACK_KNIGHT_FS_SYMBOL_CROWN = 15;
		protected const int BLACK_KNIGHT_FS_SYMBOL_GLOBE = 16;
		protected const int BLACK_KNIGHT_FS_SYMBOL_MAP = 17;
		protected const int BLACK_KNIGHT_FS_SYMBOL_RING = 18;
		protected const int BLACK_KNIGHT_FS_SYMBOL_SCEPTER = 19;
		/// <summary>
		/// GetSymbolCount returns this during free spins. It equals the base count, so the value
		/// does not change between modes.
		/// </summary>
		protected const int FREESPIN_SYMBOL_COUNT = 10;

		/// <summary>
		/// Total number of symbol IDs across both modes. It sets the length of animatingSymbols and
		/// of animatingSymbolCount, so every ID from 0 to 19 needs an entry there.
		/// </summary>
		protected const int BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM = 20;
		
		/// <summary>
		/// Copied into the base class's pay-counter loop and small-pay sound counts in
		/// InitPreAssetVariables.
		/// </summary>
		public const int BLACK_KNIGHT_NUMBER_OF_COUNTER_LOOPS = 3;
		public const int BLACK_KNIGHT_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		/// <summary>
		/// Sizes m_pSampleWildTrigger and sets how many BONUS_TRIGGER_n sounds are loaded (n runs
		/// from 1 to 5).
		/// </summary>
		public const int BLACK_KNIGHT_NUMBER_OF_BONUS_TRIGGERS = 5;

		/// <summary>
		/// Counts how many reels in a row, starting at reel 0, landed a bonus or wild on the
		/// current spin. ResetSpinBasedVariables sets it back to 0. HandleReelLandedEvent uses it
		/// both as the chain length and as the index into m_pSampleWildTrigger. A reel only adds to
		/// it when the count already equals that reel's index.
		/// </summary>
		protected int bonusesLanded = 0;
		/// <summary>
		/// Counts base-game spins to rotate the wild banner, logo and scatter banner. It returns to
		/// 0 after the eighth spin and when the transition out of free spins finishes.
		/// </summary>
		protected int totalSpins = 0;
		/// <summary>
		/// Counts the reels expanded within one reel bonus and sets their stagger: the first starts
		/// at once, the second 4000 ms later, the third 8000 ms later. InitBonusTriggered resets it
		/// for each reel bonus.
		/// </summary>
		protected int numberOfWildReelsFound = 0;
		/// <summary>
		/// When true, RenderGameOverlay draws fiveOfAKindSprite inside the reel clip area.
		/// </summary>
		protected bool showFiveOfAKind = false;
		
		/// <summary>
		/// One flag per reel (0–4) marking a reel turned fully wild during free spins. A flag stays
		/// set across later free spins until InitBonusTriggered or TransitionOutOfFreeSpins clears
		/// it.
		/// </summary>
		protected bool[] fullWildReels = new bool[5] {false, false, false, false, false};
		
		/// <summary>
		/// Set by a click in HandleInput so UpdateBonus stops switching the start button's hover
		/// and click states. InitBonusTriggered clears it for the next setup.
		/// </summary>
		protected bool StopUpdatingTouchToStart = false;
		
		/// <summary>
		/// Static symbol sheets for base and free-spin symbols, an animation sheet for the animated
		/// base symbols, and the frames of the mode-change transition.
		/// </summary>
		protected PhantomTileMap m_pStaticSymbolTilemap = null;
		protected PhantomTileMap m_pStaticFSSymbolTilemap = null;
		protected PhantomTileMap m_pSymbolAnimationTilemap = null;
		protected PhantomTileMap m_pTransitionTileMap = null;
		
		/// <summary>
		/// Tile maps for the wild that grows over a whole reel and the win frame drawn around an
		/// expanded reel. Each of the five per-reel sprites shares one of them.
		/// </summary>
		protected PhantomTileMap m_pWildExpandsTileMap = null;
		protected PhantomTileMap m_pExpandedWinboxTileMap = null;
		
		/// <summary>
		/// Symbol, logo, help and message textures. InitPhantomTextures builds them from the bundle
		/// textures or from named entries in jsonData.
		/// </summary>
		protected PhantomTexture pSymbolA_King_Texture;
		protected PhantomTexture pSymbolB_Queen_Texture;
		protected PhantomTexture pSymbolC_Jester_Texture;
		protected PhantomTexture pSymbolD_Crown_Texture;
		protected PhantomTexture pSymbolE_Orb_Texture;
		protected PhantomTexture pSymbolF_Map_Texture;
		protected PhantomTexture pSymbolG_Ring_Texture;
		protected PhantomTexture pSymbolH_Staff_Texture;
		protected PhantomTexture pSymbolScatterBonus_Shield_Texture;
		protected PhantomTexture pSymbolWild_Knight_Texture;
		
		protected PhantomTexture pLogo_Texture;
		
		protected PhantomTexture pHelpPage1_Texture;
		protected PhantomTexture pHelpPage2_Texture;
		protected PhantomTexture pHelpPage3_Texture;
		protected PhantomTexture pHelpPage4_Texture;
		protected PhantomTexture pHelpBackground_Texture;
		
		protected PhantomTexture pInfo1_Texture;
		protected PhantomTexture pInfo2_Texture;
		
		protected PhantomTexture pTallyPlate_Texture;
		protected PhantomTexture pFreeSpinsMessage_Texture;
		
		protected PhantomTexture pStartBonus_Texture;
		protected PhantomTexture pStartBonusMO_Texture;
		protected PhantomTexture pStartBonusOC_Texture;
		
		/// <summary>
		/// Idle, mouse-over and pressed versions of the start button, all centered at the same
		/// point. UpdateBonus shows one of them by changing fade levels.
		/// </summary>
		protected PhantomSprite pStartBonus_Sprite = null;
		protected PhantomSprite pStartBonusMO_Sprite = null;
		protected PhantomSprite pStartBonusOC_Sprite = null;
		
		protected PhantomSprite pFSReelplate_Sprite = null;
		
		/// <summary>
		/// Plate shown behind m_pCreditsWonTextSprite when free spins end. It is drawn only while
		/// m_bDoingFreeSpins is still true.
		/// </summary>
		protected PhantomSprite pTallyPlate_Sprite = null;
		
		protected PhantomSprite pHelpPage1_Sprite = null;
		protected PhantomSprite pHelpPage2_Sprite = null;
		protected PhantomSprite pHelpPage3_Sprite = null;
		protected PhantomSprite pHelpPage4_Sprite = null;
		protected PhantomSprite pHelpBackground_Sprite = null;

		/// <summary>
		/// Animated start button built from m_pBonusStartButtonAnimTilemap. It is created fully
		/// faded out.
		/// </summary>
		protected PhantomSprite m_pBonusStartButtonSprite = null;
		
		/// <summary>
		/// Plays the transition tile animation when entering and leaving free spins.
		/// UpdateTransitionOutOfFreeSpinMode waits until its action queue reports complete before
		/// handing off to the base class.
		/// </summary>
		protected PhantomSprite m_pBlackKnightTransitionSprite = null;
		
		/// <summary>
		/// Shows the free-spin total in TallyNumbersFont. It starts empty and
		/// TransitionOutOfFreeSpins fills it in.
		/// </summary>
		protected PhantomSprite m_pCreditsWonTextSprite;
		
		protected PhantomSprite pFreeSpinsMessage_Sprite = null;
		
		/// <summary>
		/// Shows the free spins left. During the setup bonus it keeps the "7" that InitBonus
		/// writes.
		/// </summary>
		protected PhantomSprite remainingFreeSpinsText = null;
		
		protected PhantomSprite pLogo_Sprite = null;

		/// <summary>
		/// The wild and scatter info banners. They share the banner slot with pLogo_Sprite, and
		/// ResetSpinBasedVariables fades between the three.
		/// </summary>
		protected PhantomSprite m_pWildGameLogo = null;

		protected PhantomSprite m_pScatterGameLogo = null;

		/// <summary>
		/// Acts only as a timer: its queued dummy actions make ActionsComplete false for a while.
		/// The overlay, UpdateBonus and the mode switch wait on it. It is updated every frame but
		/// never drawn.
		/// </summary>
		protected PhantomSprite m_pDummySprite = null;

		protected PhantomTileMap m_pBonusStartButtonTilemap = null;
		protected AnimatingTileMap m_pBonusStartButtonAnimTilemap = null;

		/// <summary>
		/// Indexed by reel 0–4. Each reel has its own expanding-wild sprite and win-frame sprite,
		/// so their animations run on their own.
		/// </summary>
		protected PhantomSprite[] FullReelWildSprites = new PhantomSprite[5];
		protected PhantomSprite[] ExpandedWindowSprites = new PhantomSprite[5];

		/// <summary>
		/// Raw textures loaded from the bundle by name. InitPhantomTextures, InitPhantomTileMaps
		/// and InitPhantomFonts wrap them later, so those must run after the load coroutine ends.
		/// </summary>
		protected Texture2D HelpAssets1;
		protected Texture2D HelpAssets2;
		
		protected Texture2D HelpPage4;
		
		protected Texture2D Transition000;
		protected Texture2D Transition001;
		protected Texture2D Transition002;
		protected Texture2D Transition003;
		protected Texture2D Transition004;
		
		protected Texture2D TallyNumbers;
		
		protected Texture2D TouchToStartBonus;

		/// <summary>
		/// Glyph font cut from the TallyNumbers sheet in InitPhantomFonts. It only covers digits
		/// and the characters . , and $.
		/// </summary>
		protected PhantomFont TallyNumbersFont = null;
		
		protected PhantomSample m_pSampleBase2Bonus;
		protected PhantomSample m_pSampleBonusTally;
		protected PhantomSample m_pSampleBonus2Base;
		
		protected PhantomSample m_pSampleCymroll;
		protected PhantomSample m_pSampleJackpotSetup;
		protected PhantomSample m_pSampleFreeSpinIntro;
		protected PhantomSample zBell;
		
		protected PhantomSample m_pSampleWildOrbLaunch;
		/// <summary>
		/// Indexed by bonusesLanded, so index i plays BONUS_TRIGGER_(i+1).
		/// </summary>
		protected PhantomSample[] m_pSampleWildTrigger = new PhantomSample[BLACK_KNIGHT_NUMBER_OF_BONUS_TRIGGERS];
		protected PhantomSample m_pSampleLogoMultLow;
		protected PhantomSample m_pSampleLogoMultMed;
		protected PhantomSample m_pSampleLogoMultHigh;
		protected PhantomSample m_pSampleTouchToStart;
		protected PhantomSample m_pSampleBonusWildLand;
		protected PhantomSample m_pSampleWildLand;
		protected PhantomSample m_pSampleExpandingWild1;
		protected PhantomSample m_pSampleExpandingWild2;
		protected PhantomSample m_pSampleExpandingWild3;
		protected PhantomSample m_pSampleReelStop;
		protected PhantomSample m_pSampleBonusMusic;
		
		/// <summary>
		/// Opened in InitAssetBundles and unloaded once every asset has been pulled from it.
		/// FlushAllTextures later calls Flush on it.
		/// </summary>
		PhantomAssetBundle bundle;
		
		
		/// <summary>
		/// Atlas data loaded from the eleven named atlas entries. Textures and tile maps look up
		/// regions in it by name, such as "Logo_Texture" or "WildExpands".
		/// </summary>
		PhantomJSONData jsonData;
		protected Texture2D[] JsonTexture = new Texture2D[3];
		protected string[] JsonText = new string[3];
		
		protected Texture2D[] JsonAlphaTexture = new Texture2D[8];
		protected string[] JsonAlphaText = new string[8];
		
		public BlackKnight() : base()
		{
		}
		
		public override void Awake()
		{
			base.Awake();
		}
		
		/// <summary>
		/// Runs the setup in order. InitReelProbs loads the base strips into slotReels, so it
		/// follows InitReels. SetSavedReels then captures those reels, and RestoreSavedReels puts
		/// them back when free spins end.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}
		
		/// <summary>
		/// Stores the revision keyword string and logs what GetLastRevInfo returns at TRIVIAL debug
		/// level.
		/// </summary>
		protected override void InitRevInfo()
		{
			this.revKeywordSubstitionIdString = @"$Id: BlackKnight.cs 20592 2013-11-26 20:31:51Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, @"File's Last Change: " + this.GetLastRevInfo());
		}
		
		/// <summary>
		/// Resets per-game counters and layout values before any asset exists, so nothing here may
		/// touch sprites or textures.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_eSubGameState = BlackKnightSlotGameStates.INITIAL_STATE;
			// Must equal the length of animatingSymbols, which InitAnimatingTileMaps sets to the
			// same 20.
			this.animatingSymbolCount = BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM;
			
			// 30 paylines, all of them bet. The four paychart pages match the indexes 0–3 that
			// RenderPaycharts draws.
			m_iNumberOfPaylines = 30;
			m_iNumberOfPaycharts = 4;
			m_iPaylinesBetCount = 30;
			
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			
			bonusesLanded = 0;
			totalSpins = 0;
			
			numberOfWildReelsFound = 0;
			
			this.StopUpdatingTouchToStart = false;
			
			m_iNumberOfSmallPaySounds = BLACK_KNIGHT_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = BLACK_KNIGHT_NUMBER_OF_COUNTER_LOOPS;
			
			// Clears any expanded-wild flags left from an earlier session.
			for (int i = 0; i < 5; i++)
			{
				fullWildReels[i] = false;
			}
			
			paychartDrawRect = new PhantomRect(0.1f, -0.2777778f, 0.8f, 1.4222223f);
			
		}

		/// <summary>
		/// Clears the per-spin bonus chain and steps the banner rotation. After the increment, base
		/// spins 1–2 show the wild banner, 3–4 the logo, 5–6 the scatter banner and 7–8 the logo.
		/// At 8 the counter resets, so the ninth spin counts as 1 again. With insta-spins on, no
		/// fades are queued but the counter still advances and resets.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			bonusesLanded = 0;
			
			if (!m_bDoingFreeSpins)
			{
				totalSpins++;
				if (totalSpins <= 2 && !bInstaSpinsEnabled)
				{
					// Queues fades that start now so that one banner rises to full level and the
					// other two go to zero.
					m_pScatterGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					pLogo_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					m_pWildGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1F, 500F);
				}
				else if (totalSpins <= 4 && !bInstaSpinsEnabled)
				{
					m_pWildGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					m_pScatterGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					pLogo_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1F, 500F);
				}
				else if (totalSpins <= 6 && !bInstaSpinsEnabled)
				{
					m_pWildGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					pLogo_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					m_pScatterGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1F, 500F);
				}
				else if (totalSpins >= 7)
				{
					if (!bInstaSpinsEnabled)
					{
						m_pWildGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
						m_pScatterGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
						pLogo_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1F, 500F);
					}
					if (totalSpins >= 8)
					{
						totalSpins = 0;
					}
				}
			}
			else
			{
				// During free spins only the main logo is shown, whatever the spin count.
				if (!bInstaSpinsEnabled)
				{
					m_pWildGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					m_pScatterGameLogo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0F, 500F);
					pLogo_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1F, 500F);
				}
			}
		}
		
		/// <summary>
		/// Maps a bonus unique ID to a statistics label. Only the free-spin round has a name; every
		/// other ID gets an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch ((BlackKnightBonusRound)iUniqueID)
			{
			case BlackKnightBonusRound.BlackKnight_BONUS_FREE_SPIN:
				return @"Free Spins";
			
			}
			
			return string.Empty;
		}
		
		
		/// <summary>
		/// Ranks the eight paying base symbols from King (0) to Scepter (7) and registers each
		/// symbol's five pay amounts. SetPaylinePayout and SetScatterPayout read them back through
		/// GetSymbolPayout.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			iSymbolRank[BLACK_KNIGHT_SYMBOL_KING] = 0;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_PRINCESS] = 1;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_JESTER] = 2;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_CROWN] = 3;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_GLOBE] = 4;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_MAP] = 5;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_RING] = 6;
			iSymbolRank[BLACK_KNIGHT_SYMBOL_SCEPTER] = 7;
			
			// The bonus amounts are multiplied by the total bet in SetScatterPayout, not by the
			// line bet. The wild's amounts are all zero, so a line made only of wilds pays
			// nothing.
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_BONUS, 0, 0, 2, 10, 50);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_WILD, 0, 0, 0, 0, 0);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_KING, 0, 2, 100, 500, 2000);
			// Where a constant is passed as a pay amount, its numeric value is what counts:
			// BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM adds 20 and BLACK_KNIGHT_FS_SYMBOL_CROWN adds
			// 15.
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_PRINCESS, 0, 0, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 200, 500);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_JESTER, 0, 0, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100, 500);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_CROWN, 0, 0, BLACK_KNIGHT_FS_SYMBOL_CROWN, 50, 100);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_GLOBE, 0, 0, 10, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_MAP, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_RING, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_SYMBOL_SCEPTER, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			
			// The free-spin symbols repeat the base amounts entry for entry, so pays are the same
			// in both modes.
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_BONUS, 0, 0, 2, 10, 50);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_WILD, 0, 0, 0, 0, 0);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_KING, 0, 2, 100, 500, 2000);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_PRINCESS, 0, 0, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 200, 500);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_JESTER, 0, 0, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100, 500);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_CROWN, 0, 0, BLACK_KNIGHT_FS_SYMBOL_CROWN, 50, 100);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_GLOBE, 0, 0, 10, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_MAP, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_RING, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
			AddSymbolPay(BLACK_KNIGHT_FS_SYMBOL_SCEPTER, 0, 0, 5, BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM, 100);
		}
		
		/// <summary>
		/// Adds this game's bundle-loading coroutine to the init queue after whatever the base
		/// class adds.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Waits until the bundle can load. It then loads the eleven atlas textures one per frame
		/// and builds jsonData from them. Next it loads the remaining textures and all sounds,
		/// unloads the bundle and signals the queue. EndInitCoroutine has to come last, because the
		/// later Init* methods read the fields set here.
		/// </summary>
		private System.Collections.IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("BlackKnight.unity3d", BlackKnightBundleVersion);
		
			// Yields a frame at a time until the bundle reports it is ready to load.
			while(!bundle.ReadyForLoad())
				yield return null;
			
			// The textures are loaded into an array that lines up with these names, and
			// jsonData.Load receives both, so the two must stay in the same order.
			string[] jsonFilenameArray = new string[]{"BlackKnight0", "BlackKnight1", "BlackKnight2", "BlackKnight_A0", "BlackKnight_A1", "BlackKnight_A2", "BlackKnight_A3", "BlackKnight_A4", "BlackKnight_A5", "BlackKnight_A6", "BlackKnight_A7"};
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for(int looper=0; looper< jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], "");
				yield return null;
			}
						 
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
			yield return null;
			
			
			HelpAssets1 = bundle.Load<Texture2D>("HelpAssets1", "");
			HelpAssets2 = bundle.Load<Texture2D>("HelpAssets2", "");
			HelpPage4 = bundle.Load<Texture2D>("HelpPage4", "");
			
			Transition000 = bundle.Load<Texture2D>("Transition.000", "");
			Transition001 = bundle.Load<Texture2D>("Transition.001", "");
			Transition002 = bundle.Load<Texture2D>("Transition.002", "");
			Transition003 = bundle.Load<Texture2D>("Transition.003", "");
			Transition004 = bundle.Load<Texture2D>("Transition.004", "");
			
			TallyNumbers = bundle.Load<Texture2D>("BlackKnightTallyFont", "");
			
			TouchToStartBonus = bundle.Load<Texture2D>("TouchToStartBonus", "");
			
			m_pSampleBase2Bonus = new PhantomSample();
			m_pSampleBase2Bonus.LoadSound(bundle, "TransitionMusic");
			
			m_pSampleBonusTally = new PhantomSample();
			m_pSampleBonusTally.LoadSound(bundle, "TallyScreenHit");
			
			m_pSampleBonus2Base = new PhantomSample();
			m_pSampleBonus2Base.LoadSound(bundle, "TransitionMusicToBaseGame");
			
			
			m_pSampleCymroll = new PhantomSample();
			m_pSampleCymroll.LoadSound(bundle, "CymbalRoll");
			
			m_pSampleJackpotSetup = new PhantomSample();
			m_pSampleJackpotSetup.LoadSound(bundle, "JackpotSetup");
			
			m_pSampleFreeSpinIntro = new PhantomSample();
			// The free-spin intro and touch-to-start samples load differently named clips.
			// m_pSampleTouchToStart reuses the CymbalRoll clip as a separate sample.
			m_pSampleFreeSpinIntro.LoadSound(bundle, "TouchToStart");
			
			zBell = new PhantomSample();
			zBell.LoadSound(bundle, "ZBELL_03a2");
			
			// Loads BONUS_TRIGGER_1 through BONUS_TRIGGER_5 into indexes 0–4.
			for (int i = 0; i < BLACK_KNIGHT_NUMBER_OF_BONUS_TRIGGERS; i++)
			{
				m_pSampleWildTrigger[i] = new PhantomSample();
				m_pSampleWildTrigger[i].LoadSound(bundle, "BONUS_TRIGGER_" + (i+1).ToString());
			}
			
			m_pSampleTouchToStart = new PhantomSample();
			m_pSampleTouchToStart.LoadSound(bundle, "CymbalRoll");
			
			m_pSampleBonusWildLand = new PhantomSample();
			m_pSampleBonusWildLand.LoadSound(bundle, "ExpWildHit");
			
			m_pSampleWildLand = new PhantomSample();
			m_pSampleWildLand.LoadSound(bundle, "WildBaseGame");
			
			m_pSampleExpandingWild1 = new PhantomSample();
			m_pSampleExpandingWild1.LoadSound(bundle, "ExpandingWild1");
			
			m_pSampleExpandingWild2 = new PhantomSample();
			m_pSampleExpandingWild2.LoadSound(bundle, "ExpandingWild2");
			
			m_pSampleExpandingWild3 = new PhantomSample();
			m_pSampleExpandingWild3.LoadSound(bundle, "ExpandingWild3");
			
			m_pSampleReelStop = new PhantomSample();
			m_pSampleReelStop.LoadSound(bundle, "reelstop");
			
			m_pSampleBonusMusic = new PhantomSample();
			m_pSampleBonusMusic.LoadSound(bundle, "BONUS_MUSIC");
			
			// Every asset is loaded above, so the bundle can be unloaded before the queue moves
			// on.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Builds textures whose display size is the pixel size divided by the 1280×720 screen and
		/// whose region is the pixel rectangle divided by the source sheet size. For example, the
		/// 511×115 start button is 511/1280 ≈ 0.40 wide and 115/720 ≈ 0.16 tall on screen. In a
		/// sheet treated as 1024 wide and 512 tall, its region is 511/1024 ≈ 0.50 by 115/512 ≈
		/// 0.22.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			float width = 1280f;
			float height = 720f;
			
			// The three button states share one sheet. They have the same size and x offset and
			// differ only in the vertical offset of their region.
			pStartBonus_Texture = new PhantomTexture(
				TouchToStartBonus, 
				(float)511/width, 
				(float)115/height, 
				new PhantomRect(
					(1f/1024f),
					(float)472/1024f, 
					 (float)511/1024f, 
					 (float)115/512f
				)
			);
			
			pStartBonusMO_Texture  = new PhantomTexture(
				TouchToStartBonus, 
				(float)511/width, 
				(float)115/height, 
				new PhantomRect(
					(1f/1024),
					(float)238/1024,
					(float)511/1024,
					(float)115/512
				)
			);
			
			pStartBonusOC_Texture= new PhantomTexture(
				TouchToStartBonus, 
				(float)511/width, 
				(float)115/height, 
				new PhantomRect(
					(1f/1024f),
					4f/1024f,
					511f/1024f,
					115f/512f
				)
			);
			
				// The help pages come from two 1024×1024 sheets and a separate page-4 texture. The
				// page-4 texture is built without a region.
				pHelpPage1_Texture = new PhantomTexture(
					HelpAssets2,
					725f/width,
					421f/height,
					new PhantomRect(
						(1f/1024),
						421f/1024,
						725f/1024,
						421f/1024
						)
					);
					
				pHelpPage2_Texture = new PhantomTexture(
					HelpAssets1,
					675f/width,
					385f/height,
					new PhantomRect(
						(1f/1024),
						604f/1024,
						675f/1024,
						385f/1024	
						)
					);
					
				pHelpPage3_Texture = new PhantomTexture(
					HelpAssets2,
					737f/width,
					417f/height,
					new PhantomRect(
						(1f/1024),
						2f/1024,
						737f/1024,
						417f/1024
						)
					);
				
				pHelpPage4_Texture= new PhantomTexture(
					HelpPage4,
					512f/width,
					512f/height					
					);
				
				pHelpBackground_Texture = new PhantomTexture(
					HelpAssets1,
					800f/width,
					600f/height,
					new PhantomRect(
						(1f/1024),
						2f/1024,
						(float)800/1024,
						(float)600/1024
						)
					);
					
					
					// Atlas-backed textures, located by name in jsonData and scaled against the
					// 1280×720 screen.
					pFreeSpinsMessage_Texture = new PhantomTexture(jsonData, "FreeSpinsMessage_Texture", (int)width, (int)height);
					pLogo_Texture = new PhantomTexture(jsonData, "Logo_Texture", (int)width, (int)height);
					pInfo1_Texture = new PhantomTexture(jsonData, "Info1_Texture", (int)width, (int)height);
					pInfo2_Texture = new PhantomTexture(jsonData, "Info2_Texture", (int)width, (int)height);
				
					pSymbolH_Staff_Texture = new PhantomTexture(jsonData, "SymbolH_Staff_Texture", (int)width, (int)height);
					pSymbolScatterBonus_Shield_Texture = new PhantomTexture(jsonData, "SymbolScatterBonus_Shield_Texture", (int)width, (int)height);
					pSymbolWild_Knight_Texture = new PhantomTexture(jsonData, "SymbolWild_Knight_Texture", (int)width, (int)height);
					pSymbolE_Orb_Texture = new PhantomTexture(jsonData, "SymbolE_Orb_Texture", (int)width, (int)height);
					pSymbolF_Map_Texture = new PhantomTexture(jsonData, "SymbolF_Map_Texture", (int)width, (int)height);
					pSymbolG_Ring_Texture = new PhantomTexture(jsonData, "SymbolG_Ring_Texture", (int)width, (int)height);
					pSymbolA_King_Texture = new PhantomTexture(jsonData, "SymbolA_King_Texture", (int)width, (int)height);
					pSymbolB_Queen_Texture = new PhantomTexture(jsonData, "SymbolB_Queen_Texture", (int)width, (int)height);
					pSymbolC_Jester_Texture = new PhantomTexture(jsonData, "SymbolC_Jester_Texture", (int)width, (int)height);
					pSymbolD_Crown_Texture =  new PhantomTexture(jsonData, "SymbolD_Crown_Texture", (int)width, (int)height);
					pTallyPlate_Texture =  new PhantomTexture(jsonData, "TallyPlate_Texture", (int)width, (int)height);
				
					// Reel plates for the two modes. RenderReelPlateLayer chooses between them
					// each frame from m_bDoingFreeSpins.
					reelPlateDrawable =  new PhantomTexture(jsonData, "reelPlateDrawable", (int)width, (int)height);
					freeSpinReelPlateDrawable =  new PhantomTexture(jsonData, "freeSpinReelPlateDrawable", (int)width, (int)height);
		}
		
		/// <summary>
		/// Builds the tile maps from atlas entries, plus the transition sequence from five separate
		/// textures.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			float width = 1280f;
			float height = 720f;
			m_pBonusStartButtonTilemap = new PhantomTileMap(jsonData, "PressToStartButton", (int)width, (int)height);
			
			// The first transition sheet holds a 2×2 grid of 510-pixel tiles. The three 2×2 sheets
			// added next bring the total to 16 tiles, and the last 1×1 sheet makes 17 tiles. That
			// is why the transition animation is queued over frames 0 to 16.
			m_pTransitionTileMap = new PhantomTileMap(Transition000,
														640F/1024F,				//float source_width_scaled,
												        0.8333333f,				//float source_height_scaled,
													    510F,		//float tilewidth
													    510F,		//float tileheight
													    2,	//int countx,
													    2,	//int county,
													    1,	//int starttile
													    1024,	//float texturewidth
													    1024);	//float textureheight
													    
			m_pTransitionTileMap.AddTexture(Transition001, 2, 2, 1024F, 1024F);
			m_pTransitionTileMap.AddTexture(Transition002, 2, 2, 1024F, 1024F);
			m_pTransitionTileMap.AddTexture(Transition003, 2, 2, 1024F, 1024F);
			m_pTransitionTileMap.AddTexture(Transition004, 1, 1, 512F, 512F);
			
			m_pWildExpandsTileMap = new PhantomTileMap(jsonData, "WildExpands", (int)width, (int)height, 1.15f, 1.16f);
			m_pExpandedWinboxTileMap = new PhantomTileMap(jsonData, "ExpandedWinbox", (int)width, (int)height, 1f, 0.95f);
			
			m_pStaticFSSymbolTilemap = new PhantomTileMap(jsonData, "FreeSpinSymbols", (int)width, (int)height);
			m_pSymbolAnimationTilemap =  new PhantomTileMap(jsonData, "SymbolsAnimated", (int)width, (int)height);
			m_pStaticSymbolTilemap =  new PhantomTileMap(jsonData, "Symbolsreal", (int)width, (int)height);
		}

		/// <summary>
		/// Creates one animating tile map for each symbol ID. Only the base bonus and base wild get
		/// the animation sheet; every other ID, including all free-spin IDs, passes null and zero
		/// ranges. Each symbol's static tile index (King 3, Princess 9, Scepter 7 and so on) is the
		/// same in both lists, so the base and free-spin sheets must keep the same tile order.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			
			base.InitAnimatingTileMaps();
			this.animatingSymbolCount = BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM;
			this.animatingSymbols = new AnimatingTileMap[BLACK_KNIGHT_SYMBOL_MAX_SYMBOL_ENUM];
			
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_BONUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationTilemap, 4, 30, 65, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_WILD] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationTilemap, 0, 0, 29, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_KING] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 3, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_PRINCESS] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 9, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_JESTER] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 6, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_CROWN] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 2, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_GLOBE] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 8, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_MAP] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 5, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_RING] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 1, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_SCEPTER] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 7, 0, 0, 16f);
			
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_BONUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 4, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_WILD] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 0, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_KING] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 3, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_PRINCESS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 9, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_JESTER] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 6, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_CROWN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 2, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_GLOBE] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 8, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_MAP] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 5, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_RING] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 1, 0, 0, 16f);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_SCEPTER] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 7, 0, 0, 16f);
			
			// The start button cycles through tiles 0 to 9*4+3, which is 39.
			m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 9*4+3, 16f, true);
		}
		
		/// <summary>
		/// Cuts the tally digits from a 1024×128 sheet. Glyphs sit left to right with no gaps, so
		/// each x is the previous x plus its width. For example, '.' ends at 0.0205, ',' ends at
		/// 0.041, and '$' ends at 0.0937, where '0' begins. The height of 0.7813 is about 100 of
		/// the 128 pixels.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			TallyNumbersFont = new PhantomFont(TallyNumbers, 1024f, 128f);
			TallyNumbersFont.SetPixelPerScreenDimensions(1280f, 720f);
			TallyNumbersFont.AddCharacter('.', new PhantomRect(0, 0, 0.0205f, 0.7813f));
			TallyNumbersFont.AddCharacter(',', new PhantomRect(0.0205f, 0, 0.0205f, 0.7813f));
			TallyNumbersFont.AddCharacter('$', new PhantomRect(0.041f, 0, 0.0527f, 0.7813f));
			TallyNumbersFont.AddCharacter('0', new PhantomRect(0.0938f, 0, 0.0527f, 0.7813f));
			TallyNumbersFont.AddCharacter('1', new PhantomRect(0.1465f, 0, 0.0273f, 0.7813f));
			TallyNumbersFont.AddCharacter('2', new PhantomRect(0.1738f, 0, 0.0527f, 0.7813f));
			TallyNumbersFont.AddCharacter('3', new PhantomRect(0.2266f, 0, 0.0488f, 0.7813f));
			TallyNumbersFont.AddCharacter('4', new PhantomRect(0.2754f, 0, 0.0576f, 0.7813f));
			TallyNumbersFont.AddCharacter('5', new PhantomRect(0.333f, 0, 0.0479f, 0.7813f));
			TallyNumbersFont.AddCharacter('6', new PhantomRect(0.3809f, 0, 0.0498f, 0.7813f));
			TallyNumbersFont.AddCharacter('7', new PhantomRect(0.4307f, 0, 0.0479f, 0.7813f));
			TallyNumbersFont.AddCharacter('8', new PhantomRect(0.4785f, 0, 0.0508f, 0.7813f));
			TallyNumbersFont.AddCharacter('9', new PhantomRect(0.5293f, 0, 0.0498f, 0.7813f));
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		
		/// <summary>
		/// Builds sprites from the textures and tile maps. The screen positions used here assume
		/// that y grows downward. Most overlays start fully faded out and are revealed by queued
		/// fades.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			
			pStartBonus_Sprite = new PhantomSprite(pStartBonus_Texture);
			pStartBonusMO_Sprite = new PhantomSprite(pStartBonusMO_Texture);
			pStartBonusOC_Sprite = new PhantomSprite(pStartBonusOC_Texture);
			pStartBonus_Sprite.SetMidPosition(0.5f, 0.6f);
			pStartBonusMO_Sprite.SetMidPosition(0.5f, 0.6f);
			pStartBonusOC_Sprite.SetMidPosition(0.5f, 0.6f);
			pStartBonus_Sprite.SetFadeLevel(0);
			pStartBonusMO_Sprite.SetFadeLevel(0);
			pStartBonusOC_Sprite.SetFadeLevel(0);
			 
			
			// The logo and scatter banner start at zero. The wild banner gets no fade level here,
			// so the first two base spins fade it up.
			pLogo_Sprite = new PhantomSprite(pLogo_Texture);
			pLogo_Sprite.SetMidPosition(new PhantomPoint(0.50039065f, 0.07013889f));
			pLogo_Sprite.SetFadeLevel(0);
			 
			m_pScatterGameLogo = new PhantomSprite(pInfo1_Texture);
			m_pScatterGameLogo.SetMidPosition(new PhantomPoint(0.5f, 0.072222225f));
			m_pScatterGameLogo.SetFadeLevel(0);
			 
			m_pWildGameLogo = new PhantomSprite(pInfo2_Texture);
			m_pWildGameLogo.SetMidPosition(new PhantomPoint(0.50039065f, 0.06666667f));
			
			pHelpBackground_Sprite = new PhantomSprite(pHelpBackground_Texture);
			pHelpBackground_Sprite.SetMidPosition(new PhantomPoint(0.5f, 0.43472221f));
			 
			pHelpPage1_Sprite = new PhantomSprite(pHelpPage1_Texture);
			pHelpPage1_Sprite.SetMidPosition(new PhantomPoint(0.49960938f, 0.44930556f));
			 
			pHelpPage2_Sprite = new PhantomSprite(pHelpPage2_Texture);
			pHelpPage2_Sprite.SetMidPosition(new PhantomPoint(0.50039065f, 0.4451389f));
			 
			pHelpPage3_Sprite = new PhantomSprite(pHelpPage3_Texture);
			pHelpPage3_Sprite.SetMidPosition(new PhantomPoint(0.49960938f, 0.44236112f));
			 
			pHelpPage4_Sprite = new PhantomSprite(pHelpPage4_Texture);
			pHelpPage4_Sprite.SetMidPosition(new PhantomPoint(0.49609375f, 0.43819445f));
			 
			// Given a texture only so it is a valid sprite; it serves as a timer and is never
			// drawn.
			m_pDummySprite = new PhantomSprite(pHelpPage4_Texture);
			
			m_pBonusStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
			m_pBonusStartButtonSprite.SetFadeLevel(0f);
			m_pBonusStartButtonSprite.SetMidPosition(0.5f, 0.6f);
			
			// Five sprites for expanded wilds and five for win frames, one per reel. They start
			// hidden and InitBonus reveals them.
			for (int i = 0; i < 5; i++)
			{
				FullReelWildSprites[i] = new PhantomSprite(m_pWildExpandsTileMap);
				FullReelWildSprites[i].SetFadeLevel(0f);
			}
			
			for (int i = 0; i < 5; i++)
			{
				ExpandedWindowSprites[i] = new PhantomSprite(m_pExpandedWinboxTileMap);
				ExpandedWindowSprites[i].SetFadeLevel(0f);
			}
			
			m_pBlackKnightTransitionSprite = new PhantomSprite(m_pTransitionTileMap);
			m_pBlackKnightTransitionSprite.SetMidPosition(0.5f, 0.5f);
			m_pBlackKnightTransitionSprite.SetFadeLevel(0);
			
			
			
			
			pFreeSpinsMessage_Sprite = new PhantomSprite(pFreeSpinsMessage_Texture);
			pFreeSpinsMessage_Sprite.SetMidPosition(0.5f, 0.40694445f);
			pFreeSpinsMessage_Sprite.SetFadeLevel(0);
			
			pTallyPlate_Sprite = new PhantomSprite(pTallyPlate_Texture);
			// The tally plate is centered on the reel plate, raised by 0.03 and slightly widened.
			// The credits-won text sits a further 0.05 above the plate's center.
			pTallyPlate_Sprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - 0.03f);
			pTallyPlate_Sprite.SetXScale(1.05f);
			
			m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, TallyNumbersFont);
			m_pCreditsWonTextSprite.SetMidPosition(pTallyPlate_Sprite.GetMidPosition().x, pTallyPlate_Sprite.GetMidPosition().y - 0.05f);
			
			remainingFreeSpinsText = new PhantomSprite(string.Empty, winMeterMediumFont);
			remainingFreeSpinsText.SetMidPosition(new PhantomPoint(0.290625f, 0.7861111f));
			remainingFreeSpinsText.SetScale(0.8f);
			
		}
		
		/// <summary>
		/// Sets the payline cycle rate after the base update on every frame: 1000 during free spins
		/// and 2000 in the base game.
		/// </summary>
		public override void UpdateSlot()
		{
			base.UpdateSlot();
			if (m_bDoingFreeSpins)
			{
				m_fPaylineCycleRate = 1000;
			}
			else
			{
				m_fPaylineCycleRate = 2000;
			}
			
		}
		
		/// <summary>
		/// These getters return the symbol from whichever ID set is active. The scatter and bonus
		/// getters return the same shield symbol, so scatter pays and bonus triggers count the same
		/// symbol.
		/// </summary>
		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return BLACK_KNIGHT_FS_SYMBOL_WILD;
			}
			else
			{
			    return BLACK_KNIGHT_SYMBOL_WILD;
			}
		}
		
		public override int GetScatterSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return BLACK_KNIGHT_FS_SYMBOL_BONUS;
			}
			else
			{
				return BLACK_KNIGHT_SYMBOL_BONUS;
			}
		}
		
		public override int GetBonusSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return BLACK_KNIGHT_FS_SYMBOL_BONUS;
			}
			else
			{
				return BLACK_KNIGHT_SYMBOL_BONUS;
			}
		}
		
		/// <summary>
		/// The scepter has the highest ID in each mode's set of ten.
		/// </summary>
		public override int GetLastSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return BLACK_KNIGHT_FS_SYMBOL_SCEPTER;
			}
			else
			{
				return BLACK_KNIGHT_SYMBOL_SCEPTER;
			}
		}
		
		public override int GetSymbolCount()
		{
			if (m_bDoingFreeSpins)
			{
				return FREESPIN_SYMBOL_COUNT;
			}
			else
			{
				return BASE_SYMBOL_COUNT;
			}
		}
		
		/// <summary>
		/// Draws the reel plate for the current mode, centered on the reel-plate point.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			RenderTransform pRT = new RenderTransform();
			
			if (m_bDoingFreeSpins)
			{
				freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), pRT);
			}
			else
			{
				reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), pRT);
			}
		}
		
		/// <summary>
		/// All three banners are updated and drawn every frame. Their fade levels decide which one
		/// can be seen.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			m_pWildGameLogo.Update();
			m_pWildGameLogo.Draw();
			m_pScatterGameLogo.Update();
			m_pScatterGameLogo.Draw();
			pLogo_Sprite.Update();
			pLogo_Sprite.Draw();
		}
		
		/// <summary>
		/// Bonus rounds render the normal reel scene, so the setup and reel bonuses play over the
		/// reels.
		/// </summary>
		public override void RenderBonusRound ()
		{
			RenderReelStuff();
		}
		
		/// <summary>
		/// Draws the layers from back to front: plate, case and buttons, symbols, overlays on the
		/// symbols, logos, paylines, text, skittles, then the game overlay on top.
		/// </summary>
		public void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderSlotCaseButtons();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderGameLogoAndInfoBanners();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
		}
		
		/// <summary>
		/// Draws the help background and the page for index 0–3; any other index draws only the
		/// background. Only one button shows its mouse-over state: previous, close and next are
		/// tested in that order.
		/// </summary>
		public override void RenderPaycharts()
		{
			pHelpBackground_Sprite.Draw();
			
			if (m_iCurrentPaychartIndex == 0)
			{
				pHelpPage1_Sprite.Draw();
			}
			else if (m_iCurrentPaychartIndex == 1)
			{
				pHelpPage2_Sprite.Draw();
			}
			else if (m_iCurrentPaychartIndex == 2)
			{
				pHelpPage3_Sprite.Draw();
			}
			else if (m_iCurrentPaychartIndex == 3)
			{
				pHelpPage4_Sprite.Draw();
			}
			
			paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);
			
			PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();
			
			if (SlotUtilityFunctions.GetPreviousPaychartRect(m_eSlotType).Contains(mousePoint))
			{
				paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, null);
			}
			else if (SlotUtilityFunctions.GetClosePaychartRect(m_eSlotType).Contains(mousePoint))
			{
				
				paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, null);
			}
			else if (SlotUtilityFunctions.GetNextPaychartRect(m_eSlotType).Contains(mousePoint))
			{
				paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, null);
			}
		}
		
		/// <summary>
		/// Starts anticipation on a reel. HandleReelLandedEvent calls it for the next reel while a
		/// bonus chain is still growing.
		/// </summary>
		public override void DoReelAnticipation(int reel)
		{
			base.DoReelAnticipation(reel);
		}
		/// <summary>
		/// The winning-wild sound plays only in the base game; during free spins this returns null.
		/// </summary>
		public override PhantomSample GetWinningWildSoundFilename()
		{
			if (!m_bDoingFreeSpins)
			{
				return m_pSampleWildLand;
			}
			return null;
		}
		
		/// <summary>
		/// Of the sound types listed, only REEL_STOP has a sample. The rest, and any other type,
		/// return null.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
				
				case SoundTypes.LARGE_JACKPOT:
					return null;
				
				case SoundTypes.LEVER_PULL:
					return null;
				
				case SoundTypes.REEL_STOP:
					return m_pSampleReelStop;
				
				case SoundTypes.SMALL_JACKPOT:
					return null;
			}
			return null;
		}
		
		/// <summary>
		/// Adds 1500 to a reel's spin duration while anticipation is running. HandleReelLandedEvent
		/// clears bDoingAnticipation as each reel lands.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float fSpinDuration = base.GetNorvaTixDuration(reel);
			if (bDoingAnticipation)
			{
				fSpinDuration += 1500;
			}
			
			return fSpinDuration;
		}
		
		/// <summary>
		/// Wilds substitute for every symbol, including the bonus. In SetPaylinePayout a line can
		/// therefore resolve to the bonus symbol, and then it pays nothing as a line.
		/// </summary>
		public override bool WildsCountForSymbol(int symbol)
		{
			return true;
		}
		
		/// <summary>
		/// Draws credits, total bet, the win animation, the win amount and the free spins left.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			// credits
			if (CONFIG_ShowRetailDashboardText)
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80277777f));
				creditsText.SetText(m_iCredits.ToString());
				creditsText.Draw(null);
				
				// bet amount
				betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80277777f));
				RenderTransform pRT = new RenderTransform();
				pRT.xScale = 0.8f;
				// The displayed bet is the total: bet per line times the 30 lines bet.
				betText.SetText(((long)(m_iBetPerLine*m_iPaylinesBetCount)).ToString());
				betText.Draw(pRT);
			}
			
			// big 'ol win animation
			if (bShowingWinAnimation)
			{
				// Update at reduced framerate
				if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
				{
					currentWinAnimFrame++;
					if (currentWinAnimFrame >= 13)
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
	
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
	
				// First loop, fade it in, otherwise just draw it solid
				if (bWinAnimFirstLoop)
				{
					RenderTransform pRT = new RenderTransform();
					pRT.color.a = (float)currentWinAnimFrame/12.0f;
					if (!m_bDoingFreeSpins)
					{
						torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], pRT);
					}
					else
					{
						// During free spins the animation shifts 0.03125 left and 0.0027778 up,
						// which is 40 and 2 pixels on a 1280×720 screen.
						torvovanAtlas.Draw(new PhantomRect(winAnimDrawRect.x - 0.03125f, winAnimDrawRect.y - 0.0027777778f, winAnimDrawRect.w, winAnimDrawRect.h), winAnimUVRects[currentWinAnimFrame], pRT);
					}
				}
				else
				{
					if (!m_bDoingFreeSpins)
					{
						torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], null);
					}
					else
					{
						torvovanAtlas.Draw(new PhantomRect(winAnimDrawRect.x - 0.03125f, winAnimDrawRect.y - 0.0027777778f, winAnimDrawRect.w, winAnimDrawRect.h), winAnimUVRects[currentWinAnimFrame], null);
					}
				}
			}

			// win amount
			if (CONFIG_ShowRetailDashboardText)
			{
				string stWinAmount;
				// With no carried offset, the base game shows m_iWinAmount and free spins show the
				// free-spin total. With an offset, the base game shows the offset alone and free
				// spins show the offset plus the free-spin total.
				if (!bHasFreeSpinWinOffset)
				{
					if (!m_bDoingFreeSpins)
					{
						stWinAmount = m_iWinAmount.ToString();
					}
					else
					{
						stWinAmount = m_i64FreeSpinWinAmount.ToString();
					}
				}
				else
				{
					if (!m_bDoingFreeSpins)
					{
						stWinAmount = iFreeSpinWinOffset.ToString();
					}
					else
					{
						stWinAmount = (iFreeSpinWinOffset + m_i64FreeSpinWinAmount).ToString();
					}
				}
				
				// The font shrinks as the amount gets longer: up to 3 characters use the large
				// font, 4 the medium and 5 or more the small. For example, "1250" uses medium and
				// "12500" uses small.
				if (stWinAmount.Length <= 3)
				{
					winText.SetFont(winMeterLargeFont);
				}
				else if (stWinAmount.Length <= 4)
				{
					winText.SetFont(winMeterMediumFont);
				}
				else
				{
					winText.SetFont(winMeterSmallFont);
				}
					
					
				winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7777778f));
				winText.SetText(stWinAmount);
				winText.Draw(null);
				// Each call begins by setting these anchors again, so the offsets applied here do
				// not build up from frame to frame.
				if (m_bDoingFreeSpins)
				{
					creditsText.SetAnchorPosition(creditsText.GetAnchorPosition().x - 0.023f, creditsText.GetAnchorPosition().y);
					betText.SetAnchorPosition(betText.GetAnchorPosition().x - 0.019f, betText.GetAnchorPosition().y);
					winText.SetAnchorPosition(winText.GetAnchorPosition().x - 0.032f, winText.GetAnchorPosition().y);
					
				}

			}
			
			// During the setup bonus the count keeps the "7" written by InitBonus. In every other
			// free-spin state it follows m_iNumberOfFreeSpins. Only the SetText line is
			// conditional; the update and draw always run.
			if (m_bDoingFreeSpins)
			{
				if (GetCurrentBonusID() != (int)BlackKnightBonusRound.BlackKnight_BONUS_FS_SETUP)
				remainingFreeSpinsText.SetText(m_iNumberOfFreeSpins.ToString());
				remainingFreeSpinsText.Update();
				remainingFreeSpinsText.Draw();
			}
		}
		
		/// <summary>
		/// Draws the matching denomination graphic from the 17 entries, only in the base game. It
		/// then picks the message line: a payline's text while payouts show, "BONUS!" when a bonus
		/// or free spins are triggered, "Good Luck!" while base reels spin, a free-spin notice
		/// during any other free-spin state, and blank otherwise.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			// draw denomination
			if (CONFIG_ShowRetailDashboardText && !m_bDoingFreeSpins)
			{
				for (int i = 0; i < 17; i++)
				{
					if (m_eCurrentDenomination == denomValues[i])
					{
						torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i], null);
						break;
					}
				}
			}
			
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS&&!m_bDoingFreeSpins)
			{
				SetMessageText(@"Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));	
			}
			else if (m_bDoingFreeSpins)
			{
				SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
				SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			// The message moves 0.05 left during free spins.
			if (m_bDoingFreeSpins)
			{
				SetMessagePosition(0.45f, 0.745f);
			}
			else
			{
				SetMessagePosition(0.5f, 0.745f);
			}
			torvovanMessageStrokeText.Draw(null);
			torvovanMessageCenterText.Draw(null);
		}
		
		public override void UpdateFreeSpinsPayingOutState()
		{
			base.UpdateFreeSpinsPayingOutState();
		}
		
		/// <summary>
		/// Waits out fTimeToShowTriggered of the last bonus on the stack: 3300 ms for the setup
		/// bonus (10 with insta-spins) and 0 for the free-spin bonus. It then switches to showing
		/// payouts in free-spin mode, broadcasts the start event and restarts both timers. The base
		/// implementation is not called.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				SetAllSymbolsState(SymbolStates.IDLE);
				
				ClearWinningLines();
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// No symbol gets its own landing sound; HandleReelLandedEvent picks the sounds for this
		/// game.
		/// </summary>
		public override bool SymbolHasSound(int symbol)
		{
			return false;
		}
		
		
		/// <summary>
		/// Runs as each reel lands. It plays the stop and landing sounds, ends anticipation and
		/// extends the bonus chain. On the last reel it writes wilds back onto the reels that are
		/// fully wild. For example, with a bonus or wild on reels 0, 1 and 2 but not 3: trigger
		/// sounds 0, 1 and 2 play, reels 2 and 3 anticipate, and the count ends at 3.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			// Reels already fully wild land silently, without the reel-stop sound.
			if (!fullWildReels[reel])
			{
				PlaySlotSoundEffect(SoundTypes.REEL_STOP);
			}
			
			
			PlaySymbolLandingSound(reel, row);
			anticipationAnimatingTileMap.StopAnimating();
			bDoingAnticipation = false;
			
			
			// reel 0
			if (reel == 0)
			{
				// Reel 0 always starts a chain when it shows a bonus or wild. No anticipation
				// starts here.
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 || GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
				{
					if (!m_bDoingFreeSpins&&!bInstaSpinsEnabled)
					{
						m_pSampleWildTrigger[bonusesLanded].Play();
					}
					bonusesLanded++;
				}
				
				// The free-spin wild ID only appears on free-spin strips, so this landing sound
				// plays only in free spins and only on reels not yet expanded.
				if (GetNumberOfSymbolsOnReel(reel, BLACK_KNIGHT_FS_SYMBOL_WILD) > 0 && !fullWildReels[reel])
				{
					if (!bInstaSpinsEnabled)
					{
						m_pSampleBonusWildLand.Play();
					}
				}
			}
			// reel 1
			if (reel == 1)
			{
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 || GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
				{
					// Counts only if reel 0 already counted. A bonus on reel 1 after a blank reel
					// 0 is ignored.
					if (bonusesLanded >= 1)
					{
						if (!m_bDoingFreeSpins&&!bInstaSpinsEnabled)
						{
							m_pSampleWildTrigger[bonusesLanded].Play();
						}
						if (!bInstaSpinsEnabled)
						{
							// Anticipation on the next reel starts in free spins too, unless
							// insta-spins are on.
							DoReelAnticipation(reel + 1);
						}
						bonusesLanded++;
					}
				}
				
				if (GetNumberOfSymbolsOnReel(reel, BLACK_KNIGHT_FS_SYMBOL_WILD) > 0 && !fullWildReels[reel])
				{
					if (!bInstaSpinsEnabled)
					{
						m_pSampleBonusWildLand.Play();
					}
				}
			}
			// reel 2
			if (reel == 2)
			{
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 || GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
				{
					if (bonusesLanded >= 2)
					{
						if (!m_bDoingFreeSpins&&!bInstaSpinsEnabled)
						{
							m_pSampleWildTrigger[bonusesLanded].Play();
						}
						
						if (!bInstaSpinsEnabled)
						{
							DoReelAnticipation(reel + 1);
						}
						bonusesLanded++;
					}
				}
				
				if (GetNumberOfSymbolsOnReel(reel, BLACK_KNIGHT_FS_SYMBOL_WILD) > 0 && !fullWildReels[reel])
				{
					if (!bInstaSpinsEnabled)
					{
						m_pSampleBonusWildLand.Play();
					}
				}
			}
			// reel 3
			if (reel == 3)
			{
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 || GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
				{
					// Here the count rises before the trigger sound plays. Anticipation for reel 4
					// starts only in the base game.
					if (bonusesLanded >= 3)
					{
						bonusesLanded++;
						
						if (!m_bDoingFreeSpins&&!bInstaSpinsEnabled)
						{
							
							m_pSampleWildTrigger[bonusesLanded].Play();
							DoReelAnticipation(reel + 1);
						}
					}
				}
				
				if (GetNumberOfSymbolsOnReel(reel, BLACK_KNIGHT_FS_SYMBOL_WILD) > 0 && !fullWildReels[reel])
				{
					if (!bInstaSpinsEnabled)
					{
						m_pSampleBonusWildLand.Play();
					}
				}
			}
			// reel 4
			if (reel == 4)
			{
				// The check order is reversed from the other reels, but the result is the same:
				// reel 4 counts only when all four earlier reels counted.
				if (bonusesLanded >= 4)
				{
					if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 || GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
					{
						if (!m_bDoingFreeSpins&&!bInstaSpinsEnabled)
						{
							m_pSampleWildTrigger[bonusesLanded].Play();
						}
						bonusesLanded++;
					}
				}
				// After the last reel lands, rows 1–3 of every held reel are set to the active
				// wild, so expanded reels stay wild on every later free spin.
				for (int i = 0; i < 5; i++)
				{
					if (fullWildReels[i])
					{
						slotReels[i].SetSymbolType(1, GetWildSymbol());
						slotReels[i].SetSymbolType(2, GetWildSymbol());
						slotReels[i].SetSymbolType(3, GetWildSymbol());
					}
				}
				
				if (GetNumberOfSymbolsOnReel(reel, BLACK_KNIGHT_FS_SYMBOL_WILD) > 0 && !fullWildReels[reel])
				{
					if (!bInstaSpinsEnabled)
					{
						m_pSampleBonusWildLand.Play();
					}
				}
			}
		}
		

		
		/// <summary>
		/// True when any visible row of any of the five reels shows the active wild on a reel not
		/// yet expanded. AddPrePayBonusRoundsToQueue uses this to decide whether to queue a reel
		/// bonus.
		/// </summary>
		public bool needToSetFullReelWild()
		{
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
				{
					if (GetSymbolImageIndex(reel, row) == GetWildSymbol())
					{
						if (!fullWildReels[reel])
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Counts reels from reel 0 that show at least one bonus or wild and stops at the first
		/// reel with neither. For example, symbols on reels 0, 1 and 3 give 2. The base strips put
		/// wilds only on reels 1–3, so in the base game a chain always starts with a bonus on reel
		/// 0.
		/// </summary>
		public int AdjacentBonusSymbolsOnReels()
		{
			int numberOfAdjacentBonusSymbols = 0;
			
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol())+GetNumberOfSymbolsOnReel(i, GetWildSymbol()) > 0)
				{
					numberOfAdjacentBonusSymbols++;
				}
				else
				{
					return numberOfAdjacentBonusSymbols;
				}
			}
			return numberOfAdjacentBonusSymbols;
		}
		
		/// <summary>
		/// Pays the bonus symbol by how many leading reels hold a bonus or wild. The amount is its
		/// pay for that count times the total bet, times the payout and power multipliers. For
		/// example, three reels at 1 per line pay 2 × 30 = 60 before the multipliers.
		/// </summary>
		public override void SetScatterPayout()
		{
			WinningLineInfo pPossibleWinningLine = new WinningLineInfo();
			
			int numberOfBonus = AdjacentBonusSymbolsOnReels();
			// Clamps the count to the 0–5 range before the pay lookup.
			if (numberOfBonus>5)
			{
				numberOfBonus=5;
			}
			if (numberOfBonus<0)
			{
				numberOfBonus=0;
			}
			
			long payout = GetSymbolPayout(GetScatterSymbol(), numberOfBonus) * (m_iBetPerLine*m_iPaylinesBetCount);

			if (payout > 0)
			{
				pPossibleWinningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pPossibleWinningLine.paylineIndex = -1;
				pPossibleWinningLine.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
				pPossibleWinningLine.winningSymbolCount = numberOfBonus;
				
				pPossibleWinningLine.ClearWinningSymbols();
				pPossibleWinningLine.AddWinningSymbol(GetScatterSymbol());

				// Marks positions in reel-then-row order until as many are marked as there are
				// leading reels. A reel with two such symbols therefore uses up two of the marks.
				int awardedSymbols = 0;
				for (int reel = 0; reel < m_iNumberOfReels; reel++)
				{
					for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
					{
						 if (GetSymbolImageIndex(reel, row) == GetScatterSymbol() || GetSymbolImageIndex(reel, row) == GetWildSymbol())
						 {
						 	if (awardedSymbols < AdjacentBonusSymbolsOnReels())
						 	{
								pPossibleWinningLine.AddSymbolOfInterest(reel, row);
								awardedSymbols++;
							}
						 }
					}
				}

				pPossibleWinningLine.text = @"Scatter Pays " + pPossibleWinningLine.creditsWon;
				AddWinningLine(pPossibleWinningLine);
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numberOfBonus, m_bDoingFreeSpins, pPossibleWinningLine.creditsWon));
			}
		}
		
		/// <summary>
		/// Queues bonuses before payouts. During free spins an unexpanded wild queues a reel bonus.
		/// In the base game three or more leading bonus or wild reels queue the setup bonus, then a
		/// seven-spin free-spin bonus. In free spins, three leading reels queue nothing, apart from
		/// the special-event broadcast.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			
			if (m_bDoingFreeSpins && needToSetFullReelWild())
			{
				// Winning lines are computed here and cleared again before the method moves on.
				// The payout pass still broadcasts its events, including the scatter-pay broadcast
				// in SetScatterPayout.
				ClearWinningLines();
				DoPaylinePayouts();
				SetScatterPayout();
				
				// The reel bonus has no trigger or transition time and shows no payline info, so
				// it starts straight away.
				BonusInformation pNewExpandBonus = new BonusInformation();
				pNewExpandBonus.eTaskType = BonusRoundTasks.BONUS;
				pNewExpandBonus.iUniqueID = (int)BlackKnightBonusRound.BlackKnight_REEL_BONUS;
				pNewExpandBonus.m_bUsePayoutTaskQueue = false;
				
				pNewExpandBonus.fTimeToShowTriggered = 0;
				pNewExpandBonus.fTimeToTransitionOutOf = 0;
				
				pNewExpandBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				
				pNewExpandBonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(pNewExpandBonus, pQueue);
				ClearWinningLines();
			}
			
			if (AdjacentBonusSymbolsOnReels() >= 3)
			{
				// The special event needs a bonus, not a wild, on each of reels 1, 2 and 3.
				if (GetNumberOfSymbolsOnReel(1, GetBonusSymbol()) >= 1 && GetNumberOfSymbolsOnReel(2, GetBonusSymbol()) >= 1 && GetNumberOfSymbolsOnReel(3, GetBonusSymbol()) >= 1)
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				}
				
				

				if (!m_bDoingFreeSpins)
				{
					// The setup bonus hides the HUD and shows the triggering symbols for 3300 ms,
					// or 10 ms with insta-spins. Unlike the reel bonus, it and the free-spin bonus
					// go to GetRelevantTaskQueue() rather than pQueue.
					BonusInformation pNewFirstClickBonus = new BonusInformation();
					pNewFirstClickBonus.eTaskType = BonusRoundTasks.BONUS;
					pNewFirstClickBonus.iUniqueID = (int)BlackKnightBonusRound.BlackKnight_BONUS_FS_SETUP;
					pNewFirstClickBonus.fTimeToShowTriggered = 3300f;
					if (bInstaSpinsEnabled)
					{
						pNewFirstClickBonus.fTimeToShowTriggered = 10;
					}
					pNewFirstClickBonus.bHideHUDItems = true;
					pNewFirstClickBonus.bNeedsToShowPaylineInfo = false;
					
					pNewFirstClickBonus.fTimeToTransitionOutOf = 0;
					
					pNewFirstClickBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					pNewFirstClickBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					
					pNewFirstClickBonus.line.AddWinningSymbol(GetScatterSymbol());
					
					pNewFirstClickBonus.line.AddWinningSymbol(GetWildSymbol());
	
					int awardedSymbols = 0;
					for (int reel = 0; reel < 5; reel++)
					{
						for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
						{
							 if (GetSymbolImageIndex(reel, row) == GetScatterSymbol() || GetSymbolImageIndex(reel, row) == GetWildSymbol())
							 {
							 	if (awardedSymbols < AdjacentBonusSymbolsOnReels())
							 	{
									pNewFirstClickBonus.line.AddSymbolOfInterest(reel, row);
									awardedSymbols++;
								}
							 }
						}
					}
					
					AddBonusToQueue(pNewFirstClickBonus, GetRelevantTaskQueue());
					
					BonusInformation pNewFreeSpinsBonus = new BonusInformation();
					pNewFreeSpinsBonus.bHideHUDItems = false;
					pNewFreeSpinsBonus.bNeedsToShowPaylineInfo = true;
					pNewFreeSpinsBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
					pNewFreeSpinsBonus.iUniqueID = (int)BlackKnightBonusRound.BlackKnight_BONUS_FREE_SPIN;
					
					pNewFreeSpinsBonus.fTimeToShowTriggered = 0f;
					pNewFreeSpinsBonus.fTimeToTransitionOutOf = 3000f;
					if (bInstaSpinsEnabled)
					{
						pNewFreeSpinsBonus.fTimeToTransitionOutOf = 10;
					}
					// Seven free spins. InitBonus writes the same "7" into the spins-left text.
					pNewFreeSpinsBonus.iFreeSpinCount = 7;
					
					pNewFreeSpinsBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					pNewFreeSpinsBonus.line.AddWinningSymbol(GetScatterSymbol());
					pNewFreeSpinsBonus.line.AddWinningSymbol(GetWildSymbol());
					pNewFreeSpinsBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
					awardedSymbols = 0;
					for (int reel = 0; reel < 5; reel++)
					{
						for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
						{
							 if (GetSymbolImageIndex(reel, row) == GetScatterSymbol() || GetSymbolImageIndex(reel, row) == GetWildSymbol())
							 {
							 	if (awardedSymbols < AdjacentBonusSymbolsOnReels())
							 	{
									pNewFreeSpinsBonus.line.AddSymbolOfInterest(reel, row);
									awardedSymbols++;
								}
							 }
						}
					}
					
					AddBonusToQueue(pNewFreeSpinsBonus, GetRelevantTaskQueue());
				}
			}
			
		}
		
		/// <summary>
		/// Waits fFiveOfAKindLength after TransitionOutOfFreeSpins starts, then leaves free-spin
		/// mode once. The 6833 ms falls between the transition sprite's fade-in at 5600 and
		/// fade-out at 8000, so the change to base art and strips happens while that sprite covers
		/// the reels. The base transition runs only after the sprite's action queue finishes.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float fFiveOfAKindLength = 6833.0f;
			if (bInstaSpinsEnabled)
			{
				fFiveOfAKindLength = 10;
			}
			if (m_fStateUpdateTimer + fFiveOfAKindLength < PhantomUtil.PhantomGetTimeMS() && m_bDoingFreeSpins)
			{
				m_bDoingFreeSpins = false;
				ClearFreeSpinWinOffset();
				
				ClearWinningLines();
				// The base strips are loaded first. RestoreSavedReels then restores the reels that
				// SetSavedReels saved when free spins began.
				InitReelProbs();
				RestoreSavedReels();
				AdjustFreeSpinStats();
				ClearFreeSpinWinOffset();
				
				m_pSampleBonusTally.SetFadeOut(250);
			
				fiveOfAKindSample.SetFadeOut(250);
				
				pTallyPlate_Sprite.ClearActionsQueue();
				pTallyPlate_Sprite.SetFadeLevel(0);
				pTallyPlate_Sprite.SetCurrentTile(0);
				pTallyPlate_Sprite.Update();
				m_pCreditsWonTextSprite.SetFadeLevel(0);
				
			}
			
			if (m_pBlackKnightTransitionSprite.ActionsComplete())
			{
				base.UpdateTransitionOutOfFreeSpinMode();
				ClearFreeSpinWinOffset();
				totalSpins = 0;
			}
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return m_pSampleBonusMusic;
		}
		
		/// <summary>
		/// Draws the overlays clipped to the reel area, which is x 235–1045 and y 12–612 on a
		/// 1280×720 screen. The transition sprite is drawn last so it covers everything else inside
		/// the clip.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			DrawUtils.SetClipRect(new PhantomRect(0.18359375f, 0.016666668f, 0.6328125f, 0.8333333f));
			
			// Messages, buttons and the tally are drawn only once the dummy timer has run out.
			// That keeps them hidden during the 2000 ms at the start of setup and during expansion
			// delays.
			if (m_pDummySprite.ActionsComplete())
			{	
			pFreeSpinsMessage_Sprite.Update();
			pFreeSpinsMessage_Sprite.Draw();
			
			pStartBonus_Sprite.Update();
			pStartBonus_Sprite.Draw();
			
			pStartBonusMO_Sprite.Update();
			pStartBonusMO_Sprite.Draw();
			
			pStartBonusOC_Sprite.Update();
			pStartBonusOC_Sprite.Draw();
			
			
			
			m_pCreditsWonTextSprite.Update();
				pTallyPlate_Sprite.Update();
				// The tally plate and credits text are updated every frame but drawn only while
				// the free-spin flag is still set, which covers the tally period before
				// UpdateTransitionOutOfFreeSpinMode clears it.
				if (m_bDoingFreeSpins)
				{
					pTallyPlate_Sprite.Draw();
					m_pCreditsWonTextSprite.Draw();
				}
			}
			
			if (m_bDoingFreeSpins)
			{
				for (int i = 0; i < 5; i++)
				{
					if (fullWildReels[i])
					{
						FullReelWildSprites[i].Update();
						FullReelWildSprites[i].Draw();	
						
						// After the full expansion, queued over frames 0–46, finishes, the sprite
						// keeps looping frames 29–46.
						if (FullReelWildSprites[i].ActionsComplete())
						{
							FullReelWildSprites[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 29, 46, 15);
						}
						
						
						if (m_iCurrentWinningLineIndex >= 0)
						{

							if (currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbolTypeCount() <= i)
							{
								ExpandedWindowSprites[i].Update();
								if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
								{
									if (currentWinningLines.Size() > 0)
									{
										ExpandedWindowSprites[i].Draw();
									}
								}
							}
							
							// Once its animation ends, the win frame restarts over frames 0–18.
							if (ExpandedWindowSprites[i].ActionsComplete())
							{
								ExpandedWindowSprites[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 18, 15);
							}
						}
					}
				}
			}
			m_pDummySprite.Update();
			
			if (showFiveOfAKind)
			{
				fiveOfAKindSprite.Draw();
			}
			
			if (bShowingBigWin)
			{
				bigWinDrawable.Draw(bigWinDrawRect, null);
				bigWinText.Draw(null);
			}
			
			m_pBlackKnightTransitionSprite.Update();
			m_pBlackKnightTransitionSprite.Draw();
			
			DrawUtils.UnSetClipRect();
		}
		
		/// <summary>
		/// For the setup bonus, it plays the bell and queues the transition music for 2000 ms
		/// later, unless insta-spins are on. It also zeroes the free-spin total, clears the held
		/// wild reels, keeps the base win as an offset, and hides and rewinds the wild sprites. For
		/// the reel bonus, it resets the expansion count so the first reel found starts with no
		/// delay.
		/// </summary>
		public override void InitBonusTriggered()
		{
			if (GetCurrentBonusID() == (int)BlackKnightBonusRound.BlackKnight_BONUS_FS_SETUP)
			{
				if (!bInstaSpinsEnabled)
				{
				zBell.Play();
				pStartBonus_Sprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS()+2000, m_pSampleBase2Bonus, true);
				pStartBonus_Sprite.SetScale(1f);
				}
				m_i64FreeSpinWinAmount = 0;
				
				
				for (int i = 0; i < 5; i++)
				{
					fullWildReels[i] = false;
				}
				
				
				SetFreeSpinWinOffset();
				
				for (int i = 0; i < 5; i++)
				{
					FullReelWildSprites[i].SetFadeLevel(0f);
					FullReelWildSprites[i].SetCurrentTile(0);
					ExpandedWindowSprites[i].SetFadeLevel(0f);
					ExpandedWindowSprites[i].SetCurrentTile(0);
				}
				StopUpdatingTouchToStart = false;
				
			}
			if (GetCurrentBonusID() == (int)BlackKnightBonusRound.BlackKnight_REEL_BONUS)
			{
				numberOfWildReelsFound = 0;
			}
		}
		
		/// <summary>
		/// Starts whichever bonus is current. With insta-spins on, the setup bonus switches
		/// straight to free-spin strips. Otherwise it queues a transition that fades in at +500 ms,
		/// animates from +600 and fades out at +3000. The 2000 ms dummy timer lets UpdateBonus
		/// switch the reels while the transition covers them.
		/// </summary>
		public override void InitBonus()
		{
			if (GetCurrentBonusID() == (int)BlackKnightBonusRound.BlackKnight_BONUS_FS_SETUP)
			{
				if (bInstaSpinsEnabled)
				{
					SetSavedReels();
					InitFreeSpinReelProbs();
					
					m_bDoingFreeSpins = true;
					CheckPayoutStatus();
				}
				else
				{
				pTallyPlate_Sprite.SetFadeLevel(0);
				m_pCreditsWonTextSprite.SetFadeLevel(0);
				float time = PhantomUtil.PhantomGetTimeMS();
				
				pFreeSpinsMessage_Sprite.SetFadeLevel(0);
				pFreeSpinsMessage_Sprite.QueueFade(time, 0, 1f, 1333.33f);
				
				pStartBonus_Sprite.SetFadeLevel(0);
				pStartBonus_Sprite.QueueFade(time, 0, 1f, 1333.33f);
				
				m_pBlackKnightTransitionSprite.SetCurrentTile(0);
				m_pBlackKnightTransitionSprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
				
				m_pBlackKnightTransitionSprite.QueueFade(time+500, 1f, 200f);
				
				m_pBlackKnightTransitionSprite.QueueTileMapAnimation(time+600, 0, 16, 16);
				
				m_pBlackKnightTransitionSprite.QueueFade(time+3000, 0f, 600f);
				
				m_pDummySprite.QueueDummyAction(time, 2000);
				
				pStartBonus_Sprite.SetFadeLevel(0);
				pStartBonus_Sprite.QueueFade(time, 0, 1f, 125f);
				
				remainingFreeSpinsText.SetText("7");
				}
			}
			else if (GetCurrentBonusID() == (int)BlackKnightBonusRound.BlackKnight_REEL_BONUS)
			{
				// The reel bonus expands each reel with a visible wild that is not yet held. The
				// flag is set inside the row loop, so a reel with two visible wilds counts once.
				// Free-spin strips carry wilds only on reels 1–3, so at most three reels expand,
				// each with its own sound.
				for (int reel = 0; reel < 5; reel++)
				{
					for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
					{
						if (GetSymbolImageIndex(reel, row) == GetWildSymbol())
						{
							if (!fullWildReels[reel])
							{
								numberOfWildReelsFound++;
								float fTimeDelay = PhantomUtil.PhantomGetTimeMS();
								if(numberOfWildReelsFound == 2)
								{
									fTimeDelay += 4000;
								}
								else if (numberOfWildReelsFound == 3)
								{
									fTimeDelay += 8000;
								}
								
								fullWildReels[reel] = true;
								if (!bInstaSpinsEnabled)
								{
								// The wild starts at the row where it landed, shows at once, moves
								// to row 2 over 250 and plays its full expansion. The reel's win
								// frame appears at row 2 and starts animating 250 later.
								FullReelWildSprites[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
								FullReelWildSprites[reel].QueueFade(fTimeDelay, 1f, 0f);
								FullReelWildSprites[reel].QueueMove(fTimeDelay, SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType), 250);
								FullReelWildSprites[reel].QueueTileMapAnimation(fTimeDelay, 0, 46, 15);
								
								ExpandedWindowSprites[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType));
								ExpandedWindowSprites[reel].SetFadeLevel(1f);
								ExpandedWindowSprites[reel].QueueTileMapAnimation(fTimeDelay+250, 0, 18, 15);
								
								
								m_pDummySprite.QueueDummyAction(fTimeDelay, 1500);
								
								if (reel == 1)
								{
									FullReelWildSprites[reel].QueuePlaySound(fTimeDelay, m_pSampleExpandingWild1);
								}
								if (reel == 2)
								{
									FullReelWildSprites[reel].QueuePlaySound(fTimeDelay, m_pSampleExpandingWild2);
								}
								if (reel == 3)
								{
									FullReelWildSprites[reel].QueuePlaySound(fTimeDelay, m_pSampleExpandingWild3);
								}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Counts visible wild positions on reels not yet expanded. It has no break, so a reel with
		/// two visible wilds adds 2.
		/// </summary>
		public int numberOfReelsThatNeedExpanding()
		{
			int reelsThatNeedExpanding = 0;
			
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; row++)
				{
					if (GetSymbolImageIndex(reel, row) == GetWildSymbol())
					{
						if (!fullWildReels[reel])
						{
							reelsThatNeedExpanding++;
						}
					}
				}
			}
			
			return reelsThatNeedExpanding;
		}
		
		/// <summary>
		/// During setup, once the dummy timer ends and the mode is still base, it saves the reels,
		/// loads the free-spin strips and sets free-spin mode. Until the player clicks, it shows
		/// the hover or pressed button state from the mouse. During a reel bonus, once the timer
		/// ends, it writes wilds onto the held reels and calls CheckPayoutStatus.
		/// </summary>
		public override void UpdateBonus()
		{
			if (GetCurrentBonusID() == (int) BlackKnightBonusRound.BlackKnight_BONUS_FS_SETUP)
			{
				PhantomRect hitBox = new PhantomRect(pStartBonus_Sprite.GetPosition().x, pStartBonus_Sprite.GetPosition().y, 425f/1024f, 115f/512f);
				
				// This swap sets m_bDoingFreeSpins, and HandleInput accepts the start click only
				// after that. Clicks in the first 2000 ms of setup are therefore ignored.
				if (!m_bDoingFreeSpins && m_pDummySprite.ActionsComplete())
				{
					SetSavedReels();
					InitFreeSpinReelProbs();
				
					m_bDoingFreeSpins = true;
				}
				
				if (!StopUpdatingTouchToStart)
				{
					if (hitBox.Contains(PhantomUtil.GetCurrentMouseCoord()))
					{
						if (Input.GetMouseButtonUp(0))
						{
							pStartBonusOC_Sprite.SetFadeLevel(1);
							pStartBonusMO_Sprite.SetFadeLevel(0);
						}
						else
						{
							pStartBonusOC_Sprite.SetFadeLevel(0);
							pStartBonusMO_Sprite.SetFadeLevel(1);
						}
					}
					else
					{
						pStartBonusOC_Sprite.SetFadeLevel(0);
						pStartBonusMO_Sprite.SetFadeLevel(0);
					}
				}
			}
			else if (GetCurrentBonusID() == (int)BlackKnightBonusRound.BlackKnight_REEL_BONUS)
			{
				if (m_pDummySprite.ActionsComplete())
				{
					for(int i = 0; i < 5; i++)
					{
						if (fullWildReels[i])
						{
							slotReels[i].SetSymbolType(1, GetWildSymbol());
							slotReels[i].SetSymbolType(2, GetWildSymbol());
							slotReels[i].SetSymbolType(3, GetWildSymbol());
						}
					}
					
					CheckPayoutStatus();
				}
			}
		}
		

		
		/// <summary>
		/// Ends free spins. It resets the transition sprite and offsets, clears the held wild
		/// reels, shows the tally with its sounds and writes the total won. It then queues the exit
		/// sequence: music fade at +4000, transition sound at +4600, fade-in at +5600, animation
		/// from +5700, fade-out at +8000 and sound fade at +8600. The state change and timer reset
		/// mark the start of the 6833 ms that UpdateTransitionOutOfFreeSpinMode waits for.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			m_pBlackKnightTransitionSprite.ClearActionsQueue();
			m_pBlackKnightTransitionSprite.SetCurrentTile(0);
			SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0,0));
			skittleRenderer.SetDrawRectOffsetL(0,0);
			skittleRenderer.SetDrawRectOffsetR(0,0);
			bShowingBigWin = false;
			
			for (int i = 0; i < 5; i++)
			{
				FullReelWildSprites[i].SetFadeLevel(0f);
				ExpandedWindowSprites[i].SetFadeLevel(0f);
			}
			
			for (int i = 0; i < 5; i++)
			{
				fullWildReels[i] = false;
			}
			
			
			
			pTallyPlate_Sprite.SetFadeLevel(1);
			m_pSampleBonusTally.Play();
			fiveOfAKindSample.Play();
			if (!bInstaSpinsEnabled)
			{
				// The tally plate fades out starting 7500 ms from now.
				pTallyPlate_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+7500, 1f, 0, 133f);
			}
			m_pCreditsWonTextSprite.SetFadeLevel(0);
			// The total includes the base-game win carried in as an offset when there is one.
			if (bHasFreeSpinWinOffset)
			{
				m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits,
					m_iBetPerLine));
			}
			else
			{
				m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits,
					m_iBetPerLine));
			}
			m_iWinAmount = 0;
			if (!bInstaSpinsEnabled)
			{
				m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+450, 0f, 1f, 250);
				
				float time = PhantomUtil.PhantomGetTimeMS();
				
				
				m_pBlackKnightTransitionSprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
				
				m_pBlackKnightTransitionSprite.QueueFade(time+5600, 1f, 200f);
				
				m_pBlackKnightTransitionSprite.QueueTileMapAnimation(time+5700, 0, 16, 16);
				
				m_pBlackKnightTransitionSprite.QueueFade(time+8000, 0f, 600f);
				
				m_pBlackKnightTransitionSprite.QueuePlaySound(time+4600, m_pSampleBonus2Base);
				
				m_pBlackKnightTransitionSprite.QueueFadeOutSound(time+4000, 750, m_pSampleFreeSpinMusic);
				
				m_pBlackKnightTransitionSprite.QueueFadeOutSound(time+8600, 1500, m_pSampleBonus2Base);
				
				// The dummy action sits on the same sprite, so it is part of what ActionsComplete
				// waits for in UpdateTransitionOutOfFreeSpinMode.
				m_pBlackKnightTransitionSprite.QueueDummyAction(time, 7333.33f);
			}
			
			
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ClearWinningLines();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
		

		
		/// <summary>
		/// A mouse release while in free-spin mode with the setup bonus (ID 0) current dismisses
		/// the start button. The button shrinks over 750 and fades from +500. The click also stops
		/// the transition music, fades the message, plays the cymbal roll, moves the bonus on and
		/// starts the free-spin music.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();
			if (Input.GetMouseButtonUp(0))
			{
				if (m_bDoingFreeSpins&&GetCurrentBonusID() == 0)
				{
					StopUpdatingTouchToStart = true;
					pStartBonus_Sprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0, 750f);
					pStartBonus_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+500, 1f, 0, 250f);
					pStartBonusMO_Sprite.SetFadeLevel(0f);
					pStartBonusOC_Sprite.SetFadeLevel(0f);
					
					m_pSampleBase2Bonus.Stop();
					
					pFreeSpinsMessage_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250f);
					m_pSampleTouchToStart.Play();
					CheckPayoutStatus();
					
					m_pSampleFreeSpinIntro.SetFadeOut(250);
					StartFreeSpinMusic();
				}
			}
		}
		
	
		
		/// <summary>
		/// Walks a payline from its first symbol and extends the run while symbols match or a wild
		/// substitutes. A leading wild takes on the first non-wild symbol it meets. For example,
		/// Wild, King, King, Jester resolves to King with 3 matches, paying King's 100 times the
		/// line bet and multipliers. wildCount only counts wilds before that switch.
		/// </summary>
		public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
		{
			WinningLineInfo pPossibleWinningLine = new WinningLineInfo();
			long payout = 0;
			int matchCount = 1;
			int wildCount = 0;
			int wildMulti = 0;
			int symbol = paylineSymbols[0];
			int attachedSymbol = 0;
			if (SymbolIsWild(symbol))
			{
				wildCount = 1;
				wildMulti = 1;
			}
			for (int symbolIndex = 1; (symbolIndex < paylineSymbols.Size()); symbolIndex++)
			{
				if (paylineSymbols[symbolIndex] == symbol)
				{
					matchCount++;
					if (SymbolIsWild(symbol))
					{
						wildCount++;
						wildMulti = 1;
					}
				}
				else if (SymbolIsWild(paylineSymbols[symbolIndex]) && WildsCountForSymbol(symbol))
				{
					matchCount++;
					wildMulti = 1;
				}
				else if (SymbolIsWild(symbol) && WildsCountForSymbol(paylineSymbols[symbolIndex]))
				{
					symbol = paylineSymbols[symbolIndex];
					matchCount++;
					wildMulti = 1;
				}
				else
				{
					break;
				}
			}
			// A line that resolves to the bonus symbol pays nothing here; scatter pays come from
			// SetScatterPayout.
			if (symbol != GetScatterSymbol())
			{
				long symbolPayoutValue = 0;
				long wildPayoutValue = 0;
				if (!SymbolIsWild(symbol))
				{
					symbolPayoutValue = GetSymbolPayout(symbol, matchCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
					if (wildMulti > 0)
					{
						symbolPayoutValue *= GetWildMultiplier(paylineSymbols, matchCount);
					}
				}
				if (wildCount != 0)
				{
					wildPayoutValue = GetSymbolPayout(GetWildSymbol(), wildCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
				}
				// With the wild's pay row all zero, wildPayoutValue stays 0 and the symbol branch
				// is taken. A run that stays all wild therefore returns without a line.
				if (wildPayoutValue > symbolPayoutValue)
				{
					payout = wildPayoutValue;
					pPossibleWinningLine.AddWinningSymbol(GetWildSymbol());
					pPossibleWinningLine.winningSymbolCount = wildCount;
					attachedSymbol = GetWildSymbol();
				}
				else
				{
					if (symbolPayoutValue <= 0)
					{
						return;
					}
					if (wildMulti > 0)
					{
						m_bNeedToPlayWinningWildSound = true;
					}
					payout = symbolPayoutValue;
					pPossibleWinningLine.AddWinningSymbol(symbol);
					pPossibleWinningLine.winningSymbolCount = matchCount;
					attachedSymbol = symbol;
				}
			}
			if (payout > 0)
			{
				pPossibleWinningLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
				pPossibleWinningLine.paylineIndex = payline;
				pPossibleWinningLine.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
				// Paylines are shown numbered from 1.
				pPossibleWinningLine.text = GetLinePayText(payline + 1,pPossibleWinningLine.creditsWon);
				pPossibleWinningLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[attachedSymbol], pPossibleWinningLine.winningSymbolCount, m_bDoingFreeSpins));
				AddWinningLine(pPossibleWinningLine);
			}
		}
		
		/// <summary>
		/// Draws payline graphics for the current state: solid lines for every bet line while bets
		/// are placed, the current winning line or its symbol boxes during payouts, and the trigger
		/// symbols while a bonus is shown. The highlighter overlays are drawn after that.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			int index;
			WinningLineInfo currWinningLine;
			SlotSymbolPosition currentSymbol = null;

			// draw solid color paylines while someone is trying to select paylines, 
			// so that the user can see which paylines are 'on'
			if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{
				for (index = 0; index < m_iPaylinesBetCount; index++)
				{
					paylineRenderer.DrawPayline(index, 0, 0, true);
				}
			}
			// draw the winning payline animations if its time to
			else if ((m_eGameState == GameStates.SHOWING_PAYOUTS|| m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND))
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{

					currWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];

					if (currWinningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						paylineRenderer.DrawPayline(currWinningLine.paylineIndex, currWinningLine.winningSymbolCount, currWinningLine.creditsWon, false);
					}
					else if (currWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						for(index = 0; index < currWinningLine.symbolsOfInterest.Size(); index++)
						{
							currentSymbol = currWinningLine.symbolsOfInterest[index];
							// Boxes are skipped on expanded reels, where the win-frame sprites in
							// RenderGameOverlay mark the reel instead. Only the DrawPaybox call is
							// conditional.
							if(!fullWildReels[currentSymbol.reel])
							paylineRenderer.DrawPaybox(currentSymbol.reel, currentSymbol.row, currWinningLine.creditsWon, currWinningLine.payboxColor);
						}
					}
				}
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				if (currentWinningLines.Size() > 0)
				{
					currWinningLine = currentWinningLines[0];
					if (currWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						for(index = 0; index < currWinningLine.symbolsOfInterest.Size(); index++)
						{
							currentSymbol = currWinningLine.symbolsOfInterest[index];
							paylineRenderer.DrawPaybox(currentSymbol.reel, currentSymbol.row, currWinningLine.creditsWon, currWinningLine.payboxColor);
						}
					}
				}
			}
			
			highlighter.Update();
			
			if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				if (currentWinningLines.Size() > 0)
				{
					currWinningLine = currentWinningLines[0];
					if (currWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						// The table is 5 reels by 4 rows. -1 leaves a cell dark and 0 highlights
						// it. Rows are 1-based, so row r is stored at column r−1.
						int[,] highlightConfiguration = new int[5,4] {
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1}
					};
						for (int i = 0; i < currWinningLine.symbolsOfInterest.Size(); i++)
						{
							highlightConfiguration[currWinningLine.symbolsOfInterest[i].reel, currWinningLine.symbolsOfInterest[i].row-1] = 0;
						}
						highlighter.CreateScatterHighlight(highlightConfiguration);
						highlighter.Draw();
					}
				}
			}
			
			// draw the winning payline animations if its time to
			if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					currWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];

					if (currWinningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						highlighter.CreateHighlight(currWinningLine.paylineIndex, currWinningLine.winningSymbolCount, fullWildReels);
						highlighter.Draw();
					}
					else if (currWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						int[,] highlightConfiguration = new int[5,4] {
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1},
							{-1, -1, -1, -1}
					};
						for (int i = 0; i < currWinningLine.symbolsOfInterest.Size(); i++)
						{
							highlightConfiguration[currWinningLine.symbolsOfInterest[i].reel, currWinningLine.symbolsOfInterest[i].row-1] = 0;
						}
						highlighter.CreateScatterHighlight(highlightConfiguration);
						highlighter.Draw();
					}
				}
			}
		}
		
		/// <summary>
		/// Loads the 95-symbol base strips and starts each reel at a random stop. Unity's int
		/// Random.Range excludes its upper bound, so stops run from 0 to 94. Bonus symbols (0)
		/// appear on all five strips, and wilds (1) only on the strips for reels 1–3.
		/// </summary>
		public override void InitReelProbs()
		{
			base.InitReelProbs();
			
			
			int[] reelOne = new int[95] {
				4,7,5,4,8,5,9,7,8,
            	9,5,8,4,5,9,6,7,5,
            	8,2,6,9,5,8,9,5,7,
            	6,9,5,0,9,3,6,0,3,
            	6,9,7,8,9,7,8,2,9,
            	4,7,5,3,7,8,4,7,8,
            	4,5,8,6,7,9,0,5,6,
            	8,7,4,6,8,2,7,3,8,
            	2,7,3,9,6,5,4,9,5,
            	4,7,2,5,4,0,7,6,8,
            	4,9,6,3,8
			};
			
			int[] reelTwo = new int[95] { 
            	6,5,9,8,6,9,7,8,5,
            	4,6,8,5,7,8,6,4,1,
            	7,6,1,4,8,1,7,8,1,
            	5,2,1,6,7,1,8,5,1,
            	9,3,6,8,7,6,3,7,8,
            	3,5,8,3,0,4,6,0,8,
            	6,9,8,3,7,8,4,9,8,
            	4,7,0,6,9,4,8,2,9,
            	7,2,8,6,3,9,7,3,9,
            	6,3,7,9,3,6,7,9,3,
            	5,6,7,3,9
			};
			
			int[] reelThree = new int[95] { 
            	8,3,9,6,3,8,4,7,2,
            	6,8,4,9,3,6,7,2,8,
            	6,1,3,6,8,9,1,7,3,
            	9,1,7,9,6,4,7,3,8,
            	7,0,9,5,3,9,6,5,2,
            	6,5,3,9,4,7,3,0,7,
            	8,6,2,9,7,8,2,7,9,
            	8,4,7,2,9,8,2,6,8,
            	7,2,6,3,7,9,2,8,9,
            	0,7,8,9,0,2,6,7,4,
            	9,8,4,9,5
			};
			
			int[] reelFour = new int[95] { 
            	8,4,7,2,8,7,9,6,3,
            	5,2,9,0,4,5,6,4,7,
            	9,5,4,1,7,4,6,3,5,
            	1,6,3,7,5,6,7,5,4,
            	9,6,3,9,4,8,7,6,3,
            	8,7,4,6,8,4,9,5,2,
            	8,9,7,4,9,8,7,4,9,
            	3,7,5,4,6,2,5,9,2,
            	5,3,7,8,5,7,4,5,7,
            	8,6,5,9,6,3,8,7,5,
            	6,4,5,9,6
			};
			
			int[] reelFive = new int[95] { 
            	9,0,6,8,7,9,5,3,6,
            	7,8,5,9,4,7,5,3,7,
            	9,4,8,6,7,4,5,7,8,
            	9,4,8,3,5,2,8,5,7,
            	4,8,3,5,8,4,9,2,7,
            	8,6,3,8,7,5,6,4,5,
            	8,3,7,2,9,7,6,3,8,
            	4,5,6,9,4,6,7,8,5,
            	2,6,3,7,5,6,8,7,4,
            	9,3,8,9,2,6,4,8,7,
            	5,6,4,8,6
			};
			

			this.slotReels[0].InitReelStrip(reelOne, 95);
			this.slotReels[0].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[1].InitReelStrip(reelTwo, 95);
			this.slotReels[1].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[2].InitReelStrip(reelThree, 95);
			this.slotReels[2].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[3].InitReelStrip(reelFour, 95);
			this.slotReels[3].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[4].InitReelStrip(reelFive, 95);
			this.slotReels[4].SetReelPosition((int)Random.Range(0, 95));
			
		}

		/// <summary>
		/// Loads the free-spin strips, built from the free-spin IDs, and randomizes each stop from
		/// 0 to 94. It calls the base InitReelProbs rather than this class's override, so the base
		/// strips are not loaded first. The length 95 passed for each strip must match the lists.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			base.InitReelProbs();
			int[] reelOne = new int[] {
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_BONUS,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_BONUS,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER
			};

			int[] reelTwo = new int[] {
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN
			};

			int[] reelThree = new int[] {
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_KING,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_KING,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_PRINCESS,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_BONUS,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_JESTER,
				BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING
			};

			int[] reelFour = new int[] {
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_WILD,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_KING,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_WILD, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_KING,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_PRINCESS,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_KING,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_KING
			};
			 
			int[] reelFive = new int[] {
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_BONUS, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP,
				BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_KING, BLACK_KNIGHT_FS_SYMBOL_CROWN, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_JESTER,
				BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_CROWN,
				BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING,
				BLACK_KNIGHT_FS_SYMBOL_GLOBE, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_MAP, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_GLOBE,
				BLACK_KNIGHT_FS_SYMBOL_PRINCESS, BLACK_KNIGHT_FS_SYMBOL_RING, BLACK_KNIGHT_FS_SYMBOL_SCEPTER, BLACK_KNIGHT_FS_SYMBOL_JESTER, BLACK_KNIGHT_FS_SYMBOL_CROWN
			};
			

			this.slotReels[0].InitReelStrip(reelOne, 95);
			this.slotReels[0].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[1].InitReelStrip(reelTwo, 95);
			this.slotReels[1].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[2].InitReelStrip(reelThree, 95);
			this.slotReels[2].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[3].InitReelStrip(reelFour, 95);
			this.slotReels[3].SetReelPosition((int)Random.Range(0, 95));
			
			this.slotReels[4].InitReelStrip(reelFive, 95);
			this.slotReels[4].SetReelPosition((int)Random.Range(0, 95));
		}

		
		/// <summary>
		/// Attaches again the same symbol tile maps that InitAnimatingTileMaps assigned. Any change
		/// to that pairing there must be made here too.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_BONUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationTilemap);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationTilemap);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_KING].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_PRINCESS].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_JESTER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_CROWN].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_GLOBE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_MAP].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_RING].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_SYMBOL_SCEPTER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_BONUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_WILD].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_KING].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_PRINCESS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_JESTER].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_CROWN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_GLOBE].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_MAP].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_RING].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			this.animatingSymbols[BLACK_KNIGHT_FS_SYMBOL_SCEPTER].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			
			m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
		}
		
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}
		
		/// <summary>
		/// Points every sprite at its texture, tile map or font again, using the same objects as
		/// InitPhantomSprites, and needs the same upkeep when sprites are added.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			
			pStartBonus_Sprite.SetPhantomTexture(pStartBonus_Texture);
			pStartBonusMO_Sprite.SetPhantomTexture(pStartBonusMO_Texture);
			pStartBonusOC_Sprite.SetPhantomTexture(pStartBonusOC_Texture);

			pLogo_Sprite.SetPhantomTexture(pLogo_Texture);
			
			m_pScatterGameLogo.SetPhantomTexture(pInfo1_Texture);
			m_pWildGameLogo.SetPhantomTexture(pInfo2_Texture);
			
			pHelpBackground_Sprite.SetPhantomTexture(pHelpBackground_Texture);
			pHelpPage1_Sprite.SetPhantomTexture(pHelpPage1_Texture);
			pHelpPage2_Sprite.SetPhantomTexture(pHelpPage2_Texture);
			pHelpPage3_Sprite.SetPhantomTexture(pHelpPage3_Texture);
			pHelpPage4_Sprite.SetPhantomTexture(pHelpPage4_Texture);
			m_pDummySprite.SetPhantomTexture(pHelpPage4_Texture);
			
			m_pBonusStartButtonSprite.SetAnimatingTileMap(m_pBonusStartButtonAnimTilemap);
			
			for (int i = 0; i < 5; i++)
			{
				FullReelWildSprites[i].SetPhantomTileMap(m_pWildExpandsTileMap);
			}
			for (int i = 0; i < 5; i++)
			{
				ExpandedWindowSprites[i].SetPhantomTileMap(m_pExpandedWinboxTileMap);
			}
			
			m_pBlackKnightTransitionSprite.SetPhantomTileMap(m_pTransitionTileMap);
			
			pFreeSpinsMessage_Sprite.SetPhantomTexture(pFreeSpinsMessage_Texture);
			pTallyPlate_Sprite.SetPhantomTexture(pTallyPlate_Texture);
			
			m_pCreditsWonTextSprite.SetFont(TallyNumbersFont);
			
			remainingFreeSpinsText.SetFont(winMeterMediumFont);
		}
		
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		
		/// <summary>
		/// Besides the base textures, flushes the bundle opened in InitAssetBundles.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}
		
		/// <summary>
		/// Display name of the game.
		/// </summary>
		public override string GetSlotName()
		{
			return "Black Knight";
		}
	}
}
