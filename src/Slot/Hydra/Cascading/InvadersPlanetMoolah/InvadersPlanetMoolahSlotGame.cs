using System;
using UnityEngine;

// Slot Game Logic

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	public class InvadersPlanetMoolahSlotGame : HydraCascadingSlotGame
	{
		protected PhantomSprite pSprite_SpinTimer;
		/// <summary>
		/// Never given an image here; OkayToDoSkillStop only hands the decision to the base class
		/// once this sprite reports no pending actions.
		/// </summary>
		protected PhantomSprite pSprite_SkillStopTimer;
		/// <summary>
		/// One imageless timer sprite per reel. UpdateHoveringCows queues a dummy action at the end
		/// of each up-and-down bob, so ActionsComplete turning true tells it to queue the next bob
		/// for that reel.
		/// </summary>
		protected PhantomSprite[] pSprite_CowHoverTimer; 



		protected PhantomSprite pSprite_bigwintester;

		/// <summary>
		/// Index i holds the cow, UFO and glow for reel i+1, placed at the rects Cow0N,
		/// CowUFO_ReelN and UFOGreenFX_ReelN where N is i+1; UpdateHoveringCows moves all three of
		/// a reel by the same offset.
		/// </summary>
		protected PhantomSprite[] pSprite_Cows;
		protected PhantomSprite[] pSprite_UFOs;
		/// <summary>
		/// Whatever the name says, ActivateCowsInUFOs rebuilds each entry from either the green or
		/// the purple tile map on every cascade, so this array holds the glow for both colours.
		/// </summary>
		protected PhantomSprite[] pSprite_UFO_FX_Green;
		protected PhantomSprite[] pSprite_UFO_FX_Purple;

		protected PhantomSprite pSprite_ScreenFlash;
		/// <summary>
		/// Each meter has a lightning overlay at the same centre that starts faded out.
		/// UpdateCascadeBasedElements starts filling them across cascades 4 to 9 in the order large
		/// left, right bottom, right middle, right top, minor, major, and each meter's lightning
		/// fades in once its fill animation has had time to run.
		/// </summary>
		protected PhantomSprite pSprite_CascadeMeterLarge_Left;
		protected PhantomSprite pSprite_CascadeMeterLarge_Left_Lightning;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Top;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Top_Lightning;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Middle;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Middle_Lightning;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Bottom;
		protected PhantomSprite pSprite_CascadeMeterSmall_Right_Bottom_Lightning;
		protected PhantomSprite pSprite_CascadeMeterSmall_Major;
		protected PhantomSprite pSprite_CascadeMeterSmall_Major_Lightning;
		protected PhantomSprite pSprite_CascadeMeterSmall_Minor;
		protected PhantomSprite pSprite_CascadeMeterSmall_Minor_Lightning;
		protected PhantomSprite pSprite_MajorText;
		protected PhantomSprite pSprite_MinorText;
        /// <summary>
        /// Nine icons, one per cascade 1 to 9; UpdateCascadeBasedElements sets tile 1 on the icon
        /// for the cascade just reached and ResetCascadeBasedElements sets all of them back to tile
        /// 0.
        /// </summary>
        protected PhantomSprite[] pSprite_BonusCascadeIcons;


        /// <summary>
        /// Four static labels each for the cascade meter and the free-plays captions; they are
        /// drawn every frame and never faded in this class.
        /// </summary>
        protected PhantomSprite[] pSprite_FreeSpinsText_CascadeMeter;
        protected PhantomSprite[] pSprite_FreePlaysText;
        /// <summary>
        /// Text sprites built from the total bet in InitPhantomSprites and rewritten by
        /// SetBetPerLine whenever the bet per line changes.
        /// </summary>
        protected PhantomSprite pSprite_MajorProgressive_Text;
		protected PhantomSprite pSprite_MinorProgressive_Text;

		/// <summary>
		/// Two pairs of reel backgrounds: RenderPreSymbolLayer draws the BS pair outside free spins
		/// and the FS pair during them, and within each pair the fade levels set by the cascade and
		/// bonus code pick the plain or the cascade variant.
		/// </summary>
		protected PhantomSprite pSprite_BSReelBackground;
		protected PhantomSprite pSprite_BSReelBackgroundCascade;
		protected PhantomSprite pSprite_FSReelBackground;
		protected PhantomSprite pSprite_FSReelBackgroundCascade;
		protected PhantomSprite pSprite_ReelFrame;
		/// <summary>
		/// Banner sprites that start at fade 0; the cascade pair fades in on the first base-game
		/// cascade, and the bonus pairs swap during free spins.
		/// </summary>
		protected PhantomSprite pSprite_CascadeReelsInPlay_Left;
        protected PhantomSprite pSprite_CascadeReelsInPlay_Right;
        protected PhantomSprite pSprite_BonusReelsInPlay_Left;
        protected PhantomSprite pSprite_BonusReelsInPlay_Right;
        protected PhantomSprite pSprite_BonusCascadeReelsInPlay_Left;
        protected PhantomSprite pSprite_BonusCascadeReelsInPlay_Right;

        /// <summary>
        /// Set when free plays come from a random roll or a cheat instead of the cascade count.
        /// AddFreeSpinsBonusToQueue then forces 4 cascades and InitBonus shows a fixed count; it
        /// stays set through the bonus round because ResetSpinBasedVariables clears it only outside
        /// free spins.
        /// </summary>
        protected bool bTriggeredThroughRandomBonus = false;

        /// <summary>
        /// Tally sprites start at fade 0 and are faded in and out only by the timed sequences in
        /// InitBonus; the two text sprites get their strings there just before they appear.
        /// </summary>
        protected PhantomSprite pSprite_TallyBackground;
		protected PhantomSprite pSprite_FreePlaysAwarded;
		protected PhantomSprite pSprite_FreePlaysAnd;
		protected PhantomSprite pSprite_CreditsAwarded;
		protected PhantomSprite pSprite_Congratulations;
		protected PhantomSprite pSprite_Awarded;
		protected PhantomSprite pSprite_NumberOfFreeSpinsEarned;
		protected PhantomSprite pSprite_JackpotEarned;

		protected HydraPhantomButton pCheatButton_RandomWilds;

		protected bool bForceActivateRandomWilds = false;

		/// <summary>
		/// Toggled from the cheat window. When set, each reel from the second onward that the math
		/// model does not pick for a full-reel wild gets an extra one-in-seven roll in
		/// UpdateCascadeBasedElements.
		/// </summary>
		protected bool bCHEAT_IncreaseRandomWildOdds = false;
		/// <summary>
		/// Toggled from the cheat window. When set, ShouldFireFreeSpinBonus turns every spin
		/// rejected by both the base rule and the math model's random roll into a free-play
		/// trigger.
		/// </summary>
		protected bool bCHEAT_IncreaseRandomFSOdds = false;



		/// <summary>
		/// Indexed by symbol ID, with 14 slots to match animatingSymbolCount; ID 0 is given wild
		/// behaviour in InitSymbolLists and is the symbol that the persisting-wild and
		/// full-reel-wild code adds to the strips.
		/// </summary>
		public HydraCascadingSymbol[] pSymbols_Main = new HydraCascadingSymbol[14];
		public HydraCascadingSymbol[] pSymbols_Free = new HydraCascadingSymbol[14];

		protected PaylineConfiguration m_pPaylineConfiguration;
		/// <summary>
		/// Created in InitializeAssetMaps; nearly every other Init* method and the sound calls read
		/// textures, coordinates and samples from it, so it has to exist before they run.
		/// </summary>
		protected InvadersPlanetMoolahAssetMap pAssetMap_IPM;

		/// <summary>
		/// Vertical spacing between two rows, measured from reel 0 of the current reel set in
		/// InitPostAssetVariables.
		/// </summary>
		protected float fYDistanceBetweenSymbols;

		protected PhantomArrayList<int> pList_ReelsToNudge = new PhantomArrayList<int>();
		protected bool[] bReelsNudgingUp;
		protected int[] iSymbolSpotToBindToControlSprite;
		protected int[][] iFinalNudgedHorseSymbols;




		protected bool[,] bWildFeatureTracker = new bool[5, 5];

		protected bool[] bReelNeedsToTurnWild = new bool[5];
		protected float[] bWildReelChangeTime = new float[5];

		protected bool bDoingExtendedSpin = false;
		protected bool bDoingRandomWildFeature = false;

		protected bool bHitThisCodeOnce = false;
  		protected int iNumberOfBonusRoundsTriggered = 0;
		protected int iNumberOfDolphinBaseGameFeatureTriggers = 0;

		/// <summary>
		/// Running total of wilds added by the cheat buttons; the AddToReel cheats insert this many
		/// wilds and leave the total as it is, so it keeps growing until Reset Cheat Wilds sets it
		/// back to 0.
		/// </summary>
		protected int nNumberOfCheatWildsToAdd = 0;


		public InvadersPlanetMoolahSlotGame() : base()	
		{}

		/// <summary>
		/// Maps a bonus stats ID to its display name; 0 gives "Free Spins" and every other ID gives
		/// an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch(iUniqueID)
			{
				case (0):
					return "Free Spins";
				default:
					return string.Empty;
			}
		}
				
		public override string GetSlotName()
		{
			return "Invaders From Planet Moolah";
		}
		

		/// <summary>
		/// The base maps are built first, then this game's map is made from the shared atlas and
		/// registered with assetMapManager so it is handled with the others.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			pAssetMap_IPM = new InvadersPlanetMoolahAssetMap(atlas);
			
			assetMapManager.Add(pAssetMap_IPM);
		}
		
		/// <summary>
		/// Sets the grid and payline constants before any assets load, so the symbol, reel-set and
		/// sprite setup that runs later sizes itself from these values.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// Must not exceed the 14 slots of pSymbols_Main and pSymbols_Free, since
			// InitSymbolLists fills both arrays up to this count.
			animatingSymbolCount = 14;
			
			// Upper bound on cascades per spin used by the base cascading logic; the meters and
			// icons in this class react only to cascades 1 to 9.
			iMaxNumberOfCascades = 30;

			m_iNumberOfPaylines = 64;
			m_iPaylinesBetCount = 64;

			m_iNumberOfPaycharts = 5;
			iNumberOfReels = 5;
			iNumberOfRows = 4;
			
			bTriggersFreeSpinsThroughCascades = true;
			
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}
		
		/// <summary>
		/// Total bet is 50 times the bet per line whatever includeFeatureBet is; for example 2 per
		/// line gives 100. CalculateJackpotWinnings and the jackpot meters scale this value, and
		/// they pass it to GetAbbreviatedMoneyStringFromPennies.
		/// </summary>
		public override long GetTotalBetAmount(bool includeFeatureBet)
		{
			long total = 0;
			total = 50 * m_iBetPerLine;
			return total;
		}
		
		/// <summary>
		/// Same 50-line multiplier applied to the largest allowed bet per line.
		/// </summary>
		public override long GetMaxTotalBetAmount(bool includeFeatureBet)
		{
			long total = 0;
			total = 50 * GetMaxBetPerLine();
			return total;
		}

		/// <summary>
		/// Runs after assets and reel sets exist, which the distance measurement below needs.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// Keeps the player from changing the line count, so the flat 50-line total bet always
			// applies.
			bAllowLineChanging = false;


			// Four ambient loops start here and play until OnDestroy stops them.
			pAssetMap_IPM.pSample_AMBIENCE_BIRDS.Loop();
			pAssetMap_IPM.pSample_AMBIENCE_COUNTRY.Loop();
			pAssetMap_IPM.pSample_AMBIENCE_COWS.Loop();
			pAssetMap_IPM.pSample_BACKGROUND_SOUNDS.Loop();

			// Row 0 minus row 1 of reel 0 gives the height of one symbol step; because the reel
			// set is read through GetAppropriateReelSet, the value comes from whichever set is
			// active at init time.
			this.fYDistanceBetweenSymbols = (this.pListReelSets.At(this.GetAppropriateReelSet())).GetSymbolMidPosition(0, 0).y - (this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(0, 1)).y;
		}
		
		/// <summary>
		/// Builds the paytable viewer: three hidden navigation buttons over the click rects from
		/// InitPaychartCoords, each with its sound, followed by six page textures read from the
		/// asset map in order.
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();

			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			
			// All four button textures are null, so the buttons draw nothing and only their click
			// rects, placed over art in the pages, respond.
			PhantomTexture[] pViewPaychartTextures = new PhantomTexture[4];
			for(int i = 0; i < 4; i++)
			{			
				pViewPaychartTextures[i] = null ;	// Hide
			}


            PhantomSample[] pPageTurnLeftSounds;
            PhantomSample[] pPageTurnRightSounds;
            PhantomSample[] pViewSounds;


            // Each sound array has three slots but only slot 0 is filled, which gives each button
            // a single sound.
            pPageTurnLeftSounds = new PhantomSample[3];
            pPageTurnRightSounds = new PhantomSample[3];
            pViewSounds = new PhantomSample[3];

            pPageTurnLeftSounds[0] = pAssetMap_IPM.pSample_LASER7;
            pPageTurnRightSounds[0] = pAssetMap_IPM.pSample_LASER10;
            pViewSounds[0] = pAssetMap_IPM.pSample_LASER8;


            // Adds an element at index 3 of the paychart coords; InitPaychartCoords overwrites
            // only indices 0 to 2, so this rect is whatever the base class set.
            m_pPaychartObject.AddElementTexture(null, pList_HydraPaychartCoords.At(3));


			// Button IDs 0, 1 and 2 pair with coords 0, 1 and 2, which InitPaychartCoords loads
			// from the PreviousClickRect, ReturnToGameClickRect and NextButtonClickRect entries.
			m_pPaychartObject.ActivateNavigationButton(0, pViewPaychartTextures, pList_HydraPaychartCoords.At(0), pList_HydraPaychartCoords.At(0).Center(), pPageTurnLeftSounds);
			
			m_pPaychartObject.ActivateNavigationButton(1, pViewPaychartTextures, pList_HydraPaychartCoords.At(1), pList_HydraPaychartCoords.At(1).Center(), pPageTurnRightSounds);
			
			m_pPaychartObject.ActivateNavigationButton(2, pViewPaychartTextures, pList_HydraPaychartCoords.At(2), pList_HydraPaychartCoords.At(2).Center(), pViewSounds);
			m_pPaychartObject.SetPaychartOpenSound(pAssetMap_IPM.pSample_LASER10);

			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page01"));
			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page02"));
			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page03"));
			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page04"));
			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page05"));
			m_pPaychartObject.AddPaychartPage(pAssetMap_IPM.GetPhantomTextureFromJSON("Page06"));
		}
		
		/// <summary>
		/// Calls the base first so the list exists with its default entries, then replaces the
		/// first three with this game's rects.
		/// </summary>
		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();
			pList_HydraPaychartCoords[0] = pAssetMap_IPM.coordLoader_Invaders.GetRect("PreviousClickRect");
			pList_HydraPaychartCoords[1] = pAssetMap_IPM.coordLoader_Invaders.GetRect("ReturnToGameClickRect");
			pList_HydraPaychartCoords[2] = pAssetMap_IPM.coordLoader_Invaders.GetRect("NextButtonClickRect");
		}
		
		/// <summary>
		/// The loader has to be attached before InitMathVars, which reads its variables from it.
		/// </summary>
		public override void InitMathModel()
		{
			mathModel.SetMathLoader(pAssetMap_IPM.mathLoader_Invaders);
			mathModel.InitMathVars();
		}
		
		/// <summary>
		/// Allocates one pay row per symbol ID, each with one entry per reel (5 by default), and
		/// lets the math class fill it; if the model is a different type the table stays all zero.
		/// </summary>
		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for(int i = 0;i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[iNumberOfReels];
			}

			if(mathModel is InvadersPlanetMoolahMathClass)
			{
				((InvadersPlanetMoolahMathClass)mathModel).InitSymbolPays(iSymbolPay);
			}
		}

		/// <summary>
		/// Slot 0 is the reel plate rect and slot 1 the message-bar text rect, both taken from this
		/// game's coordinate file.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			pList_HydraBaseCoords[0] = pAssetMap_IPM.coordLoader_Invaders.GetRect("ReelPlate");
			pList_HydraBaseCoords[1] = pAssetMap_IPM.coordLoader_Invaders.GetRect("MessageBarFontRect");

		}

		/// <summary>
		/// Overwrites the base textures with this game's plates for base play and free spins.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = pAssetMap_IPM.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = pAssetMap_IPM.pTexture_FreeSpinReelPlateDrawable;
		}

		
		/// <summary>
		/// InitReelSets reads payline shapes and colours from this configuration, so it must be
		/// created before the reel sets are built.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			
			m_pPaylineConfiguration = new PaylineConfiguration_64_Lines_InvadersPlanetMoolah();
		}

		/// <summary>
		/// Builds matching symbol sets for base play and free spins from different tile maps, with
		/// the same pays, vanish animation settings and any-pay groups; only the main set gets
		/// ranks.
		/// </summary>
		protected override void InitSymbolLists()
		{
			int i = 0;
			
			for(i = 0;i < this.animatingSymbolCount; i++)
			{
				// Each symbol ID is created from its own animating tile map and given its row of
				// the pay table, so symbol ID i pays from iSymbolPay[i].
				pSymbols_Main[i] = new HydraCascadingSymbol(i, pAssetMap_IPM.pAnimTilemap_Main[i], 0.1109375f, 0.16111112f);
				pSymbols_Main[i].SetSymbolPay(iSymbolPay[i]);

				// IDs 1 to 8 get ranks 0 to 7; ID 0 and IDs 9 to 13 get no rank.
				if(i > 0 && i < 9)
				{
					pSymbols_Main[i].SetSymbolRank(i-1);
				}
			}

			for(i = 0;i < this.animatingSymbolCount; i++)
			{
				pSymbols_Free[i] = new HydraCascadingSymbol(i, pAssetMap_IPM.pAnimTilemap_Free[i], 0.1109375f, 0.16111112f);
				pSymbols_Free[i].SetSymbolPay(iSymbolPay[i]);

			}

            // ID 0 becomes the wild: it vanishes on frame 8, plays frames 0 to 20 and starts its
            // own overlay at frame 7, while every other ID vanishes on frame 15 with the shared
            // symbol overlay.
            pSymbols_Main[0].SetWildBehavior(true, true);
            pSymbols_Main[0].SetFrameForSymbolToVanishOn(8);
            pSymbols_Main[0].SetFramesForSymbolsVanishPlayback(0, 20);
            pSymbols_Main[0].SetFrameToStartVanishAnimation(7);
            pSymbols_Main[0].SetDisappearAnimationOverlay(pAssetMap_IPM.pAnimTileMap_WildDisappear);

            // IDs 1 to 3 play only frame 1 while vanishing, in place of a range of frames.
            pSymbols_Main[1].SetFramesForSymbolsVanishPlayback(1, 1);
            pSymbols_Main[2].SetFramesForSymbolsVanishPlayback(1, 1);
            pSymbols_Main[3].SetFramesForSymbolsVanishPlayback(1, 1);

            for (int j = 1; j < 14; j++)
            {
                pSymbols_Main[j].SetFrameForSymbolToVanishOn(15);
                pSymbols_Main[j].SetDisappearAnimationOverlay(pAssetMap_IPM.pAnimTileMap_SymbolDisappear);
            }


            pSymbols_Free[0].SetWildBehavior(true, true);
            pSymbols_Free[0].SetFrameForSymbolToVanishOn(8);
            pSymbols_Free[0].SetFramesForSymbolsVanishPlayback(0, 20);
            pSymbols_Free[0].SetFrameToStartVanishAnimation(7);
            pSymbols_Free[0].SetDisappearAnimationOverlay(pAssetMap_IPM.pAnimTileMap_WildDisappear);


            pSymbols_Free[1].SetFramesForSymbolsVanishPlayback(1, 1);
            pSymbols_Free[2].SetFramesForSymbolsVanishPlayback(1, 1);
            pSymbols_Free[3].SetFramesForSymbolsVanishPlayback(1, 1);

            for (int j = 1; j < 14; j++)
            {
                pSymbols_Free[j].SetFrameForSymbolToVanishOn(15);
                pSymbols_Free[j].SetDisappearAnimationOverlay(pAssetMap_IPM.pAnimTileMap_SymbolDisappear);
            }



            // IDs 4 to 8 form one any-pay group: each takes its any-symbol pay from the math model
            // and lists the other four as partners, so a line mixing for example 4, 6 and 7 can
            // pay as an any combination. The cast needs the math model to be
            // InvadersPlanetMoolah96Percent.
            pSymbols_Main[4].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(4));
			pSymbols_Main[4].AddAnyPaySymbol(5);
			pSymbols_Main[4].AddAnyPaySymbol(6);
			pSymbols_Main[4].AddAnyPaySymbol(7);
			pSymbols_Main[4].AddAnyPaySymbol(8);
			
			pSymbols_Main[5].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(5));
			pSymbols_Main[5].AddAnyPaySymbol(4);
			pSymbols_Main[5].AddAnyPaySymbol(6);
			pSymbols_Main[5].AddAnyPaySymbol(7);
			pSymbols_Main[5].AddAnyPaySymbol(8);
			
			pSymbols_Main[6].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(6));
			pSymbols_Main[6].AddAnyPaySymbol(4);
			pSymbols_Main[6].AddAnyPaySymbol(5);
			pSymbols_Main[6].AddAnyPaySymbol(7);
			pSymbols_Main[6].AddAnyPaySymbol(8);
			
			pSymbols_Main[7].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(7));
			pSymbols_Main[7].AddAnyPaySymbol(4);
			pSymbols_Main[7].AddAnyPaySymbol(5);
			pSymbols_Main[7].AddAnyPaySymbol(6);
			pSymbols_Main[7].AddAnyPaySymbol(8);
			
			pSymbols_Main[8].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(8));
			pSymbols_Main[8].AddAnyPaySymbol(4);
			pSymbols_Main[8].AddAnyPaySymbol(5);
			pSymbols_Main[8].AddAnyPaySymbol(6);
			pSymbols_Main[8].AddAnyPaySymbol(7);

			// Same any-pay group for the free-spin symbols, using the same pays from the math
			// model.
			pSymbols_Free[4].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(4));
			pSymbols_Free[4].AddAnyPaySymbol(5);
			pSymbols_Free[4].AddAnyPaySymbol(6);
			pSymbols_Free[4].AddAnyPaySymbol(7);
			pSymbols_Free[4].AddAnyPaySymbol(8);
			
			pSymbols_Free[5].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(5));
			pSymbols_Free[5].AddAnyPaySymbol(4);
			pSymbols_Free[5].AddAnyPaySymbol(6);
			pSymbols_Free[5].AddAnyPaySymbol(7);
			pSymbols_Free[5].AddAnyPaySymbol(8);
			
			pSymbols_Free[6].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(6));
			pSymbols_Free[6].AddAnyPaySymbol(4);
			pSymbols_Free[6].AddAnyPaySymbol(5);
			pSymbols_Free[6].AddAnyPaySymbol(7);
			pSymbols_Free[6].AddAnyPaySymbol(8);
			
			pSymbols_Free[7].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(7));
			pSymbols_Free[7].AddAnyPaySymbol(4);
			pSymbols_Free[7].AddAnyPaySymbol(5);
			pSymbols_Free[7].AddAnyPaySymbol(6);
			pSymbols_Free[7].AddAnyPaySymbol(8);
			
			pSymbols_Free[8].SetAnySymbolPay((mathModel as InvadersPlanetMoolah96Percent).GetAnySymbolPay(8));
			pSymbols_Free[8].AddAnyPaySymbol(4);
			pSymbols_Free[8].AddAnyPaySymbol(5);
			pSymbols_Free[8].AddAnyPaySymbol(6);
			pSymbols_Free[8].AddAnyPaySymbol(7);

            pSymbols_Free[0].SetWildBehavior(true, true);
        }
		
		/// <summary>
		/// Set 0 uses the main symbols and the math model's reel probabilities for set 0, and set 1
		/// the free symbols and probabilities for set 1; the cascade code picks between them by
		/// m_bDoingFreeSpins.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			//Make 2 reels (same betperline)
			
			this.InitReelSet(0,
			                 m_iBetPerLine,
			                 this.pSymbols_Main,
			                 m_pPaylineConfiguration.GetPaylineShapes(),
			                 m_pPaylineConfiguration.GetPaylineColors(),
                             (mathModel as InvadersPlanetMoolah96Percent).GetReelProbsForSet(0)
            );
			
			this.InitReelSet(1,
			                 m_iBetPerLine,
			                 this.pSymbols_Free,
			                 m_pPaylineConfiguration.GetPaylineShapes(),
			                 m_pPaylineConfiguration.GetPaylineColors(),
                             (mathModel as InvadersPlanetMoolah96Percent).GetReelProbsForSet(1)
            );
		}

		/// <summary>
		/// After the base builds the set, gives it this game's message font and message-bar rect,
		/// with text held to that rect's width.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, RENNOTIA.Foundation.PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			pListReelSets[iSetID].SetMessageFont(pAssetMap_IPM.pFont_MessageBarFont);
			pListReelSets[iSetID].Init();
			pListReelSets[iSetID].SetDashboardMessageRect(pAssetMap_IPM.coordLoader_Invaders.GetRect("MessageBarFontRect"));
			pListReelSets[iSetID].SetMessageDrawWithinWidth(pAssetMap_IPM.coordLoader_Invaders.GetRect("MessageBarFontRect").w);
		}

		protected override PhantomSample[] GetReelDropSamples()
		{
			return pAssetMap_IPM.pSample_ReelDrops;
		}
		
		/// <summary>
		/// Every reel set shares the same five rects named Reel1 to Reel5; a reel index outside 0
		/// to 4 gets the full unit rect (0, 0, 1, 1).
		/// </summary>
		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
            PhantomRect retRect = new PhantomRect(0, 0, 1, 1);
			
			switch(iReelID)
			{
				case(0):
                    retRect = pAssetMap_IPM.coordLoader_Invaders.GetRect("Reel1");
					break;
				case(1):
                    retRect = pAssetMap_IPM.coordLoader_Invaders.GetRect("Reel2");
                    break;
				case(2):
                    retRect = pAssetMap_IPM.coordLoader_Invaders.GetRect("Reel3");
                    break;
				case(3):
                    retRect = pAssetMap_IPM.coordLoader_Invaders.GetRect("Reel4");
                    break;
				case(4):
                    retRect = pAssetMap_IPM.coordLoader_Invaders.GetRect("Reel5");
                    break;
			}
            return retRect;
		}
		
		/// <summary>
		/// Builds every overlay sprite once. Most start at fade 0 and appear only when the cascade,
		/// bonus or reset code queues a fade, while the meters, labels and cows stay visible from
		/// the start.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("ReelFrame").Center());

            pSprite_CascadeReelsInPlay_Left = new PhantomSprite();
            pSprite_CascadeReelsInPlay_Left.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_CascadeReelsInPlay);
            pSprite_CascadeReelsInPlay_Left.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadReelsInPlay_Left").Center());
            // Starts invisible; UpdateCascadeBasedElements fades it in over 250 ms on the first
            // base-game cascade.
            pSprite_CascadeReelsInPlay_Left.SetFadeLevel(0.0f);

            pSprite_CascadeReelsInPlay_Right = new PhantomSprite();
            pSprite_CascadeReelsInPlay_Right.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_CascadeReelsInPlay);
            pSprite_CascadeReelsInPlay_Right.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeReelsInPlay_Right").Center());
            pSprite_CascadeReelsInPlay_Right.SetFadeLevel(0.0f);

            pSprite_BonusReelsInPlay_Left = new PhantomSprite();
            pSprite_BonusReelsInPlay_Left.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BonusReelsInPlay);
            pSprite_BonusReelsInPlay_Left.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusReelsInPlay_Left").Center());
            pSprite_BonusReelsInPlay_Left.SetFadeLevel(0.0f);

            pSprite_BonusReelsInPlay_Right = new PhantomSprite();
            pSprite_BonusReelsInPlay_Right.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BonusReelsInPlay);
            pSprite_BonusReelsInPlay_Right.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusReelsInPlay_Right").Center());
            pSprite_BonusReelsInPlay_Right.SetFadeLevel(0.0f);

            pSprite_BonusCascadeReelsInPlay_Left = new PhantomSprite();
            pSprite_BonusCascadeReelsInPlay_Left.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BonusCascadeReelsInPlay);
            pSprite_BonusCascadeReelsInPlay_Left.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeReelsInPlay_Left").Center());
            pSprite_BonusCascadeReelsInPlay_Left.SetFadeLevel(0.0f);

            pSprite_BonusCascadeReelsInPlay_Right = new PhantomSprite();
            pSprite_BonusCascadeReelsInPlay_Right.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BonusCascadeReelsInPlay);
            pSprite_BonusCascadeReelsInPlay_Right.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeReelsInPlay_Right").Center());
            pSprite_BonusCascadeReelsInPlay_Right.SetFadeLevel(0.0f);

            pSprite_TallyBackground = new PhantomSprite();
            pSprite_TallyBackground.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_TallyBox);
            pSprite_TallyBackground.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("TallyBackground").Center());
            pSprite_TallyBackground.SetFadeLevel(0f);

            pSprite_FreePlaysAnd = new PhantomSprite();
            pSprite_FreePlaysAnd.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FreePlaysAnd);
            pSprite_FreePlaysAnd.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysAndText").Center());
            pSprite_FreePlaysAnd.SetFadeLevel(0f);

            pSprite_FreePlaysAwarded = new PhantomSprite();
            pSprite_FreePlaysAwarded.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FreePlaysAwarded);
            pSprite_FreePlaysAwarded.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysAwardedText").Center());
            pSprite_FreePlaysAwarded.SetFadeLevel(0f);

            pSprite_CreditsAwarded = new PhantomSprite();
            pSprite_CreditsAwarded.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_CreditsAwarded);
            pSprite_CreditsAwarded.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("CreditsAwardedText").Center());
            pSprite_CreditsAwarded.SetFadeLevel(0f);

            pSprite_Congratulations = new PhantomSprite();
            pSprite_Congratulations.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_Congratulations);
            pSprite_Congratulations.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("CongratulationsText").Center());
            pSprite_Congratulations.SetFadeLevel(0f);

            pSprite_Awarded = new PhantomSprite();
            pSprite_Awarded.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_Awarded);
            pSprite_Awarded.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("AwardedText").Center());
            pSprite_Awarded.SetFadeLevel(0f);

            pSprite_NumberOfFreeSpinsEarned = new PhantomSprite();
            pSprite_NumberOfFreeSpinsEarned.CreateFromText(string.Empty, pAssetMap_IPM.pFont_FreeSpinsFont);
            pSprite_NumberOfFreeSpinsEarned.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysFontRect").Center());
            pSprite_NumberOfFreeSpinsEarned.SetFadeLevel(0f);

            pSprite_JackpotEarned = new PhantomSprite();
            pSprite_JackpotEarned.CreateFromText(string.Empty, pAssetMap_IPM.pFont_TallyFont);
            pSprite_JackpotEarned.SetMidPosition(pAssetMap_IPM.coordLoader_Invaders.GetRect("TallyWinFontRect").Center());
            pSprite_JackpotEarned.SetFadeLevel(0f);

            // Left imageless; it serves only as an action queue for OkayToDoSkillStop.
            pSprite_SkillStopTimer = new PhantomSprite();
			
			pSprite_bigwintester = new PhantomSprite();
			pSprite_bigwintester.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_BigWin);
			pSprite_bigwintester.SetMidPosition(new PhantomPoint(0.5f, 0.5f));



			// Imageless timers, one per reel; with no queued actions at startup, the first
			// UpdateHoveringCows call starts every reel's bob.
			pSprite_CowHoverTimer = new PhantomSprite[5];
			for(int i = 0; i < 5; i++)
			{
				pSprite_CowHoverTimer[i] = new PhantomSprite();
			}

			// A white box scaled 17 by 12 about the screen centre, used by InitBonus as a
			// full-screen flash with a fade of 0 at rest.
			pSprite_ScreenFlash = new PhantomSprite();
			pSprite_ScreenFlash.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
			pSprite_ScreenFlash.SetMidPosition(new PhantomPoint(.5f, .5f));
			pSprite_ScreenFlash.SetYScale(12.0f);
			pSprite_ScreenFlash.SetXScale(17.0f);
			pSprite_ScreenFlash.SetFadeLevel(0.0f);

			pSprite_Cows = new PhantomSprite[5];
			pSprite_UFOs = new PhantomSprite[5];
			pSprite_UFO_FX_Green = new PhantomSprite[5];
			pSprite_UFO_FX_Purple = new PhantomSprite[5];

			// Each reel gets its own cow tile map, while all five UFOs share one UFO map and all
			// glows start on the green map hidden at fade 0.
			for(int i = 0; i < 5; i++)
			{
				pSprite_Cows[i] = new PhantomSprite();
				pSprite_Cows[i].CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_Cows[i]);
				pSprite_Cows[i].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("Cow0" + (i+1).ToString())).Center());

				pSprite_UFOs[i] = new PhantomSprite();
				pSprite_UFOs[i].CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_UFO);
				pSprite_UFOs[i].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CowUFO_Reel" + (i+1).ToString())).Center());

				pSprite_UFO_FX_Green[i] = new PhantomSprite();
				pSprite_UFO_FX_Green[i].CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_Green_FX);
				pSprite_UFO_FX_Green[i].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("UFOGreenFX_Reel" + (i+1).ToString())).Center());
				pSprite_UFO_FX_Green[i].SetFadeLevel(0.0f);
			}

			pSprite_CascadeMeterLarge_Left = new PhantomSprite();
			// Each meter and lightning sprite gets its own clone of the tile map, so the
			// SetPlaybackInfo calls that change one meter's frame range leave the other meters
			// using the same source map alone.
			pSprite_CascadeMeterLarge_Left.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterLarge.Clone());
			pSprite_CascadeMeterLarge_Left.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterLarge")).Center());

			pSprite_CascadeMeterLarge_Left_Lightning = new PhantomSprite();
			pSprite_CascadeMeterLarge_Left_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterLargeLightning.Clone());
			pSprite_CascadeMeterLarge_Left_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterLarge")).Center());
			pSprite_CascadeMeterLarge_Left_Lightning.SetFadeLevel(0f);

			pSprite_CascadeMeterSmall_Right_Top = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Top.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmall.Clone());
			pSprite_CascadeMeterSmall_Right_Top.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Top")).Center());

			pSprite_CascadeMeterSmall_Right_Top_Lightning = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Top_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmallLightning.Clone());
			pSprite_CascadeMeterSmall_Right_Top_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Top")).Center());
			pSprite_CascadeMeterSmall_Right_Top_Lightning.SetFadeLevel(0f);

			pSprite_CascadeMeterSmall_Right_Middle = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Middle.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmall.Clone());
			pSprite_CascadeMeterSmall_Right_Middle.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Middle")).Center());

			pSprite_CascadeMeterSmall_Right_Middle_Lightning = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Middle_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmallLightning.Clone());
			pSprite_CascadeMeterSmall_Right_Middle_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Middle")).Center());
			pSprite_CascadeMeterSmall_Right_Middle_Lightning.SetFadeLevel(0f);

			pSprite_CascadeMeterSmall_Right_Bottom = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Bottom.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmall.Clone());
			pSprite_CascadeMeterSmall_Right_Bottom.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Bottom")).Center());

			pSprite_CascadeMeterSmall_Right_Bottom_Lightning = new PhantomSprite();
			pSprite_CascadeMeterSmall_Right_Bottom_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_CascadeMeterSmallLightning.Clone());
			pSprite_CascadeMeterSmall_Right_Bottom_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("CascadeMeterSmall_Bottom")).Center());
			pSprite_CascadeMeterSmall_Right_Bottom_Lightning.SetFadeLevel(0f);

			pSprite_CascadeMeterSmall_Major = new PhantomSprite();
			pSprite_CascadeMeterSmall_Major.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_MajorMinorMeter.Clone());
			pSprite_CascadeMeterSmall_Major.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMinorMeter_Top")).Center());

			pSprite_CascadeMeterSmall_Major_Lightning = new PhantomSprite();
			pSprite_CascadeMeterSmall_Major_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_MajorMinor_Lightning.Clone());
			pSprite_CascadeMeterSmall_Major_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMinorMeter_Top")).Center());
			pSprite_CascadeMeterSmall_Major_Lightning.SetFadeLevel(0f);

			pSprite_CascadeMeterSmall_Minor = new PhantomSprite();
			pSprite_CascadeMeterSmall_Minor.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_MajorMinorMeter.Clone());
			pSprite_CascadeMeterSmall_Minor.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMinorMeter_Bottom")).Center());

			pSprite_CascadeMeterSmall_Minor_Lightning = new PhantomSprite();
			pSprite_CascadeMeterSmall_Minor_Lightning.CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_MajorMinor_Lightning.Clone());
			pSprite_CascadeMeterSmall_Minor_Lightning.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMinorMeter_Bottom")).Center());
			pSprite_CascadeMeterSmall_Minor_Lightning.SetFadeLevel(0f);

			pSprite_MajorText = new PhantomSprite();
			pSprite_MajorText.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_Major);
			pSprite_MajorText.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorText")).Center());

			pSprite_MinorText = new PhantomSprite();
			pSprite_MinorText.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_Minor);
			pSprite_MinorText.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MinorText")).Center());

			// All nine icons share one tile map: tile 0 is unlit and tile 1 lit, as set by the
			// cascade code.
			pSprite_BonusCascadeIcons = new PhantomSprite[9];
            for( int i = 0; i < 9; i++)
            {
                pSprite_BonusCascadeIcons[i] = new PhantomSprite();
                pSprite_BonusCascadeIcons[i].CreateFromTileMap(pAssetMap_IPM.pTileMap_BonusCascadeIcon);
            }

            // Icons 0 to 3, for cascades 1 to 4, sit at BonusCascadeIcon_Left_1 to _4 in order.
            for (int i = 0; i < 4; i++)
			{
				pSprite_BonusCascadeIcons[i].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeIcon_Left_" + (i+1)).Center()));
			}

            // Icons 4 to 6, for cascades 5 to 7, run down through Right_3, Right_2 and Right_1, so
            // cascade 5 lands on Right_3.
            int j = 3;
            for (int i = 4; i < 7; i++)
            {
                pSprite_BonusCascadeIcons[i].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeIcon_Right_" + (j)).Center()));
                j--;
            }
			// Icon 7 (cascade 8) and icon 8 (cascade 9) take the small top and bottom spots at 80%
			// scale.
			pSprite_BonusCascadeIcons[7].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeIconSmall_Bottom")).Center());
            pSprite_BonusCascadeIcons[7].SetScale(0.8f);
            pSprite_BonusCascadeIcons[8].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("BonusCascadeIconSmall_Top")).Center());
            pSprite_BonusCascadeIcons[8].SetScale(0.8f);

            pSprite_FreeSpinsText_CascadeMeter = new PhantomSprite[4];
            pSprite_FreePlaysText = new PhantomSprite[4];
			for(int i = 0; i < 4; i++)
			{
				pSprite_FreeSpinsText_CascadeMeter[i] = new PhantomSprite();
				pSprite_FreeSpinsText_CascadeMeter[i].CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FreeSpins[i]);

                pSprite_FreePlaysText[i] = new PhantomSprite();
                pSprite_FreePlaysText[i].CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FreePlays);
            }

            pSprite_FreeSpinsText_CascadeMeter[0].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("7FreePlays")).Center());
			pSprite_FreeSpinsText_CascadeMeter[1].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("10FreePlays")).Center());
			pSprite_FreeSpinsText_CascadeMeter[2].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("20FreePlays")).Center());
			pSprite_FreeSpinsText_CascadeMeter[3].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("40FreePlays")).Center());

			pSprite_FreePlaysText[0].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysText_Left")).Center());
			pSprite_FreePlaysText[1].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysText_Right_Bottom")).Center());
			pSprite_FreePlaysText[2].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysText_Right_Middle")).Center());
            pSprite_FreePlaysText[3].SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("FreePlaysText_Right_Top")).Center());


			// The meters start at 100 and 400 times the current total bet, the same multipliers
			// CalculateJackpotWinnings pays for 8 and 9+ cascades; SetBetPerLine reworks both
			// strings when the bet changes.
			long lTotalBet 					= GetTotalBetAmount(false);
			
			string sMajorJackpot 					= PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lTotalBet * 100, m_iBetPerLine >= 100, true);
            string sMinorJackpot 					= PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lTotalBet * 400, m_iBetPerLine >= 100, true);
            pSprite_MajorProgressive_Text = new PhantomSprite();
			pSprite_MajorProgressive_Text.CreateFromText(sMinorJackpot, pAssetMap_IPM.pFont_ProgressionMeterFont);
			pSprite_MajorProgressive_Text.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMeterFontRect")).Center());
			pSprite_MajorProgressive_Text.SetDrawWithinWidth(pAssetMap_IPM.coordLoader_Invaders.GetRect("MajorMeterFontRect").w);

			pSprite_MinorProgressive_Text = new PhantomSprite();
			pSprite_MinorProgressive_Text.CreateFromText(sMajorJackpot, pAssetMap_IPM.pFont_ProgressionMeterFont);
			pSprite_MinorProgressive_Text.SetMidPosition((pAssetMap_IPM.coordLoader_Invaders.GetRect("MinorMeterFontRect")).Center());
			pSprite_MinorProgressive_Text.SetDrawWithinWidth(pAssetMap_IPM.coordLoader_Invaders.GetRect("MinorMeterFontRect").w);

			// The base-game background starts visible and the other three hidden; the cascade and
			// bonus code later swap them by fade level.
			pSprite_BSReelBackground = new PhantomSprite();
			pSprite_BSReelBackground.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BSReelBackground);
			pSprite_BSReelBackground.SetMidPosition((PhantomPoint)pAssetMap_IPM.coordLoader_Invaders.GetMidPoint("BSReelBackground"));
			pSprite_BSReelBackground.SetFadeLevel(1f);

			pSprite_BSReelBackgroundCascade = new PhantomSprite();
			pSprite_BSReelBackgroundCascade.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_BSReelBackgroundCascade);
			pSprite_BSReelBackgroundCascade.SetMidPosition((PhantomPoint)pAssetMap_IPM.coordLoader_Invaders.GetMidPoint("BSReelBackgroundCascade"));
			pSprite_BSReelBackgroundCascade.SetFadeLevel(0f);

			pSprite_FSReelBackground = new PhantomSprite();
			pSprite_FSReelBackground.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FSReelBackground);
			pSprite_FSReelBackground.SetMidPosition((PhantomPoint)pAssetMap_IPM.coordLoader_Invaders.GetMidPoint("FSReelBackground"));
			pSprite_FSReelBackground.SetFadeLevel(0f);

			pSprite_FSReelBackgroundCascade = new PhantomSprite();
			pSprite_FSReelBackgroundCascade.CreateFromPhantomTexture(pAssetMap_IPM.pTexture_FSReelBackgroundCascade);
			pSprite_FSReelBackgroundCascade.SetMidPosition((PhantomPoint)pAssetMap_IPM.coordLoader_Invaders.GetMidPoint("FSReelBackgroundCascade"));
			pSprite_FSReelBackgroundCascade.SetFadeLevel(0f);
        }

		/// <summary>
		/// Only when the in-game dashboard is used: page 0 gets the bankroll and total bet meters,
		/// three meter frames and the help button, and page 1 gets the same meters and frames plus
		/// a free-spins-left meter and frame.
		/// </summary>
		protected override void InitDashboard()
		{
			base.InitDashboard();
			
			if(HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				#region Base Dashboard Creation
				pDashboard.ActivateMeter(0, (int)EDashBoardMeters.e_DashBoardMeter_Money_Bankroll, pAssetMap_IPM.pFont_FSPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("BankrollMeterFontRect"));
				pDashboard.ActivateMeter(0, (int)EDashBoardMeters.e_DashBoardMeter_Money_TotalBet, pAssetMap_IPM.pFont_FSPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("TotalBetFontRect"));


				pDashboard.ActivateDashElement(0, (int)EDashBoardElements.e_DashBoardElement_CreditsMeter, pAssetMap_IPM.pTexture_CashMeter, pAssetMap_IPM.coordLoader_Invaders.GetRect("Bankroll").Center());
				pDashboard.ActivateDashElement(0, (int)EDashBoardElements.e_DashBoardElement_TotalBetThisRound, pAssetMap_IPM.pTexture_TotalBet, pAssetMap_IPM.coordLoader_Invaders.GetRect("TotalBetMeter").Center());
				pDashboard.ActivateDashElement(0, (int)EDashBoardElements.e_DashBoardElement_BetResultMeter, pAssetMap_IPM.pTexture_WinMeter, pAssetMap_IPM.coordLoader_Invaders.GetRect("WinMeter").Center());

				pDashboard.ActivateButton(0, (int)EDashBoardButtons.e_DashBoardButton_Help, pAssetMap_IPM.pTexture_HelpButton, pAssetMap_IPM.coordLoader_Invaders.GetRect("MenuHelp"), pAssetMap_IPM.coordLoader_Invaders.GetRect("MenuHelp").Center());
				#endregion
				
				pDashboard.ActivateMeter(1, (int)EDashBoardMeters.e_DashBoardMeter_Money_Bankroll, pAssetMap_IPM.pFont_FSPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("BankrollMeterFontRect"));
				pDashboard.ActivateMeter(1, (int)EDashBoardMeters.e_DashBoardMeter_Money_TotalBet, pAssetMap_IPM.pFont_FSPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("TotalBetFontRect"));
				pDashboard.ActivateMeter(1, (int)EDashBoardMeters.e_DashBoardMeter_100_FreeSpinsPlayed_Left, pAssetMap_IPM.pFont_FSPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("FSPlaysLeftFontRect"));


				pDashboard.ActivateDashElement(1, (int)EDashBoardElements.e_DashBoardElement_FreeSpins_Left, pAssetMap_IPM.pTexture_FreeSpinsPlayed, pAssetMap_IPM.coordLoader_Invaders.GetRect("FSPlaysLeftMeter").Center());
				pDashboard.ActivateDashElement(1, (int)EDashBoardElements.e_DashBoardElement_CreditsMeter, pAssetMap_IPM.pTexture_CashMeter, pAssetMap_IPM.coordLoader_Invaders.GetRect("Bankroll").Center());
				pDashboard.ActivateDashElement(1, (int)EDashBoardElements.e_DashBoardElement_TotalBetThisRound, pAssetMap_IPM.pTexture_TotalBet, pAssetMap_IPM.coordLoader_Invaders.GetRect("TotalBetMeter").Center());
				pDashboard.ActivateDashElement(1, (int)EDashBoardElements.e_DashBoardElement_BetResultMeter, pAssetMap_IPM.pTexture_WinMeter, pAssetMap_IPM.coordLoader_Invaders.GetRect("WinMeter").Center());
			}
		}
		
		/// <summary>
		/// Replaces the base celebration manager with this game's class; the casts below rely on
		/// the instance assigned on the next line.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new InvadersPlanetMoolahCelebrations(m_bShowAsCash);
			
			if(HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				pSlotCelebrationManager.InitWinFonts(pAssetMap_IPM.pFont_WinMeterFont, 
				                                     pAssetMap_IPM.pFont_WinMeterFont, 
				                                     pAssetMap_IPM.coordLoader_Invaders.GetRect("WinMeterFontRect"), 
				                                     pAssetMap_IPM.coordLoader_Invaders.GetRect("WinMeterFontRect"));
			}

			// Adds the raining-cows particle system to the main celebrations under ID 1.
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_IPM.pParticle_RainingCows, 1);
			
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).SetWinMeterFont(pAssetMap_IPM.pFont_BigWinMeterFont, pAssetMap_IPM.coordLoader_Invaders.GetRect("BigWinFontRect"));
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).SetBangup(pAssetMap_IPM.pSample_bangup);
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).SetStinger(pAssetMap_IPM.pSample_bangup_stinger);
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddBigWinGraphic(pAssetMap_IPM.pAnimTileMap_BigWin, new PhantomRect(.5f, .45f, 0f, 0f));
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddBigWinMeter(pAssetMap_IPM.pAnimTileMap_BigWinMeter, pAssetMap_IPM.coordLoader_Invaders.GetRect("BigWinMeter"));
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddScreenDarkener(assetMap_HydraBase.pTexture_whiteBox);
			((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddBigWinSamples(pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_BANGUP, 
			                                                                             pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_BANGUP_END,
			                                                                             pAssetMap_IPM.pSample_INVADERS_BIG_WIN);
			
			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_IPM.pSample_INVADERS_BONUS_MUSIC3_030111, 
			                                            pAssetMap_IPM.pSample_INVADERS_BONUS_MUSIC_BANGUP, 
			                                            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_BANGUP_END);
		}
		
		/// <summary>
		/// Adds debug buttons: one reel-position cheat, wild-count buttons that build
		/// nNumberOfCheatWildsToAdd, per-reel buttons that insert that many wilds, and two odds
		/// toggles.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// Custom Cheats
			pCheatWindow.AddCustomCheat("Big Win",SetBigWin, false);
			
			pCheatWindow.AddCustomCheat("Add 1 Wild", AddOneWild,true);
			pCheatWindow.AddCustomCheat("Add 5 Wilds", AddFiveWilds,true);
			pCheatWindow.AddCustomCheat("Add 10 Wilds", AddTenWilds,true);
			pCheatWindow.AddCustomCheat("Add 25 Wilds", AddTwentyFiveWilds,true);
			pCheatWindow.AddCustomCheat("Add 100 Wilds", AddOneHundredWilds, true);
			pCheatWindow.AddCustomCheat("Reset Cheat Wilds",ResetCheatWilds, true);



			// Only reels 2 to 5 have buttons, matching the full-reel-wild code, which also starts
			// at the second reel.
			pCheatWindow.AddCustomCheat("Add To Reel 2", AddToReelTwo, true);
			pCheatWindow.AddCustomCheat("Add To Reel 3", AddToReelThree, true);
			pCheatWindow.AddCustomCheat("Add To Reel 4", AddToReelFour, true);
			pCheatWindow.AddCustomCheat("Add To Reel 5", AddToReelFive, true);



            pCheatWindow.AddCustomCheat("Toggle Wild Odds", IncreaseRandomWildOdds, false);
            pCheatWindow.AddCustomCheat("Toggle FS Odds", IncreaseRandomFSOdds, false);
		}

		/// <summary>
		/// Does nothing during free spins or a free-spin test; otherwise fixes each reel's stop at
		/// a set position, passes the same table to CheatAllReels and arms the reel set to use it
		/// on the next spin.
		/// </summary>
		protected void SetBigWin(ButtonEvent e)
		{
			if(m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}
			
			int i;
			int[][] CheatSymbols = new int[5][];
			
			CheatSymbols[0] = new int[1];
			CheatSymbols[1] = new int[1];
			CheatSymbols[2] = new int[1];
			CheatSymbols[3] = new int[1];
			CheatSymbols[4] = new int[1];
			
			HydraCascadingReelSet currentHydraReelSet = pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet;
			
			// Reel 1's entry is left at the array default of 0; the other four take the listed
			// stop positions.
			CheatSymbols[1][0] = 14;
			CheatSymbols[2][0] = 8;
			CheatSymbols[3][0] = 69;
			CheatSymbols[4][0] = 69;
			
			// Loops over GetNumberOfReels, so the reel set must have no more than the five entries
			// in CheatSymbols.
			for(i = 0;i < currentHydraReelSet.GetNumberOfReels(); i++)
			{
				currentHydraReelSet.GetReel(i).SetReelPosition(CheatSymbols[i][0]);
			}
			
			(pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(CheatSymbols);
			(pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
		}

        /// <summary>
        /// Each add button only raises the running count and logs it; nothing reaches the reels
        /// until one of the AddToReel buttons is pressed.
        /// </summary>
        protected void AddOneWild(ButtonEvent e)
		{
			nNumberOfCheatWildsToAdd += 1;

            Debug.Log("Number of Cheat Wilds: " + nNumberOfCheatWildsToAdd.ToString());

        }
		
		protected void AddFiveWilds(ButtonEvent e)
		{
            nNumberOfCheatWildsToAdd += 5;

            Debug.Log("Number of Cheat Wilds: " + nNumberOfCheatWildsToAdd.ToString());
        }

		protected void AddTenWilds(ButtonEvent e)
		{
            nNumberOfCheatWildsToAdd += 10;

            Debug.Log("Number of Cheat Wilds: " + nNumberOfCheatWildsToAdd.ToString());
        }
		
		protected void AddTwentyFiveWilds(ButtonEvent e)
		{
            nNumberOfCheatWildsToAdd += 25;

            Debug.Log("Number of Cheat Wilds: " + nNumberOfCheatWildsToAdd.ToString());
        }

		protected void AddOneHundredWilds(ButtonEvent e)
		{
            nNumberOfCheatWildsToAdd += 100;

            Debug.Log("Number of Cheat Wilds: " + nNumberOfCheatWildsToAdd.ToString());
        }

        protected void ResetCheatWilds(ButtonEvent e)
		{
            nNumberOfCheatWildsToAdd = 0;

            Debug.Log("Number of Cheat Wilds: " +  nNumberOfCheatWildsToAdd.ToString());
        }

		/// <summary>
		/// Inserts the current cheat count of symbol 0 into the second reel's secondary strip in
		/// the active reel set, using the same call the cascade code uses for persisting wilds.
		/// </summary>
		protected void AddToReelTwo(ButtonEvent e)
		{
			HydraCascadingSlotReel slotReel = pListReelSets[GetAppropriateReelSet()].GetHydraSlotReel(1) as HydraCascadingSlotReel;

			slotReel.CHEAT_AddSymbolToSecondaryStrip(0, nNumberOfCheatWildsToAdd);

			Debug.Log(nNumberOfCheatWildsToAdd.ToString() + " added to Reel: 2");
        }
		protected void AddToReelThree(ButtonEvent e)
		{
            HydraCascadingSlotReel slotReel = pListReelSets[GetAppropriateReelSet()].GetHydraSlotReel(2) as HydraCascadingSlotReel;

            slotReel.CHEAT_AddSymbolToSecondaryStrip(0, nNumberOfCheatWildsToAdd);

            Debug.Log(nNumberOfCheatWildsToAdd.ToString() + " added to Reel: 3");
        }
		protected void AddToReelFour(ButtonEvent e)
		{
            HydraCascadingSlotReel slotReel = pListReelSets[GetAppropriateReelSet()].GetHydraSlotReel(3) as HydraCascadingSlotReel;

            slotReel.CHEAT_AddSymbolToSecondaryStrip(0, nNumberOfCheatWildsToAdd);

            Debug.Log(nNumberOfCheatWildsToAdd.ToString() + " added to Reel: 4");
        }
		protected void AddToReelFive(ButtonEvent e)
		{
            HydraCascadingSlotReel slotReel = pListReelSets[GetAppropriateReelSet()].GetHydraSlotReel(4) as HydraCascadingSlotReel;

            slotReel.CHEAT_AddSymbolToSecondaryStrip(0, nNumberOfCheatWildsToAdd);

            Debug.Log(nNumberOfCheatWildsToAdd.ToString() + " added to Reel: 5");
        }

        /// <summary>
        /// Flips the flag each press, so a second press turns the extra odds off again.
        /// </summary>
        protected void IncreaseRandomWildOdds(ButtonEvent e)
        {
            bCHEAT_IncreaseRandomWildOdds = !bCHEAT_IncreaseRandomWildOdds;
            Debug.Log("Increase Random Wild Odds: " + bCHEAT_IncreaseRandomWildOdds);

        }

        protected void IncreaseRandomFSOdds(ButtonEvent e)
        {
            bCHEAT_IncreaseRandomFSOdds = !bCHEAT_IncreaseRandomFSOdds;
            Debug.Log("Increase Random FS Odds: " + bCHEAT_IncreaseRandomFSOdds);
        }

        /// <summary>
        /// Updates and draws the overlay sprites in a fixed order, so the tally, flash and
        /// win-meter celebrations come after the reels-in-play banners, cows, meters and labels.
        /// </summary>
        public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

            pSprite_CascadeReelsInPlay_Left.Update();
            pSprite_CascadeReelsInPlay_Left.Draw();

            pSprite_CascadeReelsInPlay_Right.Update();
            pSprite_CascadeReelsInPlay_Right.Draw();

            pSprite_BonusReelsInPlay_Left.Update();
            pSprite_BonusReelsInPlay_Left.Draw();

            pSprite_BonusReelsInPlay_Right.Update();
            pSprite_BonusReelsInPlay_Right.Draw();

            pSprite_BonusCascadeReelsInPlay_Left.Update();
            pSprite_BonusCascadeReelsInPlay_Left.Draw();

            pSprite_BonusCascadeReelsInPlay_Right.Update();
            pSprite_BonusCascadeReelsInPlay_Right.Draw();


            // Hover timers are updated but not drawn, since they only carry queued actions; each
            // reel's UFO is drawn before its cow and then its glow.
            for (int i = 0; i < 5; i++)
			{
				pSprite_CowHoverTimer[i].Update();
				
				pSprite_UFOs[i].Update();
				pSprite_UFOs[i].Draw();

				pSprite_Cows[i].Update();
				pSprite_Cows[i].Draw();

				pSprite_UFO_FX_Green[i].Update();
				pSprite_UFO_FX_Green[i].Draw();
			}

			pSprite_CascadeMeterLarge_Left.Update();
			pSprite_CascadeMeterLarge_Left.Draw();

			pSprite_CascadeMeterLarge_Left_Lightning.Update();
			pSprite_CascadeMeterLarge_Left_Lightning.Draw();

			pSprite_CascadeMeterSmall_Right_Top.Update();
			pSprite_CascadeMeterSmall_Right_Top.Draw();

			pSprite_CascadeMeterSmall_Right_Top_Lightning.Update();
			pSprite_CascadeMeterSmall_Right_Top_Lightning.Draw();

			pSprite_CascadeMeterSmall_Right_Middle.Update();
			pSprite_CascadeMeterSmall_Right_Middle.Draw();

			pSprite_CascadeMeterSmall_Right_Middle_Lightning.Update();
			pSprite_CascadeMeterSmall_Right_Middle_Lightning.Draw();

			pSprite_CascadeMeterSmall_Right_Bottom.Update();
			pSprite_CascadeMeterSmall_Right_Bottom.Draw();

			pSprite_CascadeMeterSmall_Right_Bottom_Lightning.Update();
			pSprite_CascadeMeterSmall_Right_Bottom_Lightning.Draw();

			pSprite_CascadeMeterSmall_Major.Update();
			pSprite_CascadeMeterSmall_Major.Draw();

			pSprite_CascadeMeterSmall_Major_Lightning.Update();
			pSprite_CascadeMeterSmall_Major_Lightning.Draw();

			pSprite_CascadeMeterSmall_Minor.Update();
			pSprite_CascadeMeterSmall_Minor.Draw();

			pSprite_CascadeMeterSmall_Minor_Lightning.Update();
			pSprite_CascadeMeterSmall_Minor_Lightning.Draw();

            for (int i = 0; i < this.pSprite_BonusCascadeIcons.Length; i++)
            {
                this.pSprite_BonusCascadeIcons[i].Update();
                this.pSprite_BonusCascadeIcons[i].Draw();
            }

            for (int i = 0; i < 4; i++)
			{
				pSprite_FreeSpinsText_CascadeMeter[i].Update();
				pSprite_FreeSpinsText_CascadeMeter[i].Draw();

                pSprite_FreePlaysText[i].Update();
                pSprite_FreePlaysText[i].Draw();
            }

			pSprite_MajorText.Update();
			pSprite_MajorText.Draw();

			pSprite_MinorText.Update();
			pSprite_MinorText.Draw();
			
			pSprite_MajorProgressive_Text.Update();
			pSprite_MajorProgressive_Text.Draw();
			pSprite_MinorProgressive_Text.Update();
			pSprite_MinorProgressive_Text.Draw();

			// The flash comes before the tally sprites in the draw order; InitBonus fades it in
			// and out around the moment the tally disappears.
			pSprite_ScreenFlash.Update();
			pSprite_ScreenFlash.Draw();

			pSprite_TallyBackground.Update();
            pSprite_TallyBackground.Draw();

            pSprite_FreePlaysAnd.Update();
            pSprite_FreePlaysAnd.Draw();

            pSprite_FreePlaysAwarded.Update();
            pSprite_FreePlaysAwarded.Draw();

            pSprite_CreditsAwarded.Update();
            pSprite_CreditsAwarded.Draw();

            pSprite_Congratulations.Update();
            pSprite_Congratulations.Draw();

            pSprite_Awarded.Update();
            pSprite_Awarded.Draw();

            pSprite_NumberOfFreeSpinsEarned.Update();
            pSprite_NumberOfFreeSpinsEarned.Draw();

            pSprite_JackpotEarned.Update();
            pSprite_JackpotEarned.Draw();

            // The win-meter celebrations are drawn last of all.
            pSlotCelebrationManager.DrawWinMeterCelebrations();
		}

        /// <summary>
        /// Draws the reel frame and then the pair of backgrounds for the current mode; both sprites
        /// of the pair are drawn every frame, and their fade levels decide which one shows.
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();

            if (!m_bDoingFreeSpins)
			{
				pSprite_BSReelBackground.Update();
				pSprite_BSReelBackground.Draw();

				pSprite_BSReelBackgroundCascade.Update();
				pSprite_BSReelBackgroundCascade.Draw();
			}
			else
			{
				pSprite_FSReelBackground.Update();
				pSprite_FSReelBackground.Draw();

				pSprite_FSReelBackgroundCascade.Update();
				pSprite_FSReelBackgroundCascade.Draw();
			}
        }

		/// <summary>
		/// Runs once per cascade after the base class. It reads the cascade count for the current
		/// mode, animates cows, adds persisting and full-reel wilds, lights the cascade icon, swaps
		/// banners on cascade 1 and steps the meters and trigger sounds on cascades 3 to 9.
		/// </summary>
		protected override void UpdateCascadeBasedElements()
		{
			base.UpdateCascadeBasedElements();
			float now = PhantomUtil.PhantomGetTimeMS();
			// Free spins and base play keep separate cascade counters; every later check in this
			// method reads the count for the current mode.
			int currentCascadeNumber = m_bDoingFreeSpins ? iFreeSpinCascadeTracker : iNormalSpinCascadeTracker;
			Debug.Log("This is cascade #: " + currentCascadeNumber.ToString());
			
			// Animate Cows and UFOs
			ActivateCowsInUFOs(now);
			
			// On the first cascade only, each reel's run of wilds ending at its final stop is
			// added again to the reel's secondary strip, and the reel's symbol 0 is set to the
			// wild of the current mode's symbol set.
			if(currentCascadeNumber == 1)
			{
				int iNumberOfWildsToPersist = 0;
				
				for(int i = 0; i < iNumberOfReels; i++)
				{
					// For example, a reel whose stop and the two positions before it are wild gets
					// 3 wilds added; a reel with no wild at its stop gets none and is left alone.
					iNumberOfWildsToPersist = GetNumberOfPersistingWilds(i);
					if(iNumberOfWildsToPersist > 0)
					{
						HydraCascadingSlotReel currentToModify = pListReelSets[GetAppropriateReelSet()].GetReel(i) as HydraCascadingSlotReel;
						currentToModify.AddSymbolToSecondaryStrip(0, iNumberOfWildsToPersist);
						
						if(m_bDoingFreeSpins)
						{							
							currentToModify.slotSymbols[0] = pSymbols_Free[0];
						}
						else
						{
							currentToModify.slotSymbols[0] = pSymbols_Main[0];
						}
					}

				}
			}
			
			// Starts at index 1, so the first reel never gets a full-reel wild. The math model is
			// asked per reel with 1 for free spins and 0 for base play, and the cheat roll runs
			// only when the math model says no.
			for(int i = 1; i < iNumberOfReels; i++)
			{
				
				if(m_bDoingFreeSpins)
				{

					//PRIZE AND CHEAT PROC
					if(((InvadersPlanetMoolahMathClass)mathModel).GetShouldWeDoFullReelWild(1, i))
					{

						HydraCascadingSlotReel currentToModify = pListReelSets[1].GetReel(i) as HydraCascadingSlotReel;
						
						// A free-spin full-reel wild adds 8 wilds to the strip; the base-game
						// branch below adds 7.
						currentToModify.AddSymbolToSecondaryStrip(0, 8);
						currentToModify.slotSymbols[0] = pSymbols_Free[0];	
						
						Debug.Log("Random Full Reel Wild Activated On: " + (i+1).ToString());
					}
					//CHEAT PROC ONLY
					else if(bCHEAT_IncreaseRandomWildOdds)
                    {
                        // Range(0, 7) returns 0 to 6, so the cheat fires with a one-in-seven
                        // chance per reel per cascade.
                        if (UnityEngine.Random.Range(0, 7) == 0)
                        {
                            HydraCascadingSlotReel currentToModify = pListReelSets[1].GetReel(i) as HydraCascadingSlotReel;

                            currentToModify.AddSymbolToSecondaryStrip(0, 8);
                            currentToModify.slotSymbols[0] = pSymbols_Free[0];

                            Debug.Log("Random Full Reel Wild Activated On: " + (i + 1).ToString() + " " + "PROCCED BY CHEATING");
                        }                        
                    }
				}
				else
				{
					//PRIZE AND CHEAT PROC
					if(((InvadersPlanetMoolahMathClass)mathModel).GetShouldWeDoFullReelWild(0, i))
					{
						HydraCascadingSlotReel currentToModify = pListReelSets[0].GetReel(i) as HydraCascadingSlotReel;
						
						currentToModify.AddSymbolToSecondaryStrip(0, 7);
						currentToModify.slotSymbols[0] = pSymbols_Main[0];	
						
						Debug.Log("Random Full Reel Wild Activated On: " + (i+1).ToString());
					}
                    //CHEAT PROC ONLY
                    else if (bCHEAT_IncreaseRandomWildOdds)
                    {
                        if (UnityEngine.Random.Range(0, 7) == 0)
                        {
                            HydraCascadingSlotReel currentToModify = pListReelSets[0].GetReel(i) as HydraCascadingSlotReel;

                            currentToModify.AddSymbolToSecondaryStrip(0, 7);
                            currentToModify.slotSymbols[0] = pSymbols_Main[0];

                            Debug.Log("Random Full Reel Wild Activated On: " + (i + 1).ToString() + " " + "PROCCED BY CHEATING");
                        }

                    }


                }
			}
			
			
			// Mark icon for the current cascade
			if(currentCascadeNumber < 10)
			{
				// Cascade n lights icon n-1, so cascade 1 lights icon 0 and cascade 9 lights icon
				// 8; from cascade 10 on no icon changes.
				pSprite_BonusCascadeIcons[currentCascadeNumber-1].SetCurrentTile(1);
			}
			
			// The first cascade switches to the cascade background in free spins right away; when
			// insta spins are off, the banners cross-fade over 250 ms, from bonus to bonus-cascade
			// in free spins or from nothing to the cascade pair in base play.
			if (currentCascadeNumber == 1)
			{
				if (m_bDoingFreeSpins)
				{
					pSprite_FSReelBackground.SetFadeLevel(0f);

					pSprite_FSReelBackgroundCascade.SetFadeLevel(1f);

                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_BonusCascadeReelsInPlay_Left.QueueFade(now, 0f, 1f, 250f);
                        pSprite_BonusCascadeReelsInPlay_Right.QueueFade(now, 0f, 1f, 250f);

                        pSprite_BonusReelsInPlay_Left.QueueFade(now, 1f, 0f, 250f);
                        pSprite_BonusReelsInPlay_Right.QueueFade(now, 1f, 0f, 250f);
                    }

                }
				else
				{
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_CascadeReelsInPlay_Left.QueueFade(now, 0f, 1f, 250f);
                        pSprite_CascadeReelsInPlay_Right.QueueFade(now, 0f, 1f, 250f);
                    }
				}
			}
			
			
			// Cascade 3 starts the trigger hit and ramp-up sounds, which cascade 4,
			// ResetCascadeBasedElements and PostSpinCleanup stop.
			if(currentCascadeNumber == 3)
			{

                pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_HIT.Play();
                pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_RAMPUP.Play();

			}
			
			// Cascade 4 stops the cascade-3 sounds if they are still playing, starts the siren and
			// music loops, and starts filling the large left meter.
			if(currentCascadeNumber == 4)
			{
                if (pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_HIT.IsPlaying())
                {
                    pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_HIT.Stop();
                }

                if (pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_RAMPUP.IsPlaying())
                {
                    pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_RAMPUP.Stop();
                }


				pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_HIT.Play();
				pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_SIREN.Loop();

				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111.Loop();
				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111.Loop();

				// The end frame of the meter's current playback range sets the delay before its
				// lightning appears.
				int iNumberOfLargeCascadeMeter_Left_Animation_Frames = pSprite_CascadeMeterLarge_Left.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterLarge_Left.QueueStartAnimation(now);
                }

                // The end frame is turned into milliseconds at 16 frames per second, the rate
                // passed to SetPlaybackInfo for these meters; for example an end frame of 24 puts
                // the lightning 1500 ms later.
                now += 1000f * iNumberOfLargeCascadeMeter_Left_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterLarge_Left_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterLarge_Left_Lightning.QueueStartAnimation(now);
                }

                pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P.Loop();
			}



			if(currentCascadeNumber == 5)
			{

				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111.Loop();

				// Moves the large meter to frames 17 to 22, the part after the 0 to 17 range
				// ResetCascadeBasedElements sets, so this cascade plays the rest of its fill while
				// its lightning stops and fades out over 150 ms.
				pSprite_CascadeMeterLarge_Left.GetAnimatingTileMap().SetPlaybackInfo(17, 22, 16f, false, 0f, 0, 0);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterLarge_Left.QueueStartAnimation(now);

                    pSprite_CascadeMeterLarge_Left_Lightning.QueueStopAnimation(now);
                    pSprite_CascadeMeterLarge_Left_Lightning.QueueFade(now, 1f, 0f, 150f);

                }

                // The delay here is read from the right-bottom meter, which is also the meter that
                // starts on this cascade.
                int iNumberOfSmallCascadeMeter_Right_Middle_Animation_Frames = pSprite_CascadeMeterSmall_Right_Bottom.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Bottom.QueueStartAnimation(now);
                }

                now += 1000f * iNumberOfSmallCascadeMeter_Right_Middle_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueStartAnimation(now);
                }
            }

			if(currentCascadeNumber == 6)
			{
				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111.Loop();

				// Cascades 6 and 7 repeat the same hand-off: the previous small meter plays frames
				// 13 to 17 after its reset range of 0 to 13 and loses its lightning, then the next
				// small meter starts filling.
				pSprite_CascadeMeterSmall_Right_Bottom.GetAnimatingTileMap().SetPlaybackInfo(13, 17, 16f, false, 0f, 0, 0);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Bottom.QueueStartAnimation(now);

                    pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueStopAnimation(now);
                    pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueFade(now, 1f, 0f, 150f);
                }


                int iNumberOfSmallCascadeMeter_Right_Top_Animation_Frames = pSprite_CascadeMeterSmall_Right_Middle.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Middle.QueueStartAnimation(now);
                }

                now += 1000f * iNumberOfSmallCascadeMeter_Right_Top_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueStartAnimation(now);
                }
            }

			if(currentCascadeNumber == 7)
			{
				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111.Loop();

				pSprite_CascadeMeterSmall_Right_Middle.GetAnimatingTileMap().SetPlaybackInfo(13, 17, 16f, false, 0f, 0, 0);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Middle.QueueStartAnimation(now);

                    pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueStopAnimation(now);
                    pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueFade(now, 1f, 0f, 150f);
                }


                int iNumberOfSmallCascadeMeter_Right_Top_Animation_Frames = pSprite_CascadeMeterSmall_Right_Top.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Top.QueueStartAnimation(now);
                }

                now += 1000f * iNumberOfSmallCascadeMeter_Right_Top_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Right_Top_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterSmall_Right_Top_Lightning.QueueStartAnimation(now);
                }
            }

			// Cascade 8 starts the minor meter from its reset range and adds the last music layer;
			// the right-top meter's lightning keeps running.
			if(currentCascadeNumber == 8)
			{
				pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111.Loop();


                int iNumberOfSmallCascadeMeter_Minor_Animation_Frames = pSprite_CascadeMeterSmall_Minor.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Minor.QueueStartAnimation(now);
                }

                now += 1000f * iNumberOfSmallCascadeMeter_Minor_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Minor_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterSmall_Minor_Lightning.QueueStartAnimation(now);
                }
            }
            if(currentCascadeNumber == 9)
			{
				// Cascade 9 plays the minor meter's frames 12 to 16 after its reset range of 0 to
				// 12, stops its lightning, and starts the major meter with its lightning delayed
				// by the same end-frame rule.
				pSprite_CascadeMeterSmall_Minor.GetAnimatingTileMap().SetPlaybackInfo(12, 16, 16f, false, 0f, 0, 0);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Minor.QueueStartAnimation(now);

                    pSprite_CascadeMeterSmall_Minor_Lightning.QueueStopAnimation(now);
                    pSprite_CascadeMeterSmall_Minor_Lightning.QueueFade(now, 1f, 0f, 150f);
                }


                int iNumberOfSmallCascadeMeter_Major_Animation_Frames = pSprite_CascadeMeterSmall_Major.GetAnimatingTileMap().GetEndFrame();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Major.QueueStartAnimation(now);
                }

                now += 1000f * iNumberOfSmallCascadeMeter_Major_Animation_Frames / 16;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_CascadeMeterSmall_Major_Lightning.QueueFade(now, 0f, 1f, 0f);
                    pSprite_CascadeMeterSmall_Major_Lightning.QueueStartAnimation(now);
                }
            }
        }

		
		/// <summary>
		/// Counts consecutive wild symbols (ID 0) on a reel's strip, starting at the final stop and
		/// walking back toward lower indices; the count ends at the first symbol that is not wild.
		/// </summary>
		protected int GetNumberOfPersistingWilds(int iReel)
		{
			int persistingWilds = 0;
			int reelSlotIndex = 0;
			bool keepGoing = true;
			
			int[] reelStrip = pListReelSets[GetAppropriateReelSet()].GetReel(iReel).iReelStrip;
			int reelStopNumber = pListReelSets[GetAppropriateReelSet()].GetReel(iReel).iFinalReelStop;
			
			reelSlotIndex = reelStopNumber;
			while(keepGoing)
			{
				// Wraps past the start of the strip to index iMaxReelStop-1, so a run of wilds can
				// continue from the top of the strip.
				if(reelSlotIndex < 0)
				{
					reelSlotIndex = pListReelSets[GetAppropriateReelSet()].GetReel(iReel).iMaxReelStop-1;
				}
				
				// For example, with a final stop of 1 and a strip holding 0, 0 at indices 1 and 0
				// and a 3 at the last index, the walk counts two wilds, wraps, reads the 3 and
				// returns 2.
				if(reelStrip[reelSlotIndex] == 0)
				{
					persistingWilds++;
				}
				else
				{
					keepGoing = false;	// Hit the first non-wild symbol in the reel stop
				}
				reelSlotIndex--;
			}
			return persistingWilds;
		}
		
		/// <summary>
		/// Puts every cascade-driven element back to its pre-spin state: icons unlit, trigger
		/// sounds stopped, meters returned to their first playback segment, lightning hidden, and
		/// backgrounds and banners set for the current mode.
		/// </summary>
		protected override void ResetCascadeBasedElements()
		{
			base.ResetCascadeBasedElements();
			float now = PhantomUtil.PhantomGetTimeMS();
			// Set all cascade icons to off:
			for(int i = 0; i < pSprite_BonusCascadeIcons.Length; i++)
			{
				pSprite_BonusCascadeIcons[i].SetCurrentTile(0);
			}
			
			if(pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P.IsPlaying())
			{
                pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P.Stop();
			}

            pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_HIT.Stop();
            pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_RAMPUP.Stop();
            pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_HIT.Stop();
            pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_SIREN.Stop();

            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111.Stop();




            // These ranges are the first segments that UpdateCascadeBasedElements later moves
            // forward, for example 0 to 17 then 17 to 22 for the large meter; they are reset even
            // with insta spins on, while the queued stops and fades are not.
            pSprite_CascadeMeterLarge_Left.GetAnimatingTileMap().SetPlaybackInfo(0, 17, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterLarge_Left.QueueStopAnimation(now);

                pSprite_CascadeMeterLarge_Left_Lightning.QueueStopAnimation(now);
                // The fade runs from the lightning's current level to 0 with no duration, which
                // hides it at once whatever its state.
                pSprite_CascadeMeterLarge_Left_Lightning.QueueFade(now, pSprite_CascadeMeterLarge_Left_Lightning.GetFadeLevel(), 0f, 0f);
            }

            pSprite_CascadeMeterSmall_Right_Top.GetAnimatingTileMap().SetPlaybackInfo(0, 13, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterSmall_Right_Top.QueueStopAnimation(now);

                pSprite_CascadeMeterSmall_Right_Top_Lightning.QueueStopAnimation(now);
                pSprite_CascadeMeterSmall_Right_Top_Lightning.QueueFade(now, pSprite_CascadeMeterSmall_Right_Top_Lightning.GetFadeLevel(), 0f, 0f);
            }

            pSprite_CascadeMeterSmall_Right_Middle.GetAnimatingTileMap().SetPlaybackInfo(0, 13, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterSmall_Right_Middle.QueueStopAnimation(now);

                pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueStopAnimation(now);
                pSprite_CascadeMeterSmall_Right_Middle_Lightning.QueueFade(now, pSprite_CascadeMeterSmall_Right_Middle_Lightning.GetFadeLevel(), 0f, 0f);
            }

            pSprite_CascadeMeterSmall_Right_Bottom.GetAnimatingTileMap().SetPlaybackInfo(0, 13, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterSmall_Right_Bottom.QueueStopAnimation(now);

                pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueStopAnimation(now);
                pSprite_CascadeMeterSmall_Right_Bottom_Lightning.QueueFade(now, pSprite_CascadeMeterSmall_Right_Bottom_Lightning.GetFadeLevel(), 0f, 0f);
            }

            pSprite_CascadeMeterSmall_Major.GetAnimatingTileMap().SetPlaybackInfo(0, 12, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterSmall_Major.QueueStopAnimation(now);

                pSprite_CascadeMeterSmall_Major_Lightning.QueueStopAnimation(now);
                pSprite_CascadeMeterSmall_Major_Lightning.QueueFade(now, pSprite_CascadeMeterSmall_Major_Lightning.GetFadeLevel(), 0f, 0f);
            }

            pSprite_CascadeMeterSmall_Minor.GetAnimatingTileMap().SetPlaybackInfo(0, 12, 16f, false, 0f, 0, 0);

            if (!bInstaSpinsEnabled)
            {
                pSprite_CascadeMeterSmall_Minor.QueueStopAnimation(now);

                pSprite_CascadeMeterSmall_Minor_Lightning.QueueStopAnimation(now);
                pSprite_CascadeMeterSmall_Minor_Lightning.QueueFade(now, pSprite_CascadeMeterSmall_Minor_Lightning.GetFadeLevel(), 0f, 0f);
            }

            // Sets fade levels directly, in place of queueing them, so the mode's plain background
            // and banners are right before the next spin begins.
            if (m_bDoingFreeSpins)
			{
				pSprite_FSReelBackground.SetFadeLevel(1f);

				pSprite_FSReelBackgroundCascade.SetFadeLevel(0f);

				pSprite_BonusCascadeReelsInPlay_Left.SetFadeLevel(0f);
				pSprite_BonusCascadeReelsInPlay_Right.SetFadeLevel(0f);

				pSprite_BonusReelsInPlay_Left.SetFadeLevel(1f);
				pSprite_BonusReelsInPlay_Right.SetFadeLevel(1f);
			}
			else
			{
				pSprite_BSReelBackground.SetFadeLevel(1f);

				pSprite_BSReelBackgroundCascade.SetFadeLevel(0f);

				pSprite_CascadeReelsInPlay_Left.SetFadeLevel(0f);
				pSprite_CascadeReelsInPlay_Right.SetFadeLevel(0f);
			}

		}

        /// <summary>
        /// Keeps the base decision when it already triggers. Otherwise a math-model random roll, or
        /// the FS-odds cheat being on, still triggers, and either one marks the round as randomly
        /// triggered.
        /// </summary>
        protected override bool ShouldFireFreeSpinBonus(int iNumberOfCascades)
        {
            bool ShouldTrigger = base.ShouldFireFreeSpinBonus(iNumberOfCascades);

            

            if(ShouldTrigger == false)
            {

                if (((InvadersPlanetMoolahMathClass)mathModel).GetShouldWeDoRandomFreeSpins())
                {
                    ShouldTrigger = true;
                    bTriggeredThroughRandomBonus = true;

                }
                else if (bCHEAT_IncreaseRandomFSOdds)
                {
                    ShouldTrigger = true;
                    bTriggeredThroughRandomBonus = true;
                }
            }

            return ShouldTrigger;
        }
		
		/// <summary>
		/// Blocks skill stops while the skill-stop timer sprite has queued actions and otherwise
		/// uses the base rule.
		/// </summary>
		public override bool OkayToDoSkillStop()
		{
			if (pSprite_SkillStopTimer.ActionsComplete())
			{
				return base.OkayToDoSkillStop();
			}
			
			return false;
		}

		/// <summary>
		/// After the base stores the new bet, rewrites both meter strings as bet per line × 50 ×
		/// 100 and × 400, the same as total bet × 100 and × 400; for example 1 per line gives 5000
		/// and 20000 pennies.
		/// </summary>
		public override void SetBetPerLine(long lNewBetPerLineAmount)
		{
			base.SetBetPerLine(lNewBetPerLineAmount);
			
			string sMajorJackpot 					= PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_iBetPerLine * 50 * 100, m_iBetPerLine >= 100, true);
            string sMinorJackpot 					= PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_iBetPerLine * 50 * 400, m_iBetPerLine >= 100, true);
            pSprite_MajorProgressive_Text.SetText(sMinorJackpot);
			pSprite_MinorProgressive_Text.SetText(sMajorJackpot);
		}

		/// <summary>
		/// Queues the visuals for the bonus step that has just started, unless insta spins are on,
		/// and ends each sequence with a dummy action on pSprite_DummyTimer that UpdateBonus waits
		/// for before moving on.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			float now = PhantomUtil.PhantomGetTimeMS();

			if (GetCurrentBonusID() == 93)
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_TallyBackground.QueueFade(now, 0f, 1f, 0f);
					pAssetMap_IPM.pSample_ANNOUNCER_BONUS_MOOLAH_1.Play();
					// A randomly triggered round shows a fixed 7; a cascade trigger asks the math
					// model for the free spins due for the base-game cascade count.
					string fsToShow = bTriggeredThroughRandomBonus ? "7" : this.mathModel.GetNumberOfInitialFreeSpins(iNormalSpinCascadeTracker).ToString();
					pSprite_NumberOfFreeSpinsEarned.SetText(fsToShow);
					pSprite_NumberOfFreeSpinsEarned.QueueFade(now, 0f, 1f, 0f);
					
					// Fewer than 8 base cascades show only the free-plays caption; 8 or more also
					// show the credits caption and the jackpot from CalculateJackpotWinnings.
					if (iNormalSpinCascadeTracker < 8)
					{
						pSprite_FreePlaysAwarded.QueueFade(now, 0f, 1f, 0f);
					}
					else
					{
						pSprite_FreePlaysAnd.QueueFade(now, 0f, 1f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 0f, 1f, 0f);
						
						string jackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.CalculateJackpotWinnings(), m_iBetPerLine >= 100, true);
						pSprite_JackpotEarned.SetText(jackpotString);
						pSprite_JackpotEarned.QueueFade(now, 0f, 1f, 0f);
					}
					// The tally stays up 4000 ms, then the flash fades in over 250 ms and the
					// tally sprites vanish 200 ms later, while the flash fades back out over 250
					// ms.
					now += 4000;
					
					pSprite_ScreenFlash.QueueFade(now, 0f, 1f, 250f);
					now += 200;
					
					pSprite_TallyBackground.QueueFade(now, 1f, 0f, 0f);
					pSprite_NumberOfFreeSpinsEarned.QueueFade(now, 1f, 0f, 0f);
					if (iNormalSpinCascadeTracker < 8)
					{
						pSprite_FreePlaysAwarded.QueueFade(now, 1f, 0f, 0f);
					}
					else
					{
						pSprite_FreePlaysAnd.QueueFade(now, 1f, 0f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 1f, 0f, 0f);
						pSprite_JackpotEarned.QueueFade(now, 1f, 0f, 0f);
					}
					
					
					
					pSprite_ScreenFlash.QueueFade(now, 1f, 0f, 250f);

					
					// Queued at the final time in the sequence, so ActionsComplete on the dummy
					// timer turns true only after the tally is gone.
					pSprite_DummyTimer.QueueDummyAction(now, 0);
				}

			}
			else if (GetCurrentBonusID() == 95)
			{
				if (!bInstaSpinsEnabled)
				{
					pAssetMap_IPM.pSample_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1.Play();
					
					pSprite_TallyBackground.QueueFade(now, 0f, 1f, 0f);
					
					// Same layout driven by the free-spin cascade count, with the math model's
					// retrigger count and a 2000 ms hold and no flash.
					pSprite_NumberOfFreeSpinsEarned.SetText(this.mathModel.GetNumberOfRetriggerFreeSpins(iFreeSpinCascadeTracker).ToString());
					pSprite_NumberOfFreeSpinsEarned.QueueFade(now, 0f, 1f, 0f);
					
					if (iFreeSpinCascadeTracker < 8)
					{
						pSprite_FreePlaysAwarded.QueueFade(now, 0f, 1f, 0f);
					}
					else
					{
						pSprite_FreePlaysAnd.QueueFade(now, 0f, 1f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 0f, 1f, 0f);
						
						string jackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.CalculateJackpotWinnings(), m_iBetPerLine >= 100, true);
						pSprite_JackpotEarned.SetText(jackpotString);
						pSprite_JackpotEarned.QueueFade(now, 0f, 1f, 0f);
					}
					now += 2000;
					
					pSprite_TallyBackground.QueueFade(now, 1f, 0f, 0f);
					pSprite_NumberOfFreeSpinsEarned.QueueFade(now, 1f, 0f, 0f);
					
					
					if (iFreeSpinCascadeTracker < 8)
					{
						pSprite_FreePlaysAwarded.QueueFade(now, 1f, 0f, 0f);
					}
					else
					{
						pSprite_FreePlaysAnd.QueueFade(now, 1f, 0f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 1f, 0f, 0f);
						pSprite_JackpotEarned.QueueFade(now, 1f, 0f, 0f);
					}


					pSprite_DummyTimer.QueueDummyAction(now, 0);
				}

			}
			else if (GetCurrentBonusID() == 96)
			{
				if (!bInstaSpinsEnabled)
				{
					// The outro tally shows only when the celebration manager says a big win
					// should fire, displaying the manager's current value for 2250 ms; otherwise
					// the dummy action is queued at the current time and the step can end at once.
					if (((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).CheckIfShouldFireBigWin())
					{
						pAssetMap_IPM.pSample_ANNOUNCER_BONUS_OUTRO_1.Play();
						pSprite_Congratulations.QueueFade(now, 0f, 1f, 0f);
						
						pSprite_TallyBackground.QueueFade(now, 0f, 1f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 0f, 1f, 0f);
						
						string jackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pSlotCelebrationManager.GetCurrentValue(), m_iBetPerLine >= 100, true);
						
						
						pSprite_JackpotEarned.SetText(jackpotString);
						pSprite_JackpotEarned.QueueFade(now, 0f, 1f, 0f);
						now += 2250;
						
						pSprite_Congratulations.QueueFade(now, 1f, 0f, 0f);
						
						pSprite_TallyBackground.QueueFade(now, 1f, 0f, 0f);
						pSprite_CreditsAwarded.QueueFade(now, 1f, 0f, 0f);
						pSprite_JackpotEarned.QueueFade(now, 1f, 0f, 0f);
					}

					pSprite_DummyTimer.QueueDummyAction(now, 0);
				}

				
			}
			else if (GetCurrentBonusID() == 94)
			{
				if (!bInstaSpinsEnabled)
				{
					// Flashes the screen over 250 ms, then fades out both pairs of bonus banners
					// over 250 ms while the flash fades back out.
					pSprite_ScreenFlash.QueueFade(now, 0f, 1f, 250f);
					now += 250;
					
					pSprite_BonusReelsInPlay_Left.QueueFade(now, 1f, 0f, 250f);
					pSprite_BonusReelsInPlay_Right.QueueFade(now, 1f, 0f, 250f);

					pSprite_BonusCascadeReelsInPlay_Left.QueueFade(now, 1f, 0f, 250f);
					pSprite_BonusCascadeReelsInPlay_Right.QueueFade(now, 1f, 0f, 250f);
					
					pSprite_ScreenFlash.QueueFade(now, 1f, 0f, 250f);

					
					pSprite_DummyTimer.QueueDummyAction(now, 0);
				}

			}
			
		}

        /// <summary>
        /// Both free-spin exit transitions take no time.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {

            return 0f;

        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {

            return 0f;

        }


        /// <summary>
        /// Pays 100 times the total bet when the current mode's cascade count is exactly 8 and 400
        /// times from 9 upward, else 0; for example a total bet of 100 gives 10000 or 40000. Each
        /// call with 8 or more cascades also broadcasts special event 0 with increment 1.
        /// </summary>
        public long CalculateJackpotWinnings()
		{
			long iPayout = 0;
			int currentCascadeNumber = m_bDoingFreeSpins ? iFreeSpinCascadeTracker : iNormalSpinCascadeTracker;
			
			if (currentCascadeNumber >= 8)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				Debug.Log("Achievement Broadcast: #24 Get 8 or more cascades.  Special Event, ID = 0, Incr. = 1");
			}

			if(currentCascadeNumber == 8)
			{
				iPayout = GetTotalBetAmount(false) * 100;
			}
			else if(currentCascadeNumber >= 9)
			{
				iPayout = GetTotalBetAmount(false) * 400;
			}
			
			return iPayout;
			
		}

		/// <summary>
		/// Adds the jackpot for the trigger's cascade count to the spin win and to the celebration
		/// accumulator; the main trigger also adds it to iFreeSpinWinOffset, and the retrigger
		/// skips the accumulator when it is 0.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			if (GetCurrentBonusID() == (int)BonusIDs.invaders_from_planet_moolah_freespins_main)
			{
				long winAmount = 0;
				winAmount = CalculateJackpotWinnings();
				
				iFreeSpinWinOffset += winAmount;
				lSpinWinAmount += winAmount;
				
				((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddWinningsToAccumulator(winAmount, 0.0f);
				
			}
			else if (GetCurrentBonusID() == (int)BonusIDs.invaders_from_planet_moolah_freespins_retrigger)
			{
				long winAmount = 0;
				winAmount = CalculateJackpotWinnings();

                lSpinWinAmount += winAmount;

				if(winAmount > 0)
				{
					((InvadersPlanetMoolahCelebrations)pSlotCelebrationManager).AddWinningsToAccumulator(winAmount, 0.0f);
				}
			}
		}

		/// <summary>
		/// Polled while a bonus is active; for each listed bonus ID it waits until the dummy
		/// timer's queued sequence has finished, then changes backgrounds or music as needed and
		/// calls CheckPayoutStatus.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			if (GetCurrentBonusID() == (int)BonusIDs.invaders_from_planet_moolah_freespins_main)
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					pSprite_BSReelBackground.SetFadeLevel(0f);
					pSprite_BSReelBackgroundCascade.SetFadeLevel(0f);

					pSlotCelebrationManager.StartFreeSpinMusic();
					ResetCascadeBasedElements();
                    CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == (int)BonusIDs.invaders_from_planet_moolah_bigwincelebration)
			{
                if(pSprite_DummyTimer.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
			}			
			else if (GetCurrentBonusID() == (int)BonusIDs.invaders_from_planet_moolah_bigbonustrigger)
			{
                if (pSprite_DummyTimer.ActionsComplete())
				{
					pSprite_BSReelBackground.SetFadeLevel(1f);
					pSprite_FSReelBackground.SetFadeLevel(0f);
					pSprite_FSReelBackgroundCascade.SetFadeLevel(0f);

					// Stop Music Here
					pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// After the base queues its rounds, a spin with no winning lines, no free spins played yet
		/// and no random trigger so far may still get a random free-play round, added as a
		/// transition-in followed by the free spins when the math model's random roll says so.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			// Add a Trans in for Free Spins if 0 wins were hit
			
			PhantomArrayList<WinningLineInfo> CompositePaylineList = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount((GetTotalFeatureBet() > 0)), m_iBetPerLine, m_bDoingFreeSpins);
			
			if(CompositePaylineList.Size() < 1 && !bHaveDoneFreeSpins && !bTriggeredThroughRandomBonus)
			{
                //PRIZE OR CHEAT PROC
                if (((InvadersPlanetMoolahMathClass)mathModel).GetShouldWeDoRandomFreeSpins()){

                    bTriggeredThroughRandomBonus = true;
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue, ((InvadersPlanetMoolah96Percent)this.mathModel).GetNumberOfRandomlyTriggeredFreeSpins());
					Debug.Log("We're entering a random free spin round!");

                //CHEAT PROC
                }else
                {
                    bTriggeredThroughRandomBonus = true;
                    if (bCHEAT_IncreaseRandomFSOdds && UnityEngine.Random.Range(0, 10) == 0)
                    {
                        AddTransInBonusToQueue(theQueue);
                        AddFreeSpinsBonusToQueue(theQueue, ((InvadersPlanetMoolah96Percent)this.mathModel).GetNumberOfRandomlyTriggeredFreeSpins());
                        Debug.Log("We're entering a random free spin round! PROC'ED BY CHEATING");
                    }
                }
			}
		}

		/// <summary>
		/// The main free-spin trigger shows for 1000 ms and bonus 94 for 500 ms, other IDs use the
		/// base time, and insta spins cut every one of them to 10.
		/// </summary>
		protected override float GetTimeToShowTriggered(int iBonusID)
		{
			float timeToShow = 0;
			
			switch (iBonusID) 
			{
				case (int)BonusIDs.invaders_from_planet_moolah_freespins_main:
				{
					timeToShow = 1000;
					break;
				}
				case(94):
				{
					timeToShow = 500;
					break;
				}
				default:
				{
					timeToShow = base.GetTimeToShowTriggered(iBonusID);
					break;
				}
			}
			return bInstaSpinsEnabled ? 10 : timeToShow;
		}

		/// <summary>
		/// A randomly triggered round always passes 4 as the cascade count to the base, whatever
		/// number the caller gave.
		/// </summary>
		protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iNumberOfCascades)
		{
			if (bTriggeredThroughRandomBonus == true)
			{
				iNumberOfCascades = 4;
			}			

			base.AddFreeSpinsBonusToQueue(theQueue, iNumberOfCascades);
		}
		

		/// <summary>
		/// Cow and UFO hovering runs only when insta spins are off.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();

			if (!bInstaSpinsEnabled)
			{
				UpdateHoveringCows(PhantomUtil.PhantomGetTimeMS());
			}

            
        }
        
        
		/// <summary>
		/// For each reel whose hover timer is idle, queues a bob: cow, UFO and glow move up by the
		/// same random amount and back, then a dummy action marks the end so the next call starts
		/// another bob.
		/// </summary>
		protected void UpdateHoveringCows(float fTime)
		{
			// If timer is dummy timer, re-animate.
			
			bool[] recalculateHover = new bool[5];
			for(int i = 0; i < 5; i++)
			{
				if(pSprite_CowHoverTimer[i].ActionsComplete())
				{
					recalculateHover[i] = true; 
				}				
			}
			
			for(int i = 0; i < 5; i++)
			{
				if(recalculateHover[i])
				{
					// Range(4, 16) gives 4 to 15, so the lift is between 4/760 and 15/760 of the
					// screen height.
					float fRandom = (float)UnityEngine.Random.Range(4, 16) / 760;
					
					float cowsUFOTime = fTime ;

					PhantomPoint cowsInitialPosition = (pAssetMap_IPM.coordLoader_Invaders.GetRect("Cow0" + (i+1).ToString())).Center();
					PhantomPoint cowsShiftedPosition = new PhantomPoint(cowsInitialPosition.x, cowsInitialPosition.y - fRandom);

					PhantomPoint ufoInitialPosition = (pAssetMap_IPM.coordLoader_Invaders.GetRect("CowUFO_Reel" + (i+1).ToString())).Center();
					PhantomPoint ufoShiftedPosition = new PhantomPoint(ufoInitialPosition.x, ufoInitialPosition.y - fRandom);

					PhantomPoint fxInitialPosition = (pAssetMap_IPM.coordLoader_Invaders.GetRect("UFOGreenFX_Reel" + (i+1).ToString())).Center();
					PhantomPoint fxShiftedPosition = new PhantomPoint(fxInitialPosition.x, fxInitialPosition.y - fRandom);

					// Both legs start from the fixed rects, not the sprites' current positions, so
					// the three sprites of a reel stay lined up.
					pSprite_Cows[i].QueueMoveAtSpeed(cowsUFOTime, cowsInitialPosition, cowsShiftedPosition, .01f);
					pSprite_UFOs[i].QueueMoveAtSpeed(cowsUFOTime, ufoInitialPosition, ufoShiftedPosition, .01f);
					pSprite_UFO_FX_Green[i].QueueMoveAtSpeed(cowsUFOTime, fxInitialPosition, fxShiftedPosition, .01f);

					// Each leg lasts lift / 0.00001 ms; a lift of 8/760 gives about 1053 ms up and
					// the same down, and the longest lift, 15/760, about 1974 ms.
					cowsUFOTime += (cowsInitialPosition.y - cowsShiftedPosition.y)/.00001f;

					pSprite_Cows[i].QueueMoveAtSpeed(cowsUFOTime, cowsShiftedPosition, cowsInitialPosition, .01f);
					pSprite_UFOs[i].QueueMoveAtSpeed(cowsUFOTime, ufoShiftedPosition, ufoInitialPosition, .01f);
					pSprite_UFO_FX_Green[i].QueueMoveAtSpeed(cowsUFOTime, fxShiftedPosition, fxInitialPosition, .01f);
					
					cowsUFOTime += (cowsInitialPosition.y - cowsShiftedPosition.y)/.00001f;

					pSprite_CowHoverTimer[i].QueueDummyAction(cowsUFOTime, 0f);
				}
			}
		}
		
		/// <summary>
		/// Uses the current winning lines to choose how many distinct cows animate (the longest
		/// winning symbol count) and how many glows turn purple (one per line with a paying wild,
		/// at most 2), plays a cow sound and a flash sound, and queues a 1200 ms glow under each
		/// chosen cow.
		/// </summary>
		protected void ActivateCowsInUFOs(float fTime)
		{
			int highestReelHit = 0;
			bool[] cowsToAnimate = new bool[5];
			int numberOfWildsToContainPurpleFX = 0;
			
			// Find highest reel hit;
			PhantomArrayList<WinningLineInfo> CompositePaylineList = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount((GetTotalFeatureBet() > 0)), m_iBetPerLine, m_bDoingFreeSpins);
			
			// Reads the dummy paylines for the current bet and mode, so the cow count follows the
			// same line wins the base evaluation sees.
			for(int i = 0; i < CompositePaylineList.Size(); i++)
			{	
				if (CompositePaylineList[i].winningSymbolCount > highestReelHit)
				{
					highestReelHit = CompositePaylineList[i].winningSymbolCount;
				}
				
				if (CompositePaylineList[i].ContainsAPayingWildSymbol())
				{
					numberOfWildsToContainPurpleFX++;
					if (numberOfWildsToContainPurpleFX > 2)
					{
						numberOfWildsToContainPurpleFX = 2;
					}
				}
			}

			// Each pass keeps drawing reels 0 to 4 until it finds one not yet marked, so for
			// example a 3-symbol win marks three different cows.
			for(int i = 0; i < highestReelHit; i++) 
			{
				int randomIndex = UnityEngine.Random.Range(0, 5);
				bool positionFound = false;
				do 
				{
					if (!cowsToAnimate[randomIndex]) 
					{
						cowsToAnimate[randomIndex] = true;
						positionFound = true;
					}
					randomIndex = UnityEngine.Random.Range(0, 5);
				} while (!positionFound);
			}
			
			// Range(0, 20) picks index 0 to 19, so pSample_Cows needs at least 20 entries.
			if (numberOfWildsToContainPurpleFX > 0)
			{
				pAssetMap_IPM.pSample_Cows[UnityEngine.Random.Range(0, 20)].Play();
			}
			
			// Cascade counts 0 to 3 index pSample_GreenFlash directly; 4 and above all play the
			// single fourth-level sample.
			if(m_bDoingFreeSpins)
			{
				if(iFreeSpinCascadeTracker < 4)
				{
					pAssetMap_IPM.pSample_GreenFlash[iFreeSpinCascadeTracker].Play();
				}
				
				else 
				{
					pAssetMap_IPM.pSample_GREEN_FLASH_4.Play();
				}
			}
			
			else
			{
				if(iNormalSpinCascadeTracker < 4)
				{
					pAssetMap_IPM.pSample_GreenFlash[iNormalSpinCascadeTracker].Play();
				}
				else 
				{
					pAssetMap_IPM.pSample_GREEN_FLASH_4.Play();
				}
			}
			
			float timeToShowGreenFX = 1200;
			
			for(int i = 0; i < 5; i++)
			{
				float tempFloat = fTime;
				
				if(cowsToAnimate[i])
				{
					if (!bInstaSpinsEnabled)
					{
						pSprite_Cows[i].QueueStartAnimation(tempFloat);
					}
					
					// Range(i, 5) == i succeeds with chance 1 in (5 − i), so cow 0 turns purple
					// one time in five and cow 4 always does while purple glows remain.
					if(UnityEngine.Random.Range(i, 5) == i && numberOfWildsToContainPurpleFX > 0)
					{
						pSprite_UFO_FX_Green[i].CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_Purple_FX);
						numberOfWildsToContainPurpleFX--;
					}
					else
					{
						pSprite_UFO_FX_Green[i].CreateFromAnimatingTileMap(pAssetMap_IPM.pAnimTileMap_Green_FX);
					}

					if (!bInstaSpinsEnabled)
					{
						pSprite_UFO_FX_Green[i].QueueFade(tempFloat, 0f, 1f, 0f);
						pSprite_UFO_FX_Green[i].QueueStartAnimation(tempFloat);
					}

					// The glow fades in, plays, then stops and fades out 1200 ms later; with insta
					// spins on, the tile map is still swapped but nothing is queued.
					tempFloat += timeToShowGreenFX;

					if (!bInstaSpinsEnabled)
					{
						pSprite_UFO_FX_Green[i].QueueStopAnimation(tempFloat);
						pSprite_UFO_FX_Green[i].QueueFade(tempFloat, 1f, 0f, 0f);
					}
				}
			}
			
		}

        /// <summary>
        /// Clears the random-trigger flag only outside free spins, so it stays set for InitBonus
        /// and AddFreeSpinsBonusToQueue while the round it started is running.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            if (!m_bDoingFreeSpins)
            {
                bTriggeredThroughRandomBonus = false;
            }
        }

        /// <summary>
        /// In base play, picks one of three messages at random and sets reel set 0's encouragement
        /// text; the first case returns "Good Luck" but sets a different line on the reel set. In
        /// free spins it returns a fixed string and sets nothing.
        /// </summary>
        public override string GetEncouragementText()
        {
            string encouragementText = string.Empty;
            int r = UnityEngine.Random.Range(0, 3);

			if(!m_bDoingFreeSpins)
			{
				if(r == 0)
				{
					encouragementText = "Good Luck";
					pListReelSets[0].SetEncouragementMessage("z Is Wild For All Symbols");
				}
				else if(r == 1)
				{
					encouragementText = "4 or more consecutive cascades trigger the Free Play Bonus!";
					pListReelSets[0].SetEncouragementMessage(encouragementText);
				}
				else if(r == 2)
				{
					encouragementText = "8 or more cascades award Free Plays and credits!";
					pListReelSets[0].SetEncouragementMessage(encouragementText);
				}
			}
			else
			{
				encouragementText = "Bonus Reels In Play";
			}
			
			return encouragementText;
		}		
		
		/// <summary>
		/// Stops the cascade trigger sounds and music layers once a spin ends, in case a cascade
		/// count of 3 or more left them playing.
		/// </summary>
		protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            
            
            pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_HIT.Stop();
            pAssetMap_IPM.pSample_IPM_3RD_TRIGGER_RAMPUP.Stop();
            pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_HIT.Stop();
            pAssetMap_IPM.pSample_IPM_4TH_TRIGGER_SIREN.Stop();

            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111.Stop();
            pAssetMap_IPM.pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111.Stop();
        }

        /// <summary>
        /// Stops the ambient loops started in InitPostAssetVariables before the base teardown runs.
        /// </summary>
        public override void OnDestroy()
        {
            pAssetMap_IPM.pSample_AMBIENCE_BIRDS.Stop();
            pAssetMap_IPM.pSample_AMBIENCE_COUNTRY.Stop();
            pAssetMap_IPM.pSample_AMBIENCE_COWS.Stop();
            pAssetMap_IPM.pSample_BACKGROUND_SOUNDS.Stop();

            base.OnDestroy();
        }
    }
}
