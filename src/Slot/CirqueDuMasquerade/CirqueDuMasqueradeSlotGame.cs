/*
 * Runs a five-reel, 50-line slot game with a free-spins feature. It loads its art and sounds from
 * an asset bundle in a queued coroutine, builds drawables, tile maps and sprites from them, and
 * passes symbol pays and reel probabilities to mathModel. The Init overrides read fields that
 * InitAssetBundles fills, such as t2d_HelpScreens and pTileMap_Symbols, so they depend on that
 * coroutine having finished. Three or more bonus symbols queue a free-spins bonus; during free
 * spins they queue a retrigger that adds spins at once and is announced in InitBonus. The flags
 * once and clickable, together with the action queued on the pTimerDummy sprite, pace the award
 * overlay and the click that starts the free spins.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.CirqueDuMasquerade
{
	/// <summary>
	/// Fills the hooks of WMSGPlusDeluxeSlotGame with this game's symbol set, assets, input and
	/// layered reel rendering. Shared game state such as slotReels, m_bDoingFreeSpins and the
	/// render state is not declared in this class.
	/// </summary>
	public class CirqueDuMasqueradeSlotGame : WMSGPlusDeluxeSlotGame
	{
		/// <summary>
		/// InitMathModel, InitSymbolPays, the reel-probability methods and GetFreeSpinsAwarded all
		/// use this without a null check. It has to be assigned before any of them run; with its
		/// default of null each of those calls would throw.
		/// </summary>
		public CirqueDuMasqueradeMathClass mathModel = null;

		/// <summary>
		/// Symbol indices 0 to 8 are base-game symbols and 9 to 17 are their free-spin versions in
		/// the same order, so a free-spin index is the base index plus 9 (HEART 8 becomes FS_HEART
		/// 17). WILD is 18, BONUS is 19, and COUNT 20 sizes animatingSymbols and
		/// animatingSymbolCount.
		/// </summary>
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_JESTER = 0;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE = 1;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS = 2;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_MASK = 3;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FAN = 4;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_SPADE = 5;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND = 6;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_CLUB = 7;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_HEART = 8;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER = 9;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE = 10;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS = 11;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK = 12;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN = 13;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE = 14;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND = 15;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB = 16;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART = 17;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_WILD = 18;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_BONUS = 19;
		protected const int CIRQUE_DU_MASQUERADE_SYMBOL_COUNT = 20;
		/// <summary>
		/// Bonus IDs are set as iUniqueID on queued bonuses and compared with GetCurrentBonusID.
		/// MY_BONUS_GAME marks the initial free spins and RETRIGGER marks the extra spins won
		/// during them. MY_ON_REELS and RETRIGGER both take the full reel render path in
		/// RenderBonusRound.
		/// </summary>
		public const int CIRQUE_DU_MASQUERADE_MY_BONUS_GAME = 0;
		public const int CIRQUE_DU_MASQUERADE_MY_ON_REELS = 1;
		public const int CIRQUE_DU_MASQUERADE_RETRIGGER = 2;

		/// <summary>
		/// Passed with the bundle file name to PhantomAssetBundle.Init in InitAssetBundles.
		/// </summary>
		protected static int CirqueDuMasqueradeSlotGameBundleVersion = 1;

		protected int bonusSymbolsLanded;
		/// <summary>
		/// Holds the spins won by the latest retrigger. It is written when the retrigger is queued
		/// and read later by InitBonus to show the count, so it carries the number across that gap.
		/// </summary>
		protected int extraFreeSpins;

		/// <summary>
		/// Created in InitAssetBundles, unloaded once all loads are done, and flushed again by
		/// FlushAllTextures.
		/// </summary>
		protected PhantomAssetBundle	bundle;

		/// <summary>
		/// Two help-screen sheets. InitPhantomTextures cuts each one into an upper and a lower
		/// half, giving the four paycharts.
		/// </summary>
		protected Texture2D[] t2d_HelpScreens;
		protected Texture2D[] t2d_Assets;
		protected Texture2D[] t2d_Symbols;

		protected PhantomTexture pTexture_Reels;

		protected PhantomTileMap		pTileMap_BonusAnim;
		protected PhantomTileMap		pTileMap_WildAnim;
		/// <summary>
		/// Holds static symbol art for indices 0 to 18 and is filled by the loop in
		/// InitAssetBundles. The bonus symbol has no entry here and draws from pTileMap_BonusAnim
		/// instead.
		/// </summary>
		protected PhantomTileMap[]	pTileMap_Symbols = new PhantomTileMap[19];

		protected PhantomSprite		pSpr_Reels;

		/// <summary>
		/// Per-cell overlay sprites for 5 reels by 4 rows, created faded out and centred on each
		/// symbol cell. AnimateBonusSymbols fades the bonus ones in and out, and UpdateSymbolsLayer
		/// advances both grids.
		/// </summary>
		protected PhantomSprite[,]	pSpr_BonusAnims = new PhantomSprite[5,4];
		protected PhantomSprite[,]	pSpr_WildAnims = new PhantomSprite[5,4];
		/// <summary>
		/// Two invisible sprites used as timelines. pSpr_DummySprite holds the queued intro sounds.
		/// pTimerDummy holds one queued action; ActionsComplete reports when it is done, and that
		/// gates the blinking and the click that start free spins. UpdateGameOverlayLayer updates
		/// both on every call.
		/// </summary>
		protected PhantomSprite		pSpr_DummySprite;
		protected PhantomSprite		pTimerDummy;

		/// <summary>
		/// Screen size handed to every PhantomTexture and PhantomTileMap built from jsonData.
		/// </summary>
		protected int			SCREEN_WIDTH = 1280;
		protected int			SCREEN_HEIGHT = 720;

		protected PhantomSample	pSample_Wild;
		protected PhantomSample pSample_FSMusic;
		protected PhantomSample pSample_StartButton;
		protected PhantomSample pSample_Intro;
		protected PhantomSample pSample_IntroLoop;
		protected PhantomSample pSample_FSEnd;
		/// <summary>
		/// Indexed by reel: HandleReelLandedEvent plays the entry for a reel when that reel lands
		/// with a bonus symbol.
		/// </summary>
		protected PhantomSample[] pSample_BonusTrig = new PhantomSample[5];

		/// <summary>
		/// Atlas data built from the six atlas textures. Every PhantomTexture and PhantomTileMap in
		/// InitAssetBundles is cut from it by name.
		/// </summary>
		private PhantomJSONData jsonData;
		/// <summary>
		/// True until the free-spins award view has been set up for the current trigger.
		/// UpdateFreeSpinsTriggeredState clears it so that setup happens once, and
		/// TransitionOutOfFreeSpins sets it back for the next trigger.
		/// </summary>
		protected bool once = true;

		/// <summary>
		/// Only MY_BONUS_GAME has a display name; any other ID, such as RETRIGGER (2), gives an
		/// empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
			case CIRQUE_DU_MASQUERADE_MY_BONUS_GAME: return "Free Spins";
			}
			return string.Empty;
		}

		/// <summary>
		/// Sets the counts that the asset and math steps rely on: 4 paycharts to match the four
		/// payglass drawables, 50 paylines with all 50 bet, and 20 animating symbols. The three
		/// paychart button rects sit side by side in fractional coordinates, with previous at x
		/// 0.328, return at 0.44 and next at 0.57. HandleInput tests the mouse against them.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = CIRQUE_DU_MASQUERADE_SYMBOL_COUNT;

			m_iNumberOfPaycharts = 4;
			m_iNumberOfPaylines = 50;
			m_iPaylinesBetCount = 50;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			SlotUtilityFunctions.SetUniqueIdentifierID(CIRQUE_DU_MASQUERADE_MY_BONUS_GAME);

			paychartPrevButtonRect = new PhantomRect(0.328f, 0.7333333f, 0.1f, 0.06111111f);
			paychartReturnButtonRect = new PhantomRect(0.44f, 0.7291666f, 0.11484375f, 0.06666667f);
			paychartNextButtonRect = new PhantomRect(0.57f, 0.7333333f, 0.1f, 0.06111111f);
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Appends this game's bundle loader to InitCoroutineQueue after whatever the base call
			// added.
			InitCoroutineQueue.Add(InitAssetBundles());
		}

		/// <summary>
		/// Loads every asset of the game from the bundle across several frames. It waits until the
		/// bundle is ready, loads the six atlas textures one per frame and builds jsonData from
		/// them. It then cuts the reel frame, symbol and animation tile maps out of that data and
		/// loads the sounds. All loads happen before bundle.Unload, and EndInitCoroutine is the
		/// last step, reporting this coroutine as done to the queue.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			int i = 0;

			bundle = new PhantomAssetBundle();
			bundle.Init("CirqueDuMasquerade.unity3d", CirqueDuMasqueradeSlotGameBundleVersion);

			// Polls once per frame. If the bundle never becomes ready, the coroutine stays here
			// and never reaches EndInitCoroutine.
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			// Each name is used both as a texture asset name and as a JSON data name. textureArray
			// is filled in the same order, so entry i of both arrays must describe the same atlas.
			string[] jsonFilenameArray = {
			"CirqueAlphaAssets1",
			"CirqueAlphaAssets2",
			"CirqueAlphaAssets3",
			"CirqueAlphaAssets4",
			"CirqueNonAlphaAssets1",
			"CirqueNonAlphaAssets2"
			};

			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int looper = 0;  looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				// Yielding after each load spreads the six texture loads over six frames.
				yield return null;
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			yield return null;
			t2d_HelpScreens = new Texture2D[2];
			t2d_Assets = new Texture2D[4];
			t2d_Symbols = new Texture2D[2];
			// Both reel plates come from the same Reelplate asset.
			reelPlateTexture = bundle.Load<Texture2D>("Reelplate");
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("Reelplate");
			t2d_HelpScreens[0] = bundle.Load<Texture2D>("HelpScreens.000");
			t2d_HelpScreens[1] = bundle.Load<Texture2D>("HelpScreens.001");
			pTexture_Reels = new PhantomTexture(jsonData, "Reelframe", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_BonusAnim = new PhantomTileMap(jsonData, "Bonus_", SCREEN_WIDTH, SCREEN_HEIGHT);
			// Sized by BONUS (19), so it covers indices 0 to 18, the wild included. The loop below
			// builds one tile map per name into pTileMap_Symbols, which has exactly 19 slots.
			string[] symbolNames = new string[CIRQUE_DU_MASQUERADE_SYMBOL_BONUS];
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER] = "Jester_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE] = "Bridge_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS] = "Lights_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_MASK] = "Mask_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FAN] = "Fan_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE] = "Spade_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND] = "Diamond_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_CLUB] = "Club_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_HEART] = "Heart_Base";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER] = "Jester_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE] = "Bridge_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS] = "Lights_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK] = "Mask_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN] = "Fan_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE] = "Spade_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND] = "Diamond_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB] = "Club_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART] = "Heart_FS";
			symbolNames[CIRQUE_DU_MASQUERADE_SYMBOL_WILD] = "Wild";
			for (i = 0; i < CIRQUE_DU_MASQUERADE_SYMBOL_BONUS; i++)
			{
				pTileMap_Symbols[i] = new PhantomTileMap(jsonData, symbolNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
			}
			pTileMap_WildAnim = new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pSample_Wild = new PhantomSample();
			pSample_Wild.LoadSound(bundle, "masquerade_WILD");
			pSample_FSMusic = new PhantomSample();
			pSample_FSMusic.LoadSound(bundle, "masquerade_LOOP");
			pSample_StartButton = new PhantomSample();
			pSample_StartButton.LoadSound(bundle, "StartButton");
			pSample_Intro = new PhantomSample();
			pSample_Intro.LoadSound(bundle, "masquerade_INTRO");
			pSample_IntroLoop = new PhantomSample();
			pSample_IntroLoop.LoadSound(bundle, "masquerade_INTRO_LOOP");
			pSample_FSEnd = new PhantomSample();
			pSample_FSEnd.LoadSound(bundle, "masquerade_END");

			// Kept after the last texture and sound load, so everything this game needs from the
			// bundle is loaded above it.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds the paybox, reel plate and paychart drawables, all drawn at the reel plate size
		/// for this slot type. The help sheets are cut into halves of the same size, 0.92285156 by
		/// 0.484375. The upper half starts at y 0.0029296875 and the lower half at 0.4892578.
		/// Paycharts 1 to 4 are therefore sheet 0 upper, sheet 0 lower, sheet 1 upper and sheet 1
		/// lower.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
			torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);
			PhantomPoint phantomPoint = new PhantomPoint();
			phantomPoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			phantomPoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			// Uses the part of the texture from 0,0 to 0.9375 by 0.5859375. The free-spin plate on
			// the next line is built from the same texture and rect.
			reelPlateDrawable = new PhantomTexture(reelPlateTexture, phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0, 0.9375f, 0.5859375f));
			freeSpinReelPlateDrawable = new PhantomTexture(reelPlateTexture, phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0, 0.9375f, 0.5859375f));
			payglass1Drawable = new PhantomTexture(t2d_HelpScreens[0], phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0.0029296875f, 0.92285156f, 0.484375f));
			payglass2Drawable = new PhantomTexture(t2d_HelpScreens[0], phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0.4892578f, 0.92285156f, 0.484375f));
			payglass3Drawable = new PhantomTexture(t2d_HelpScreens[1], phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0.0029296875f, 0.92285156f, 0.484375f));
			payglass4Drawable = new PhantomTexture(t2d_HelpScreens[1], phantomPoint.x, phantomPoint.y, new PhantomRect(0, 0.4892578f, 0.92285156f, 0.484375f));
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			// The payline animation frames span two textures, and AddTexture appends the second
			// one to the same tile map. The arguments are consistent with 128-pixel tiles: 8 × 128
			// = 1024 for the first sheet's width and height, and 4 × 128 = 512 for the second
			// sheet's height.
			torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture, SlotUtilityFunctions.GetSymbolWidth(m_eSlotType), SlotUtilityFunctions.GetSymbolHeight(m_eSlotType), 128, 128, 8, 8, 0, 1024, 1024);
			torvovanPaylineAnimationTileMap.AddTexture(torvovanPaylineAnimation2Texture, 8, 4, 1024, 512);
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			// Indexed by symbol constant, so the drawing code can look up
			// animatingSymbols[symbolType] directly. Base and free-spin symbols get a static tile
			// map, no animation map and 0 as the third count. Only BONUS (38) and WILD (40) get an
			// animation map and a non-zero count.
			animatingSymbols = new AnimatingTileMap[CIRQUE_DU_MASQUERADE_SYMBOL_COUNT];
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_MASK] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_MASK], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FAN] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FAN], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_CLUB], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_HEART] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_HEART], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB], null, 0, 0, 0, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART], null, 0, 0, 0, 16f);
			// The bonus uses pTileMap_BonusAnim for both its static and its animated image. Its 38
			// matches the 0 to 38 range queued in AnimateBonusSymbols.
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusAnim, pTileMap_BonusAnim, 0, 0, 38, 16f);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_WILD] = new AnimatingTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_WILD], pTileMap_WildAnim, 0, 0, 40, 16f);

		}

		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// The reel frame sprite is repositioned and rescaled every frame in
			// RenderReelPlateLayer.
			pSpr_Reels = new PhantomSprite(pTexture_Reels);
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 0; row < 4; row++)
				{
					// A fade level of 0 keeps the overlay hidden until an animation fades it in.
					pSpr_BonusAnims[reel, row] = new PhantomSprite(pTileMap_BonusAnim);
					pSpr_BonusAnims[reel, row].SetFadeLevel(0.0f);
					pSpr_BonusAnims[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));

					pSpr_WildAnims[reel, row] = new PhantomSprite(pTileMap_WildAnim);
					pSpr_WildAnims[reel, row].SetFadeLevel(0.0f);
					pSpr_WildAnims[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
				}
			}
			pSpr_DummySprite = new PhantomSprite(pTexture_Reels);
			pSpr_DummySprite.SetFadeLevel(0f);
			pTimerDummy = new PhantomSprite(pTexture_Reels);
			pTimerDummy.SetFadeLevel(0f);
		}

		public override void InitButtons()
		{
			base.InitButtons();
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			// Relies on m_iNumberOfPaylines (50), set in InitPreAssetVariables, and on the paybox
			// drawables built in InitPhantomTextures.
			paylineRenderer = new TORVOVANPaylineRenderer(ptPaylineColors_50, torvovanInnerPaybox, torvovanOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);
		}

		public override void InitPostAssetVariables()
		{
			// HandleReelLandedEvent indexes pSample_BonusTrig by reel, so entry i below is the
			// sound for reel i.
			base.InitPostAssetVariables();
			// fix for bonus trigg symbol sounds
			pSample_BonusTrig[0] = BONUS_TRIGGER_1;
			pSample_BonusTrig[1] = BONUS_TRIGGER_2;
			pSample_BonusTrig[2] = BONUS_TRIGGER_3;
			pSample_BonusTrig[3] = BONUS_TRIGGER_4;
			pSample_BonusTrig[4] = BONUS_TRIGGER_5;
		}

		public override void InitMathModel()
		{
			// Maps the symbol value the API returns to this game's symbol constant. It is sized
			// 248, so any API value from 0 to 247 can be looked up. Base symbols run from API 8 to
			// 16 and free-spin symbols from 143 to 151 in the same order, so API 8 + k maps to k
			// and 143 + k maps to 9 + k; for example, 146 is FS_MASK (12). The wild appears at
			// both 0 and 135, and the bonus at both 42 and 165.
			int[] howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices = new int[248];
			//for outcome viewer
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[0] = CIRQUE_DU_MASQUERADE_SYMBOL_WILD;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[8] = CIRQUE_DU_MASQUERADE_SYMBOL_JESTER;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[9] = CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[10] = CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[11] = CIRQUE_DU_MASQUERADE_SYMBOL_MASK;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[12] = CIRQUE_DU_MASQUERADE_SYMBOL_FAN;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[13] = CIRQUE_DU_MASQUERADE_SYMBOL_SPADE;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[14] = CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[15] = CIRQUE_DU_MASQUERADE_SYMBOL_CLUB;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[16] = CIRQUE_DU_MASQUERADE_SYMBOL_HEART;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[42] = CIRQUE_DU_MASQUERADE_SYMBOL_BONUS;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[135] = CIRQUE_DU_MASQUERADE_SYMBOL_WILD;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[143] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[144] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[145] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[146] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[147] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[148] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[149] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[150] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[151] = CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART;
			howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices[165] = CIRQUE_DU_MASQUERADE_SYMBOL_BONUS;
			// The table is given to the math model before InitMathVars runs.
			mathModel.SetSymbolImageIndices(howarewtranslatingtheAPIsymbolindicestotheoutcomeviewerindices);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Runs the payline, pays, reel and reel-probability setups in sequence. InitReelProbs
		/// passes slotReels to the math model, so it follows InitReels here, and SetSavedReels
		/// comes after the probabilities.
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
		/// When focus returns, points every animating symbol back at the tile maps built in
		/// InitAssetBundles, using the same static and animation pairs as InitAnimatingTileMaps.
		/// The frame counts set there are not passed again.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_MASK].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_MASK], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FAN].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FAN], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_CLUB].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_CLUB], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_HEART].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_HEART], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_JESTER], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_BRIDGE], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_LIGHTS], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_MASK], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_FAN], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_SPADE], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_DIAMOND], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_CLUB], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_FS_HEART], null);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_WILD].SetPhantomTileMap(pTileMap_Symbols[CIRQUE_DU_MASQUERADE_SYMBOL_WILD], pTileMap_WildAnim);
			animatingSymbols[CIRQUE_DU_MASQUERADE_SYMBOL_BONUS].SetPhantomTileMap(pTileMap_BonusAnim, pTileMap_BonusAnim);
		}

		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
		}

		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		/// <summary>
		/// Also flushes the bundle, so InitAssetBundles must have created it before this is called.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}

		/// <summary>
		/// Stores a keyword string and logs it through GetLastRevInfo at TRIVIAL level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: CirqueDuMasqueradeSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Ranks the wild first (0), then jester to diamond as 1 to 7. Symbols not listed keep
		/// whatever rank the base call left. The pay table itself is filled into symbolPays by the
		/// math model.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_WILD] = 0;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_JESTER] = 1;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_BRIDGE] = 2;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_LIGHTS] = 3;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_MASK] = 4;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_FAN] = 5;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_SPADE] = 6;
			iSymbolRank[CIRQUE_DU_MASQUERADE_SYMBOL_DIAMOND] = 7;
			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			mathModel.InitFreeSpinReelProbs(slotReels);
		}

		/// <summary>
		/// These two reapply the math model's base or free-spin reel probabilities to slotReels.
		/// ResetSpinBasedVariables chooses between them on each bet.
		/// </summary>
		private void SetReelProbs()
		{
			mathModel.SetReelProbs(slotReels);
		}

		private void SetFreeSpinReelProbs()
		{
			mathModel.SetFreeSpinReelProbs(slotReels);
		}

		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Every listed case and the fallthrough return null, so this class supplies no
			// per-type slot sound.
			switch(eSoundType)
			{
			case SoundTypes.INTRO:
				return null;
			case SoundTypes.LEVER_PULL:
				return null;
			case SoundTypes.REEL_STOP:
				return null;
			case SoundTypes.SMALL_JACKPOT:
				return null;
			case SoundTypes.LARGE_JACKPOT:
				return null;
			}
			return null;
		}
		
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			// Both paths return null.
			if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_BONUS_GAME)
			{
				return null;
			}
			return null;
		}

		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			// GENERIC_DING and any type not listed beat at 125; NORMAL and both jackpot types beat
			// at 500.
			switch (eType)
			{
			case CreditCounterLoopTypes.GENERIC_DING:
				return 125.0f;
			case CreditCounterLoopTypes.NORMAL:
				return 500.0f;
			case CreditCounterLoopTypes.SMALL_JACKPOT:
				return 500.0f;
			case CreditCounterLoopTypes.LARGE_JACKPOT:
				return 500.0f;
			}
			return 125.0f;
		}

		/* Method to be called when the user bets, rather than when the reels are set up, to correctly allow the user
		 * to cheat in the slots from the cheat window. */
		public override void ResetSpinBasedVariables()
		{
			// Outside free spins the base reel probabilities are reapplied; during free spins the
			// free-spin ones are.
			if (!m_bDoingFreeSpins)
			{
				SetReelProbs();
			}
			else
			{
				SetFreeSpinReelProbs();
			}
		}

		public override int GetWildSymbol()
		{
			return CIRQUE_DU_MASQUERADE_SYMBOL_WILD;
		}

		/// <summary>
		/// -1 means there is no dedicated free-spin symbol. Free spins come from the bonus symbol
		/// in AddPrePayBonusRoundsToQueue.
		/// </summary>
		public override int GetFreeSpinSymbol()
		{
			return -1;
		}

		public override int GetBonusSymbol()
		{
			return CIRQUE_DU_MASQUERADE_SYMBOL_BONUS;
		}

		/// <summary>
		/// The highest symbol index, 19, which is one below GetSymbolCount (20).
		/// </summary>
		public override int GetLastSymbol()
		{
			return CIRQUE_DU_MASQUERADE_SYMBOL_BONUS;
		}

		public override int GetSymbolCount()
		{
			return CIRQUE_DU_MASQUERADE_SYMBOL_COUNT;
		}

		public override PhantomSample GetWinningWildSoundFilename()
		{
			return pSample_Wild;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return pSample_FSMusic;
		}

		/// <summary>
		/// Asks the initial-award table first and replaces the result with the retrigger table
		/// during free spins. AddPrePayBonusRoundsToQueue calls this from both of its branches. The
		/// same number of bonus symbols can therefore award a different count on a trigger than on
		/// a retrigger.
		/// </summary>
		protected int GetFreeSpinsAwarded(int bonusSymbols)
		{
			int numFreeSpins = mathModel.GetNumberOfInitialFreeSpins(bonusSymbols);
			if (m_bDoingFreeSpins)
			{
				numFreeSpins = mathModel.GetNumberOfRetriggerFreeSpins(bonusSymbols);
			}
			return numFreeSpins;
		}

		protected void AnimateBonusSymbols()
		{
			// Queues the bonus-trigger show on absolute times measured from one start time.
			// ZBELL_03a2 plays at once, the intro sample at start + 2500, and the looping intro at
			// start + 7300, where pTimerDummy's action is also queued. Every bonus symbol in rows
			// 1 to 3 fades in at the start, plays frames 0 to 38 and fades out at start + 2437.5.
			// For a start of 10000, the loop and the timer action both begin at 17300.
			float startTime = PhantomUtil.PhantomGetTimeMS();
			ZBELL_03a2.Play();
			float t = startTime + 2500;
			pSpr_DummySprite.QueuePlaySound(t, pSample_Intro, false);
			float t2 = t + 4800;
			// The loop keeps playing until the start click in HandleInput stops pSample_IntroLoop.
			pSpr_DummySprite.QueuePlaySound(t2, pSample_IntroLoop, true);
			// pTimerDummy.ActionsComplete stays false until this action has run, which holds back
			// both the blinking and the start click.
			pTimerDummy.QueueDummyAction(t2, 10f);
			for(int reel=0; reel<5; reel++)
			{
				// Row 0 is not checked, so only rows 1 to 3 can start a bonus animation.
				for(int row = 1; row<4; row++)
				{
					if(GetSymbolImageIndex(reel, row) == GetBonusSymbol())
					{
						pSpr_BonusAnims[reel,row].QueueFade(startTime, 1f, 0f);
						pSpr_BonusAnims[reel,row].QueueTileMapAnimation(startTime, 0, 38, 16f);
						float t3 = startTime + 2437.5f;
						pSpr_BonusAnims[reel,row].QueueFade(t3, 0f, 0f);
					}
				}
			}
		}

		// this function populates sub classes of each bonus
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// get total number of bonus symbols
			int totalBonusSymbols = GetTotalNumberOfSymbolsOnReels(CIRQUE_DU_MASQUERADE_SYMBOL_BONUS);
			// if not already doing free spins and we got 3 bonus symbols - add new bonus
			if(!m_bDoingFreeSpins && (totalBonusSymbols >= 3))
			{
				SetFreeSpinWinOffset();
				BonusInformation newBonus = new BonusInformation();
				newBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
				newBonus.iUniqueID = CIRQUE_DU_MASQUERADE_MY_BONUS_GAME;
				// UpdateFreeSpinsTriggeredState reads this back through
				// m_CurrentBonusStack.Last(). The award view appears 3000 after the state timer
				// starts, or after 10 with insta spins.
				newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 3000f;
				newBonus.m_bUsePayoutTaskQueue = true;
				newBonus.bHideHUDItems = false;
				newBonus.bNeedsToShowPaylineInfo = false;
				// This branch runs only outside free spins, so the count comes from the
				// initial-award table.
				newBonus.iFreeSpinCount = GetFreeSpinsAwarded(totalBonusSymbols);
				newBonus.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(CIRQUE_DU_MASQUERADE_SYMBOL_BONUS);
				newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				// For each reel holding a bonus symbol, records one row: the one
				// GetSymbolRowOnReel returns.
				for (int i = 0; i < 5; i++)
				{
					if (GetNumberOfSymbolsOnReel(i, CIRQUE_DU_MASQUERADE_SYMBOL_BONUS, false) > 0)
					{
						newBonus.line.AddSymbolOfInterest(i, GetSymbolRowOnReel(i, CIRQUE_DU_MASQUERADE_SYMBOL_BONUS));
					}
				}
				newBonus.line.AddWinningSymbol(CIRQUE_DU_MASQUERADE_SYMBOL_BONUS);
				newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				AddBonusToQueue(newBonus, theQueue);
				// Insta spins skip the symbol animation and its queued sounds.
				if(!bInstaSpinsEnabled)
				{
					AnimateBonusSymbols();
				}
			}
			else if(m_bDoingFreeSpins && (totalBonusSymbols >= 3))  
			{
				// A retrigger adds its spins to m_iNumberOfFreeSpins straight away: with 8 spins
				// left and N awarded, 8 + N remain. The queued BONUS task has zero show and
				// transition times and only drives the announcement in InitBonus and UpdateBonus.
				extraFreeSpins = GetFreeSpinsAwarded(totalBonusSymbols);
				m_iNumberOfFreeSpins += extraFreeSpins;
				BonusInformation retriggerFSBonus = new BonusInformation();
				retriggerFSBonus.eTaskType = BonusRoundTasks.BONUS;
				retriggerFSBonus.iUniqueID = CIRQUE_DU_MASQUERADE_RETRIGGER;
				retriggerFSBonus.fTimeToShowTriggered = 0;
				retriggerFSBonus.fTimeToTransitionOutOf = 0;
				retriggerFSBonus.m_bUsePayoutTaskQueue = false;
				retriggerFSBonus.bHideHUDItems = false;
				retriggerFSBonus.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(retriggerFSBonus, theQueue);
			}
		}
		// this renders all sub classes of each bonus
		public override void RenderBonusRound()
		{
			// MY_BONUS_GAME draws nothing here. MY_ON_REELS and RETRIGGER draw the full reel stack
			// as Draw does, except that here the second symbol layer comes before the overlay
			// layer, while Draw puts it after.
			if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_BONUS_GAME)
			{
			}
			else if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_ON_REELS || GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_RETRIGGER)
			{
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolsSecondLayer();
				RenderSymbolOverlayLayer();
				// Paylines are drawn only at full scale, so none appear while the reels are shrunk
				// to 0.5 for the award view.
				if(xTransScale == 1 && yTransScale == 1)
				{
					RenderPaylineLayer();
					RenderPaylineOverlayLayer();
				}
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
		}

		public override void UpdateReelPlateLayer()
		{
			base.UpdateReelPlateLayer();
		}

		public override void RenderReelPlateLayer()
		{
			// The reel frame follows the current transition position and scale, so ScaleReels
			// moves it along with the symbols.
			base.RenderReelPlateLayer();
			pSpr_Reels.SetMidPosition (xTransPos, yTransPos);
			pSpr_Reels.SetXScale(xTransScale);
			pSpr_Reels.SetYScale(yTransScale);
			pSpr_Reels.Draw();
		}

		public override void UpdateGameOverlayLayer()
		{
			// Applies while the free-spins bonus is current and clickable, once pTimerDummy's
			// queued action has finished. The start button then blinks: lit flips each time
			// blinkLength has passed since blinkStartTime. Lit shows the basic sprite; unlit shows
			// the click and hover sprites.
			if (GetCurrentBonusID() == GetFreeSpinValue() && clickable)
			{
				if (pTimerDummy.ActionsComplete())
				{
					if (clickable)
					{
						if (PhantomUtil.PhantomGetTimeMS () > blinkStartTime + blinkLength)
						{
							lit = !lit;
							blinkStartTime = PhantomUtil.PhantomGetTimeMS ();
						}

						if (lit)
						{
							psClickToStartButtonBasic.SetFadeLevel (1f);
							psClickToStartButtonClick.SetFadeLevel (0f);
							psClickToStartButtonHover.SetFadeLevel (0f);
						}
						else
						{
							psClickToStartButtonBasic.SetFadeLevel (0f);
							psClickToStartButtonClick.SetFadeLevel (1f);
							psClickToStartButtonHover.SetFadeLevel (1f);
						}
					}
				}
			}
			// Updated on every call, whatever the bonus, so the queued sounds and the timer action
			// keep advancing.
			pSpr_DummySprite.Update();
			pTimerDummy.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
		}

		public override void RenderAnticipationTileMap()
		{
			// Draws the anticipation animation centred on row 2 of anticipationReel, stretched 1.2
			// wide and 1.25 high.
			RenderTransform rt = new RenderTransform();
			rt.xScale = 1.2f;
			rt.yScale = 1.25f;
			anticipationAnimatingTileMap.Update();
			anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), rt);
		}

		public override void HandleBonusInput()
		{
			if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_ON_REELS)
			{
			}
		}

		public override void HandleInput()
		{
			// The reel buttons respond only while the reels are shown. The repeat-bet button also
			// needs denomination drawing on and the denomination not fixed at one cent.
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				collectButton.Update();
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				torvovanMaxBetButton.Update();
				if (TORVOVANFiveReelSlotGame.drawDenom && !TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
				{
					torvovanRepeatBetButton.Update();
				}
				torvovanPlayButton.Update();
				pbHelpScreenButton.Update();
				pbChangeDenomButton.Update();
				pbDecreaseBetButton.Update();
				pbIncreaseBetButton.Update();
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();
				if (FiveReelSlotGame.CONFIG_allowCashCreditsToggle)
				{
					winAreaCreditsOrCashToggleButton.Update();
				}
			}
			// Read once here for the paychart rects, and read again below before the paychart
			// button rects are tested.
			PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();

			HandleCheatInput();

			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				HandleBonusInput();
			}
			else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// Clicks on the standard paychart rects and on the paychart button rects are both checked, so a
				// click inside an overlapping area of both can fire two actions.
				if (Input.GetMouseButtonUp(0))
				{
					if(PhantomUtil.IsPointInRect(mousePos, nextPaychartRect))
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
					else if(PhantomUtil.IsPointInRect(mousePos, previousPaychartRect))
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else if(PhantomUtil.IsPointInRect(mousePos, closePaychartRect))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
			}
			else if (m_bDoingFreeSpins)
			{
				// During free spins, outside the bonus and paychart views, any left-button release
				// fires a repeat bet, unless the cheat window is holding the game between spins.
				if (Input.GetMouseButtonUp(0) && !CheatWindow.IsPausedBetweenFreeSpins())
				{
					FireAction(SlotActions.PLAY_REPEAT_BET);
				}
			}

			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect desiredDrawRegion = DrawUtils.GetDrawRegionRect();
				// The help screen button rects are tested inside the help sub region when
				// it is in use. The previous draw region is restored afterwards so the rest of the
				// frame is unaffected.
				if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
				}
				//Input for paycharts
				mousePos = PhantomUtil.GetCurrentMouseCoord();
				if(paychartPrevButtonRect.Contains (mousePos))
				{
					if (Input.GetMouseButtonUp(0)) 
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if(paychartReturnButtonRect.Contains(mousePos))
				{
					if (Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				else if(paychartNextButtonRect.Contains(mousePos))
				{
					if (Input.GetMouseButtonUp(0)) 
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
				}
				
				if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(desiredDrawRegion);
				}
			}
			
			// M fires a max bet in any render state.
			if(Input.GetKeyUp(KeyCode.M))
			{
				FireAction(SlotActions.MAX_BET);
			}

			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				if(Input.GetKeyUp(KeyCode.Comma))
				{
					// On the first chart, comma closes the paycharts; on any later chart it steps
					// back one.
					if (m_iCurrentPaychartIndex != 0)
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}

				if(Input.GetKeyUp(KeyCode.Period))
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}

			if (GetCurrentBonusID() == GetFreeSpinValue() && clickable)
			{
				// The start click works only after pTimerDummy's action is done. It hides the
				// overlays and clears clickable so it fires once. It then flips the reels, scales
				// them back to full size at the reel plate centre, plays the start sound and stops
				// the intro loop begun in AnimateBonusSymbols.
				if (Input.GetMouseButtonUp(0))
				{
					if (pTimerDummy.ActionsComplete())
					{
						psClickToStartButtonHover.SetFadeLevel (0);
						psClickToStartButtonBasic.SetFadeLevel (0);
						psClickToStartButtonClick.SetFadeLevel (0);
						psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel (0f);
						psFreeSpinsAwarded.SetFadeLevel (0f);
						clickable = false;
						
						FlipReels();
						ScaleReels(1f,1f,SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
						pSample_StartButton.Play();
						pSample_IntroLoop.Stop();
					}
				}
			}
		}

		public override int GetSymbolImageIndex(int reel, int row)
		{
			return base.GetSymbolImageIndex(reel, row);
		}

		public override void InitBonus()
		{
			// A retrigger plays ZBELL_03a2 and then the retrigger animation, using the spin count
			// saved when the retrigger was queued.
			base.InitBonus();
			if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_ON_REELS)
			{
			}
			else if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_BONUS_GAME)
			{
			}
			else if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_RETRIGGER)
			{
				ZBELL_03a2.Play();
				PlayRetriggerAnimation(extraFreeSpins);
			}
		}

		public override void UpdateBonus()
		{
			// The overlay layer is updated first, so the dummy timelines keep running during
			// bonuses.
			UpdateGameOverlayLayer();
			if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_ON_REELS)
			{
				
			}
			else if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_MY_BONUS_GAME)
			{
				
			}
			else if(GetCurrentBonusID() == CIRQUE_DU_MASQUERADE_RETRIGGER)
			{
				// A retrigger waits until bonusRetriggerOvalSprite has finished its actions and
				// then calls CheckPayoutStatus.
				if (bonusRetriggerOvalSprite.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}

		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			// num counts the reels from 0 to reel that hold at least one bonus symbol. A landing
			// reel with a bonus plays its trigger sound if it is reel 0, 1 or 2, reel 3 with one
			// earlier bonus reel, or reel 4 with two earlier bonus reels. Two or more bonus reels
			// so far start anticipation on the next reel. Example: with bonuses on reels 0 and 2,
			// num is 2 on reel 2, so its sound plays and reel 3 anticipates. Reel 3 lands empty
			// and num stays 2, so reel 4 anticipates. A bonus on reel 4 then makes num 3 and plays
			// its sound.
			int num = 0;
			for (int i = 0; i < reel + 1; i++)
			{
				if (GetNumberOfSymbolsOnReel(i,CIRQUE_DU_MASQUERADE_SYMBOL_BONUS) > 0)
				{
					num++;
				}
			}
			if (GetNumberOfSymbolsOnReel(reel,CIRQUE_DU_MASQUERADE_SYMBOL_BONUS) > 0)
			{
				if (reel<3 || (reel == 3 && num>1) || (reel == 4 && num>2))
				{
					pSample_BonusTrig[reel].Play();
				}
			}
			if (num>1 && reel<4)
			{
				DoReelAnticipation(reel + 1);
			}
		}

		public override float GetNorvaTixDuration(int reel)
		{
			// Adds 1500 to each reel's duration while anticipation is active.
			float d = base.GetNorvaTixDuration(reel);
			if (bDoingAnticipation)
			{
				d += 1500.0f;
			}
			return d;
		}

		public override void RenderPaycharts()
		{
			// Without base functionality, m_iCurrentPaychartIndex picks the drawable directly:
			// index 0 draws payglass1, and so on up to index 10 and payglass11. Any other index
			// draws nothing.
			if(useBaseClassFunctionality)
			{
				base.RenderPaycharts();
			}
			else
			{
				if(m_iCurrentPaychartIndex == 0)
				{
					payglass1Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 1)
				{
					payglass2Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 2)
				{
					payglass3Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 3)
				{
					payglass4Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 4)
				{
					payglass5Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 5)
				{
					payglass6Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 6)
				{
					payglass7Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 7)
				{
					payglass8Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 8)
				{
					payglass9Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 9)
				{
					payglass10Drawable.Draw(paychartDrawRect);
				}
				else if(m_iCurrentPaychartIndex == 10)
				{
					payglass11Drawable.Draw(paychartDrawRect);
				}
			}
		}

		public override bool SymbolAnimatesOnSecondLayer(int symbolType)
		{
			// Only the bonus symbol is drawn on the second layer, so it appears over the first
			// symbol layer.
			if(symbolType == CIRQUE_DU_MASQUERADE_SYMBOL_BONUS)
				return true;
			return false;
		}

		public override void UpdateSymbolsLayer()
		{
			// Only rows 1 to 3 of the overlay sprites are advanced, matching the rows that
			// AnimateBonusSymbols uses.
			base.UpdateSymbolsLayer();
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 1; row < 4; row++)
				{
					pSpr_BonusAnims [reel,row].Update ();
					pSpr_WildAnims [reel,row].Update ();
				}
			}

		}
		public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
		{
			//Render the rolling symbols first
			int reel = 0, row = 0;
			float x = 0, y = 0;
			RenderTransform rt = new RenderTransform();
			// Draws every symbol that is not a second-layer symbol, 5 reels by 6 rows, skipping
			// invisible reels and cells. Symbols in the ANIMATING state on visible rows, from 1 to
			// the row count, go through RenderSymbolAnimation without the reel clip. Every other
			// symbol is drawn static inside the reel clip rect.
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					if (slotReels[reel].iFadeState != ReelFadeStates.INVISIBLE)
					{
						if (slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE)
						{
							// alpha
							if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
							{
								// Alpha is the fraction of the reel's fade that has elapsed,
								// reversed when fading out, then clamped to 0 to 1. For example,
								// 100 into a 400 fade gives 0.25 when fading in and 0.75 when
								// fading out.
								rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
							}
							else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
							{
								rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
							}
							else
							{
								rt.color.a = 1.0f;
							}

							// checks
							if (rt.color.a > 1.0f)
							{
								rt.color.a = 1.0f;
							}
							else if (rt.color.a < 0.0f)
							{
								rt.color.a = 0.0f;
							}

							// scale
							rt.xScale = xTransScale * 1.025f;
							// Symbols are drawn 2.5% larger than the current reel scale; the
							// second layer and the animations use 2%.
							rt.yScale = yTransScale * 1.025f;
							
							// position
							PhantomPoint theSymbolMidCoords = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
							// fCurrentYOffset shifts the symbol by the reel's current spin offset.
							x = theSymbolMidCoords.x;
							y = theSymbolMidCoords.y + slotReels[reel].fCurrentYOffset;
							
							// animation states
							if((SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]) == false))
							{
								if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
								{
									// renders the winning symbol animation
									RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
								}
								else
								{
									DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
									animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, rt);
									DrawUtils.UnSetClipRect();
								}
							}
						}
					}
				}
			}
		}

		public override void RenderSymbolsSecondLayer()
		{
			int reel = 0, row = 0;
			float x = 0, y = 0;
			// Draws only the symbols that SymbolAnimatesOnSecondLayer accepts, using the same
			// alpha, position and visible-row rules as the first layer. It uses 1.02 scale and
			// keeps both animated and static drawing inside the reel clip rect, which is set and
			// unset around each cell.
			RenderTransform rt = new RenderTransform();
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					if (slotReels[reel].iFadeState != ReelFadeStates.INVISIBLE)
					{
						if (slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE)
						{
							// alpha
							if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
							{
								rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
							}
							else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
							{
								rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
							}
							else
							{
								rt.color.a = 1.0f;
							}
							
							// checks
							if (rt.color.a > 1.0f)
							{
								rt.color.a = 1.0f;
							}
							else if (rt.color.a < 0.0f)
							{
								rt.color.a = 0.0f;
							}
							
							// scale
							rt.xScale = xTransScale * 1.02f;
							rt.yScale = yTransScale * 1.02f;
							
							// position
							PhantomPoint theSymbolMidCoords = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
							x = theSymbolMidCoords.x;
							y = theSymbolMidCoords.y + slotReels[reel].fCurrentYOffset;

							DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
							// animation states
							if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) 
							{
								if(SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
								{
									// renders the winning symbol animation
									RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
								}
							}
							else if(SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
							{
								animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x,y,false,rt);
							}
							DrawUtils.UnSetClipRect();
						}
					}
				}
			}
			DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
			DrawUtils.UnSetClipRect();
		}

		public override void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			// Shares the fade-based alpha and 1.02 scale of the second layer and sets no clip rect
			// of its own. Clipping therefore depends on the caller: the second layer sets one, the
			// first layer does not.
			RenderTransform rt = new RenderTransform();
			// alpha
			if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
			{
				rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
			{
				rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else
			{
				rt.color.a = 1.0f;
			}

			// checks
			if (rt.color.a > 1.0f)
			{
				rt.color.a = 1.0f;
			}
			else if (rt.color.a < 0.0f)
			{
				rt.color.a = 0.0f;
			}

			// scale
			rt.xScale = xTransScale * 1.02f;
			rt.yScale = yTransScale * 1.02f;

			// position
			PhantomPoint theSymbolMidCoords = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
			float x = theSymbolMidCoords.x;
			float y = theSymbolMidCoords.y + slotReels[reel].fCurrentYOffset;

			animatingSymbols[symbolType].DrawMid(x, y, true, rt);
		}
		
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Nothing happens until the bonus's fTimeToShowTriggered has passed since
			// m_fStateUpdateTimer. The first time past it, normal play shrinks the reels to half
			// size, centred at the reel plate's x and 0.53, and shows the award text with
			// m_iNumberOfFreeSpins. Insta spins set reelSubState to 2 instead. The base update
			// then runs on every later call.
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				if(once)
				{
					if(!bInstaSpinsEnabled)
					{
						ScaleReels(0.5f,0.5f,SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x,0.53f);
						psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1f);
						psFreeSpinsAwarded.SetText (m_iNumberOfFreeSpins.ToString());
						psFreeSpinsAwarded.SetFadeLevel(1f);
						clickable = true;
					}
					else
					{
						reelSubState = 2;
					}
					once = false;
				}
				base.UpdateFreeSpinsTriggeredState();
			}
			// Independently of the timer, clickable tracks the reel scale and is true only while
			// xTransScale is exactly 0.5. The three start button sprites are hidden here either
			// way; the blinking in UpdateGameOverlayLayer sets their fade levels afterwards.
			if(xTransScale == 0.5f)
			{
				psClickToStartButtonBasic.SetFadeLevel(0f);
				psClickToStartButtonClick.SetFadeLevel(0f);
				psClickToStartButtonHover.SetFadeLevel(0f);
				clickable = true;
			}
			else
			{
				psClickToStartButtonBasic.SetFadeLevel(0f);
				psClickToStartButtonClick.SetFadeLevel(0f);
				psClickToStartButtonHover.SetFadeLevel(0f);
				clickable = false;
			}
		}
		
		public override void TransitionOutOfFreeSpins()
		{
			// Ends free spins by clearing the winning lines, playing the end sound and restarting
			// m_fStateUpdateTimer. In normal play it also shrinks the reels, stops the free-spin
			// music and shows the tally of the free-spin win plus iFreeSpinWinOffset.
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			ClearWinningLines();
			pSample_FSEnd.Play();
			if(!bInstaSpinsEnabled)
			{
				ScaleReels(0.5f,0.5f,SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x,0.53f);
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			if(!bInstaSpinsEnabled)
			{
				psBig_Win_TallyAwardOverlay.SetFadeLevel(1f);
				StopFreeSpinMusic(250f);
				string stringToSet = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				// Strings longer than five characters are squeezed to fit five character widths,
				// so an 8-character amount gets an x scale of 5/8 = 0.625.
				if(stringToSet.Length > 5)
				{
					psFreeSpinWinAmount.SetXScale(5.0f/stringToSet.Length);
				}
				else
				{
					psFreeSpinWinAmount.SetXScale(1.0f);
				}
				psFreeSpinWinAmount.SetText(stringToSet);
				psFreeSpinWinAmount.SetFadeLevel(1.0f);
			}
			// Re-arms the one-time award setup for the next free-spins trigger.
			once = true;
		}
		
		public override void Draw()
		{
			// Bonus views draw through RenderBonusRound. Otherwise the slot is drawn, unless the
			// paycharts are open and drawSlotInPaycharts is off; in that case only the skittle
			// renderer and the highlighter are advanced.
			if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
			}
			else
			{
				if (TORVOVANFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
				{
					RenderReelPlateLayer();
					RenderCaseDenomination();
					RenderGameLogoAndInfoBanners();
					RenderSlotCaseButtons();
					RenderPreSymbolLayer();
					RenderSymbolsLayer();
					RenderSavedSymbolsLayer();
					RenderSymbolOverlayLayer();
					RenderSymbolsSecondLayer();
					if(xTransScale == 1 && yTransScale == 1)
					{
						RenderPaylineLayer();
						RenderPaylineOverlayLayer();
					}
					RenderCreditAndBetInformation();
					RenderDashboardInformationText();
					RenderSkittles();
					RenderGameOverlay();
				}
				else
				{
					skittleRenderer.Update();
					highlighter.Update();
				}
				
				if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
				{
					// Paycharts are drawn inside the help sub region when it is in use, and the
					// previous draw region is restored afterwards.
					PhantomRect desiredDrawRegion = DrawUtils.GetDrawRegionRect();
					if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
					}
					RenderPaycharts();
					if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(desiredDrawRegion);
					}
				}
			}
		}

		public override void RenderPaylineLayer()
		{
			// With insta spins nothing is drawn and the highlighter is not updated.
			if(bInstaSpinsEnabled){ return; }
			// While placing bets with solid paylines shown, every bet line from 0 to
			// m_iPaylinesBetCount - 1 is drawn. While showing payouts, only the current winning
			// line is drawn, and only if it is a PAYLINE win, so SPECIFIC_SYMBOLS wins such as the
			// bonus trigger draw no line.
			if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{
				for (int i = 0; i < m_iPaylinesBetCount; i++)
				{
					paylineRenderer.DrawPayline(i, 0, 0, true);
				}
			}
			else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo theInfo = currentWinningLines[m_iCurrentWinningLineIndex];
					if (theInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						paylineRenderer.DrawPayline(theInfo.paylineIndex, theInfo.winningSymbolCount, theInfo.creditsWon, false);
					}
				}
			}
			highlighter.Update();
			// After the highlighter update, the highlight is rebuilt for the same current payline
			// win.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo theInfo = currentWinningLines[m_iCurrentWinningLineIndex];
					if(theInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						highlighter.CreateHighlight(theInfo.paylineIndex, theInfo.winningSymbolCount);
						highlighter.Draw();
					}
				}
			}
		}
		
		public override string GetSlotName()
		{
			return "Cirque Du Masquerade";
		}
	}
}
