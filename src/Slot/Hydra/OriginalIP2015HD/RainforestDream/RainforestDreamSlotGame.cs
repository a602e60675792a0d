/*
 * Runs a five-reel, 40-line slot game on top of OriginalIPSlotGame2015HD: the base class's init
 * stages call in here to build the asset map, math model, symbols, reel sets (main, free and
 * monsoon), sprites, sounds, paycharts and celebrations, and InitPostAssetVariables then builds
 * the feature objects, which need those reel sets and the math model to exist already. Each landed
 * reel stops the next reel and queues wild and bonus-landing effects. The pre-pay queue chooses
 * monsoon, free-spin entry or a free-spin respin, and the post-pay queue adds the exit transition.
 * InitBonus starts the chosen feature, and UpdateBonus polls it until it completes and then calls
 * CheckPayoutStatus. Shared state is the free-spin flag, which selects the reel set through
 * GetAppropriateReelSet, and iBonusLandingCount, which is cleared every spin.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
	using UnityEngine;

	using System.Xml.XPath;

	using System;

	public class RainforestDreamSlotGame : OriginalIPSlotGame2015HD
	{
		// ASSET MAPS
		private RainforestDreamAssetMap assetMap_RainforestDream;

		/// <summary>
		/// The reel-plate ambience particle starts at init and never stops. The free-game one
		/// starts at transition-in and stops at transition-out.
		/// </summary>
		private PhantomSprite pSprite_ReelplateAmbience = new PhantomSprite ();
		private PhantomSprite pSprite_FreeGameAmbience = new PhantomSprite ();

		private PhantomSprite pSprite_ReelSet = new PhantomSprite ();

		/// <summary>
		/// One sprite per payline position 0 to 4. HandleWinningLine shows them over wilds, and
		/// during free spins each one also serves as the sound source for its reel's wild-trigger
		/// sound.
		/// </summary>
		private PhantomSprite[] pSprites_WildAnim = new PhantomSprite[5];

		private RainforestDreamFullReelWildReplication rfd_ReplicationFeature;

		private RainforestDreamMonsoon rfd_MonsoonFeature;
		private BonusInformation pBonusInfo_MonsoonBonus;
		
		private RainforestDreamTransitionIn rfd_TransitionIn;
		private BonusInformation pBonusInfo_TransitionInBonus;
		private BonusInformation pBonusInfo_RainforestDreamFreeSpins;

		/// <summary>
		/// One effect for each of the three ordered bonus landings, on reel 0, then reel 2, then
		/// reel 4. The current index is iBonusLandingCount.
		/// </summary>
		private PhantomSprite[] pSprites_BonusLanding = new PhantomSprite[3];

		private RainforestDreamRespinFeature rfd_RespinFeature;
		private BonusInformation pBonusInfo_RainforestDreamFreeSpinRespin;

		private RainforestDreamTransitionOut rfd_TransitionOut;
		private BonusInformation pBonusInfo_TransitionOutBonus;

		/// <summary>
		/// Built in Awake with the range (0, 5). Its next index picks the entry of
		/// pSamples_WildTrig to play.
		/// </summary>
		private RandomWithoutRepeat rwor_WildLanding;

		private PhantomSample pSample_JungleAmbience;

		public HydraSymbol[] pSymbols_Main = new HydraSymbol[15];
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[15];

		/// <summary>
		/// Overwritten on every GetHandlerFunctionForReelSet call. It holds the delegate returned
		/// most recently.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent handler;

		/// <summary>
		/// Number of bonus-landing effects already played this spin, from 0 to 3.
		/// ResetSpinBasedVariables sets it back to 0.
		/// </summary>
		private int iBonusLandingCount;

		/// <summary>
		/// Constructor
		/// </summary>
		public RainforestDreamSlotGame ()
		{
		}
		
		public override void Awake ()
		{
			// Created before base.Awake runs, so it already exists for anything that call leads
			// to.
			rwor_WildLanding = new RandomWithoutRepeat (0, 5);
			base.Awake ();
		}
		
		/// <summary>
		/// Returns the unique slot name.
		/// </summary>
		/// <returns>The slot name.</returns>
		public override string GetSlotName ()
		{
			return "Rainforest Dream";
		}
		
		/// <summary>
		/// Initialize all variables that are declared as assetMaps.
		/// </summary>
		protected override void InitializeAssetMaps ()
		{
			// A static setting shared by every HydraReelSlotGame instance. It is written before
			// the base asset maps are built.
			HydraReelSlotGame.CONFIG_GraphicsMode = 2;

			base.InitializeAssetMaps ();
			
			// Built from the atlas loaded by the base call. It is registered with the manager so
			// that it is loaded alongside the base maps.
			assetMap_RainforestDream = new RainforestDreamAssetMap (atlas);
			
			assetMapManager.Add (assetMap_RainforestDream);
		}

		public override void InitPreAssetVariables ()
		{
			base.InitPreAssetVariables ();

			// Every line is always bet. The bet count equals the line count and reaches each reel
			// set through SetPaylinesBetCount.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}
		
		/// <summary>
		/// Initialize all variables that are declared as PhantomTextures.
		/// </summary>
		public override void InitPhantomTextures ()
		{
			base.InitPhantomTextures ();

			// Both plate drawables are plain white boxes. The visible plate art comes from the
			// animated sprites built in InitPhantomSprites.
			reelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
			freeSpinReelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
		}
		
		public override void InitPhantomSprites ()
		{
			base.InitPhantomSprites ();
			
			spriteReelPlate = new PhantomSprite ();
			spriteReelPlate.CreateFromAnimatingTileMap (assetMap_RainforestDream.pAEComp_ReelPlate);
			spriteReelPlate.SetMidPositionXY (0.5f, 0.5f);

			// The free-spin plate reuses the same composition and is centred on the first base
			// coordinate. It starts fully transparent, so nothing shows until something fades it
			// in.
			spriteFreeSpinReelPlate = new PhantomSprite ();
			spriteFreeSpinReelPlate.CreateFromAnimatingTileMap (assetMap_RainforestDream.pAEComp_ReelPlate);
			spriteFreeSpinReelPlate.SetMidPosition (pList_HydraBaseCoords [0].Center ());
			spriteFreeSpinReelPlate.SetFadeLevel (0.0f);

			pSprite_ReelSet.CreateFromAnimatingTileMap (assetMap_RainforestDream.pAEComp_ReelFrames);
			pSprite_ReelSet.SetMidPositionXY ( 0.5f, 0.5f );

			pSprite_ReelplateAmbience.CreateFromParticleSystem (assetMap_RainforestDream.pPart_BackgroundAmbient);
			pSprite_ReelplateAmbience.SetMidPositionXY ( 0.5f, 0.5f );
			// Only this ambience is started here. The rain ambience waits for InitBonus on
			// transition-in.
			pSprite_ReelplateAmbience.QueueStartAnimation (PhantomUtil.PhantomGetTimeMS());

			pSprite_FreeGameAmbience.CreateFromParticleSystem (assetMap_RainforestDream.pPart_BonusRainFall);
			pSprite_FreeGameAmbience.SetMidPositionXY ( 0.5f, 0.5f );

			// Each wild and bonus-landing sprite starts hidden at fade level 0. Nothing shows
			// until a queued fade raises it.
			for (int i = 0; i < 5; i++) 
			{
				pSprites_WildAnim [i] = new PhantomSprite ();
				pSprites_WildAnim [i].CreateFromParticleSystem (assetMap_RainforestDream.pPart_SingleWildAnim [i]);
				pSprites_WildAnim [i].SetFadeLevel (0.0f);
			}

			for (int i = 0; i < 3; i++) 
			{
				pSprites_BonusLanding [i] = new PhantomSprite ();
				pSprites_BonusLanding [i].CreateFromParticleSystem (assetMap_RainforestDream.pPart_BonusLanding [i]);
				pSprites_BonusLanding [i].SetFadeLevel (0.0f);
			}
		}

		public override void InitPhantomSamples ()
		{
			base.InitPhantomSamples ();

			pSample_JungleAmbience = assetMap_RainforestDream.pSample_JungleAmbience;
		}
		
		protected override void InitSymbolLists ()
		{
			int j;
			
			for (j = 0; j < 15; j++)
			{
				// Symbol j takes animation j, and its width and height come from coordinate rect
				// 6, read once for each. Pays and rank are looked up by the same j, so the symbol
				// animations, math model pays and iSymbolRank must all share indices 0 to 14.
				HydraSymbol pSymbol = new HydraSymbol(j, assetMap_RainforestDream.pAnims_BaseSymbols[j], assetMap_RainforestDream.coordLoader_RD.GetNewRect(6).w, assetMap_RainforestDream.coordLoader_RD.GetNewRect(6).h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(j));
				pSymbol.SetSymbolRank(iSymbolRank[j]);
				
				// Index 14 is the bonus symbol. HandleReelLandedEvent tests for the same index.
				// Two compositions are attached to it, the symbol first and then its frame.
				if (j == 14)
				{
					pSymbol.SetIsBonusSymbol(true);
					pSymbol.SetAECompAsSymbolAnimation(assetMap_RainforestDream.pAEComp_BonusSymbol);
					pSymbol.SetAECompAsSymbolAnimation(assetMap_RainforestDream.pAEComp_BonusSymbolFrame);
					pSymbol.SetRenderBehavior(true, true);
				}
				pSymbols_Main[j] = pSymbol;
			}
			
			// The base wild and the four WILD1 to WILD4 variants are all flagged as wild. Only the
			// base wild gets the render behaviour here, and only the variants are marked not
			// adjustable.
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD].SetRenderBehavior(true, true);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD].SetWildBehavior(true, true);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD1].SetWildBehavior(true, true);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD2].SetWildBehavior(true, true);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD3].SetWildBehavior(true, true);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD4].SetWildBehavior(true, true);
			
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD1].SetIsAdjustable(false);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD2].SetIsAdjustable(false);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD3].SetIsAdjustable(false);
			pSymbols_Main[(int)HydraReelSlotConstants.SymbolIndex.WILD4].SetIsAdjustable(false);
		}
		
		protected override void InitReelSets ()
		{
			base.InitReelSets();
			
			// One 40-line payline configuration is shared by all three reel sets, so they all pay
			// on the same shapes and colours.
			PaylineConfigData paylineconfig = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_40_Lines_OriginalIP"));
			
			// The main, free and monsoon sets take probability tables 0, 1 and 2. All three use
			// pSymbols_Main, so a symbol's pay, rank and flags are the same in every set.
			InitReelSet(HydraReelSlotConstants.REEL_SET_INDEX_MAIN, m_iBetPerLine, pSymbols_Main, paylineconfig.GetPaylineShapes(), paylineconfig.GetPaylineColors(), ((RainforestDreamMathModel)mathModel).GetReelProbsForSet(0));
			InitReelSet(HydraReelSlotConstants.REEL_SET_INDEX_FREE, m_iBetPerLine, pSymbols_Main, paylineconfig.GetPaylineShapes(), paylineconfig.GetPaylineColors(), ((RainforestDreamMathModel)mathModel).GetReelProbsForSet(1));
			InitReelSet(RainforestDreamMathModel.MONSOON_REEL_SET, m_iBetPerLine, pSymbols_Main, paylineconfig.GetPaylineShapes(), paylineconfig.GetPaylineColors(), ((RainforestDreamMathModel)mathModel).GetReelProbsForSet(2));
		}
		
		protected override void InitReelSet (int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet (reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet ();
			
			// The landed handler is chosen by set ID. Every set shares GetMultiplierForPayout for
			// payout multipliers.
			pReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
			pReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);
			
			for (int i = 0; i < 5; i++)
			{
				// Each reel i takes its own strip weights reelProbs[i] and a screen rect from
				// GetRectForReel.
				HydraSlotReel reel = new HydraSlotReel (i, symbols, reelProbs[i], 4, GetRectForReel ( reelSetID, i ), true);
				pReelSet.Add(reel);
			}
			
			// Only set 0 starts active, visible and broadcasting line info. The free and monsoon
			// sets stay off until a feature switches them on.
			if (reelSetID == 0)
			{
				pReelSet.SetIsActive(true);
				pReelSet.SetIsVisible(true);
				pReelSet.SetDoBroadcastLineInfo(true);
			}
			else
			{
				pReelSet.SetIsActive(false);
				pReelSet.SetIsVisible(false);
				pReelSet.SetDoBroadcastLineInfo(false);
			}
			
			//Payline Rendering Options
			HydraPaylineRendererHD pPayLineRenderer = new HydraPaylineRendererHD (assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			pPayLineRenderer.SetPaylineThickness (9);
			pPayLineRenderer.SetHighlighterThickness (9);
			pReelSet.AttachPaylineRenderer (pPayLineRenderer);
			
			pReelSet.Init ();
			// Later code looks sets up by ID through pListReelSets.At, so sets are expected to be
			// appended in ID order.
			pListReelSets.Add (pReelSet);
		}
		
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet ( int reelSetID )
		{
			// IDs 0, 1 and 2 map to the main, free and monsoon handlers. Any other ID gets
			// whatever handler was stored last, which is null if none was ever stored.
			switch ( reelSetID )
			{
			case 0:
				handler = new HydraReelSet.DelegateHandleReelLandedEvent ( HandleReelLandedEventForMainSet );
				break;
			case 1:
				handler = new HydraReelSet.DelegateHandleReelLandedEvent ( HandleReelLandedEventForFreeSet );
				break;
			case 2:
				handler = new HydraReelSet.DelegateHandleReelLandedEvent ( HandleReelLandedEventForMonsoonSet );
				break;
			}

			return handler;
		}

		/// <summary>
		/// The three per-set handlers all forward to HandleReelLandedEvent. They exist as separate
		/// virtual hooks so a subclass can override one set's landing behaviour.
		/// </summary>
		protected virtual void HandleReelLandedEventForMainSet ( int iSetID, int iReelID )
		{
			HandleReelLandedEvent ( iSetID, iReelID );
		}

		protected virtual void HandleReelLandedEventForFreeSet ( int iSetID, int iReelID )
		{
			HandleReelLandedEvent ( iSetID, iReelID );
		}

		protected virtual void HandleReelLandedEventForMonsoonSet ( int iSetID, int iReelID )
		{
			HandleReelLandedEvent ( iSetID, iReelID );
		}

		/// <summary>
		/// Method that handles the reel landed events.
		/// </summary>
		/// <param name="iSetID">I set I.</param>
		/// <param name="iReelID">I reel I.</param>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent (iSetID, iReelID);

			// The set that raised the event, looked up by its ID.
			HydraReelSet pOwner = pListReelSets.At(iSetID);
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS ();

			//Auto Stop reels.
			if (iReelID < 4)
			{
				// Chained auto-stop: each reel that lands stops the next one after a 150 delay.
				// Reel 0 landing stops reel 1, and so on up to reel 3 stopping reel 4. Reel 4
				// landing stops nothing.
				pOwner.StopReel(iReelID + 1, 150.0f);
			}

			if (iSetID == 0 && iReelID == 0)
			{
				// This check runs only when the first reel of the main set lands. If symbol index
				// 1 is in that reel's first visible row, the full-reel wild replication animation
				// starts.
				if(GetSymbolImageIndex(GetAppropriateReelSet(), 0, 1) == 1)
				{
					rfd_ReplicationFeature.AnimateWildReplication();
				}
			}

			if ( m_bDoingFreeSpins && GetNumberOfSymbolsOnReel ( GetAppropriateReelSet(), iReelID, 0 ) > 0 )
			{
				// During free spins, any landed reel holding symbol index 0 plays a wild-trigger
				// sound chosen by rwor_WildLanding, using that reel's wild sprite as the source.
				pSprites_WildAnim[iReelID].QueuePlaySound(fCurrentTime, assetMap_RainforestDream.pSamples_WildTrig[rwor_WildLanding.GetNextIndex()]);
			}

			if ( iSetID == 0 )
			{
				// Visible rows are 1 to 4, so row 0 is never checked.
				for ( int i = 1; i < 5; i++ )
				{
					if ( GetSymbolImageIndex ( GetAppropriateReelSet(), iReelID, i ) == 14 )
					{
						// Landings only count in order. Reel 0 needs count 0, reel 2 needs count 1
						// and reel 4 needs count 2. Bonuses on reels 0, 2 and 4 play effects 0, 1
						// and 2. If reel 0 has no bonus, the count stays 0 and later bonuses play
						// nothing. A second bonus on the same reel is ignored because the count
						// has already moved on.
						if ( ( iReelID == 0 && iBonusLandingCount == 0 ) ||
						    ( iReelID == 2 && iBonusLandingCount == 1 ) ||
						    ( iReelID == 4 && iBonusLandingCount == 2 ) )
						{
							// Fade-in, animation and sound all start 250 after the landing.
							// Fade-out starts a further 500 later.
							fCurrentTime += 250;
							pSprites_BonusLanding [iBonusLandingCount].SetMidPosition ( GetSymbolMidPosition ( GetAppropriateReelSet(), iReelID, i ) );
							pSprites_BonusLanding [iBonusLandingCount].QueueFade ( fCurrentTime, 0.0f, 1.0f, 1.0f );
							pSprites_BonusLanding [iBonusLandingCount].QueueStartAnimation ( fCurrentTime );
							pSprites_BonusLanding [iBonusLandingCount].QueuePlaySound ( fCurrentTime, assetMap_RainforestDream.pSamples_BonusTrig[iBonusLandingCount] );
							
							fCurrentTime += 500;
							pSprites_BonusLanding [iBonusLandingCount].QueueFade ( fCurrentTime, 1.0f, 0.0f, 1.0f );
							
							iBonusLandingCount++;
						}
					}
				}
			}
		}
		
		protected PhantomRect GetRectForReel ( int iSetID, int iReelID )
		{
			// Reel i uses coordinate rect 5 - i, so reel 0 gets rect 5 and reel 4 gets rect 1. Any
			// other reel ID gets the full unit rect. The mapping is the same for every set.
			switch ( iReelID )
			{
			case 0:
				return assetMap_RainforestDream.coordLoader_RD.GetNewRect(5);
			case 1:
				return assetMap_RainforestDream.coordLoader_RD.GetNewRect(4);
			case 2:
				return assetMap_RainforestDream.coordLoader_RD.GetNewRect(3);
			case 3:
				return assetMap_RainforestDream.coordLoader_RD.GetNewRect(2);
			case 4:
				return assetMap_RainforestDream.coordLoader_RD.GetNewRect(1);
			default:
				return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			}
		}

		/// <summary>
		/// Initialize the math model.
		/// </summary>
		public override void InitMathModel ()
		{
			base.InitMathModel();

			// Replaces the base model. The loader must be attached before InitMathVars reads from
			// it.
			mathModel = new RainforestDreamMathModel();
			mathModel.SetMathLoader(assetMap_RainforestDream.mathLoader_WH);
			mathModel.InitMathVars();
		}
		
		/// <summary>
		/// Initialize the paycharts.
		/// </summary>
		public override void InitPaycharts ()
		{
			m_pPaychartObject = new HydraPaychart ();
			m_pPaychartObject.SetPayglassDrawRect ( new PhantomRect ( 0, 0, 1f, 1f ) );

			// Three paychart pages, added in page order and each centred on screen.
			for ( int i = 0; i < 3; i++ )
			{
				PhantomSprite temp = new PhantomSprite ();
				temp.CreateFromAnimatingTileMap ( assetMap_RainforestDream.pAEComp_Paycharts[i] );
				temp.SetMidPosition ( new PhantomPoint ( 0.5f, 0.5f ) );
				
				m_pPaychartObject.AddPaychartPageSprite ( temp );
			}
		}

		public override void InitCelebrations ()
		{
			base.InitCelebrations();

			OriginalIPSlotCelebrationsSample sample_micro_celeb = new OriginalIPSlotCelebrationsSample ( new PhantomSample[] { assetMap_RainforestDream.pSample_MicroPay }, null, false );
			OriginalIPSlotCelebrationsSample sample_small_celeb = new OriginalIPSlotCelebrationsSample ( assetMap_RainforestDream.pSamples_SmallPay, null, false );
			OriginalIPSlotCelebrationsSample sample_counter_celeb = new OriginalIPSlotCelebrationsSample ( assetMap_RainforestDream.pSamples_CounterLoop, new PhantomSample[] { assetMap_RainforestDream.pSample_Stinger }, true );
			OriginalIPSlotCelebrationsSample sample_small_jackpot = new OriginalIPSlotCelebrationsSample ( new PhantomSample[] { assetMap_RainforestDream.pSample_SmallJackLoop }, new PhantomSample[] { assetMap_RainforestDream.pSample_SmallJackStinger }, true );
			OriginalIPSlotCelebrationsSample sample_large_jackpot = new OriginalIPSlotCelebrationsSample ( new PhantomSample[] { assetMap_RainforestDream.pSample_LargJackLoop }, new PhantomSample[] { assetMap_RainforestDream.pSample_LargeJackStinger }, true );

			// This cast throws InvalidCastException unless the base created an
			// OriginalIPSlotCelebrations2015HD.
			OriginalIPSlotCelebrations2015HD celeb = (OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager;

			//Overide all the celebration types with the samples above
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_NONE, sample_micro_celeb );
			// Counter, fat-stack and bundle wins share the counter loop and stinger. Duke and
			// fat-burton share the small jackpot sound, and bouquet and mimsy share the large one.
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_SMALL, sample_small_celeb );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_COUNTER, sample_counter_celeb );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_FAT_STACK, sample_counter_celeb );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_BUNDLE, sample_counter_celeb );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_DUKE, sample_small_jackpot );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_FAT_BURTON, sample_small_jackpot );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_BOUQUET, sample_large_jackpot );
			celeb.AddCelebrationSample ( CelebrationManager.CELEBRATION_TYPE_MIMSY, sample_large_jackpot );

			celeb.AddCelebrationVoiceSamples ( assetMap_OIPBase.pSample_CelebrationVoice [5] );
			pSlotCelebrationManager.InitFreeSpinSamples ( assetMap_RainforestDream.pSample_SpinMusic, assetMap_RainforestDream.pSample_SpinMusicCounter, assetMap_RainforestDream.pSample_SpinMusicStinger );
		}

		public override PhantomSample GetIntroMusic ()
		{
			return assetMap_RainforestDream.pSample_Intro;
		}

		protected override void HandleFinishedLoading ( SlotEvent e )
		{
			base.HandleFinishedLoading (e);

			float fCurrentTime = PhantomUtil.PhantomGetTimeMS ();

			// At load finish, the jungle ambience is queued to fade in over 1000 through the intro
			// music controller.
			pSprite_IntroMusicController.QueueFadeInSound ( fCurrentTime, 1000, pSample_JungleAmbience, true, 100 );
		}

		public override PhantomSample GetStoryboardMusicSample ()
		{
			return assetMap_RainforestDream.pSample_StoryBoard;
		}

		public override PhantomSample GetAmbientStoryboardMusicSample ()
		{
			return assetMap_RainforestDream.pSample_StoryBoardAmbience;
		}
		
		public override void InitPostAssetVariables ()
		{
			base.InitPostAssetVariables ();

			// Bonuses are built only after the base post-asset step, because the feature objects
			// take reel sets and the math model by reference.
			InitBonuses ();
		}

		/// <summary>
		/// Adds all money handling bonus rounds to the theBonusRounds queue.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue (theQueue);

			// The order sets the priority. A pending monsoon excludes the free-spin trigger check
			// that spin. Free spins can only be entered from the base game. Inside free spins, a
			// respin is queued only when the locked symbols pay nothing.
			if ( rfd_MonsoonFeature.ShouldMonsoonTrigger () )
			{
				theQueue.Add(pBonusInfo_MonsoonBonus);
			}
			else if(!m_bDoingFreeSpins && rfd_TransitionIn.ShouldFreespinsTrigger ())
			{
				// The trigger sound plays as the bonus is queued, not when the bonus starts.
				assetMap_RainforestDream.pSample_Bonus.Play ();

				AddSymbolsToBonus ( pBonusInfo_TransitionInBonus );
				// The transition-in is queued ahead of the free spins so its animation plays
				// first. Both get a trigger line built from the bonus symbols showing on the main
				// set.
				theQueue.Add (pBonusInfo_TransitionInBonus);

				AddSymbolsToBonus ( pBonusInfo_RainforestDreamFreeSpins );
				theQueue.Add (pBonusInfo_RainforestDreamFreeSpins);
			}
			else if ( m_bDoingFreeSpins )
			{
				if ( !GetPayingOutOnReelSet () )
				{
					theQueue.Add (pBonusInfo_RainforestDreamFreeSpinRespin);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue (theQueue);

			// The exit transition is queued once the free-spin counter has reached 0, after that
			// spin's payout.
			if ( m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 )
			{
				theQueue.Add ( pBonusInfo_TransitionOutBonus );
			}
		}

		/// <summary>
		/// Rebuilds bonusInfo.line from scratch, keeping only its winningLineType. It scans every
		/// reel of set 0 over visible rows 1 to N and collects each bonus symbol's position and
		/// symbol. The winning symbol becomes the last one found. For example, bonuses on reels 0,
		/// 2 and 4 give winningSymbolCount 3. With none found the count is 0 and no winning symbol
		/// is set. The line is added to the reel set for display only when bNeedsToShowPaylineInfo
		/// is true.
		/// </summary>
		private void AddSymbolsToBonus ( BonusInformation bonusInfo )
		{
			PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pTriggerSymbol = null;
			int winningSetID = 0;
			
			WinningLineInfo winningLineReelTrigger = new WinningLineInfo();
			winningLineReelTrigger.winningLineType = bonusInfo.line.winningLineType;
			
			int r;
			int j;
			
			for (r = 0; r < pListReelSets[winningSetID].GetNumberOfReels(); r++)
			{
				for (j = 1; j < pListReelSets[winningSetID].GetNumberOfVisibleRowsForReel(r) + 1; j++)
				{
					pTriggerSymbol = pListReelSets[winningSetID].GetHydraSymbolImage(r, j);
					
					if(pTriggerSymbol.IsBonusSymbol())
					{
						winningLineReelTrigger.AddSymbolOfInterest(r, j);
						winningLineReelTrigger.SetWinningHydraSymbol(pTriggerSymbol);
						symbolsInPayline.Add(pTriggerSymbol);
					}
				}
			}
			
			winningLineReelTrigger.payboxColor = GetBonusPayboxColor();
			winningLineReelTrigger.winningSymbolCount = symbolsInPayline.Size();
			winningLineReelTrigger.SetSymbolsInPayline(symbolsInPayline);
			
			if(bonusInfo.bNeedsToShowPaylineInfo)
			{
				pListReelSets[winningSetID].AddWinningLine(winningLineReelTrigger);
			}

			bonusInfo.line = winningLineReelTrigger;
		}

		private bool GetPayingOutOnReelSet ()
		{
			// Asks the respin feature whether the symbols locked on the free set pay at the
			// current total bet and bet per line.
			return rfd_RespinFeature.CheckForPaysWithLockedSymbols ( GetTotalBetAmount (true), m_iBetPerLine, m_bDoingFreeSpins );
		}
		/// <summary>
		/// Initialize all bonuses.
		/// </summary>
		private void InitBonuses ()
		{
			// Each feature holds its reel sets from pListReelSets by reference, so InitReelSets
			// must already have run.
			rfd_ReplicationFeature = new RainforestDreamFullReelWildReplication ( assetMap_RainforestDream, pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_MAIN), (RainforestDreamMathModel)mathModel, bInstaSpinsEnabled );

			rfd_MonsoonFeature = new RainforestDreamMonsoon ( assetMap_HydraBase, assetMap_RainforestDream, pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_MAIN), pListReelSets.At(RainforestDreamMathModel.MONSOON_REEL_SET), (RainforestDreamMathModel)mathModel, pHydraActionQueue, bInstaSpinsEnabled );
			pBonusInfo_MonsoonBonus = new BonusInformation ();
			pBonusInfo_MonsoonBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_MonsoonBonus.bNeedsToShowPaylineInfo = false;
			pBonusInfo_MonsoonBonus.fTimeToShowTriggered = 0.0f;
			pBonusInfo_MonsoonBonus.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo_MonsoonBonus.iUniqueID = (int)RainforestDreamMath.BonusTypes.MONSOON;

			rfd_TransitionIn = new RainforestDreamTransitionIn ( (OriginalIP2015AssetMapHD)assetMap_OIPBase, assetMap_RainforestDream, pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_MAIN), pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_FREE), bInstaSpinsEnabled );
			pBonusInfo_TransitionInBonus = new BonusInformation ();
			pBonusInfo_TransitionInBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_TransitionInBonus.bNeedsToShowPaylineInfo = false;
			// With insta spins on, the trigger display drops from 2000 to 5.
			pBonusInfo_TransitionInBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 2000f;
			pBonusInfo_TransitionInBonus.fTimeToTransitionOutOf = 0.0f;
			// This type is set up front so AddSymbolsToBonus can copy it into the line it
			// rebuilds.
			pBonusInfo_TransitionInBonus.line.winningLineType = WinningLineTypes.BONUS;
			pBonusInfo_TransitionInBonus.iUniqueID = (int)RainforestDreamMath.BonusTypes.TRANSINTION_INTO;

			pBonusInfo_RainforestDreamFreeSpins = new BonusInformation ();
			pBonusInfo_RainforestDreamFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_RainforestDreamFreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_RainforestDreamFreeSpins.m_bUsePayoutTaskQueue = true;
			pBonusInfo_RainforestDreamFreeSpins.fTimeToShowTriggered = 0.0f;
			pBonusInfo_RainforestDreamFreeSpins.fTimeToTransitionOutOf = 0.0f;
			// Each free-spin trigger awards 10 spins.
			pBonusInfo_RainforestDreamFreeSpins.iFreeSpinCount = 10;
			pBonusInfo_RainforestDreamFreeSpins.line.winningLineType = WinningLineTypes.BONUS;
			pBonusInfo_RainforestDreamFreeSpins.iUniqueID = (int)RainforestDreamMath.BonusTypes.FREE_GAMES;

			rfd_RespinFeature = new RainforestDreamRespinFeature ( assetMap_HydraBase, assetMap_RainforestDream, pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_FREE), (RainforestDreamMathModel)mathModel, bInstaSpinsEnabled );
			pBonusInfo_RainforestDreamFreeSpinRespin = new BonusInformation ();
			pBonusInfo_RainforestDreamFreeSpinRespin.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_RainforestDreamFreeSpinRespin.bNeedsToShowPaylineInfo = false;
			pBonusInfo_RainforestDreamFreeSpinRespin.fTimeToShowTriggered = 0.0f;
			pBonusInfo_RainforestDreamFreeSpinRespin.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo_RainforestDreamFreeSpinRespin.iUniqueID = (int)RainforestDreamMath.BonusTypes.RESPIN;

			rfd_TransitionOut = new RainforestDreamTransitionOut ( (OriginalIP2015AssetMapHD)assetMap_OIPBase, assetMap_RainforestDream, pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_MAIN), pListReelSets.At(HydraReelSlotConstants.REEL_SET_INDEX_FREE), bInstaSpinsEnabled );
			pBonusInfo_TransitionOutBonus = new BonusInformation ();
			pBonusInfo_TransitionOutBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_TransitionOutBonus.bNeedsToShowPaylineInfo = true;
			pBonusInfo_TransitionOutBonus.fTimeToShowTriggered = 0.0f;
			pBonusInfo_TransitionOutBonus.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo_TransitionOutBonus.iUniqueID = (int)RainforestDreamMath.BonusTypes.TRANSINTION_OUT;
		}

		public override void InitBonus()
		{
			base.InitBonus ();

			float fCurrentTime = PhantomUtil.PhantomGetTimeMS ();

			// Starts the feature for the current bonus ID. FREE_GAMES has no branch here.
			if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.MONSOON )
			{
				rfd_MonsoonFeature.DistributeWilds ();
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.TRANSINTION_INTO )
			{
				// Ambient music fades over 500, and the rain particles start as that fade ends,
				// while the transition-in animation begins at once.
				FadeOutAmbientStoryBoardMusic ( 500 );
				pSprite_FreeGameAmbience.QueueStartAnimation ( fCurrentTime + 500 );
				rfd_TransitionIn.AnimateTransintionIn ();
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.RESPIN )
			{
				// The skill-stop flag is cleared before every respin so OkayToDoSkillStop can
				// allow a stop during it.
				m_bDoingSkillStop = false;
				rfd_RespinFeature.RespinReels ();
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.TRANSINTION_OUT )
			{
				pSlotCelebrationManager.StopFreeSpinMusic (100.0f);
				pSprite_FreeGameAmbience.QueueStopAnimation (fCurrentTime);
				// The tally shows the free-spin winnings, converted from pennies to a money
				// string, before the exit animation plays.
				rfd_TransitionOut.SetTallyValue( HydraUtil.GetMoneyStringFromPennies ( m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100, false) );
				rfd_TransitionOut.AnimateTransintionOut ();
				// Ending cycling also hides the wild sprites through the override below.
				EndPaylineCycling ();
			}
		}

		public override void UpdateSpinningReelsState()
		{
			// The base spinning-reel update is skipped entirely until replication has finished and
			// every reel is still. The replicated wilds are set just before the base update runs.
			if ( rfd_ReplicationFeature.IsBonusComplete() && !AreAnyReelsSpinning () )
			{
				rfd_ReplicationFeature.SetReplicatedWilds ();

				base.UpdateSpinningReelsState();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus ();

			// Each branch polls its feature and hands control back through CheckPayoutStatus once
			// the feature is done.
			if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.MONSOON )
			{
				if ( rfd_MonsoonFeature.IsBonusComplete () )
				{
					if(bInstaSpinsEnabled)
					{
						// With insta spins on, pending queued actions are ended before the monsoon
						// wraps up.
						pHydraActionQueue.EndAllActions(this);
					}

					rfd_MonsoonFeature.EndMonsoonFeature ();
					CheckPayoutStatus ();
				}
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.TRANSINTION_INTO )
			{
				if ( rfd_TransitionIn.IsBonusComplete () )
				{
					pSlotCelebrationManager.StartFreeSpinMusic ();
					CheckPayoutStatus ();
				}
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.TRANSINTION_OUT )
			{
				if ( rfd_TransitionOut.IsBonusComplete () )
				{
					// Locked vines are cleared when free spins end, as well as at the start of
					// each free spin.
					rfd_RespinFeature.ResetLockedWildVines ();
					CheckPayoutStatus ();
				}
			}
			else if ( GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.RESPIN )
			{
				// The respin loop runs once reels are still and the feature is ready. While the
				// locked symbols pay nothing, it respins again. When they pay, it goes to payout.
				// For example, respin 1 pays nothing, so respin 2 starts; respin 2 pays, so
				// CheckPayoutStatus runs.
				if ( !AreAnyReelsSpinning () && rfd_RespinFeature.IsReadyForRespin () )
				{
					if ( !GetPayingOutOnReelSet () )
					{
						m_bDoingSkillStop = false;
						rfd_RespinFeature.RespinReels ();
					}
					else
					{
						CheckPayoutStatus ();
					}
				}
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow ();

			int i,j;
			// A table holding, for each vine level, each reel's single stop position. Only the ONE
			// level is filled here, so every other level's stops stay 0.
			int[][][] cheats = new int[(int)RainforestDreamMath.Unlocked_Vine_Levels_COUNT][][];
			for(i = 0; i < (int)RainforestDreamMath.Unlocked_Vine_Levels_COUNT; i++)
			{
				cheats[i] = new int[(int)HydraReelSlotConstants.ReelRowCount.REELS_COUNT][];
				for ( j = 0; j < (int)HydraReelSlotConstants.ReelRowCount.REELS_COUNT; j++)
				{
					cheats[i][j] = new int[1];
				}
			}
			
			cheats[(int)RainforestDreamMath.Unlocked_Vine_Levels_ONE][0][0] = 12;
			cheats[(int)RainforestDreamMath.Unlocked_Vine_Levels_ONE][1][0] = 48;
			cheats[(int)RainforestDreamMath.Unlocked_Vine_Levels_ONE][2][0] = 85;
			cheats[(int)RainforestDreamMath.Unlocked_Vine_Levels_ONE][3][0] = 34;
			cheats[(int)RainforestDreamMath.Unlocked_Vine_Levels_ONE][4][0] = 23;
			
			pCheatWindow.ActivateFreeSpinCheat(cheats);

			// These cheats are added as buttons to the cheat window.
			pCheatWindow.AddCustomCheat ( "Set Full Reel Wild Feature", new HydraPhantomButton.HandleButtonEvent ( CheatFullReelWild ), false );
			pCheatWindow.AddCustomCheat ( "Trigger Monsoon", new HydraPhantomButton.HandleButtonEvent ( CheatMonsoonFeature ), false );
		}

		private void CheatFullReelWild ( ButtonEvent e )
		{
			int i;
			int[][] cheats = new int[5][];
			cheats[0] = new int[1];
			cheats[1] = new int[1];
			cheats[2] = new int[1];
			cheats[3] = new int[1];
			cheats[4] = new int[1];

			// Targets the free set during free spins, otherwise the main set. The stops are
			// applied directly to the reel positions and also registered as the cheat for the next
			// landing.
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			cheats [0] [0] = 3;
			cheats [1] [0] = 35;
			cheats [2] [0] = 90;
			cheats [3] [0] = 23;
			cheats [4] [0] = 2;

			for ( i = 0; i < pReelSet.GetNumberOfReels (); i++ )
			{
				pReelSet.GetReel(i).SetReelPosition ( cheats [i] [0] );
			}

			pReelSet.CheatAllReels ( cheats );
			pReelSet.SetReelsToCheat ();
		}

		private void CheatMonsoonFeature ( ButtonEvent e )
		{
			// Only sets a flag on the monsoon feature. The monsoon itself runs through the normal
			// pre-pay check.
			rfd_MonsoonFeature.SetForceMonsoonThisSpin ();
		}

		private int GetAppropriateReelSet ()
		{
			// Every feature and landing check that needs the visible set goes through this method.
			if ( m_bDoingFreeSpins )
			{
				return HydraReelSlotConstants.REEL_SET_INDEX_FREE;
			}

			return HydraReelSlotConstants.REEL_SET_INDEX_MAIN;
		}

		public override void RenderReelPlateLayer ()
		{
			// The reel-plate ambience draws right after the base plate layer.
			base.RenderReelPlateLayer ();
			
			pSprite_ReelplateAmbience.Update ();
			pSprite_ReelplateAmbience.Draw ();
		}

		public override void RenderPreSymbolLayer ()
		{
			base.RenderPreSymbolLayer ();

			// The darkened sky is drawn before the reel frame, so the frame sits over it.
			rfd_MonsoonFeature.DrawDarkenedSky ();

			pSprite_ReelSet.Update ();
			pSprite_ReelSet.Draw ();
		}

		public override void RenderSymbolOverlayLayer ()
		{
			base.RenderSymbolOverlayLayer ();

			int i;
			// Wild and bonus-landing sprites are updated and drawn every frame, even while hidden
			// at fade 0.
			for ( i = 0; i < 5; i++ )
			{
				pSprites_WildAnim [i].Update ();
				pSprites_WildAnim [i].Draw ();
			}

			for ( i = 0; i < 3; i++ )
			{
				pSprites_BonusLanding [i].Update ();
				pSprites_BonusLanding [i].Draw ();
			}

			// Respin and replication visuals draw above the wild and landing effects.
			rfd_RespinFeature.Draw ();
			rfd_ReplicationFeature.Draw ();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay ();

			// The rain overlay draws first, so monsoon and transition visuals sit on top of it.
			pSprite_FreeGameAmbience.Update ();
			pSprite_FreeGameAmbience.Draw ();

			rfd_MonsoonFeature.Draw ();
			rfd_TransitionIn.Draw ();
			rfd_TransitionOut.Draw ();
		}

		protected override void ResetSpinBasedVariables ()
		{
			base.ResetSpinBasedVariables ();

			// Replication is reset every spin. Monsoon variables are set only in the base game,
			// and locked vines are cleared only in free spins.
			rfd_ReplicationFeature.ResetBonus ();

			if (!m_bDoingFreeSpins)
			{
				rfd_MonsoonFeature.SetMonsoonVariables ();
			}
			else
			{
				rfd_RespinFeature.ResetLockedWildVines ();
			}

			// A monsoon pending in the base game gives this duration 5000 instead of 500.
			if ( rfd_MonsoonFeature.ShouldMonsoonTrigger () && !m_bDoingFreeSpins)
			{
				fFirstNorvaTixDuration = 5000;
			}
			else
			{
				fFirstNorvaTixDuration = 500f;
			}

			// Clearing the count lets the ordered bonus-landing sequence restart from reel 0.
			iBonusLandingCount = 0;
		}

		public override void HandleOpenPaycharts()
		{
			base.HandleOpenPaycharts ();

			// Opening the paycharts also resets replication.
			rfd_ReplicationFeature.ResetBonus ();
		}

		public override void AddSlotEventListeners ()
		{
			base.AddSlotEventListeners ();

			SlotEventDispatcher.AddSlotEventListener ( SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler ( HandleWinningLine ) );
		}

		public override void RemoveSlotEventListeners ()
		{
			base.RemoveSlotEventListeners ();

			rfd_ReplicationFeature.RemoveSlotEventListeners ();
			// A new delegate for the same method and target compares equal in C#, so this removes
			// the one added in AddSlotEventListeners if the dispatcher matches by equality.
			SlotEventDispatcher.RemoveSlotEventListener ( SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler ( HandleWinningLine ) );
		}

		public void HandleWinningLine ( SlotEvent e )
		{
			// The cast assumes every SHOW_WINNING_LINE event is a SlotEventShowWinningLine. The
			// line shown is the one at currentShowingIndex.
			WinningLineInfo line = ((SlotEventShowWinningLine)e).winningLines.At(((SlotEventShowWinningLine)e).currentShowingIndex);
			float currentTime = PhantomUtil.PhantomGetTimeMS ();
			
			if ( !bInstaSpinsEnabled )
			{
				// Sprite i follows payline position i, not reel i. Positions past
				// winningSymbolCount are hidden. For a line of three symbols WILD, A, WILD,
				// sprites 0 and 2 fade in over their symbols, and sprites 1, 3 and 4 are hidden
				// and stopped. Nothing here runs with insta spins on.
				for (int i = 0; i < 5; i++ )
				{
					if (i < line.winningSymbolCount)
					{
						HydraSymbol pSymbol = line.GetSymbolsInPayline()[i];
						
						if (pSymbol.GetIndex() == (int)HydraReelSlotConstants.SymbolIndex.WILD)
						{
							pSprites_WildAnim[i].SetMidPosition(pSymbol.GetMidPosition());
							pSprites_WildAnim[i].QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
							pSprites_WildAnim[i].QueueStartAnimation(currentTime);
						}
						else
						{
							pSprites_WildAnim[i].SetFadeLevel(0.0f);
							pSprites_WildAnim[i].QueueStopAnimation(currentTime);
						}
					}
					else
					{
						pSprites_WildAnim[i].SetFadeLevel(0.0f);
						pSprites_WildAnim[i].QueueStopAnimation(currentTime);
					}
				}
			}
		}

		protected override void EndPaylineCycling ()
		{
			base.EndPaylineCycling ();
			
			float currentTime = PhantomUtil.PhantomGetTimeMS ();
			for (int i = 0; i < 5; i++ )
			{
				// Queued actions are cleared first so a pending fade-in cannot show a sprite again
				// after it is hidden here.
				pSprites_WildAnim[i].ClearActionsQueue();
				pSprites_WildAnim[i].SetFadeLevel(0.0f);
				pSprites_WildAnim[i].QueueStopAnimation(currentTime);
			}
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration ()
		{
			// The free-spin exit transition lasts 5 with insta spins and 1000 otherwise.
			return bInstaSpinsEnabled ? 5 : 1000f;
		}

		public override void StopStoryboardMusic ( float fFadeOutTime )
		{
			// During free spins the storyboard sounds are left untouched.
			if ( m_bDoingFreeSpins )
			{
				return;
			}

			if ( m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying ( 0 ))
			{
				m_pSampleStoryBoardMusic.SetFadeOut( fFadeOutTime, -1, HydraReelSlotConstants.SOUND_HANDLE_STORYBOARD_LOOP);
			}
			// The ambient loop fades back in unless a monsoon is pending. It uses the same sound
			// handle as the storyboard loop.
			if ( m_pSampleAmbientStoryBoardMusic != null && !rfd_MonsoonFeature.ShouldMonsoonTrigger () )
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeIn ( fFadeOutTime, 100, HydraReelSlotConstants.SOUND_HANDLE_STORYBOARD_LOOP );
			}
		}
		/// <summary>
		/// Method that determines whether the app is ready for a skill stop or not.
		/// </summary>
		/// <returns><c>true</c>, if to do skill stop was oked, <c>false</c> otherwise.</returns>
		public override bool OkayToDoSkillStop ()
		{
			// A pending monsoon blocks skill stops in every case.
			if ( rfd_MonsoonFeature.ShouldMonsoonTrigger () )
			{
				return false;	
			}

			bool bOkayToDoSkillStop = true;
			
			if ( m_eGameState != GameStates.SPINNING_REELS ||
							m_bDoingSkillStop == true ||
							SlotGame.CONFIG_enableSkillStops == false)
			{
				bOkayToDoSkillStop = false;
			}

			// A respin during free spins with the stop flag clear allows a skill stop even when
			// the game state or the global config would forbid it.
			if(m_bDoingFreeSpins && GetCurrentBonusID () == (int)RainforestDreamMath.BonusTypes.RESPIN && !m_bDoingSkillStop)
			{
				bOkayToDoSkillStop = true;
			}

			return bOkayToDoSkillStop;
		}
		
		/// <summary>
		/// Method that handles all input events.
		/// </summary>
		public override void HandleInput ()
		{
			// Cleared on every call. Each branch below may set it to mark input as handled.
			bHaveHandledInputEvent = false;
			
			if (pSlotChangeBetWarningInterface != null)
			{
				pSlotChangeBetWarningInterface.HandleInput();
			}

			if (IsChangeBetWarningInterfaceVisible())
			{
				return;
			}
			
			// Respins are excluded, so during a respin the player keeps the normal cheat and
			// dashboard input rather than bonus input.
			if (m_eRenderState == RenderStates.SHOWING_BONUS && GetCurrentBonusID () != (int)RainforestDreamMath.BonusTypes.RESPIN)
			{
				if (!bHaveHandledInputEvent)
				{
					HandleCheatInput();
				}
				HandleBonusInput();
				
				if (pDashboard != null)
				{
					pDashboard.Update();
				}
			}
			else if (!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				bHaveHandledInputEvent = HandleInputOnPaycharts();
			}
			else if (!bHaveHandledInputEvent && m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				HandleCheatInput();
				
				if (pDashboard != null)
				{
					pDashboard.Update();
				}
			}
			else if (!bHaveHandledInputEvent && m_bDoingFreeSpins)
			{
				if ( PhantomUtil.IsMouseButtonUp() && !IsPausedBetweenFreeSpins() )
				{
					FireAction(SlotActions.PLAY_REPEAT_BET);
					bHaveHandledInputEvent = true;
				}
			}
		}

		public override void HandleShowPaycharts (SlotEvent e)
		{
			// These paychart handlers do not call the base class. They only play the button sound.
			assetMap_OIPBase.pSample_ButtonPressed.Play ();
		}
		
		public override void HandleNextPaychart (SlotEvent e)
		{
			assetMap_OIPBase.pSample_ButtonPressed.Play ();
		}
		
		public override void HandlePreviousPaychart (SlotEvent e)
		{
			assetMap_OIPBase.pSample_ButtonPressed.Play ();
		}
		
		public override void HandleReturnToGamePaychart (SlotEvent e)
		{
			assetMap_OIPBase.pSample_ButtonPressed.Play ();
		}

		public override void OnDestroy ()
		{
			// The looping game samples are stopped before base teardown runs.
			assetMap_RainforestDream.pSample_JungleAmbience.Stop ();
			assetMap_RainforestDream.pSample_RainAmbience.Stop ();
			assetMap_RainforestDream.pSample_StoryBoard.Stop ();
			assetMap_RainforestDream.pSample_StoryBoardAmbience.Stop ();
			
			base.OnDestroy ();
		}
	}
}
