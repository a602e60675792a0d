/*
 * Drives a five-reel, four-row slot game in which symbols 0–5 are pieces of tall Cookie and
 * Lucious symbols that trigger and retrigger free spins. Initialization overrides build the asset
 * map, pick an HD or SD media controller by graphics mode, create sixteen symbols and two reel
 * sets (index 0 for normal play, index 1 for free spins), and hand rendering, celebrations and
 * paycharts to that controller. During play, HandleReelLandedEvent stops the reels one after
 * another, adds anticipation delays, and picks voice-over sounds once the last reel lands. Bonus
 * hooks queue trigger, free-spin, retrigger and outro tasks keyed by unique IDs 0–4. The
 * InitBonus/UpdateBonus pair runs each task, using the pSprite_Dummy action queue as a timer
 * before a click or insta spins lets play go on. Most helpers read whichever reel set is current,
 * so their results change once m_bDoingFreeSpins flips.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// Most overrides call the base method first and then add behaviour for this game;
	/// InitPhantomSprites, RenderReelPlateLayer and UpdateReelPlateLayer replace the base entirely.
	/// </summary>
	public class EmpireSlotGame : OriginalIPSlotGame2015HD
	{
		/// <summary>
		/// Holds this game's textures, samples and math loader; it is created in
		/// InitializeAssetMaps, so every later step that reads it depends on that running first.
		/// </summary>
		private EmpireAssetMap  			assetMap_Empire;

		/// <summary>
		/// The HD or SD media controller chosen in InitPreAssetVariables; nearly every render,
		/// update and bonus step hands visuals to it, so it must exist before InitSymbolLists,
		/// InitPaycharts and InitCelebrations run.
		/// </summary>
		private EmpireMediaController myMedia; //Media Assets Control

		/// <summary>
		/// Copied into HydraReelSlotGame.CONFIG_GraphicsMode by InitPreAssetVariables, where it is
		/// compared with GraphicsMode.GRAPHICS_HD and GRAPHICS_SD to choose the media controller.
		/// </summary>
		public int iGraphicsMode = 2;

		/// <summary>
		/// Its index range is set from the length of pSamples_LuciousPay in InitPostAssetVariables;
		/// the Cookie generator below does the same for pSamples_CookiePay.
		/// </summary>
		private HydraRandomWithoutRepeat rwr_LuciousPayVO;	//RandomWithOutRepeatGenerator.
		private HydraRandomWithoutRepeat rwr_CookiePayVO;	//RandomWithOutRepeatGenerator.

		/// <summary>
		/// Never drawn; it serves only as a timed action queue that schedules delayed voice-overs,
		/// sound fades and dummy actions. ActionsComplete() on it gates the click-to-continue steps
		/// of the bonus updates, and UpdateGame advances it every frame.
		/// </summary>
		private PhantomSprite pSprite_Dummy = new PhantomSprite();

		
		public EmpireSlotGame() : base()
		{
			
		}
		
		public override string GetSlotName()
		{
			return "Empire";			
		}

		protected override void InitializeAssetMaps()
		{
			// The base call must come first so atlas and assetMapManager are ready; the Empire map
			// is then registered with the manager next to the base maps.
			base.InitializeAssetMaps();		
			assetMap_Empire = new EmpireAssetMap(atlas);
			assetMapManager.Add (assetMap_Empire);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Publishes the mode globally before the controller is picked, because the comparison
			// below reads the static value, not iGraphicsMode.
			HydraReelSlotGame.CONFIG_GraphicsMode = iGraphicsMode;

			//Initialize Bet Per Line
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

			// Only the HD and SD modes create a controller: HD uses the EmpireMediaControllerHD
			// subclass and SD uses the plain EmpireMediaController.
			if (HydraReelSlotGame.CONFIG_GraphicsMode == GraphicsMode.GRAPHICS_HD)
			{
				myMedia = new EmpireMediaControllerHD ();
			}
			else if (HydraReelSlotGame.CONFIG_GraphicsMode == GraphicsMode.GRAPHICS_SD)
			{
				myMedia = new EmpireMediaController ();
			}
		}

		protected override void InitDashboard()
		{
			base.InitDashboard();

			// Every dashboard button shares the press, mouse-over and release samples from the
			// base 2015 asset map.
			pDashboard.SetAllButtonSounds(	assetMap_OIPBase.pSample_ButtonPressed, assetMap_OIPBase.pSample_ButtonMouseOver, 
			                              	assetMap_OIPBase.pSample_ButtonReleased);

		}

		/// <summary>
		/// Builds one 5x4 reel set from the shared symbols and that set's reel weights, wires the
		/// landing, multiplier and resort callbacks, and appends the set to pListReelSets.
		/// InitSymbolLists calls it with ID 0 and then ID 1, and the helpers later fetch the sets
		/// with At(0) and At(1), so this call order decides which set is main and which is
		/// free-spin. m_iPaylinesBetCount must already hold the value from InitPaylineRenderer.
		/// </summary>
		protected override void InitReelSet(int reelSetID, Int64 betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			Int32 iReelID;				                            //Reel Process Identifier.
			Int32 iNumReels 	= 5;					                //Number of reels.
			Int32 iNumRows		= 4;					                //Number of rows.
			
			//Create new reelset.
			HydraReelSet hrsNew = new HydraReelSet();		            //Randomized reel set based off mapping trucks.
			hrsNew.SetNumberOfReels(iNumReels);			                //Set 5 reels for our reel set.
			// HandleReelLandedEvent is the callback that stops the next reel, adding any
			// anticipation delay.
			hrsNew.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent); //Set to use the deceleration check method.
			hrsNew.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout); //Custom Multiplier.
			hrsNew.SetReelSetID(reelSetID);
			hrsNew.AttachPaylineShapes(paylines); //Attach paylines.
			hrsNew.AttachPaylineColors(paylineColors); //Attach paylineColors.
			hrsNew.AttachResortWinningLinesDelegate(new HydraReelSet.DelegateResortWinningLines(ResortWinningLines));
			hrsNew.SetBetPerLine(betPerLine);		                    //Set bet per line to what's being played.
			hrsNew.SetPaylinesBetCount(m_iPaylinesBetCount);		    //Set the paylines bet equal to the amount of paylines.
			
			//Initialize reels with clip regions (Took indices off to remove confusion, also don't forget the hydra grid is top left to bottom right).
			for(iReelID = 0; iReelID < iNumReels; ++iReelID)
			{	
				// Reel rectangles come from the media controller through GetClipRectForReelOnSet,
				// which ignores the set index, so both sets occupy the same screen area.
				HydraSlotReel reel = new HydraSlotReel(iReelID, symbols, reelProbs[iReelID], iNumRows, GetClipRectForReelOnSet(reelSetID, iReelID), true);
				reel.SetReelStopSound(assetMap_OIPBase.pSample_ReelStop);
                // The second clip rectangle is centred on the reel's own clip rect, keeps the
                // reel's height, and takes its width from GetWidthOfLargestSymbol.
                reel.SetSecondaryClipRect(new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f).CreateRectFromCenterCoord(reel.GetClipRect().Center().x, reel.GetClipRect().Center().y, GetWidthOfLargestSymbol(), reel.GetClipRect().h));
				hrsNew.Add(reel);
			}	
			
			//Create a new payline renderer.
			HydraPaylineRendererHD hprrNew = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable,
			                                                        	        assetMap_HydraBase.payboxDrawable);
			hprrNew.SetPaylineThickness(8f);
			hrsNew.AttachPaylineRenderer(hprrNew);
			
			// Set 0 starts shown and active; set 1 stays hidden and inactive until
			// CalibrateFreeSpins swaps them.
			if(reelSetID == 0)
			{
				hrsNew.SetIsActive(true);
				hrsNew.SetIsVisible(true);
			}
			else if(reelSetID == 1)
			{
				hrsNew.SetIsActive(false);
				hrsNew.SetIsVisible(false);

			}

			hrsNew.SetDoBroadcastLineInfo(true); //Turn on line broadcast load.

			// Init runs only after every reel, delegate and renderer is attached, and the set
			// joins the list only after that.
			hrsNew.Init();	//Init the reel set.
			pListReelSets.Add(hrsNew); // Adding a new reel set
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// Paychart content is filled in by the media controller, so myMedia must already exist
			// here.
			myMedia.InitPaycharts(m_pPaychartObject);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			// Replaces the base math model with EmpireMathClass; InitSymbolLists later casts
			// mathModel back to this type. The Empire loader is attached before InitMathVars is
			// called.
			mathModel = new EmpireMathClass();
			((EmpireMathClass)mathModel).SetMathLoader(assetMap_Empire.mathLoader_Empire);
			mathModel.InitMathVars();
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners ();
			// SHOW_WINNING_LINE events go to HandleWinningLine, which draws the tall-symbol pay
			// effects; RemoveSlotEventListeners detaches the same handler.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine);
		}
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners ();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

		}


		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			InitEncouragementText();

			// Each generator's range runs from 0 to the length of its sample array. Both feed the
			// pay voice-overs used in bonus and landing handling.
			rwr_LuciousPayVO = new HydraRandomWithoutRepeat(0, assetMap_Empire.pSamples_LuciousPay.Length);
			rwr_CookiePayVO = new HydraRandomWithoutRepeat(0, assetMap_Empire.pSamples_CookiePay.Length);

		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			// Fifty payline shapes on a 5x4 grid; every line is always bet, because the bet count
			// is set to the number of shapes.
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_5x4();
			m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		private void InitEncouragementText()
		{ 
	
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			myMedia.InitCelebrations(pSlotCelebrationManager);
		}

		protected override void HandleFinishedLoading(SlotEvent e)
		{
			//Base
			base.HandleFinishedLoading(e);
			//Do not put code after base, base's code tells media to stop playing and destroy game.
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// The free-spin cheat receives stops in which reels 0–2 always ask for a tall piece,
			// which satisfies the two-reel trigger test. GenerateRandomFreeSpinStops reads
			// pListReelSets, so the reel sets must exist first.
			pCheatWindow.ActivateFreeSpinCheat(GenerateRandomFreeSpinStops());
			// Adds a cheat button that places the free-spin set's reels on a fresh random stop
			// table through HandleRetriggerStops.
			pCheatWindow.AddCustomCheat("Set Stops To Retrigger", HandleRetriggerStops, true);			
		}

		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();
			m_pSampleIntro = assetMap_Empire.pSample_Intro;
		}

		/// <summary>
		/// Does not call the base; it creates the black box, the reel plate border sprites and the
		/// two music controller sprites itself.
		/// </summary>
		public override void InitPhantomSprites()
		{
			// Full-screen overlay that starts centred, scaled by 20 and fully faded out.
			pSprite_BlackBox = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackBox.SetFadeLevel(0.0f);
			pSprite_BlackBox.SetMidPositionXY(0.5f, 0.5f);
			pSprite_BlackBox.SetScale(20.0f);

			pSprites_ReelPlateBorders = new PhantomSprite[4];
			
			for (int i = 0; i < 4; i++)
			{
				pSprites_ReelPlateBorders[i] = new PhantomSprite();
			}

	

			pSprite_IntroMusicController = new PhantomSprite(); 

			pSprite_SoundFadeInAmbientController = new PhantomSprite();
			pSprite_SoundFadeInAmbientController.CreateFromText(string.Empty, assetMap_HydraBase.pFont_BaseText);



		}

		/// <summary>
		/// Builds the sixteen symbols and both reel sets, then connects the media controller to the
		/// main set. It depends on myMedia from InitPreAssetVariables, mathModel being an
		/// EmpireMathClass from InitMathModel, assetMap_Empire and pPaylineConfiguration. The asset
		/// maps are handed to the controller before the symbol size is read from it.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			myMedia.AttachControllerSpecificAssetMap (assetMap_Empire);
			myMedia.AttachHydraBaseAssetMap (assetMap_HydraBase);
			myMedia.AttachOIPBaseAssetMap (assetMap_OIPBase as OriginalIP2015AssetMapHD);
			int i;
			int j;
			float fWidth = myMedia.GetSymbolCoord ().w;
			float fHeight = myMedia.GetSymbolCoord ().h;
			HydraSymbol hsSymbol;
			EmpireMathClass emc = mathModel as EmpireMathClass;
			HydraSymbol[] hssSymbols = new HydraSymbol[16];

			for (i = 0; i < 16; ++i)
			{
				// Every symbol starts with its own pay table as both its normal pay and its
				// any-pay, and with symbol 0's pays as its wild-only pay.
				hsSymbol = new HydraSymbol(i, assetMap_Empire.pAnimTilemaps_Main[i], fWidth, fHeight);
				hsSymbol.SetSymbolPay(emc.GetHydraSymbolPays(i));
				hsSymbol.SetAnySymbolPay(emc.GetHydraSymbolPays(i));
				hsSymbol.SetWildOnlySymbolPay(emc.GetHydraSymbolPays(0));
				hssSymbols[i] = hsSymbol;
			}

			for (i = 0; i < 16; ++i)
			{
				// Symbols 0–5 are the tall-symbol pieces. Each counts as an any-pay match for all
				// six, while pieces 0–2 and pieces 3–5 form two separate tall-symbol groups.
				// Example: symbol 4 gets any-pay partners 0–5 and tall pieces 3, 4 and 5.
				if(i >= 0 && i <= 5)
				{
					for (j = 0; j <= 5; ++j)
					{
						hssSymbols[i].AddAnyPaySymbol(hssSymbols[j].GetIndex());
						if((i >= 0 && i <= 2 && j >= 0 && j <= 2) || (i >= 3 && i <= 5 && j >= 3 && j <= 5)){
							hssSymbols[i].AddTallSymbolPiece(j);
						}
					}
					// The pieces' any-pay table is replaced by the shared GetLuciousCookieAnyPay
					// value, and they are flagged as bonus symbols, which SetWinningLinesForBonus
					// relies on.
					hssSymbols[i].SetAnySymbolPay(((EmpireMathClass)mathModel).GetLuciousCookieAnyPay());
					hssSymbols[i].SetWildOnlySymbolPay(emc.GetHydraSymbolPays(0));
					hssSymbols[i].SetIsBonusSymbol(true);
				}
			}
			
			// All six pieces get the same wild and render flags (true, false); the other ten
			// symbols keep their defaults.
			hssSymbols[3].SetWildBehavior(true,false);
			hssSymbols[4].SetWildBehavior(true,false);
			hssSymbols[5].SetWildBehavior(true,false);
			hssSymbols[0].SetWildBehavior(true,false);
			hssSymbols[1].SetWildBehavior(true,false);
			hssSymbols[2].SetWildBehavior(true,false);
			
			hssSymbols[3].SetRenderBehavior (true,false);
			hssSymbols[4].SetRenderBehavior (true,false);
			hssSymbols[5].SetRenderBehavior(true,false);
			hssSymbols[0].SetRenderBehavior(true,false);
			hssSymbols[1].SetRenderBehavior(true,false);
			hssSymbols[2].SetRenderBehavior (true,false);

			// Both sets share the same symbol objects but take separate reel weights; set 0 must
			// be built first because GetMainReelSet and GetFreeReelSet read pListReelSets by
			// position.
			InitReelSet(0, m_iBetPerLine, hssSymbols, pPaylineConfiguration.GetPaylineShapes(),pPaylineConfiguration.GetPaylineColors(),emc.GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, hssSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), emc.GetReelProbsForSet(1));

			// The controller gets the main set's centre and a delegate to its
			// GetSymbolMidPosition, both tied to set 0 even during free spins, before
			// InitializeMediaController runs.
			myMedia.SetReelSetMidPoint(GetMainReelSet().GetClipRect().Center());
			myMedia.GetSymbolMidPosition = new EmpireMediaController.MidPositionLink(GetMainReelSet().GetSymbolMidPosition);

			myMedia.InitializeMediaController();
		}

		protected override void InitChangeBetWarningInterface()
		{

		}

		protected override void InitCoords()
		{
			base.InitCoords();

		}

		
		/// <summary>
		/// Does not call the base; the media controller draws the whole reel plate layer, and the
		/// update below only advances the controller's sprites.
		/// </summary>
		public override void 	RenderReelPlateLayer()
		{

			myMedia.RenderReelPlateLayer ();
		}

		public override void UpdateReelPlateLayer()
		{

			myMedia.UpdateAllSprites ();
		} 

		public override void 	RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			myMedia.RenderSymbolOverlayLayer ();


		}

		public override void 	RenderGameOverlay()
		{
			base.RenderGameOverlay();
			myMedia.RenderGameOverlay ();
		}


		public override void     UpdateGame()
		{
			
			base.UpdateGame();

			// Mirrors the free-spin flag into the controller every frame so its drawing follows
			// the current mode.
			myMedia.m_bDoingFreeSpins = m_bDoingFreeSpins;

			// Advancing the dummy sprite each frame lets its queued sounds, fades and timed
			// actions run. The following call splits the storyboard music volume, on a 0–100
			// scale, into two fade levels: a volume of 75 gives 0.25 and 0.75.
			pSprite_Dummy.Update();

			//Advance the media assets.
			myMedia.SetWaveformFade((1.0f - (m_pSampleStoryBoardMusic.GetVolume()/100.0f)), (m_pSampleStoryBoardMusic.GetVolume()/100.0f));
			myMedia.SetGameState (m_eGameState);

			//Assuming you didn't click, no pay particles showing anymore should mean animation is
			//done.
			if(m_eGameState != GameStates.SHOWING_PAYOUTS && myMedia.PayParticlesDrawing())
			{
				// Pay particles still drawing after the state has left SHOWING_PAYOUTS are cleared
				// here.
				myMedia.ResetAllPayParticles();
			}
		}

		/// <summary>
		/// Runs as each reel lands and chains the spin. A landing on reel n (0–3) stops reel n+1,
		/// and the anticipation time is added to the delay when the run of tall pieces reaches far
		/// enough. Example: reels 0 and 1 hold pieces, so GetNumberOfAdjacentThreeTalls is 2; when
		/// reel 1 lands, 2 &gt; 1 and reel 2 anticipates, while reel 0's landing never anticipates.
		/// After reel 4 the pay voice-over is chosen, and every landing that shows a piece plays
		/// the bonus trigger effect.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			base.HandleReelLandedEvent (reelSetID, reelID);
			int i;
			float fAddToDelay = 0.0f;
			HydraReelSet hs=pListReelSets.At(reelSetID);

			// In free spins, each time reel 0 lands, the five symbol slots of the free-spin set's
			// first reel get SetPaylineMultiplierBehavior(2, false).
			if(m_bDoingFreeSpins && reelID == 0)
			{
				for(i = 0; i < 5; ++i)
				{
					GetFreeReelSet().GetReel(reelID).GetReelSymbol(i).SetPaylineMultiplierBehavior(2,false);
				}
			}

			if(reelID < 4)
			{
				//If next reel is same as number of three talls there was a large enough
				//number of three tall symbols that the next reel should start anticipating.
				//Also assuming we're not anticipating already (any skillstop)
				if(NextReelShouldAnticipate(reelID))
				{
					myMedia.PlayAnticipation(reelID+1, GetCurrentReelSet().GetReel(reelID+1).GetClipRect().Center());
					fAddToDelay += myMedia.GetAnticipationTime();
				}

				hs.StopReel(reelID+1,fAddToDelay);
			}
			else //All reels stopped.
			{
				// Mixed five-piece lines are checked before pure ones. For a mixed line the cookie
				// flag stays false and the sound family is chosen at random; otherwise the pure
				// check reports which family won.
				bool bPureCookiePay = false;
				if(MixedThreeTallFivePayExists())
				{
					SetAllAnyPaySoundsToRandomPaySound(true, bPureCookiePay);
				}
				else if(PureThreeTallFivePayExists(out bPureCookiePay))
				{
					SetAllAnyPaySoundsToRandomPaySound(false, bPureCookiePay);
				}
			}

			if(ReelContainsCookie(reelID) || ReelContainsLucious(reelID))
			{
				// This count, the running m_nBonusTriggerSoundsPlayed, which families are present,
				// and the averaged position of the pieces are all passed to PlayBonusTrigs.
				int iNumberOfSymbols = 
					GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_LUCIOUS) + 
						GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_1C_LUCIOUS) +
						GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_2C_LUCIOUS) +
						GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_COOKIE) +
						GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_1C_COOKIE) +
						GetNumberOfSymbolsOnMovingReel(reelID, (int)EmpireSymbols.SYM_2C_COOKIE);
						
				myMedia.PlayBonusTrigs(reelID,ReelContainsCookie(reelID), ReelContainsLucious(reelID), 
				                       GetMidPositionOfThreeTallOnReel(reelID, false), m_nBonusTriggerSoundsPlayed, iNumberOfSymbols);

				// Incremented once for each landed reel that shows a piece.
				++m_nBonusTriggerSoundsPlayed;
			}
		}

		public override void DoSkillStop()
		{
			base.DoSkillStop ();
			//Force the media to stop anticipating so normal method calls to stop skillstopped anticipations don't stop the wrong anticipation.
			myMedia.StopAnticipations ();
		}

		/// <summary>
		/// Trigger tasks are queued before payouts: the free-spin trigger only outside free spins,
		/// the retrigger only inside them, and both need pieces on reels 0 and 1.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if(FreeSpinsShouldBeTriggered())
			{
				AddFreeSpinsBonus(theQueue);
			}
			if(FreeSpinsShouldBeRetriggered() && m_bDoingFreeSpins)
			{
				AddRetriggerBonus(theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// The outro is queued after payouts only on the last free spin, meaning during free
			// spins with none left and no retrigger on this spin.
			if(!FreeSpinsRemain() && !FreeSpinsShouldBeRetriggered() && m_bDoingFreeSpins)
			{
				AddFreeSpinsOutroBonus(theQueue);
			}
		}
		
		/// <summary>
		/// Queues three tasks in order: ID 0, a trigger animation shown for 3000 ms (0 with insta
		/// spins); ID 1, the FREE_SPINS task that carries the spin count; and ID 3, a closing step
		/// of 500 ms. Example: pieces on reels 0–2 give three adjacent talls and 10 free spins.
		/// Both symbol lines are read from reel set 0, where the trigger landed.
		/// </summary>
		protected void AddFreeSpinsBonus(PhantomArrayList<BonusInformation> theQueue) 
		{
			BonusInformation bi_Bonus = new BonusInformation();									//This bonus will be the small animation for bonus trigger during spin end

			bi_Bonus.bHideHUDItems = false; //Do not hide the HUD items.
			bi_Bonus.bNeedsToShowPaylineInfo = false;
			
			bi_Bonus.eTaskType = BonusRoundTasks.BONUS;
			bi_Bonus.iUniqueID = 0; //time to show will only be used during bonus type, when we switch free spins to type it will override the trigger.
			
			if (bInstaSpinsEnabled)
			{
				bi_Bonus.fTimeToShowTriggered = 0;
			}
			else
			{
				bi_Bonus.fTimeToShowTriggered = 3000;
			}
			
			bi_Bonus.fTimeToTransitionOutOf = 0;
			bi_Bonus.m_bUsePayoutTaskQueue = false;
			bi_Bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			// Only collects the symbols here; because bNeedsToShowPaylineInfo is false, no winning
			// line is added to the reel set.
			SetWinningLinesForBonus(bi_Bonus, 0);
			AddBonusToQueue(bi_Bonus, theQueue);
			
			//END OF BONUS TRIGGER ANIMATION
			//START OF FREE SPIN TASK
			
			BonusInformation bi_FreeSpin = new BonusInformation(); //Type of task will be freespins, and the task will be to block the task queue at this point.
			bi_FreeSpin.eTaskType = BonusRoundTasks.FREE_SPINS;
			bi_FreeSpin.iUniqueID = 1;
			bi_FreeSpin.fTimeToShowTriggered = 0;
			bi_FreeSpin.fTimeToTransitionOutOf = 0;			
			// The count is taken while the main set is still current; a run shorter than two reels
			// would give 0.
			bi_FreeSpin.iFreeSpinCount = GetNumberOfFreeSpins(GetNumberOfAdjacentThreeTalls()); //How many freespins should be given.
			// Unlike the trigger task, this one also adds its line to set 0's winning lines.
			bi_FreeSpin.bNeedsToShowPaylineInfo = true;
			bi_FreeSpin.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(bi_FreeSpin, 0);
			AddBonusToQueue(bi_FreeSpin, theQueue);
			
			//END OF FREE SPIN TASK
			//START OF BONUS TRIGGER ANIMATION OUT
			
			BonusInformation bi_BonusOut = new BonusInformation();
			
			bi_BonusOut.bHideHUDItems = false; //Do not hide the HUD items.
			
			bi_BonusOut.eTaskType = BonusRoundTasks.BONUS;
			bi_BonusOut.iUniqueID = 3; //time to show will only be used during bonus type, when we switch free spins to type it will override the trigger.
			if (bInstaSpinsEnabled)
			{
				bi_BonusOut.fTimeToShowTriggered = 0;
			}
			else
			{
				bi_BonusOut.fTimeToShowTriggered = 500;
			}
			bi_BonusOut.fTimeToTransitionOutOf = 0;
			AddBonusToQueue(bi_BonusOut, theQueue);
			
			//END OF FREE SPIN BONUS TRIGGER ANIMATION OUT
		}

		/// <summary>
		/// Queues one BONUS task with ID 4, shown for 1000 ms (0 with insta spins).
		/// InitBonusTriggered turns ID 4 into InitRetrigger, which adds the extra spins, and the
		/// symbol line is read from the free-spin set (1).
		/// </summary>
		private void AddRetriggerBonus(PhantomArrayList<BonusInformation> theQueue)
		{

			BonusInformation bi_Retrigger = new BonusInformation();  //Type of task will be retrigger, and the task will be to block the task queue at this point.
			bi_Retrigger.bHideHUDItems = false; //Do not hide the HUD items.
			bi_Retrigger.bNeedsToShowPaylineInfo = false;
			
			bi_Retrigger.eTaskType = BonusRoundTasks.BONUS;
			bi_Retrigger.iUniqueID = 4; //time to show will only be used during bonus type, when we switch free spins to type it will override the trigger.
			if (bInstaSpinsEnabled)
			{
				bi_Retrigger.fTimeToShowTriggered = 0;
			}
			else
			{
				bi_Retrigger.fTimeToShowTriggered = 1000;
			}
			bi_Retrigger.fTimeToTransitionOutOf = 0;
			bi_Retrigger.m_bUsePayoutTaskQueue = false;
			bi_Retrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(bi_Retrigger, 1);
			AddBonusToQueue(bi_Retrigger, theQueue);
			
			
			//END OF BONUS TRIGGER ANIMATION OUT
		}

		/// <summary>
		/// ID 2 is run by InitFreeSpinsOutro and UpdateFreeSpinsOutro; unlike the other tasks it
		/// builds no symbol line.
		/// </summary>
		private void AddFreeSpinsOutroBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bi_Outro = new BonusInformation();  //Type of task will be Free Spin Outro, and the task will be to block the task queue at this point.
			bi_Outro.bHideHUDItems = false; //Do not hide the HUD items.
			bi_Outro.bNeedsToShowPaylineInfo = false;
			
			bi_Outro.eTaskType = BonusRoundTasks.BONUS;
			bi_Outro.iUniqueID = 2; //time to show will only be used during bonus type, when we switch free spins to type it will override the trigger.
			bi_Outro.fTimeToShowTriggered = 0;
			bi_Outro.fTimeToTransitionOutOf = 0;
			bi_Outro.m_bUsePayoutTaskQueue = false;
			bi_Outro.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bi_Outro, theQueue);
		}

		/// <summary>
		/// Handles the trigger phase of IDs 0 and 4. ID 0 plays the trigger presentation, queues
		/// one random pay voice-over 1500 ms later (a coin flip between Cookie and Lucious, skipped
		/// with insta spins), and fades out ambient and storyboard music over 250 ms. ID 4 starts
		/// the retrigger.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			int iCurrentBonusID = GetCurrentBonusID();
			float fStartTimeMS = PhantomUtil.PhantomGetTimeMS();
			
			if(iCurrentBonusID == 0)
			{
				myMedia.PlayFreeSpinsTriggered(GetNumberOfFreeSpins(GetNumberOfAdjacentThreeTalls()), GetNumberOfAdjacentThreeTalls());
				if (bInstaSpinsEnabled == false)
				{
					if(UnityEngine.Random.Range(0,2)==0)
					{
						pSprite_Dummy.QueuePlaySound(fStartTimeMS + 1500, assetMap_Empire.pSamples_CookiePay[rwr_CookiePayVO.GetNextIndex()]);
					}
					else
					{
						pSprite_Dummy.QueuePlaySound(fStartTimeMS + 1500, assetMap_Empire.pSamples_LuciousPay[rwr_LuciousPayVO.GetNextIndex()]);
					}
				}
				StopAmbientAndStoryboardMusic(250.0f);
			}
			else if(iCurrentBonusID == 4)
			{
				InitRetrigger();
			}
		}

		/// <summary>
		/// Starts the run phase of a task: ID 0 starts the free-spin intro, ID 2 starts the outro,
		/// and ID 3 calls CheckPayoutStatus at once because it has nothing to show.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			//Init the bonus, passing in the type of bonus and the total time to run.
			int iCurrentBonusID = GetCurrentBonusID();
			
			if(iCurrentBonusID == 0)
			{
				InitFreeSpinsIntro(); //Init storyboard for entering the free spins.
			}
			else if(iCurrentBonusID == 2)
			{
				InitFreeSpinsOutro();
			}
			else if(iCurrentBonusID == 3)
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The dummy action 1000 ms ahead makes UpdateFreeSpinsIntro wait before a click is
		/// accepted; with insta spins nothing is queued and no wait is added.
		/// </summary>
		private void InitFreeSpinsIntro()
		{
			float fStartTimeMS = PhantomUtil.PhantomGetTimeMS();
			myMedia.PlayFreeSpinsIntro(GetNumberOfFreeSpins(GetNumberOfAdjacentThreeTalls()));
			if (bInstaSpinsEnabled == false)
			{
				pSprite_Dummy.QueueDummyAction(fStartTimeMS + 1000, 0);
			}
		}
		
		private void InitFreeSpinsOutro()
		{
			float fStartTimeMS = PhantomUtil.PhantomGetTimeMS();
			// The tally shows m_i64FreeSpinWinAmount in the current denomination; the other
			// arguments come from the cash display setting, a bet per line above 100, and the
			// credit setting.
			myMedia.SetTallyAmount (m_i64FreeSpinWinAmount, (SlotMachineDenominations) m_eCurrentDenomination, m_bShowAsCash, m_iBetPerLine > 100, !SlotGame.CONFIG_usingCredits, m_iBetPerLine);	//Play the amount since we won.
			myMedia.PlayFreeSpinsOutro ();
			if (bInstaSpinsEnabled == false)
			{
				if(UnityEngine.Random.Range(0,2)==0)
				{
					pSprite_Dummy.QueuePlaySound(fStartTimeMS + 1000, assetMap_Empire.pSamples_CookiePay[rwr_CookiePayVO.GetNextIndex()]);
				}
				else
				{
					pSprite_Dummy.QueuePlaySound(fStartTimeMS + 1000, assetMap_Empire.pSamples_LuciousPay[rwr_LuciousPayVO.GetNextIndex()]);
				}
			}
			// Free-spin music fades over 250 ms, and the dummy action holds the outro for a second
			// before a click can close it.
			pSlotCelebrationManager.StopFreeSpinMusic(250);
			if (bInstaSpinsEnabled == false)
			{
				pSprite_Dummy.QueueDummyAction(fStartTimeMS + 1000, 0); //Queue a action so the outro stops after a second.
			}
		}

		/// <summary>
		/// Adds the spin count for the current run to m_iNumberOfFreeSpins; because this runs
		/// during free spins, the run is counted on set 1. Example: pieces on reels 0–3 add 20
		/// spins.
		/// </summary>
		private void InitRetrigger() {
			float fStartTimeMS = PhantomUtil.PhantomGetTimeMS();
			myMedia.PlayRetrigger (GetNumberOfFreeSpins (GetNumberOfAdjacentThreeTalls ()), GetNumberOfAdjacentThreeTalls ());
			m_iNumberOfFreeSpins += GetNumberOfFreeSpins(GetNumberOfAdjacentThreeTalls());
			if (bInstaSpinsEnabled == false)
			{
				pSprite_Dummy.QueueDummyAction(fStartTimeMS + 1500, 0); //After some time we want to stop showing retrigger.
			}
		}
		
		/// <summary>
		/// Every frame of a bonus advances the controller's sprites and then runs the update for
		/// the current ID; IDs 1 and 3 need no per-frame work here.
		/// </summary>
		public override void UpdateBonus()
		{
			//base update will call free spin end so we prolly don't want to call it in a couple cases.
			base.UpdateBonus();
			myMedia.UpdateAllSprites ();
			
			int iCurrentBonusID = GetCurrentBonusID();
			
			if(iCurrentBonusID == 0)
			{
				UpdateFreeSpinsIntro();
			}
			else if(iCurrentBonusID == 2)
			{
				UpdateFreeSpinsOutro();
			}
			else if(iCurrentBonusID == 4)
			{
				UpdateRetrigger();
			}
		}
		
		/// <summary>
		/// Waits for the dummy timer, then for a mouse-up or insta spins. It then ends the intro,
		/// starts the free-spin music, plays the click sound and calls CheckPayoutStatus.
		/// </summary>
		private void UpdateFreeSpinsIntro()
		{
			if(pSprite_Dummy.ActionsComplete())
			{
				if(PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					myMedia.PlayFreeSpinsIntroEnd(GetNumberOfFreeSpins(GetNumberOfAdjacentThreeTalls()));
					pSlotCelebrationManager.StartFreeSpinMusic();
					assetMap_OIPBase.pSample_ClickToStart.Play();
					CheckPayoutStatus();
				}
			}
		}
		
		private void UpdateFreeSpinsOutro()
		{
			if(pSprite_Dummy.ActionsComplete())
			{
				if(PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					myMedia.PlayFreeSpinsOutroEnd ();
					assetMap_OIPBase.pSample_ClickToStart.Play();
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// The retrigger needs no click: once the 1500 ms dummy action has run, CheckPayoutStatus
		/// is called.
		/// </summary>
		private void UpdateRetrigger() {
			if(pSprite_Dummy.ActionsComplete()){
				CheckPayoutStatus();
			}
		}
		
		
		/// <summary>
		/// The controller's spin state is reset only outside free spins, so media state carries
		/// across all spins of one free-spin round.
		/// </summary>
		protected override void ResetSpinBasedVariables ()
		{
			base.ResetSpinBasedVariables ();
			if (m_bDoingFreeSpins == false)
				myMedia.ResetSpinBasedVariables ();
		}

		/// <summary>
		/// Fixed width that InitReelSet uses for each reel's secondary clip rectangle.
		/// </summary>
		private float GetWidthOfLargestSymbol()
		{
			return 0.13476562f;
		}

		/// <summary>
		/// All three free-spin transition durations return the same value, 250.
		/// </summary>
		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 250;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 250;
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 250;
		}

		//Handle storyboard audio required for game.
		public override PhantomSample GetStoryboardMusicSample()
		{
			return assetMap_Empire.pSample_StoryboardMusic;
		}
		
		public override PhantomSample GetAmbientStoryboardMusicSample()
		{
			return assetMap_Empire.pSample_StoryboardAmbient;
		}
		

		#region SlotHelpers

		/// <summary>
		/// True when iReel is above 0, no skill stop is in progress, and the unbroken run of reels
		/// with pieces, counted from reel 0, is longer than iReel. Example: a run of 4 makes reels
		/// 2, 3 and 4 anticipate as reels 1, 2 and 3 land.
		/// </summary>
		private bool NextReelShouldAnticipate(int iReel) {
			return ((GetNumberOfAdjacentThreeTalls () > iReel) && !m_bDoingSkillStop && iReel>0);
		}

		/// <summary>
		/// Reads only rows 1–4 of the current set through GetNumberOfSymbolsOnMovingReel, so a
		/// piece in row 0 does not count; the Cookie check below works the same way.
		/// </summary>
		private bool ReelContainsLucious(int iReel) {
			return (GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_LUCIOUS) > 0 || 
				GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_1C_LUCIOUS) > 0 || 
					GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_2C_LUCIOUS) > 0);
		}

		private bool ReelContainsCookie(int iReel) {
			return (GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_COOKIE) > 0 || 
				GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_1C_COOKIE) > 0 || 
					GetNumberOfSymbolsOnMovingReel(iReel, (int)EmpireSymbols.SYM_2C_COOKIE) > 0);
		}

		/// <summary>
		/// Takes the second table of GenerateRandomFreeSpinStops, one stop per reel, and uses it to
		/// position the free-spin set's five reels and mark them as cheated.
		/// </summary>
		private void HandleRetriggerStops(ButtonEvent e) {
			int[][][] iStopIndices = GenerateRandomFreeSpinStops();

			int j;

			HydraReelSet hs = GetFreeReelSet ();
			for (j = 0; j < 5; j++)
			{
				hs.GetReel (j).SetReelPosition (iStopIndices [1] [j] [0]);
				hs.GetReel (j).SetReelToCheat (iStopIndices [1] [j] [0]);
				hs.SetReelsToCheat ();
			}
		}

		/// <summary>
		/// Triggers only outside free spins, when reels 0 and 1 of the current set each show at
		/// least one piece of either family; reels 2–4 only raise the spin count.
		/// </summary>
		private bool FreeSpinsShouldBeTriggered () {
			if(!m_bDoingFreeSpins)
			{
				if(ReelContainsCookie(0) || ReelContainsLucious(0))
				{
					if(ReelContainsCookie(1) || ReelContainsLucious(1))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same two-reel test without the mode check; the queueing methods add the free-spin
		/// condition themselves.
		/// </summary>
		private bool FreeSpinsShouldBeRetriggered () {
			if(ReelContainsCookie(0) || ReelContainsLucious(0))
			{
				if(ReelContainsCookie(1) || ReelContainsLucious(1))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Counts reels from reel 0 that show a piece and stops at the first reel that does not.
		/// Example: pieces on reels 0, 1 and 3 give 2, not 3.
		/// </summary>
		private int GetNumberOfAdjacentThreeTalls () {
			int i;
			int iNumberOfThreeTalls = 0;
			for(i = 0; i < 5; ++i)
			{
				if(ReelContainsCookie(i) || ReelContainsLucious(i))
				{
					++iNumberOfThreeTalls;
				}
				else
				{
					break;
				}
			}
			return iNumberOfThreeTalls;
		}

		/// <summary>
		/// Scans rows 1–4 of one reel in the current set, skipping row 0, and counts the slots that
		/// show the given symbol index.
		/// </summary>
		private int GetNumberOfSymbolsOnMovingReel (int iReel, int iSymbol) {
			int i;
			int iNumberOfSymbol = 0;
			
			for(i = 1; i < 5; ++i)
			{
				if(GetCurrentReelSet().GetReel(iReel).GetReelSymbol(i).GetIndex() == iSymbol)
				{
					++iNumberOfSymbol;
				}
			}
			return iNumberOfSymbol;
		}

		/// <summary>
		/// Runs the set's payline evaluation and looks for a five-symbol winning line made of one
		/// family only. Winning lines are cleared again on both return paths, so the check leaves
		/// none behind. bPureCookie reports the line tested last, which is the matching line when
		/// true is returned.
		/// </summary>
		private bool PureThreeTallFivePayExists (out bool bPureCookie) {
			GetCurrentReelSet().DoPaylinePayouts();
			int i;
			int size = GetCurrentReelSet().GetCurrentWinningLines().Size();

			bPureCookie = false;

			for (i = 0; i < size; ++i)
			{
				int[] iPaylineShape = GetCurrentReelSet().GetPaylineShape(GetCurrentReelSet().GetCurrentWinningLines().At(i).paylineIndex);
				int iSymCount = GetCurrentReelSet().GetCurrentWinningLines().At(i).winningSymbolCount;

				if(SymbolsArePureThreeTallPay(GetSymbolsForWinningLine(iPaylineShape, iSymCount), out bPureCookie) && iSymCount == 5)
				{
					GetCurrentReelSet().ClearWinningLines();
					return true;
				}
			}
			GetCurrentReelSet().ClearWinningLines();
			return false;
		}

		/// <summary>
		/// Same evaluation, but it matches a five-symbol line that holds pieces of both families.
		/// </summary>
		private bool MixedThreeTallFivePayExists () {
			GetCurrentReelSet().DoPaylinePayouts();
			int i;
			int size = GetCurrentReelSet().GetCurrentWinningLines().Size();

			for (i = 0; i < size; ++i)
			{
				int[] iPaylineShape = GetCurrentReelSet().GetPaylineShape(GetCurrentReelSet().GetCurrentWinningLines().At(i).paylineIndex);
				int iSymCount = GetCurrentReelSet().GetCurrentWinningLines().At(i).winningSymbolCount;
				
				if(SymbolsAreMixedThreeTallPay(GetSymbolsForWinningLine(iPaylineShape, iSymCount)) && iSymCount == 5)
				{
					GetCurrentReelSet().ClearWinningLines();
					return true;
				}
			}
			GetCurrentReelSet().ClearWinningLines();
			return false;
		}

		/// <summary>
		/// Gives every piece in rows 1–4 of all five reels the shared pSample_BothPay winning
		/// sound.
		/// </summary>
		private void SetAllAnyPaySoundsToMixedPaySound () {
			int i;
			int j;
			for(i = 0; i < 5; ++i)
			{
				for(j = 1; j <= 4; ++j)
				{

					int index = GetCurrentReelSet().GetSymbolImageIndex(i, j);
					if(index == (int)EmpireSymbols.SYM_LUCIOUS || index == (int)EmpireSymbols.SYM_1C_LUCIOUS || index == (int)EmpireSymbols.SYM_2C_LUCIOUS ||
					   index == (int)EmpireSymbols.SYM_COOKIE || index == (int)EmpireSymbols.SYM_1C_COOKIE || index ==  (int)EmpireSymbols.SYM_2C_COOKIE)
						GetCurrentReelSet().GetReel(i).GetReelSymbol(j).SetWinningSound(assetMap_Empire.pSample_BothPay);
				}
			}
		}

		/// <summary>
		/// Fades out any pay voice-over still playing, chooses one sample, and sets it as the
		/// winning sound of every piece in rows 1–4 of all five reels, whatever the piece's family.
		/// For a mixed pay a coin flip may switch to Cookie; otherwise bPureCookie decides. If the
		/// chosen array holds one sample or fewer, the newly created PhantomSample stays assigned.
		/// </summary>
		private void SetAllAnyPaySoundsToRandomPaySound (bool bMixedPay, bool bPureCookie) {
			int i;
			int j;
			bool bRandomCookie = bPureCookie;

			if(bMixedPay)
			{
				if(UnityEngine.Random.Range(0, 2) == 0)
				{
					bRandomCookie = true;
				}
			}

			FadeOutAllVOsCurrentlyPlaying();

			PhantomSample pReelSound = new PhantomSample();
			
			if(bRandomCookie)
			{
				if(assetMap_Empire.pSamples_CookiePay.Length > 1)
				{
					pReelSound = assetMap_Empire.pSamples_CookiePay[rwr_CookiePayVO.GetNextIndex()];
				}
			}
			else
			{
				if(assetMap_Empire.pSamples_LuciousPay.Length > 1)
				{
					pReelSound = assetMap_Empire.pSamples_LuciousPay[rwr_LuciousPayVO.GetNextIndex()];
				}
			}

			for(i = 0; i < 5; ++i)
			{
				for(j = 1; j <= 4; ++j)
				{
					int index = GetCurrentReelSet().GetSymbolImageIndex(i, j);
					if(index == (int)EmpireSymbols.SYM_COOKIE || index ==  (int)EmpireSymbols.SYM_1C_COOKIE || index == (int)EmpireSymbols.SYM_2C_COOKIE)
					{
						GetCurrentReelSet().GetReel(i).GetReelSymbol(j).SetWinningSound(pReelSound);
					}
					else if(index == (int)EmpireSymbols.SYM_LUCIOUS || index == (int)EmpireSymbols.SYM_1C_LUCIOUS || index == (int)EmpireSymbols.SYM_2C_LUCIOUS)
					{
						GetCurrentReelSet().GetReel(i).GetReelSymbol(j).SetWinningSound(pReelSound);
					}
				}
			}
		}

		/// <summary>
		/// Queues, on the dummy sprite, a 250 ms fade starting now for every Cookie or Lucious pay
		/// sample that is playing, so the old voice-over does not overlap the new one.
		/// </summary>
		private void FadeOutAllVOsCurrentlyPlaying () {
			int i;
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			for(i = 0; i < assetMap_Empire.pSamples_CookiePay.Length; ++i)
			{
				if(assetMap_Empire.pSamples_CookiePay[i].IsPlaying())
				{
					pSprite_Dummy.QueueFadeOutSound(fStartTime, 250, assetMap_Empire.pSamples_CookiePay[i], false);
				}
			}
			for(i = 0; i < assetMap_Empire.pSamples_LuciousPay.Length; ++i)
			{
				if(assetMap_Empire.pSamples_LuciousPay[i].IsPlaying())
				{
					pSprite_Dummy.QueueFadeOutSound(fStartTime, 250, assetMap_Empire.pSamples_LuciousPay[i], false);
				}
			}
		}

		private float GetWidthOfReel () {
			return GetClipRectForReelOnSet(0, 0).w;
		}

		/// <summary>
		/// For each of the first iWinSymCount reels, reads the symbol index at the row the payline
		/// shape gives for that reel. Example: a shape starting {1, 2, …} with count 5 reads (0,1),
		/// (1,2) and so on.
		/// </summary>
		private int[] GetSymbolsForWinningLine (int[] iPaylineShape, int iWinSymCount)	{
			int[] iSyms = new int[iWinSymCount];
			for(int i = 0; i < iSyms.Length; ++i)
			{
				iSyms[i] = GetCurrentReelSet().GetSymbolImageIndex(i, iPaylineShape[i]);
			}

			return iSyms;
		}

		/// <summary>
		/// True when the line holds pieces of exactly one family. bPureCookie is set when any
		/// Cookie piece was seen, so when the result is true it marks an all-Cookie line.
		/// </summary>
		private bool SymbolsArePureThreeTallPay (int[] iSymToCheck, out bool bPureCookie) {
			bool bThreeTallCookieFound = false;
			bool bThreeTallLuciousFound = false;
			for(int i = 0; i < iSymToCheck.Length; ++i)
			{
				if(iSymToCheck[i] == (int)EmpireSymbols.SYM_COOKIE || iSymToCheck[i] == (int)EmpireSymbols.SYM_1C_COOKIE || iSymToCheck[i] == (int)EmpireSymbols.SYM_2C_COOKIE)
				{
					bThreeTallCookieFound = true;
				}
				else if(iSymToCheck[i] == (int)EmpireSymbols.SYM_LUCIOUS || iSymToCheck[i] == (int)EmpireSymbols.SYM_1C_LUCIOUS || iSymToCheck[i] == (int)EmpireSymbols.SYM_2C_LUCIOUS)
				{
					bThreeTallLuciousFound = true;
				}
			}
			bPureCookie = bThreeTallCookieFound;
			return ((bThreeTallCookieFound && !bThreeTallLuciousFound) || (!bThreeTallCookieFound && bThreeTallLuciousFound));
		}

		/// <summary>
		/// True only when pieces of both families appear on the line.
		/// </summary>
		private bool SymbolsAreMixedThreeTallPay (int[] iSymToCheck) {
			bool bThreeTallCookieFound = false;
			bool bThreeTallLuciousFound = false;
			for(int i = 0; i < iSymToCheck.Length; ++i)
			{
				if(iSymToCheck[i] == (int)EmpireSymbols.SYM_COOKIE || iSymToCheck[i] == (int)EmpireSymbols.SYM_1C_COOKIE || iSymToCheck[i] == (int)EmpireSymbols.SYM_2C_COOKIE)
				{
					bThreeTallCookieFound = true;
				}
				else if(iSymToCheck[i] == (int)EmpireSymbols.SYM_LUCIOUS || iSymToCheck[i] == (int)EmpireSymbols.SYM_1C_LUCIOUS || iSymToCheck[i] == (int)EmpireSymbols.SYM_2C_LUCIOUS)
				{
					bThreeTallLuciousFound = true;
				}
			}
			return bThreeTallCookieFound && bThreeTallLuciousFound;
		}

		
		/// <summary>
		/// Builds the symbol line for a bonus task from reel set iSetIDToQuery. For each reel in
		/// the adjacent run, it walks rows 1 through the visible row count and records every
		/// bonus-flagged symbol as a position of interest. The run length comes from the current
		/// set, but symbols are read from the requested set. The line joins that set's winning
		/// lines only when the task shows payline info, yet it always replaces pBonusInfo.line.
		/// </summary>
		protected void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			//Collect bonus symbol count.
			PhantomArrayList<HydraSymbol> symsOfInterest = new PhantomArrayList<HydraSymbol>();
			HydraSymbol hsSymbol = null;

			int i,j;
			int iSetID = iSetIDToQuery;
			
			
			WinningLineInfo win = new WinningLineInfo();	//Create the winningLine object.

			win.winningLineType = pBonusInfo.line.winningLineType;
			
			for(i = 0; i < GetNumberOfAdjacentThreeTalls(); ++i)
			{

				for(j = 1; j < pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(i) + 1; ++j)
				{
					hsSymbol = pListReelSets.At(iSetID).GetHydraSymbolImage(i,j);
					if(hsSymbol.IsBonusSymbol())
					{
						win.AddSymbolOfInterest(i,j); //Grab grid location i = reel, j = row as this may be important later.
						// Each hit overwrites the winning symbol, so the last bonus symbol found
						// is the one kept.
						win.SetWinningHydraSymbol(hsSymbol);
						symsOfInterest.Add(hsSymbol);
					}
				}
			}
			
			// Example: three reels showing two pieces each give a count of 6.
			win.winningSymbolCount = symsOfInterest.Size();		//How many total bonus symbols.

			win.SetSymbolsInPayline(symsOfInterest);

			win.payboxColor = GetBonusPayboxColor();

			if(pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pListReelSets.At(iSetID).AddWinningLine(win);
			}

			pBonusInfo.line = win;

		}

		//The event to handle when drawing a specific event that isn't for a payline.
		private void HandleWinningLine (SlotEvent e) {
			// Uses the free-spin set during free spins. For ordinary payline wins it walks all
			// five reels: a reel inside the winning count whose payline row lands on a piece draws
			// that family's pay effect at the piece's middle, and every other reel has that
			// family's particles reset. SPECIFIC_SYMBOLS lines, which bonus tasks build, pass
			// their positions of interest to DrawBonusPayAE.
			SlotEventShowWinningLine  evt = e as SlotEventShowWinningLine;
			
			int k;
			bool bShowWin;
			int iSymInPaylineShape;
			int iHeight;
			HydraReelSet currentReelSet = GetMainReelSet();
			if(m_bDoingFreeSpins)
			{
				currentReelSet = GetFreeReelSet();
			}

			if(evt.winningLines.At(evt.currentShowingIndex).winningLineType != WinningLineTypes.SPECIFIC_SYMBOLS)
			{	
				if(currentReelSet.GetIsActive())
				{
					for (k = 0; k < 5; ++k)
					{
						// Example: a line that wins with 3 symbols draws on reels 0–2 only, and
						// reels 3 and 4 are reset.
						bShowWin = (evt.winningLines.At(evt.currentShowingIndex).winningSymbolCount > k);
						iSymInPaylineShape = currentReelSet.GetPaylineShape(evt.winningLines.At(evt.currentShowingIndex).paylineIndex)[k];
						if(bShowWin && ReelAndRowIntersectsThreeTall(k,iSymInPaylineShape) && CookieIsOnReel(k))
						{
							iHeight = GetHeightOfThreeTallOnReel(k);
							myMedia.DrawCookiePayAEAtLocation (iHeight, k, GetMidPositionOfThreeTallOnReel(k, true));
						}
						else
						{
							myMedia.ResetCookiePayParticles (k);
						}
						if(bShowWin && ReelAndRowIntersectsThreeTall(k,iSymInPaylineShape) && LuciousIsOnReel(k))
						{
							iHeight = GetHeightOfThreeTallOnReel(k);
							myMedia.DrawLuciousPayAEAtLocation (iHeight, k, GetMidPositionOfThreeTallOnReel(k, true));
						}
						else
						{
							myMedia.ResetLuciousPayParticles (k);
						}
					}
				}
			}
			else
			{
				//If it is specific symbols we are going to highlight them on the reels.
				//Extract the reel and symbol index of the symbols and send to the media class to call pay particles.

				int[] iSyms = new int[evt.winningLines.At(evt.currentShowingIndex).symbolsOfInterest.Size()];
				for (k = 0; k < iSyms.Length; ++k)
				{
					SlotSymbolPosition ssp = evt.winningLines.At(evt.currentShowingIndex).symbolsOfInterest.At(k);
					// Symbol indices are read from the main set at each position of interest, in
					// either mode.
					iSyms[k] = GetMainReelSet().GetSymbolImageIndex(ssp.reel, ssp.row);
				}

				myMedia.DrawBonusPayAE (evt.winningLines.At(evt.currentShowingIndex), iSyms);

			}
		}

		/// <summary>
		/// Finds a centre point on one reel of the current set. Without bUseMidOfB it adds the
		/// centre of the row found for each of the piece indices 0–5 present and divides by how
		/// many it found. With bUseMidOfB it takes one row beside the first end piece that matches:
		/// the row after a SYM_COOKIE or SYM_LUCIOUS, or the row before a SYM_2C_COOKIE or
		/// SYM_2C_LUCIOUS.
		/// </summary>
		private PhantomPoint GetMidPositionOfThreeTallOnReel (int reel, bool bUseMidOfB) {
			HydraReelSet current = GetCurrentReelSet ();
			PhantomPoint ppMidPoint = new PhantomPoint(0,0);
			int i;			
			int iDivisor = 0;
			
			if(!bUseMidOfB)
			{
			for (i = 0; i <= 5; ++i)
				{
					if(current.GetNumberOfSymbolsOnReel(reel, i) > 0)
					{
						ppMidPoint = ppMidPoint.Add(current.GetSymbolMidPosition(reel, current.GetSymbolRowOnReel(reel, i)));
						++iDivisor;
					}
				}		
			}
			else if(current.GetNumberOfSymbolsOnReel(reel, (int)EmpireSymbols.SYM_COOKIE) > 0) //Try B.
			{
				ppMidPoint = ppMidPoint.Add(current.GetSymbolMidPosition(reel, current.GetSymbolRowOnReel(reel, (int)EmpireSymbols.SYM_COOKIE)+1));
				++iDivisor;
			}
			else if(current.GetNumberOfSymbolsOnReel(reel, (int)EmpireSymbols.SYM_2C_COOKIE) > 0) //Try B.
			{
				ppMidPoint = ppMidPoint.Add(current.GetSymbolMidPosition(reel, current.GetSymbolRowOnReel(reel, (int)EmpireSymbols.SYM_2C_COOKIE)-1));
				++iDivisor;
			}
			else if(current.GetNumberOfSymbolsOnReel(reel, (int)EmpireSymbols.SYM_LUCIOUS) > 0)//Try B but for reg.s
			{
				ppMidPoint = ppMidPoint.Add(current.GetSymbolMidPosition(reel, current.GetSymbolRowOnReel(reel, (int)EmpireSymbols.SYM_LUCIOUS)+1));
				++iDivisor;
			}
			else if(current.GetNumberOfSymbolsOnReel(reel, (int)EmpireSymbols.SYM_2C_LUCIOUS) > 0)//Try B but for reg.s
			{
				ppMidPoint = ppMidPoint.Add(current.GetSymbolMidPosition(reel, current.GetSymbolRowOnReel(reel, (int)EmpireSymbols.SYM_2C_LUCIOUS)-1));
				++iDivisor;
			}
			ppMidPoint = new PhantomPoint(ppMidPoint.x/iDivisor, ppMidPoint.y/iDivisor);
			return ppMidPoint;
		}

		/// <summary>
		/// Totals the counts of piece indices 0–5 on the reel in the current set; the draw calls
		/// use this total as the tall symbol's height.
		/// </summary>
		private int GetHeightOfThreeTallOnReel (int reel) {
			HydraReelSet current = GetCurrentReelSet ();
			return current.GetNumberOfSymbolsOnReel (reel, 0) + current.GetNumberOfSymbolsOnReel (reel, 3) + 
				current.GetNumberOfSymbolsOnReel (reel, 1) + current.GetNumberOfSymbolsOnReel (reel, 4) +
					current.GetNumberOfSymbolsOnReel (reel, 2) + current.GetNumberOfSymbolsOnReel (reel, 5);
		}

		/// <summary>
		/// True when the given slot of the current set shows any of the six Cookie or Lucious
		/// pieces.
		/// </summary>
		private bool ReelAndRowIntersectsThreeTall (int reel, int row) {
			
			HydraReelSet current = GetCurrentReelSet ();

			int symbol = current.GetSymbolImageIndex (reel, row);
			if(symbol == (int)EmpireSymbols.SYM_COOKIE || symbol == (int)EmpireSymbols.SYM_1C_COOKIE || symbol == (int)EmpireSymbols.SYM_2C_COOKIE
			   || symbol ==  (int)EmpireSymbols.SYM_LUCIOUS || symbol == (int)EmpireSymbols.SYM_1C_LUCIOUS || symbol ==  (int)EmpireSymbols.SYM_2C_LUCIOUS)
				return true;
			return false;

		}

		/// <summary>
		/// Uses GetNumberOfSymbolsOnReel of the current set instead of the rows 1–4 scan that
		/// ReelContainsLucious uses; CookieIsOnReel does the same.
		/// </summary>
		private bool LuciousIsOnReel (int iReel) {

			return (GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_LUCIOUS) > 0 || 
			        GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_1C_LUCIOUS) > 0 || 
			        GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_2C_LUCIOUS) > 0);

		}

		private bool CookieIsOnReel (int iReel) {

			return (GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_COOKIE) > 0 || 
			        GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_1C_COOKIE) > 0 || 
			        GetCurrentReelSet().GetNumberOfSymbolsOnReel(iReel, (int)EmpireSymbols.SYM_2C_COOKIE) > 0);
		}

		/// <summary>
		/// Returns stops indexed [set][reel][0] for both reel sets. Reels 0–2 always ask the reel
		/// for a stop that lands a random piece 0–5, since Random.Range's upper bound is exclusive
		/// for ints. Reels 3 and 4 do the same on a coin flip and otherwise take any stop from 0 to
		/// iMaxReelStop − 1.
		/// </summary>
		protected int[][][] GenerateRandomFreeSpinStops()
		{
			int[][][] stops = new int[2][][];
				
			for (int j = 0; j < 2; ++j)
			{
				stops[j] = new int[5][];
				for (int i = 0; i < 5; ++i)
				{
					stops[j][i] = new int[1];
					if((i > 2 && UnityEngine.Random.Range(0, 2) == 1) || i <= 2)
					{
						stops[j][i][0] = pListReelSets.At(j).GetReel(i).GetRandomReelStopForDesiredLandingSymbol(UnityEngine.Random.Range(0, 6));
					}
					else
					{
						stops[j][i][0] = UnityEngine.Random.Range(0, pListReelSets.At(j).GetReel(i).iMaxReelStop);
					}
				}
			}
			return stops;
		}

		/// <summary>
		/// Ignores iSet: the rect always comes from the media controller for the reel index, and
		/// the initial PhantomRect is replaced at once.
		/// </summary>
		private PhantomRect GetClipRectForReelOnSet (int iSet, int iReel) {
			PhantomRect pPlaceInit = new PhantomRect(0,0,1,1);
			pPlaceInit = myMedia.GetReelRect(iReel);	//Get width and positions of reels.
			return pPlaceInit;
		}
		
		
		/// <summary>
		/// Maps the adjacent run length to a number of free spins: 2 gives 5, 3 gives 10, 4 gives
		/// 20, 5 gives 50, and any other value gives 0.
		/// </summary>
		private int GetNumberOfFreeSpins(int iSymbolNum) {
			switch(iSymbolNum) {
			case 2:
				return 5;
			case 3:
				return 10;
			case 4:
				return 20;
			case 5:
				return 50;
			default:
				return 0;
			}
		}
		
		/// <summary>
		/// Returns the free-spin set while m_bDoingFreeSpins is set and the main set otherwise;
		/// most helpers read through this, so their results follow the mode.
		/// </summary>
		private HydraReelSet GetCurrentReelSet()
		{
			HydraReelSet currentReelSet = GetMainReelSet();
			if(m_bDoingFreeSpins)
			{
				currentReelSet = GetFreeReelSet();
			}
			return currentReelSet;
		}
		
		/// <summary>
		/// Both getters rely on InitSymbolLists adding set 0 before set 1.
		/// </summary>
		private HydraReelSet GetMainReelSet() {
			return pListReelSets.At(0);
		}
		
		private HydraReelSet GetFreeReelSet() {
			return pListReelSets.At(1);
		}

		/// <summary>
		/// Hides and deactivates the main set, then shows the free-spin set with randomized reels
		/// and clears its leftover winning lines and payline cycle.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			GetMainReelSet().SetIsActive(false);
			GetMainReelSet().SetIsVisible(false);
			GetFreeReelSet().SetIsActive(true);
			GetFreeReelSet().SetIsVisible(true);
			GetFreeReelSet().RandomizeReels();
			GetFreeReelSet ().ClearWinningLines ();
			GetFreeReelSet().EndPaylineCycle();
		}


		/// <summary>
		/// Reverses the swap and clears the free-spin set's lines before hiding it; the main set's
		/// reels are left where they were.
		/// </summary>
		public override void CalibrateNormalSpins() {
			base.CalibrateNormalSpins ();
			GetMainReelSet().SetIsActive(true);
			GetMainReelSet().SetIsVisible(true);
			GetFreeReelSet().ClearWinningLines();
			GetFreeReelSet().EndPaylineCycle();
			GetFreeReelSet().SetIsActive(false);
			GetFreeReelSet().SetIsVisible(false);
		}
		#endregion
	}
}
