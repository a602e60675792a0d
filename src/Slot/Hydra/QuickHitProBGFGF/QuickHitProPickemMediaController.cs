/*
 * Runs the visuals and sounds of a pick-em bonus: twenty pick buttons, four progress meters (the
 * thermometers), and the transition from the base reels into one free-spin reel set. The caller
 * drives a timed sequence of PlayIntro, PlayActivateButtons, then PlayShowPicked for as long as
 * ShouldPickAgain returns true, then PlayShowUnpicked and PlayOutro. Each Play method queues
 * animations from fTime and returns how much time it adds. Each pick takes the next entry from the
 * Prizes list, raises that meter's count and records the button. PlayShowUnpicked chooses the
 * meter that reached exactly three, and PlayOutro uses that choice to select textures, sounds and
 * the reel set to activate. Update and Draw must run every frame, and DeInit clears the counts so
 * the next bonus starts from zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	internal class QuickHitProPickemMediaController:
		IPickemBonusMediaController
	{
		/// <summary>
		/// Meter keys, one per pick, in pick order. PlayShowPicked consumes it from the front, so
		/// it must be assigned through Prizes before the first pick.
		/// </summary>
		private PhantomArrayList<int> prizesList;
		private PhantomArrayList<HydraReelSet> reelSet;
		private PhantomSprite pickemIntroTransitionParticleSprite;
		private PhantomSprite pickSymbolsSprite;
		private PhantomSprite pickBackgroundSprite;
		private PhantomSprite matchAnyThreeSprite;
		private PhantomSprite reelFrameSprite;
		private PhantomSprite feverShooter;
		private PhantomSprite reelPlateSprite;
		private PhantomSprite freeSpinReelPlateSprite;
		/// <summary>
		/// Never drawn. It serves only as a tween source: QueueScale on it mirrors the reel frame
		/// scale, and Update copies its scale into the reel render transform while isScaling is
		/// set.
		/// </summary>
		private PhantomSprite dummyScaleSprite;
		/// <summary>
		/// Never drawn. Queued fade-in and fade-out calls on it schedule sounds at a future time
		/// instead of playing them immediately.
		/// </summary>
		private PhantomSprite dummySoundSprite;
		private QuickHitProBGFGFAssetMap assetMap;
		private PhantomPoint[] midPoints;
		private PhantomSprite[] feverShakeSprites;
		private HydraSymbol[] bonusSymbols;
		/// <summary>
		/// Number of picks that landed on each meter during the current bonus, keyed by the meter
		/// constants 0 to 3.
		/// </summary>
		private Dictionary<int, int> pickedAwardCount;
		/// <summary>
		/// Button indices picked for each meter. PlayShowUnpicked uses these lists to pick out the
		/// winning buttons.
		/// </summary>
		private Dictionary<int, PhantomArrayList<int> > winningIndex;
		private Dictionary<int, PhantomSprite> freeSpinTransitionAeSprite;
		private Dictionary<int, PhantomSprite> freeSpinTransitionParticleSprite;
		private Dictionary<int, PhantomTexture> reelFrameTexture;
		private Dictionary<int, PhantomSample> introFreeGameSound;
		/// <summary>
		/// Meter key chosen by PlayShowUnpicked. It stays at its previous value, and 0 (TWO_X) on a
		/// fresh instance, when no meter has exactly three picks.
		/// </summary>
		private int winningFreeSpinRound;

		/// <summary>
		/// Meter keys shared by every per-meter dictionary. DeInit indexes those dictionaries with
		/// 0..Count-1, so the keys must stay the contiguous values 0 to 3.
		/// </summary>
		private const int TWO_X_THERMOMETER = 0;
		private const int LOCKING_WILD_THERMOMETER = 1;
		private const int THREE_X_THERMOMETER = 2;
		private const int QUICK_HIT_THERMOMETER = 3;
		private const int NUMBER_OF_THERMOMETERS = 4;

		private QuickHitProBGFGFThermometer[] thermometers;
		/// <summary>
		/// Read only in PlayShowPicked, to turn a prize key into a slot of the thermometers array.
		/// </summary>
		private Dictionary<int, int> thermometerWinningIndex;

		private QuickHitProBGFGFPickButton[] pickButtons;
		/// <summary>
		/// One composition per meter, played on the button when its pick reveals that meter.
		/// PlayShowPicked clones it for each pick so buttons animate independently.
		/// </summary>
		private Dictionary<int, AnimatingAEComposition> pickedAeComp;

		private RenderTransform reelSetRenderTransform;
		/// <summary>
		/// While true, Update pushes dummyScaleSprite's scale onto every reel set's symbols.
		/// PlayIntro and PlayOutro set it, and PlayActivateButtons and DeInit clear it.
		/// </summary>
		private Boolean isScaling;
		/// <summary>
		/// Reel frame and symbol scale during the pick phase. The intro shrinks from 1 to this
		/// value and the outro grows back from it to 1.
		/// </summary>
		private const float SCALE_DOWN = 0.5f;
		/// <summary>
		/// Starting scale of the fever shooter in the QUICK_HIT outro, which grows to 1 over the
		/// reel transition.
		/// </summary>
		private const float SHOOTING_SCALE = 0.3f;

		private Dictionary<int, PhantomTexture> freeSpinReelPlate;
		private PhantomSprite[] introFeverParticles;

		/// <summary>
		/// Builds every sprite up front and hides most of them with fade level 0, so the Play
		/// methods only queue fades, scales and animation starts. rects must hold at least 20
		/// entries and redRects at least 4, one per button and one per meter.
		/// </summary>
		public QuickHitProPickemMediaController(PhantomSprite reelPlate,
			PhantomSprite freeReelPlate,
			QuickHitProBGFGFAssetMap map,
			PhantomPoint[] points,
			PhantomSprite frameSprite,
			PhantomArrayList<HydraReelSet> sets,
			PhantomArrayList<PhantomRect> rects, 
			PhantomRect[] redRects, 
			RenderTransform rt)
		{
			dummyScaleSprite = new PhantomSprite();
			dummySoundSprite = new PhantomSprite();
			pickedAwardCount = new Dictionary<int, int>
			{
				{ TWO_X_THERMOMETER, 0 },
				{ THREE_X_THERMOMETER, 0 },
				{ QUICK_HIT_THERMOMETER, 0 },
				{ LOCKING_WILD_THERMOMETER, 0 },
			};
			winningIndex = new Dictionary<int, PhantomArrayList<int> >
			{
				{ TWO_X_THERMOMETER, new PhantomArrayList<int>() },
				{ THREE_X_THERMOMETER, new PhantomArrayList<int>() },
				{ QUICK_HIT_THERMOMETER, new PhantomArrayList<int>() },
				{ LOCKING_WILD_THERMOMETER, new PhantomArrayList<int>() }
			};
			freeSpinTransitionAeSprite = new Dictionary<int, PhantomSprite>
			{
				{ THREE_X_THERMOMETER, new PhantomSprite() },
				{ QUICK_HIT_THERMOMETER, new PhantomSprite() },
				{ TWO_X_THERMOMETER, new PhantomSprite() },
				{ LOCKING_WILD_THERMOMETER, new PhantomSprite() }
			};
			freeSpinTransitionParticleSprite = new Dictionary<int, PhantomSprite>
			{
				{ QUICK_HIT_THERMOMETER, new PhantomSprite() },
				{ TWO_X_THERMOMETER, new PhantomSprite() },
				{ LOCKING_WILD_THERMOMETER, new PhantomSprite() },
				{ THREE_X_THERMOMETER, new PhantomSprite() }
			};
			reelFrameTexture = new Dictionary<int, PhantomTexture>();
			introFreeGameSound = new Dictionary<int, PhantomSample>();
			thermometers = new QuickHitProBGFGFThermometer[NUMBER_OF_THERMOMETERS];
			thermometerWinningIndex = new Dictionary<int, int>
			{
				{ TWO_X_THERMOMETER, 2 },
				{ THREE_X_THERMOMETER, 0 },
				{ QUICK_HIT_THERMOMETER, 1 },
				{ LOCKING_WILD_THERMOMETER, 3 },
			};
			pickButtons = new QuickHitProBGFGFPickButton[20];
			pickedAeComp = new Dictionary<int, AnimatingAEComposition>();
			freeSpinReelPlate = new Dictionary<int, PhantomTexture>();
			introFeverParticles = new PhantomSprite[NUMBER_OF_THERMOMETERS];

			// These fields are assigned before the Init calls, because InitializeThermometers,
			// InitializeButtons and InitPhantomSprites read assetMap and midPoints.
			reelPlateSprite = reelPlate;
			freeSpinReelPlateSprite = freeReelPlate;
			assetMap = map;
			midPoints = points;
			reelFrameSprite = frameSprite;
			reelSet = sets;
			reelSetRenderTransform = rt;

			InitializeThermometers(redRects);
			InitializeButtons(rects);

			// sprites init
			InitPhantomSprites();

			// sounds init
			introFreeGameSound.Add(THREE_X_THERMOMETER, assetMap.Sounds[27]);
			introFreeGameSound.Add(QUICK_HIT_THERMOMETER, assetMap.Sounds[29]);
			introFreeGameSound.Add(TWO_X_THERMOMETER, assetMap.Sounds[28]);
			// LOCKING_WILD plays the same intro sound as TWO_X.
			introFreeGameSound.Add(LOCKING_WILD_THERMOMETER, assetMap.Sounds[28]);

			// dictionary for textures
			reelFrameTexture.Add(THREE_X_THERMOMETER, assetMap.Textures[(int)TexturesId.FRAME_3_HEXES]);
			// THREE_X and QUICK_HIT share the three-hex frame, and TWO_X and LOCKING_WILD share
			// the two-hex frame. PlayOutro swaps the reel frame to this texture.
			reelFrameTexture.Add(QUICK_HIT_THERMOMETER, assetMap.Textures[(int)TexturesId.FRAME_3_HEXES]);
			reelFrameTexture.Add(TWO_X_THERMOMETER, assetMap.Textures[(int)TexturesId.FRAME_2_HEXES]);
			reelFrameTexture.Add(LOCKING_WILD_THERMOMETER, assetMap.Textures[(int)TexturesId.FRAME_2_HEXES]);

			// Reel plate texture per meter. PlayOutro loads it into freeSpinReelPlateSprite and
			// cross-fades it with the base plate.
			freeSpinReelPlate.Add(TWO_X_THERMOMETER, assetMap.Textures[(int)TexturesId.REEL_FRAME_2X_REEL]);
			freeSpinReelPlate.Add(LOCKING_WILD_THERMOMETER, assetMap.Textures[(int)TexturesId.REEL_FRAME_2X_REEL]);
			freeSpinReelPlate.Add(THREE_X_THERMOMETER, assetMap.Textures[(int)TexturesId.REEL_PLATE_3X]);
			freeSpinReelPlate.Add(QUICK_HIT_THERMOMETER, assetMap.Textures[(int)TexturesId.QUICK_HIT_REEL_PLATE]);
		}

		/// <summary>
		/// Meter key of the won free-spin round. It is valid only after PlayShowUnpicked has run.
		/// </summary>
		public int WinningFreeSpinRound
		{
			get { return winningFreeSpinRound; }
		}

		/// <summary>
		/// Stored without copying, and PlayShowPicked pops entries from the front of it.
		/// </summary>
		public PhantomArrayList<int> Prizes
		{
			set { prizesList = value; }
		}

		/// <summary>
		/// Creates the 20 pick buttons, each centred on its click rect. It reads the 20 entries at
		/// indices 0-19 of each per-button particle array in the asset map.
		/// </summary>
		private void InitializeButtons(PhantomArrayList<PhantomRect> clickRects)
		{
			for (int i = 0; i < 20; i++)
			{
				PhantomRect clickRect = clickRects.At(i);
				PhantomPoint center = clickRect.Center();

				PhantomSprite mSprite = new PhantomSprite();
				// Each button clones the idle composition so its playback position is independent
				// of the other buttons.
				mSprite.CreateFromAnimatingTileMap(assetMap.AECompositions[(int)CompsId.CAN_IDLE].Clone());
				mSprite.SetMidPosition(center);
				mSprite.SetFadeLevel(0);

				PhantomSprite appearParticle = new PhantomSprite();
				appearParticle.CreateFromParticleSystem(assetMap.PickemTransitionInParticles[i]);
				appearParticle.SetMidPosition(center);

				PhantomSprite pickedSprite = new PhantomSprite();
				pickedSprite.CreateFromAnimatingTileMap(assetMap.AECompositions[(int)CompsId.CAN_OPEN].Clone());
				pickedSprite.SetMidPosition(center);
				pickedSprite.SetFadeLevel(0f);
				
				// Given a position and a fade level of 0 but no content.
				PhantomSprite nonPickedButton = new PhantomSprite();
				nonPickedButton.SetMidPosition(center);
				nonPickedButton.SetFadeLevel(0);

				PhantomSprite pickWinningParticle = new PhantomSprite();
				pickWinningParticle.CreateFromParticleSystem(assetMap.PickemGlowParticles[i]);
				pickWinningParticle.SetMidPosition(center);

				PhantomSprite pickLossingParticle = new PhantomSprite();
				pickLossingParticle.CreateFromParticleSystem(assetMap.PickemStarParticles[i]);
				pickLossingParticle.SetMidPosition(center);
				
				pickButtons[i] = new QuickHitProBGFGFPickButton(clickRect,
				                                                mSprite, 
				                                                appearParticle,
				                                                pickedSprite, 
				                                                nonPickedButton, 
				                                                pickWinningParticle,
				                                                pickLossingParticle,
				                                                assetMap.Sounds[22]);
			}

			// This fills pickedAeComp here rather than in the constructor. The dictionary already
			// exists by this point.
			pickedAeComp.Add(THREE_X_THERMOMETER, assetMap.AECompositions[(int)CompsId.THREE_X_DING]);
			pickedAeComp.Add(QUICK_HIT_THERMOMETER, assetMap.AECompositions[(int)CompsId.QUICK_HIT_DING]);
			pickedAeComp.Add(TWO_X_THERMOMETER, assetMap.AECompositions[(int)CompsId.TWO_X_WILD_DING]);
			pickedAeComp.Add(LOCKING_WILD_THERMOMETER, assetMap.AECompositions[(int)CompsId.FREEZING_WILD_DING]);
		}

		/// <summary>
		/// Builds one thermometer per array slot. Slot i gets logo point i (order THREE_X,
		/// QUICK_HIT, TWO_X, LOCK_N_LOAD), particle systems at index i, particle position
		/// midPoints[16 + i] and clip rect i.
		/// </summary>
		private void InitializeThermometers(PhantomRect[] redClipRects)
		{
			PhantomPoint[] logoPoints = new[] {
				midPoints[(int)MiscCoordinateIds.THREE_X_LOGO_POSITION],
				midPoints[(int)MiscCoordinateIds.QUICK_HIT_LOGO_POSITION],
				midPoints[(int)MiscCoordinateIds.TWO_X_LOGO_POSITION],
				midPoints[(int)MiscCoordinateIds.LOCK_N_LOAD_LOGO_POSITION] 
			};
			// This dictionary is keyed by the meter constants and indexed below with the loop
			// counter i.
			Dictionary<int, PhantomSprite> logoTextures = GetLogoTextures();

			for (int i = 0; i < NUMBER_OF_THERMOMETERS; i++)
			{
				PhantomSprite levelMarkerSprite = new PhantomSprite();
				levelMarkerSprite.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.LEVEL_METER_TEXTURE]);
				levelMarkerSprite.SetMidPosition(logoPoints[i]);
				levelMarkerSprite.SetFadeLevel(0f);
				
				PhantomSprite emptyMarkerSprite = new PhantomSprite();
				emptyMarkerSprite.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.EMPTY_METER_TEXTURE]);
				emptyMarkerSprite.SetMidPosition(logoPoints[i]);
				emptyMarkerSprite.SetFadeLevel(0f);
				
				PhantomSprite levelOneParticle = new PhantomSprite();
				levelOneParticle.CreateFromParticleSystem(assetMap.LevelOneParticles[i]);
				levelOneParticle.SetMidPosition(midPoints[16 + i]);
				
				PhantomSprite levelTwoParticle = new PhantomSprite();
				levelTwoParticle.CreateFromParticleSystem(assetMap.LevelTwoParticles[i]);
				levelTwoParticle.SetMidPosition(midPoints[16 + i]);
				
				PhantomSprite levelThreeParticle = new PhantomSprite();
				levelThreeParticle.CreateFromParticleSystem(assetMap.LevelThreeParticles[i]);
				levelThreeParticle.SetMidPosition(midPoints[16 + i]);
				
				PhantomSprite levelFourParticle = new PhantomSprite();
				levelFourParticle.CreateFromParticleSystem(assetMap.LevelFourParticles[i]);
				levelFourParticle.SetMidPosition(midPoints[16 + i]);
				
				thermometers[i] = new QuickHitProBGFGFThermometer(logoTextures[i],
				                                                  levelMarkerSprite,
				                                                  emptyMarkerSprite,
				                                                  levelOneParticle,
				                                                  levelTwoParticle,
				                                                  levelThreeParticle,
				                                                  levelFourParticle,
				                                                  assetMap.Sounds[24],
				                                                  assetMap.Sounds[25],
				                                                  assetMap.Sounds[26],
				                                                  redClipRects[i]);
			}
		}

		/// <summary>
		/// Builds one hidden logo sprite per meter, each keyed by its meter constant and placed at
		/// its own coordinate.
		/// </summary>
		private Dictionary<int, PhantomSprite> GetLogoTextures()
		{
			Dictionary<int, PhantomSprite> logoTextures = new Dictionary<int, PhantomSprite>();
	
			PhantomSprite twoXWild = new PhantomSprite();
			twoXWild.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.TWO_X_WILD_TEXTURE]);
			twoXWild.SetMidPosition(midPoints[(int)MiscCoordinateIds.TWO_X_WILD_TEXTURE_POSITION]);
			twoXWild.SetFadeLevel(0f);
			logoTextures.Add(TWO_X_THERMOMETER, twoXWild);
			
			PhantomSprite threeXWild = new PhantomSprite();
			threeXWild.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.THREE_X_WILD_TEXTURE]);
			threeXWild.SetMidPosition(midPoints[(int)MiscCoordinateIds.THREE_X_WILD_TEXTURE_POSITION]);
			threeXWild.SetFadeLevel(0f);
			logoTextures.Add(THREE_X_THERMOMETER, threeXWild);
			
			PhantomSprite lockNLoad = new PhantomSprite();
			lockNLoad.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.LOCK_NEXT_LOAD_PROGRESSIVE_TEXTURE]);
			lockNLoad.SetMidPosition(midPoints[(int)MiscCoordinateIds.LNL_PROGRESSIVE_TEXTURE_POSITION]);
			lockNLoad.SetFadeLevel(0f);
			logoTextures.Add(LOCKING_WILD_THERMOMETER, lockNLoad);
			
			PhantomSprite quickHit = new PhantomSprite();
			quickHit.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.QUICK_HIT_PROGRESSIVE_TEXTURE]);
			quickHit.SetMidPosition(midPoints[(int)MiscCoordinateIds.QUICK_HIT_SUPER_JUMBO_POSITION]);
			quickHit.SetFadeLevel(0f);
			logoTextures.Add(QUICK_HIT_THERMOMETER, quickHit);

			return logoTextures;
		}

		/// <summary>
		/// Creates the intro, background and free-spin transition sprites and fills the placeholder
		/// entries the constructor put in the two transition dictionaries.
		/// </summary>
		private void InitPhantomSprites()
		{
			pickemIntroTransitionParticleSprite = new PhantomSprite();
			pickemIntroTransitionParticleSprite.CreateFromParticleSystem(assetMap.Particles[(int)PSystemsId.PICK_EM_INTRO_TRANSITION]);
			pickemIntroTransitionParticleSprite.SetMidPositionXY(0.5f, 0.5f);

			pickSymbolsSprite = new PhantomSprite();
			pickSymbolsSprite.CreateFromAnimatingTileMap(assetMap.AECompositions[(int)CompsId.PICKEM_INTRO_TRANSITION].Clone());
			pickSymbolsSprite.SetMidPositionXY(0.5f, 0.5f);
			pickSymbolsSprite.SetFadeLevel(0f);

			pickBackgroundSprite = new PhantomSprite();
			pickBackgroundSprite.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.PICK_BG]);
			pickBackgroundSprite.SetMidPosition(midPoints[(int)MiscCoordinateIds.REEL_FRAME]);
			pickBackgroundSprite.SetFadeLevel(0f);

			matchAnyThreeSprite = new PhantomSprite();
			matchAnyThreeSprite.CreateFromPhantomTexture(assetMap.Textures[(int)TexturesId.MATCH_ANY_THREE]);
			matchAnyThreeSprite.SetMidPosition(midPoints[(int)MiscCoordinateIds.MATCH_ANY_THREE]);
			matchAnyThreeSprite.SetFadeLevel(0f);

			PhantomSprite feverTransitionParticleSprite = new PhantomSprite();
			feverTransitionParticleSprite.CreateFromParticleSystem(assetMap.Particles[(int)PSystemsId.FEVER_TRANSITION
			                                                                          ]);
			feverTransitionParticleSprite.SetMidPositionXY(0.5f, 0.5f);

			PhantomSprite explodeReelTime = new PhantomSprite();
			explodeReelTime.CreateFromParticleSystem(assetMap.Particles[(int)PSystemsId.EXPLODE_REEL_TIME]);
			explodeReelTime.SetMidPositionXY(0.5f, 0.5f);
			
			// TWO_X, LOCKING_WILD and THREE_X share one fever-transition particle sprite, and only
			// QUICK_HIT gets the reel-time explosion.
			freeSpinTransitionParticleSprite[TWO_X_THERMOMETER] = feverTransitionParticleSprite;
			freeSpinTransitionParticleSprite[QUICK_HIT_THERMOMETER] = explodeReelTime;
			freeSpinTransitionParticleSprite[LOCKING_WILD_THERMOMETER] = feverTransitionParticleSprite;
			freeSpinTransitionParticleSprite[THREE_X_THERMOMETER] = feverTransitionParticleSprite;

			// One anticipation particle per meter. Each is also attached to a fever shooter layer
			// below.
			for (int i = 0; i < introFeverParticles.Length; i++)
			{
				introFeverParticles[i] = new PhantomSprite();
				introFeverParticles[i].CreateFromParticleSystem(assetMap.IntroAnticipatoins[i]);
			}

			// The constructor already created these sprites. Only content, position and hidden
			// state are set here.
			freeSpinTransitionAeSprite[THREE_X_THERMOMETER].CreateFromAnimatingTileMap(
				assetMap.AECompositions[(int)CompsId.THREE_X_BG_TRANSITION]);
			freeSpinTransitionAeSprite[THREE_X_THERMOMETER].SetMidPositionXY(0.5f, 0.5f);
			freeSpinTransitionAeSprite[THREE_X_THERMOMETER].SetFadeLevel(0f);

			freeSpinTransitionAeSprite[QUICK_HIT_THERMOMETER].CreateFromAnimatingTileMap(
				assetMap.AECompositions[(int)CompsId.QUICK_HIT_REEL_TRANSITION]);
			freeSpinTransitionAeSprite[QUICK_HIT_THERMOMETER].SetMidPositionXY(0.5f, 0.5f);
			freeSpinTransitionAeSprite[QUICK_HIT_THERMOMETER].SetFadeLevel(0f);

			freeSpinTransitionAeSprite[TWO_X_THERMOMETER].CreateFromAnimatingTileMap(
				assetMap.AECompositions[(int)CompsId.TWO_X_BG_TRANSITION]);
			freeSpinTransitionAeSprite[TWO_X_THERMOMETER].SetMidPositionXY(0.5f, 0.5f);
			freeSpinTransitionAeSprite[TWO_X_THERMOMETER].SetFadeLevel(0f);

			freeSpinTransitionAeSprite[LOCKING_WILD_THERMOMETER].CreateFromAnimatingTileMap(
				assetMap.AECompositions[(int)CompsId.LOCKNGOAD_BG_TRANSITION]);
			freeSpinTransitionAeSprite[LOCKING_WILD_THERMOMETER].SetMidPositionXY(0.5f, 0.5f);
			freeSpinTransitionAeSprite[LOCKING_WILD_THERMOMETER].SetFadeLevel(0f);

			feverShooter = new PhantomSprite();
			feverShooter.CreateFromAnimatingTileMap(assetMap.AECompositions[(int)CompsId.FEVER_SHOOTER]);
			feverShooter.SetMidPositionXY(0.5f, 0.5f);
			feverShooter.SetFadeLevel(0f);

			// Puts the intro particles into consecutive layers of the shooter composition,
			// starting at FEVER_CORNER0. The composition therefore needs at least four layers from
			// that id on.
			AnimatingAEComposition ae = feverShooter.GetAnimatingTileMap() as AnimatingAEComposition;
			for (int i = 0, j = (int)LayerId.FEVER_CORNER0; i < introFeverParticles.Length; i++, j++)
			{
				ae.ReplaceLayerWithPhantomSprite(j, introFeverParticles[i], false);
			}
		}

		/// <summary>
		/// Advances every owned sprite by one frame. This must run each frame for the queued fades,
		/// scales and sounds to progress.
		/// </summary>
		public void Update()
		{
			pickemIntroTransitionParticleSprite.Update();
			pickSymbolsSprite.Update();
			pickBackgroundSprite.Update();
			matchAnyThreeSprite.Update();
			dummyScaleSprite.Update();

			if (isScaling)
			{
				for (int i = 0; i < reelSet.Size(); i++)
				{
					// Copies the tweened scale into the shared transform and applies it to every
					// reel set. During the intro and outro, the symbols therefore shrink and grow
					// in step with reelFrameSprite.
					reelSetRenderTransform.globalScale = dummyScaleSprite.GetScale();
					reelSet.At(i).SetRenderTransformForSymbols(reelSetRenderTransform);
				}
			}

			//update dummy sound phantom sprite to synchronize sound effects
			dummySoundSprite.Update();

			//update all sprites that need transition to the reelset
			UpdateSprites(freeSpinTransitionParticleSprite.Values);
			UpdateSprites(freeSpinTransitionAeSprite.Values);

			foreach(QuickHitProBGFGFThermometer thermometer in thermometers)
			{
				thermometer.Update();
			}

			foreach (QuickHitProBGFGFPickButton pickButton in pickButtons)
			{
				pickButton.Update();
			}

			// Checked here because SetBonusSprites may not have been called yet.
			if (feverShakeSprites != null)
			{
				UpdateSprites(feverShakeSprites);
			}

			feverShooter.Update();
			UpdateSprites(introFeverParticles);
		}

		private void UpdateSprites(IEnumerable<PhantomSprite> sprites)
		{
			foreach (PhantomSprite phantomSprite in sprites)
			{
				phantomSprite.Update();
			}
		}

		public void Draw() {
			// Later draws appear on top. The background and the meters sit under the pick symbols
			// and buttons, and the transition effects are drawn over everything.
			pickBackgroundSprite.Draw();
			matchAnyThreeSprite.Draw();

			// drawing thermometer level
			thermometers[LOCKING_WILD_THERMOMETER].Draw();
			// All four array slots are drawn. The order 1, 0, 3, 2 comes from indexing by the
			// meter constants and only affects layering.
			thermometers[TWO_X_THERMOMETER].Draw();
			thermometers[QUICK_HIT_THERMOMETER].Draw();
			thermometers[THREE_X_THERMOMETER].Draw();

			pickSymbolsSprite.Draw();

			//draw the pickburst pick buttons
			foreach (QuickHitProBGFGFPickButton pickButton in pickButtons) {
				pickButton.Draw();
			}

			//draw background transition animations
			pickemIntroTransitionParticleSprite.Draw();
			// The shooter is drawn between the particle and composition transitions, so the
			// composition transitions cover it.
			DrawSprites(freeSpinTransitionParticleSprite.Values);
			feverShooter.Draw();
			DrawSprites(freeSpinTransitionAeSprite.Values);
			DrawSprites(introFeverParticles);

			if (feverShakeSprites != null)
			{
				//draw sprites if fever is active
				DrawSprites(feverShakeSprites);
			}
		}

		private void DrawSprites(IEnumerable<PhantomSprite> sprites)
		{
			foreach (PhantomSprite phantomSprite in sprites)
			{
				phantomSprite.Draw();
			}
		}

		public void ResetGFX() {
		}

		/// <summary>
		/// Queues the move from the reels into the pick screen and returns its length. bonusSymbols
		/// and feverShakeSprites must be set first, because both are looped over without null
		/// checks. For an anticipation sample of 3000 ms, the steps land at T+2450, T+3450, T+5050
		/// and T+6050, and the method returns 6050.
		/// </summary>
		public float PlayIntro(float fTime)
		{
			float retTime = fTime;

			// Plays at call time, not at fTime, and its length sets when the rest of the intro
			// starts.
			assetMap.Sounds[(int)SoundsId.ANTICIPATION].Play();
			// hide the bonus symbols on the reel
			foreach(HydraSymbol bonusSymbol in bonusSymbols)
			{
				bonusSymbol.SetVisibility(false);
			}

			// hide fever shaking symbols early on in the transition
			foreach (PhantomSprite sprite in feverShakeSprites)
			{
				// This brings the fever sprites fully visible at fTime and starts their animation.
				// They fade out at the later step below.
				sprite.QueueFade(fTime, 0f, 1f, 0f);
				sprite.QueueStartAnimation(fTime);
			}
			
			// The pick transition starts 550 ms before the anticipation sample ends, so the two
			// sounds overlap.
			fTime += 
				assetMap.Sounds[(int)SoundsId.ANTICIPATION].GetSampleLength() -
					550f;

			dummySoundSprite.QueueFadeInSound(fTime, 0f, assetMap.Sounds[(int)SoundsId.PICK_TRANSITION], false, 100);

			pickemIntroTransitionParticleSprite.QueueStartAnimation(fTime);

			fTime += 1000.0f;			// wait for middle game transition to play

			foreach (PhantomSprite sprite in feverShakeSprites)
			{
				sprite.QueueFade(fTime, 1, 0, 0);
			}

			// animate thermometer logos to visible
			foreach (QuickHitProBGFGFThermometer thermometer in thermometers)
			{
				thermometer.QueueFade(fTime, 0f, 1f, 0f);
			}

			// scale reel frame and pass to SetRenferTransformForSymbols in scope
			isScaling = true;
			// The frame and the dummy scale sprite are given identical scale tweens, so the reel
			// symbols, which Update drives from the dummy, shrink with the frame.
			reelFrameSprite.QueueScale(fTime, 1.0f, SCALE_DOWN, 0);
			dummyScaleSprite.QueueScale(fTime, 1.0f, SCALE_DOWN, 0);
			
			// animate pick picture and match any three sprite to visible
			pickBackgroundSprite.QueueFade(fTime, 0f, 1f, 0f);
			matchAnyThreeSprite.QueueFade(fTime, 0, 1, 0);

			// The pick symbols and meter particles start 1600 ms after the layout scaling begins.
			fTime += 1600.0f;

			pickSymbolsSprite.QueueFade(fTime, 0, 1, 0);
			pickSymbolsSprite.QueueStartAnimation(fTime);
			foreach(QuickHitProBGFGFThermometer thermometer in thermometers)
			{
				thermometer.PlayParticle(fTime, 0);
			}

			fTime += 1000.0f;
			// The looping idle sound is queued to fade in at the final step. PlayOutro fades it
			// out.
			dummySoundSprite.QueueFadeInSound(fTime, 500f, assetMap.Sounds[(int)SoundsId.IDLE_SHOOTING], true, 100);
			return fTime - retTime;
		}

		/// <summary>
		/// Stops the scale sync, because the intro's scale tween has finished, and starts the idle
		/// loop on every button. The method always returns 500 ms, whatever the queued fade lengths
		/// are.
		/// </summary>
		public float PlayActivateButtons(float fTime) {
			isScaling = false;
			pickSymbolsSprite.QueueFade(fTime, 0, 1, 250);

			foreach(QuickHitProBGFGFPickButton pickButton in pickButtons)
			{
				pickButton.PlayIdleButtons(fTime);
			}
			return 500f;
		}

		/// <summary>
		/// Reveals the prize for the picked button and advances that meter. Prizes and
		/// pickedAwardCount are keyed the same way, so a prize outside 0-3 throws
		/// KeyNotFoundException. The method returns 0, because fTime is never advanced here.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID)
		{
			float retTime = fTime;
			// This consumes the prize. ShouldPickAgain reports false once all prizes are used.
			int prize = prizesList.PopFront();
			// For example, prizes 2, 0, 2, 2 leave THREE_X at 3 and TWO_X at 1 after four picks.
			pickedAwardCount[prize] = pickedAwardCount[prize] + 1;
			winningIndex[prize].Add(iWinningID);
			pickButtons[iWinningID].PlayPicked(retTime, pickedAeComp[prize].Clone());
			// Converts the prize key to a slot in the thermometers array: THREE_X → 0, QUICK_HIT → 1,
			// TWO_X → 2, LOCKING_WILD → 3.
			int i = thermometerWinningIndex[prize];
			// The count reached so far (1, 2, 3, ...) is passed to the meter's particle effect.
			thermometers[i].PlayParticle(fTime, pickedAwardCount[prize]);

			return fTime - retTime;
		}

		/// <summary>
		/// Dims every button not belonging to the winning meter, then outlines the winning buttons
		/// 750 ms later. The method always returns 750.
		/// </summary>
		public float PlayShowUnpicked(float fTime) {
			float retTime = fTime;

			PhantomArrayList<int> roundIdList = new PhantomArrayList<int>();

			// The first entry found with a count of exactly 3 wins. If none has exactly 3, the
			// list stays empty, so all 20 buttons are dimmed, none get an outline, and
			// winningFreeSpinRound keeps its previous value.
			foreach (KeyValuePair<int, int> test in pickedAwardCount)
			{
				if (test.Value == 3)
				{
					winningFreeSpinRound = test.Key;
					roundIdList = winningIndex[test.Key];
					break;
				}
			}

			for (int i = 0; i < pickButtons.Length; i++)
			{
				if (!roundIdList.Contains(i))
				{
					pickButtons[i].ShowUnselected(fTime, 0.2f,
					                              250f);
				}
			}

			fTime += 750f;

			foreach (int round in roundIdList)
			{
				pickButtons[round].PlayWinningOutlineParticle(fTime);
			}

			return fTime - retTime;
		}

		/// <summary>
		/// Queues the move from the pick screen to the chosen free-spin reels. With T as the start,
		/// the steps run at T, T+250, T+1250, T+2500 and end at T+4000 for QUICK_HIT, or T+4500 for
		/// the other meters.
		/// </summary>
		public float PlayOutro(float fTime)
		{
			float retTime = fTime;

			// unhide the bonus symbols on the reel
			foreach (HydraSymbol bonusSymbol in bonusSymbols)
			{
				bonusSymbol.SetVisibility(true);
			}

			// Reel set 0 is treated as the base game reels and is deactivated before the winning
			// set is switched on.
			HydraReelSet defaultReel = reelSet.At(0);

			SetReelSetInActive(defaultReel);
			SetWinningReelToActive();
			// Only QUICK_HIT uses the fever shooter, whose corner layers carry the intro
			// particles.
			if (winningFreeSpinRound == QUICK_HIT_THERMOMETER)
			{
				feverShooter.QueueStartAnimation(fTime);
			}
			
			freeSpinTransitionAeSprite[winningFreeSpinRound].QueueFade(fTime, 0f, 1f, 0f);
			freeSpinTransitionAeSprite[winningFreeSpinRound].QueueStartAnimation(fTime);
			
			fTime += 250f;
			
			freeSpinTransitionParticleSprite[winningFreeSpinRound].QueueStartAnimation(fTime);
			// Played immediately at call time, 250 ms before the particle transition it goes with.
			introFreeGameSound[winningFreeSpinRound].Play();
			dummySoundSprite.QueueFadeOutSound(fTime, 0f, assetMap.Sounds[(int)SoundsId.IDLE_SHOOTING], false);
			
			fTime += 1000f;
			float pickSymbolFadeLength = 750f;
			
			// Pick screen elements all fade out together over 750 ms, starting 1250 ms into the
			// outro.
			pickSymbolsSprite.QueueFade(fTime, 1, 0, pickSymbolFadeLength);
			pickBackgroundSprite.QueueFade(fTime, 1, 0, pickSymbolFadeLength);
			foreach (QuickHitProBGFGFPickButton pickButton in pickButtons)
			{
				pickButton.FadePick(fTime, pickSymbolFadeLength);
			}
			
			foreach (QuickHitProBGFGFThermometer thermometer in thermometers)
			{
				thermometer.QueueFade(fTime, 1f, 0f, pickSymbolFadeLength);
				thermometer.FadeOutFillTexture(fTime, 1.0f, 0.0f, pickSymbolFadeLength);
			}

			matchAnyThreeSprite.QueueFade(fTime, 1, 0, pickSymbolFadeLength);
			// The frame texture changes while the frame is still at the pick-phase scale, before
			// it grows back.
			reelFrameSprite.QueueChangeTexture(fTime, reelFrameTexture[winningFreeSpinRound]);
			// The new plate texture is loaded at once but stays hidden until the cross-fade below.
			freeSpinReelPlateSprite.CreateFromPhantomTexture(freeSpinReelPlate[winningFreeSpinRound]);
			// The scale sync is turned back on so the reel symbols follow the frame as it returns
			// to full size.
			isScaling = true;

			fTime += pickSymbolFadeLength + 500;
			float reelTransitionPaletLength = 1500f;

			reelFrameSprite.QueueScale(fTime, SCALE_DOWN, 1, reelTransitionPaletLength);
			dummyScaleSprite.QueueScale(fTime, SCALE_DOWN, 1, reelTransitionPaletLength);

			// The shooter appears at the start of the reel transition and grows from
			// SHOOTING_SCALE to 1. Its corner particles start 500 ms later.
			if (winningFreeSpinRound == QUICK_HIT_THERMOMETER)
			{
				feverShooter.QueueFade(fTime, 0, 1, 0);
				feverShooter.QueueScale(fTime, SHOOTING_SCALE, 1, reelTransitionPaletLength);

				foreach (PhantomSprite particle in introFeverParticles)
				{
					particle.QueueStartAnimation(fTime + 500);
				}
			}
			reelPlateSprite.QueueFade(fTime, 1, 0, reelTransitionPaletLength);
			freeSpinReelPlateSprite.QueueFade(fTime, 0, 1, reelTransitionPaletLength);

			// The non-QUICK_HIT paths reserve an extra 500 ms after the reel transition.
			if (winningFreeSpinRound == QUICK_HIT_THERMOMETER)
			{
				fTime += reelTransitionPaletLength;
			}
			else
			{
				fTime += reelTransitionPaletLength + 500;
			}
			return fTime - retTime;
		}

		/// <summary>
		/// Maps the won meter to a reel set: THREE_X to THREE_X_REEL, QUICK_HIT to
		/// LOCK_N_LOAD_REEL, and both TWO_X and LOCKING_WILD to TWO_X_REEL. Any other value
		/// activates nothing.
		/// </summary>
		private void SetWinningReelToActive()
		{
			switch (winningFreeSpinRound)
			{
				case THREE_X_THERMOMETER:
					HydraReelSet threeXReelSet = reelSet.At((int)QuickHitBgFgfReelSetId.THREE_X_REEL);
					SetReelSetActive(threeXReelSet);
					break;
				case QUICK_HIT_THERMOMETER:
					HydraReelSet nextLoadReelSet = reelSet.At((int)QuickHitBgFgfReelSetId.LOCK_N_LOAD_REEL);
					SetReelSetActive(nextLoadReelSet);
					break;
				case TWO_X_THERMOMETER:
				case LOCKING_WILD_THERMOMETER:
					HydraReelSet twoXReelSet = reelSet.At((int)QuickHitBgFgfReelSetId.TWO_X_REEL);
					SetReelSetActive(twoXReelSet);
					break;
			}
		}

		/// <summary>
		/// Makes the set live, visible and broadcasting line info, and randomizes its reels so it
		/// does not open on a fixed stop.
		/// </summary>
		private void SetReelSetActive(HydraReelSet reelSet)
		{
			reelSet.SetIsActive(true);
			reelSet.SetIsVisible(true);
			reelSet.SetDoBroadcastLineInfo(true);
			reelSet.RandomizeReels();
		}

		/// <summary>
		/// Reverses the three flags set by SetReelSetActive. It does not randomize the reels.
		/// </summary>
		private void SetReelSetInActive(HydraReelSet reelSet)
		{
			reelSet.SetIsActive(false);
			reelSet.SetIsVisible(false);
			reelSet.SetDoBroadcastLineInfo(false);
		}

		/// <summary>
		/// Queues nothing and adds no time.
		/// </summary>
		public float PlayPayAndLeave(float fTime)
		{
			return 0f;
		}

		/// <summary>
		/// Resets per-bonus state so the same instance can run again: it clears button state, meter
		/// clip rects, transition visibility, counts and picked indices.
		/// </summary>
		public void DeInit()
		{
			isScaling = false;

			// Fades are queued at the current clock time with zero duration, so they take effect
			// on the next Update.
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			foreach (QuickHitProBGFGFPickButton pickButton in pickButtons)
			{
				pickButton.DeInit();
			}

			foreach (QuickHitProBGFGFThermometer thermometer in thermometers)
			{
				thermometer.ResetClipRectState();
			}
			
			freeSpinTransitionAeSprite[THREE_X_THERMOMETER].QueueFade(currentTime, 1, 0, 0);
			freeSpinTransitionAeSprite[QUICK_HIT_THERMOMETER].QueueFade(currentTime, 1, 0, 0);
			freeSpinTransitionAeSprite[TWO_X_THERMOMETER].QueueFade(currentTime, 1, 0, 0);
			freeSpinTransitionAeSprite[LOCKING_WILD_THERMOMETER].QueueFade(currentTime, 1, 0, 0);

			// This works only because the keys are exactly 0-3. Index i here is a dictionary key,
			// not a position.
			for (int i = 0; i < pickedAwardCount.Keys.Count; i++)
			{
				pickedAwardCount[i] = 0;
			}

			for (int i = 0; i < winningIndex.Keys.Count; i++)
			{
				winningIndex[i].Clear();
			}

			feverShooter.QueueFade(currentTime, 1, 0, 0);
			// Restores full scale so the shooter does not keep a scale left from a partial outro.
			feverShooter.SetScale(1);
		}

		/// <summary>
		/// iWinningID is ignored. The method returns true while any prize remains, so the number of
		/// picks equals the number of entries in Prizes.
		/// </summary>
		public Boolean ShouldPickAgain(int iWinningID)
		{
			if (prizesList.IsEmpty())
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Must be called before PlayIntro, which loops over these sprites without a null check.
		/// Update and Draw skip them while they are null.
		/// </summary>
		public void SetBonusSprites(PhantomSprite[] bonusSprites)
		{
			feverShakeSprites = bonusSprites;
		}

		/// <summary>
		/// Must be called before PlayIntro and PlayOutro, which hide and then show these symbols.
		/// </summary>
		public void SetBonusSymbols(HydraSymbol[] symbols)
		{
			bonusSymbols = symbols;
		}
	}
}
