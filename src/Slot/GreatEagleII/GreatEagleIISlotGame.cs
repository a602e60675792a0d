using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RENNOTIA.Foundation.Slot.GreatEagleII
{
	public class GreatEagleIISlotGame : TORVOVANFiveByFourSlotGame
	{
		public bool						bUseRetailVersion;
		public								GreatEagleIIMathClass					mathModel;

		static public int				GreatEagleIIBundleVersion = 1;
		
		/// <summary>
		/// The special event IDs this game broadcasts for its achievements (#24 and #25).
		/// </summary>
		public static class SlotSpecialEvents
		{
			public const int triggerBonusWithNBonusSymbols	= 0;
			public const int ReTriggerBonus					= 1;
		}
		
		public abstract class GreatEagleIIMathClass : PhantomMathModel
		{
			
			public abstract void InitReelProbs(SlotReel[] slotReels);
			
			public abstract void SetReelProbs(SlotReel[] slotReels);
			
			public abstract void InitSymbolPays(int[,] symbolPays);
			
			protected abstract int GetSymbolToReveal();
		}
	
		//for now  this is 12 symbols, 10 normal + 2 special.
		// 10 normal = 3 pieces of art (Chief, Woman, Buffalo) + 3 image combos (Dream Catcher, Drum, Axe) + 4 animals (Bear, dog, deer, turtle)
		// 2 special = SPECIAL and WILD
		protected const int GE2_SYMBOL_CHIEF			= 0;
		protected const int GE2_SYMBOL_WOMAN			= 1;
		protected const int GE2_SYMBOL_BUFFALO			= 2;
		protected const int GE2_SYMBOL_DREAM			= 3;
		protected const int GE2_SYMBOL_DRUM				= 4;
		protected const int GE2_SYMBOL_AXE				= 5;
		
		protected const int GE2_SYMBOL_ARTBEAR			= 6;
		protected const int GE2_SYMBOL_ARTDOG			= 7;
		protected const int GE2_SYMBOL_DEER				= 8;
		protected const int GE2_SYMBOL_TURTLE			= 9;
		
		protected const int GE2_SYMBOL_BONUS			= 10;
		protected const int GE2_SYMBOL_WILD				= 11;
		
		protected const int  GE2_SYMBOL_COUNT			= 12;
		protected const int	animatedSymbolTilemapCount	= 2;

		// slot has 5 reels and 4 rows.
		// Same design as Firefly.
		
		public const int GE2_MY_BONUS_GAME				= 0;
		public const int GE2_MY_TRANSITION_OUT_FS		= 1;
		public const int GE2_MY_RETRIGGER				= 2;
		public const int GE2_MY_TRANSITION_IN_FS		= 3;
		
		public const int GE2_SUBGAME_STATE_INITAL		= 0;
		public const int GE2_SUBGAME_STATE_WAITING_TO_SWITCH = 1;
		public const int GE2_SUBGAME_STATE_POST_SWITCH	= 2;
		public int m_eSubgameState;

		// extra variables to handle animated symbols
		protected PhantomTileMap[]	pTileMap_Symbols = new PhantomTileMap[GE2_SYMBOL_COUNT];
		
		// bonus related variablesn
		protected int bonusSymbolsLanded;
		
		protected int SCREEN_WIDTH = 1280;
		protected int SCREEN_HEIGHT = 720;
		
		// Our textures
		protected Texture2D					texture2DSymbols				= null;
		protected Texture2D[]				texture2DAnimatedSymbols		= null;
		protected Texture2D					texture2DTransitionScreen		= null;
		protected Texture2D					texture2DFreeSpinsAwarded		= null;
		protected Texture2D					texture2DMoreFreeSpins			= null;
		protected Texture2D					texture2DStartBonusButton		= null;
		protected Texture2D					texture2DBonusCreditsWon		= null;
		protected Texture2D					texture2DGoldBonusText			= null;
		protected Texture2D					texture2DCreditsWonText			= null;
	
		protected Texture2D					texture2DBlackBox				= null;
		
		// Our textures.
		// JSON Based textures
		protected	PhantomTexture				pTexture_ReelPlateCash			= null;
		protected	PhantomTexture				pTexture_ReelPlateCredits		= null;
		protected	PhantomTexture				pTexture_HelpScreenCash			= null;
		protected	PhantomTexture				pTexture_HelpScreenCredits		= null;
		protected	PhantomTexture 				pTexture_BlackBox				= null;
		// Our tilemaps.

		protected	PhantomTileMap				tileMapSymbols					= null;
		protected	PhantomTileMap				tileMapAnimatedSymbols			= null;
		protected	PhantomTileMap				tallyStartBonusButton_Tilemap	= null;
		protected	PhantomTileMap				tallyBonusCreditsWon_Tilemap	= null;
		protected	PhantomTileMap				pTileMap_BonusAnim				= null;
		protected	PhantomTileMap				pTileMap_WildAnim				= null;
		
		// Our animating tilemaps.
		protected	AnimatingTileMap			tallyStartBonusButton_AnimTilemap	= null;
		protected	AnimatingTileMap			tallyBonusCreditsWon_AnimTilemap	= null;
	
		// Our free spins message.
		protected	PhantomFont					pfFreeSpinsFont					= null;
		protected	PhantomFont					tallyGoldBonusFont				= null;
		protected	PhantomFont					pfCreditsWonFont				= null;

		protected	PhantomSprite				transitionScreen_Sprite			= null;
		protected	PhantomSprite				tallyFreeSpinsAwarded_Sprite	= null;
		protected	PhantomSprite				tallyMoreFreeSpins_Sprite		= null;
		protected	PhantomSprite				tallyStartBonusButton_Sprite	= null;
		protected	PhantomSprite				tallyBonusCreditsWon_Sprite		= null;
		protected	PhantomSprite				tallyTransInGoldFont_Sprite		= null;
		protected	PhantomSprite				tallyRetriggerGoldFont_Sprite	= null;
		protected	PhantomSprite				CreditsWonFont_Sprite			= null;
		protected	PhantomSprite				pSprDummyTimer					= null;
		protected	PhantomSprite				pSprBlackBox					= null;
		
		protected 	PhantomSample[]				sampleBonusTrig					= null;
		protected 	PhantomSample				sampleBonusTune					= null;
		protected 	PhantomSample				sampleCymRoll					= null;
		protected 	PhantomSample				sampleGong						= null;
		protected 	PhantomSample				sampleHitGrowl					= null;
		protected 	PhantomSample				sampleMysterySymbol				= null;
		protected	PhantomSample				samplePushStartAmbience			= null;
		protected 	PhantomSample				sampleTransitionHit				= null;
		protected 	PhantomSample				sampleWild						= null;
		
		protected	bool						bRetriggered					= false;
		protected	bool						bShouldPlayTrig					= false;
		protected	bool						bNeedToShowTally				= false;
		
		protected	int							bonusSymbolCount				= 0;
		private		PhantomJSONData				jsonData;
		private		PhantomAssetBundle			bundle;
		
		public GreatEagleIISlotGame()
		{
		}
		
		public override string GetSlotName()
		{
			return "Great Eagle II";
		}
		
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch(iUniqueID)
			{
			case 0:
				return "Free Spins";

			default:
				return string.Empty;
			}
		}

		public override void Awake()
		{
			base.Awake();
		}

		public override void Start() 
		{			
			base.Start();
		}
	
		
		public override void OnDestroy()
		{
			base.OnDestroy();
		}
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			// The win offset is set only for the transition into free spins.
			if(GetCurrentBonusID() == GE2_MY_TRANSITION_IN_FS){
				SetFreeSpinWinOffset();
			}
		}
		
		#region Initial variable settings
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			InitCoords();
			
			// JAdjust these values to set the symbol and bonus locations...
			InitBonusCoords();

			//JNumber of visible animated symbols = TOTAL, including Bonus and Wild.
			animatingSymbolCount = GE2_SYMBOL_COUNT;
			
			//JPaycharts
			m_iNumberOfPaycharts	= 5;

			//JGreat Eagle is 100 lines
			m_iNumberOfPaylines		= 100;
			m_iPaylinesBetCount		= 100;
			m_iBetPerLine			= 5;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
	
			InitCoroutineQueue.Add(InitAssetBundles(), 28);
		}
		
		private System.Collections.IEnumerator InitAssetBundles()
		{
			int looper;
			
			int animLooper;
			
			bundle = new PhantomAssetBundle();
			// Init will actually start loading new bundles, load needs to be completely inited.
			bundle.Init("GreatEagleII.unity3d", GreatEagleIIBundleVersion);
			
			// Loading must not begin until the bundle reports it is ready. Yielding one frame per
			// check keeps the init queue from blocking.
			while(!bundle.ReadyForLoad())
			{
				yield return null;	
			}
			
			//JLoad the Great Eagle II JSON Data first, so we don't waste memory.
			string[] jsonFilenameArray = new string[]{ "Alpha1", "Alpha2", "Alpha3", "NonAlpha1", "NonAlpha2", "NonAlpha3", "NonAlpha4" };
			var textureArray		   = new Texture2D[jsonFilenameArray.Length];
			
			// Each texture load increments the init queue and yields a frame, so the progress
			// count advances once per asset.
			for(looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				InitCoroutineQueue.Increment();
				yield return null;
			};
			jsonData = new PhantomJSONData();
			// The JSON data is parsed with the textures already loaded so that tilemaps and
			// textures can be built from it by name.
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
							
			InitCoroutineQueue.Increment();
			yield return null;

			//Set up the array to handle the animated symbols
			texture2DAnimatedSymbols = new Texture2D[ animatedSymbolTilemapCount ];

			texture2DFreeSpinsAwarded	= bundle.Load<Texture2D>("FreeSpinsAwarded");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2DMoreFreeSpins		= bundle.Load<Texture2D>("MoreFreeSpins");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2DStartBonusButton	= bundle.Load<Texture2D>("FreeSpins_StartBonus");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2DBonusCreditsWon	= bundle.Load<Texture2D>("CreditsWon_Window");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2DGoldBonusText		= bundle.Load<Texture2D>("FreeSpinsFont_58x95");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2DCreditsWonText		= bundle.Load<Texture2D>("DynamicCredits");
			InitCoroutineQueue.Increment();
			yield return null;
			
			texture2DBlackBox			= bundle.Load<Texture2D>("BlackBox");
			InitCoroutineQueue.Increment();
			yield return null;
	
			string[] symbolNames = new string[GE2_SYMBOL_COUNT];
			
			symbolNames[ GE2_SYMBOL_CHIEF ]    = "Chief";
			symbolNames[ GE2_SYMBOL_WOMAN ]    = "Woman";
			symbolNames[ GE2_SYMBOL_BUFFALO ]  = "Buffalo";
			
			symbolNames[ GE2_SYMBOL_DREAM ] = "Dream";
			symbolNames[ GE2_SYMBOL_DRUM ]  = "Drum";
			symbolNames[ GE2_SYMBOL_AXE ]   = "Axe";
			
			symbolNames[ GE2_SYMBOL_ARTBEAR ]  = "Artbear";
			symbolNames[ GE2_SYMBOL_ARTDOG ]   = "Artdog";
			symbolNames[ GE2_SYMBOL_DEER ]     = "Deer";
			symbolNames[ GE2_SYMBOL_TURTLE ]   = "Turtle";
			
			// The trailing underscore names match the bonus and wild animation sets used in
			// InitPhantomTileMaps.
			symbolNames[ GE2_SYMBOL_BONUS ] = "Bonus_";
			symbolNames[ GE2_SYMBOL_WILD ] = "Wild_";
			
			// Create the symbol tile map and anim maps.
			for(animLooper = 0; animLooper < GE2_SYMBOL_COUNT; animLooper++) 
			{
				pTileMap_Symbols[animLooper] = new PhantomTileMap(jsonData, symbolNames[animLooper], SCREEN_WIDTH, SCREEN_HEIGHT);
			}
			
			// Winning symbol sounds ////////////////////////////////////////////
			pSampleWinningSymbolSounds = new PhantomSample[GE2_SYMBOL_COUNT];
			
			// Bonus trigger sounds /////////////////////////////////////////////
			sampleBonusTrig = new PhantomSample[5];
			// Sound names are numbered 1 to 5 while the array is indexed 0 to 4.
			for(animLooper = 0; animLooper < 5; animLooper++)
			{
				sampleBonusTrig[animLooper] = new PhantomSample();
				sampleBonusTrig[animLooper].LoadSound(bundle, "BONUS_TRIGGER_" + (animLooper + 1));
				InitCoroutineQueue.Increment();
				yield return null;
			}
			sampleBonusTune = new PhantomSample();
			sampleBonusTune.LoadSound(bundle, "BONUS_TUNE");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleCymRoll = new PhantomSample();
			sampleCymRoll.LoadSound(bundle, "CYMROLL");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleGong = new PhantomSample();
			sampleGong.LoadSound(bundle, "GONG");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleHitGrowl = new PhantomSample();
			sampleHitGrowl.LoadSound(bundle, "HIT_GROWL");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleMysterySymbol = new PhantomSample();
			sampleMysterySymbol.LoadSound(bundle, "MYSTERY_SYMBOL");
			InitCoroutineQueue.Increment();
			yield return null;
			
			samplePushStartAmbience = new PhantomSample();
			samplePushStartAmbience.LoadSound(bundle, "PUSH_TO_START_AMBIENCE");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleTransitionHit = new PhantomSample();
			sampleTransitionHit.LoadSound(bundle, "TRANSITION_HIT");
			InitCoroutineQueue.Increment();
			yield return null;
			
			sampleWild = new PhantomSample();
			sampleWild.LoadSound(bundle, "WILD");
			InitCoroutineQueue.Increment();
			yield return null;

			// We are done retreiving our assets. It is time to unload our bundle.
			bundle.Unload();
			
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			PhantomPoint sampleSymbolDimensions;
			
			sampleSymbolDimensions       = new PhantomPoint();
			sampleSymbolDimensions.x     = SlotUtilityFunctions.GetReelPlateDrawWidth( m_eSlotType );
			sampleSymbolDimensions.y     = SlotUtilityFunctions.GetReelPlateDrawHeight( m_eSlotType );
			
			reelPlateDrawable       = new PhantomTexture(jsonData, "Reelplate", SCREEN_WIDTH, SCREEN_HEIGHT);
			freeSpinReelPlateDrawable       = new PhantomTexture(jsonData, "ReelplateFS", SCREEN_WIDTH, SCREEN_HEIGHT);
			
			payglass1Drawable       = new PhantomTexture(jsonData, "HelpScreen1GreatEagle2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass2Drawable       = new PhantomTexture(jsonData, "HelpScreen2GreatEagle2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass3Drawable       = new PhantomTexture(jsonData, "HelpScreen3GreatEagle2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass4Drawable       = new PhantomTexture(jsonData, "HelpScreen4GreatEagle2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass5Drawable       = new PhantomTexture(jsonData, "HelpScreen5GreatEagle2", SCREEN_WIDTH, SCREEN_HEIGHT);
		}
		
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			// Legacy contructor for tile map of tall symbols
			tileMapSymbols					= new PhantomTileMap(new PhantomTexture(texture2DSymbols), 
																 SlotUtilityFunctions.GetSymbolWidth( m_eSlotType ), 
																 SlotUtilityFunctions.GetSymbolHeight( m_eSlotType ), 142f, 120f, 7, 2, 1, 1024f, 256f);
			
			// Requires texture2DAnimatedSymbols to have two entries, matching
			// animatedSymbolTilemapCount.
			tileMapAnimatedSymbols			= new PhantomTileMap(new PhantomTexture(texture2DAnimatedSymbols[0]), 
																 SlotUtilityFunctions.GetSymbolWidth( m_eSlotType ), 
																 SlotUtilityFunctions.GetSymbolHeight( m_eSlotType ), 142f, 120f, 7, 8, 1, 1024f, 1024f);
			tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[1]), 7, 8, 1024f, 1024f);
			

			tallyStartBonusButton_Tilemap	= new PhantomTileMap(new PhantomTexture(texture2DStartBonusButton),0.5f,0.1328125f, 512f, 102f, 2, 5, 0, 1024f, 512f);
			tallyBonusCreditsWon_Tilemap	= new PhantomTileMap(new PhantomTexture(texture2DBonusCreditsWon),0.5f,0.22135417f, 512f, 170f, 2, 6, 0, 1024f, 1024f);
			
			pTileMap_BonusAnim				= new PhantomTileMap(jsonData, "Bonus_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_WildAnim				= new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			animatingSymbols = new AnimatingTileMap[ GE2_SYMBOL_COUNT ];

			// Set up the symbols that don't animate.
			// GE2: slower speed.
			animatingSymbols[GE2_SYMBOL_CHIEF   ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_CHIEF ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_WOMAN   ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_WOMAN ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_BUFFALO ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_BUFFALO ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_DREAM   ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_DREAM ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_DRUM   ]  = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_DRUM ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_AXE    ]  = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_AXE ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_ARTBEAR   ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_ARTBEAR ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_ARTDOG] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_ARTDOG ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_DEER ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_DEER ],  null, 0, 0, 0, 16f );
			animatingSymbols[GE2_SYMBOL_TURTLE ] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_TURTLE ],  null, 0, 0, 0, 16f );
			// Set up the animating symbols.
			animatingSymbols[GE2_SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_BONUS ], pTileMap_BonusAnim, 
																							0,    /* startingTile */
																							0, 
																							59, 
																							16f,  /* fSpeedIndex*/
																							false /* randomizeFlag */,
																							0.0f  /* flipChance */,
																							0     /* fadeInTile */,
																							0     /* fadeOutTile */
																							);

			animatingSymbols[GE2_SYMBOL_WILD] = new AnimatingTileMap(pTileMap_Symbols[ GE2_SYMBOL_WILD ], pTileMap_WildAnim, 
																						0,    /* startingTile */
																						0, 
																						47, 
																						16f,  /* fSpeedIndex*/
																						false /* randomizeFlag */,
		        																		0.0f  /* flipChance */,
			        																	0     /* fadeInTile */,
				        																0     /* fadeOutTile */
																						);


			// Create the animating tilemaps for our buttons and whatnot...
			tallyStartBonusButton_AnimTilemap = new AnimatingTileMap(tallyStartBonusButton_Tilemap,0,9,
															10f, true,0f,
															9	// tile for screen begins fade out
															,3	// tile for START BONUS animation switches
															);
			tallyBonusCreditsWon_AnimTilemap = new AnimatingTileMap(tallyBonusCreditsWon_Tilemap,0,9,
															10f, true,0f,
															9	// tile for screen begins fade out
															,9	// tile for $ Credits Won is flickering that needs to switch the scroll loop
															);
		}
		
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			
			// The font texture holds 13 glyphs of 58x95 in an 812-wide strip. The widths added
			// below give the advance for each character.
			tallyGoldBonusFont = new PhantomFont(texture2DGoldBonusText,/*frame width*/58/*frame height*/,95/*glyph count*/,13/*frame width*/,812,/*frame height*/95);
			tallyGoldBonusFont.AddCharacter('$',	45	);	// $
			tallyGoldBonusFont.AddCharacter(',',	24	);	// ,
			tallyGoldBonusFont.AddCharacter('.',	24	);	// .
			tallyGoldBonusFont.AddCharacter('0',	52	);	// 0
			tallyGoldBonusFont.AddCharacter('1',	28	);	// 1
			tallyGoldBonusFont.AddCharacter('2',	47	);	// 2
			tallyGoldBonusFont.AddCharacter('3',	44	);	// 3
			tallyGoldBonusFont.AddCharacter('4',	52	);	// 4
			tallyGoldBonusFont.AddCharacter('5',	44	);	// 5
			tallyGoldBonusFont.AddCharacter('6',	47	);	// 6
			tallyGoldBonusFont.AddCharacter('7',	50	);	// 7
			tallyGoldBonusFont.AddCharacter('8',	49	);	// 8
			tallyGoldBonusFont.AddCharacter('9',	49	);	// 9

			pfCreditsWonFont	= new PhantomFont(texture2DCreditsWonText, 1024f, 128f);
			pfCreditsWonFont.AddCharacter('$',new PhantomRect(0f		,0,0.0420f,	0.65f) 	);	// $
			pfCreditsWonFont.AddCharacter(',',new PhantomRect(0.0420f	,0,0.0254f,	0.65f) 	);	// ,
			pfCreditsWonFont.AddCharacter('.',new PhantomRect(0.0674f	,0,0.0244f,	0.65f) 	);	// .
			pfCreditsWonFont.AddCharacter('0',new PhantomRect(0.0918f	,0,0.0488f,	0.65f) 	);	// 0
			pfCreditsWonFont.AddCharacter('1',new PhantomRect(0.1406f	,0,0.0488f,	0.65f) 	);	// 1
			pfCreditsWonFont.AddCharacter('2',new PhantomRect(0.1895f	,0,0.0488f,	0.65f) 	);	// 2
			pfCreditsWonFont.AddCharacter('3',new PhantomRect(0.2383f	,0,0.0488f,	0.65f) 	);	// 3
			pfCreditsWonFont.AddCharacter('4',new PhantomRect(0.2871f	,0,0.0488f,	0.65f) 	);	// 4
			pfCreditsWonFont.AddCharacter('5',new PhantomRect(0.3359f	,0,0.0488f,	0.65f) 	);	// 5
			pfCreditsWonFont.AddCharacter('6',new PhantomRect(0.3848f	,0,0.0488f,	0.65f) 	);	// 6
			pfCreditsWonFont.AddCharacter('7',new PhantomRect(0.4336f	,0,0.0488f,	0.65f) 	);	// 7
			pfCreditsWonFont.AddCharacter('8',new PhantomRect(0.4824f	,0,0.0488f,	0.65f) 	);	// 8
			pfCreditsWonFont.AddCharacter('9',new PhantomRect(0.5313f	,0,0.0488f,	0.65f) 	);	// 9
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			
			if (bUseRetailVersion)
			{
				// Set the placer down so that the text aligns better to the new trophy anim
				freeSpinsRemainingText.SetFont( winMeterLargeFont);
				freeSpinsRemainingText.SetCenterAligned();
				freeSpinsRemainingText.SetAnchorPosition(0.296f, 0.775f);
			}
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			// Transition In Gold Sprite
			transitionScreen_Sprite 		= new PhantomSprite(new PhantomTexture(jsonData, "TransitionScreen", SCREEN_WIDTH, SCREEN_HEIGHT) );
			transitionScreen_Sprite.SetMidPosition(0.5f,0.355f);
			transitionScreen_Sprite.SetXScale(0.89f);
			transitionScreen_Sprite.SetYScale(0.82f);
			transitionScreen_Sprite.SetFadeLevel(0);
			
			// Free Spins Awarded Sprite
			tallyFreeSpinsAwarded_Sprite 	= new PhantomSprite(new PhantomTexture(texture2DFreeSpinsAwarded));
			tallyFreeSpinsAwarded_Sprite.SetMidPosition(0.53f,0.35f);
			tallyFreeSpinsAwarded_Sprite.SetScale(0.55f);
			tallyFreeSpinsAwarded_Sprite.SetFadeLevel(0);
			
			tallyStartBonusButton_Sprite	= new PhantomSprite(tallyStartBonusButton_AnimTilemap);
			tallyStartBonusButton_Sprite.SetMidPosition(0.5f,0.6f);
			tallyStartBonusButton_Sprite.SetScale(0.8f);
			tallyStartBonusButton_Sprite.SetFadeLevel(0);

			// The anim handles the fade on the back of the sprite, this is just for generic positioning.
			tallyBonusCreditsWon_Sprite		= new PhantomSprite(tallyBonusCreditsWon_AnimTilemap);
			tallyBonusCreditsWon_Sprite.SetMidPosition(0.5f,0.17f);
			tallyBonusCreditsWon_Sprite.SetScale(1.25f);
			tallyBonusCreditsWon_Sprite.SetFadeLevel(0);
			
			pSprBlackBox					= new PhantomSprite(new PhantomTexture( texture2DBlackBox ));
			
			pSprBlackBox.SetMidPositionXY(0.5f,0.5f);
			pSprBlackBox.SetFadeLevel(0f);
			
			// Retriggered Sprites
			tallyMoreFreeSpins_Sprite 	= new PhantomSprite(new PhantomTexture(texture2DMoreFreeSpins));
			tallyMoreFreeSpins_Sprite.SetMidPosition(0.5f,0.45f);
			tallyMoreFreeSpins_Sprite.SetXScale(0.58f);
			tallyMoreFreeSpins_Sprite.SetYScale(0.2f);
			tallyMoreFreeSpins_Sprite.SetFadeLevel(0);
			
			// Trigger text
			tallyTransInGoldFont_Sprite		= new PhantomSprite("", tallyGoldBonusFont);
			tallyTransInGoldFont_Sprite.SetMidPosition(0.3f,0.21f);
			tallyTransInGoldFont_Sprite.SetScale(0.83f);
			tallyTransInGoldFont_Sprite.SetFadeLevel(0);
			
			tallyRetriggerGoldFont_Sprite = new PhantomSprite("", tallyGoldBonusFont);
			tallyRetriggerGoldFont_Sprite.SetMidPosition(0.5f,0.3f);
			tallyRetriggerGoldFont_Sprite.SetScale(0.85f);
			tallyRetriggerGoldFont_Sprite.SetFadeLevel(0);
			
			// the following sprites use a visual font, see InitPhantomFonts()
			CreditsWonFont_Sprite			= new PhantomSprite("", pfCreditsWonFont);
			CreditsWonFont_Sprite.SetMidPosition(0.5f,0.2f);
			CreditsWonFont_Sprite.SetDrawWithinWidth(0.29296875f);
			CreditsWonFont_Sprite.SetFadeLevel(0);
			
			pSprDummyTimer					= new PhantomSprite("", tallyGoldBonusFont);
		}
		
		public override void InitButtons()
		{
			base.InitButtons();
		}
		
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// GE2: paychart draw area actually shifted up, and that the background
			// is bumped up by 5 paylines.
			paychartDrawRect = new PhantomRect(0.1f, 0.152777777777778f, 0.8f, 0.711111111111111f);
				
			// Move up 1 symbol (NULL), left by 1 pix.
			SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0015625f, -(0.002777777777778f)));
			
			// Reset the timers for the bigwins and move them to the top 2/3
			for(int i=0;i<3;i++)
			{
				// The three big-win sprites are regular, super and mega, matching iBigWinType 0, 1
				// and 2.
				m_pBigWinSprite[i].SetXScale(1.15f);
			}
			m_pBigWinSprite[0].SetMidPosition(0.50f, 0.156944444444444f);
			m_pBigWinSprite[1].SetMidPosition(0.50f, 0.194444444444444f);
			m_pBigWinSprite[2].SetMidPosition(0.50f, 0.204166666666667f);
			
			// GE2: bump down the 1-line LINEWIN message.
			BigWinTextAnchorPoints[1] = new PhantomPoint(0.5f, 0.1388889f);
		}

		#endregion Initial variable settings

#region Math Routines

		public override void InitMathModel()
		{
			//I ended up creating a single array of integers for each of my symbols.
			//The integer values of the array are equal to the symbol each image index maps to.
			int[] symbolImageIndices = new int[248]; 

			// populate array of Image indices for easy access
			symbolImageIndices[0]		= GE2_SYMBOL_WILD;		// WILD
			symbolImageIndices[8]		= GE2_SYMBOL_CHIEF;		// CHIEF
			symbolImageIndices[9]		= GE2_SYMBOL_WOMAN;		// WOMAN
			symbolImageIndices[10]		= GE2_SYMBOL_BUFFALO;	// BUFFALO
			symbolImageIndices[11]		= GE2_SYMBOL_DREAM;		// DREAM CATCHER
			symbolImageIndices[12]		= GE2_SYMBOL_DRUM;		// DRUM
			symbolImageIndices[13]		= GE2_SYMBOL_AXE;		// AXE
			symbolImageIndices[14]		= GE2_SYMBOL_ARTBEAR;	// BEAR
			symbolImageIndices[15]		= GE2_SYMBOL_ARTDOG;	// DOG
			symbolImageIndices[16]		= GE2_SYMBOL_DEER;		// DEER
			symbolImageIndices[17]		= GE2_SYMBOL_TURTLE;	// TURTLE
			symbolImageIndices[42]		= GE2_SYMBOL_BONUS;		// BONUS
			
			mathModel.SetSymbolImageIndices( symbolImageIndices );
			mathModel.InitWeightTables();
		}
		
		public override void Init()
		{
			// Set up our pay tables and reel mappings before we call unity's init...			
			base.Init();
		
			// Init self - ordering critical.
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			
			// build saved reels
			SetSavedReels();
		}
		
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString	= "$Id: GreatEagleIIPPlusSlotGame.cs 9028 2013-02-19 22:42:45Z devuser $:";
			
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		public override void InitSymbolPays()
		{
			
			// symbolPays has symbol types on the X axis and symbol counts on the Y axis.  Each position in the 
			// matrix shows the payout for the number of that symbol on all reels.
			base.InitSymbolPays();

			// Only eight symbols get a rank here; the others keep whatever base.InitSymbolPays
			// left in place.
			iSymbolRank[GE2_SYMBOL_WILD]		= 0;
			iSymbolRank[GE2_SYMBOL_CHIEF]		= 1;
			iSymbolRank[GE2_SYMBOL_WOMAN]		= 2;
			iSymbolRank[GE2_SYMBOL_BUFFALO]		= 3;
			iSymbolRank[GE2_SYMBOL_DREAM]		= 4;
			iSymbolRank[GE2_SYMBOL_DRUM]		= 5;
			iSymbolRank[GE2_SYMBOL_AXE]			= 6;
			iSymbolRank[GE2_SYMBOL_ARTBEAR]		= 7;

			mathModel.InitSymbolPays(symbolPays);
		}
		
		public override void InitReelProbs()
		{
			mathModel.InitReelProbs(slotReels);
		}
		
		public override void InitFreeSpinReelProbs()
		{
			InitReelProbs();
		}
		
#endregion Math Routines
		
		
		
#region Bonus Specific Asset Loading and Game Logic

		
        /// <summary>
        /// Called after Bonus has been awarded and after the score for triggering the
        /// bonus has been initialized. Override this function if bonus mode is supposed
        /// to do something before windows are shown and transition to bonus mode starts
        /// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			
			// We are doing free spins
			TORVOVANFiveByFourSlotGame.drawDenom = false;
		}

		public override void UpdateFreeSpinsTriggeredState()
		{
			// If we haven't displayed our free spins win totals...
			if((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				// Now we can transition into free spins...
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				
				// Start idle animations
				SetAllSymbolsState(SymbolStates.IDLE);
				
				// Clear existing wins.
				ClearWinningLines();

				// Fade saved reels OUT while fading game reels IN.
				SetSavedReelsToFadeOut(0);
				SetReelsToFadeIn(0);
				
				// Fade in Free Spins
				StartFreeSpinMusic();
				
				// m_bDoingFreeSpins tells our slot game that free spins are now allowed...
				m_bDoingFreeSpins = true;
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				
				// On the next state update, we want to transition in to actually show our wins...
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		public override void TransitionOutOfFreeSpins()
		{
			
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ResetFreeSpinSpecificVariables();				
			
			ClearWinningLines();
			m_fStateUpdateTimer		= PhantomUtil.PhantomGetTimeMS();
			
			float fTimer = PhantomUtil.PhantomGetTimeMS();

			if( !bInstaSpinsEnabled )
			{
				sampleCymRoll.Play();
				transitionScreen_Sprite.QueueFade( fTimer, 0.0f, 1.0f, 500f );
				transitionScreen_Sprite.QueueFade( fTimer + 1500, 1.0f, 0.0f, 500f );
			}
			// Fade saved reels IN while fading game reels OUT.
			SetReelsToFadeOut(bInstaSpinsEnabled ? 10 : 1000);
			SetSavedReelsToFadeIn(bInstaSpinsEnabled ? 10 : 1000);
			
			TORVOVANFiveByFourSlotGame.drawDenom = true;
		}
		
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch(eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
			
				case SoundTypes.LEVER_PULL:
					return null;
			
				case SoundTypes.REEL_STOP:
					return reelStopSample;
			
				case SoundTypes.SMALL_JACKPOT:
					return null;
				
				case SoundTypes.LARGE_JACKPOT:
					return null;

				default:
					return null;
			}
		}

		public override PhantomSample GetWinningWildSoundFilename()
		{
			return sampleWild;
		}

		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			switch(eType)
			{
				case CreditCounterLoopTypes.GENERIC_DING:
					return 125;
	
				case CreditCounterLoopTypes.NORMAL:
					return 500;
			
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return 500;
			
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return 500;
			
				default:
					return 125;
			}
		}
		
		public override void ResetSpinBasedVariables()
		{
			// Reel probabilities are reapplied on every spin, and the bonus landing state is reset
			// so trigger sounds and anticipation start fresh.
			mathModel.SetReelProbs(slotReels);
			bShouldPlayTrig = true;
			bonusSymbolCount = 0;
		}

		public override int GetWildSymbol()
		{
			return GE2_SYMBOL_WILD;
		}

		public override int GetScatterSymbol()
		{
			return GetBonusSymbol();
		}
	
		public override int GetFreeSpinSymbol()
		{
			// -1 tells the base game that no symbol triggers free spins directly; they come from
			// the bonus symbol through the bonus queue.
			return -1;
		}
		
		public override int GetLastSymbol()
		{
			return GE2_SYMBOL_WILD;
		}

		public override int GetSymbolCount()
		{
			return GE2_SYMBOL_COUNT;
		}
		
		public override int GetBonusSymbol()
		{
			return GE2_SYMBOL_BONUS;
		}
		
		//This slot has a bonus round that occurs in addition to the normal payout.
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iQty = GetAdjacentBonusCount();
			
			bRetriggered = false;
			
			// GE2: For simplicity, just make each of these 3 scenarios its own BonusClass...
			// a) GE2_MY_BONUS_GAME - Original Scenario...
			if( !m_bDoingFreeSpins && iQty >= 5 )
			{
				BonusInformation newBonusInfo = new BonusInformation();
				
				newBonusInfo.eTaskType						= BonusRoundTasks.BONUS;
				newBonusInfo.iUniqueID						= GE2_MY_TRANSITION_IN_FS;
				newBonusInfo.fTimeToShowTriggered			= (bInstaSpinsEnabled ? 5f : 3000.0f);
				newBonusInfo.m_bUsePayoutTaskQueue			= false;
				newBonusInfo.bHideHUDItems					= false;
				newBonusInfo.line.winningSymbolCount		= GetTotalNumberOfSymbolsOnReels( GE2_SYMBOL_BONUS );
				newBonusInfo.line.winningLineType			= WinningLineTypes.SPECIFIC_SYMBOLS;
				
				//Set a flag in the returned line that lets the UI draw the payout pointers.
				for (int i=0; i< 5; i++)
				{
					// Rows 1 to 4 are the visible rows, so row 0 and row 5 never get a pointer.
					for (int j=1; j <= 4; j++)
					{
						//If the symbol is a bonus symbol, and the symbol has only bonus symbols left of it
						//then make a celebration point at it.
						if (GetSymbolImageIndex(i, j) == GetBonusSymbol() &&
						    AllPreviousReelsHaveSymbol(i, GetBonusSymbol(), false) )
						{
							newBonusInfo.line.AddSymbolOfInterest(i, j );
						}
					}
				}
				
				newBonusInfo.line.AddWinningSymbol( GetBonusSymbol() );
				newBonusInfo.line.payboxColor	= SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );

				AddBonusToQueue(newBonusInfo, theQueue);
				
				// Extra Free Spins Task...
				BonusInformation newFreeSpinInfo = new BonusInformation();
				
				newFreeSpinInfo.eTaskType					= BonusRoundTasks.FREE_SPINS;
				newFreeSpinInfo.iUniqueID					= GE2_MY_BONUS_GAME;
				newFreeSpinInfo.fTimeToShowTriggered		= 0.0f;
				newFreeSpinInfo.fTimeToTransitionOutOf		= 0.0f;
				newFreeSpinInfo.m_bUsePayoutTaskQueue		= true;
				newFreeSpinInfo.bHideHUDItems				= false;
				newFreeSpinInfo.bNeedsToShowPaylineInfo		= true;
				// Free spins awarded grow by 5 per bonus symbol beyond the first five: 5 symbols
				// give 5 spins, 6 give 10, 8 give 20. iQty is at least 5 here, so the count is
				// never below 5.
				newFreeSpinInfo.iFreeSpinCount				= (5 + ((iQty - 5) * 5));
				newFreeSpinInfo.line.winningSymbolCount		= GetTotalNumberOfSymbolsOnReels( GE2_SYMBOL_BONUS );
				newFreeSpinInfo.line.winningLineType		= WinningLineTypes.SPECIFIC_SYMBOLS;
				
				//Set a flag in the returned line that lets the UI draw the payout pointers.
				for (int i=0; i< 5; i++)
				{
					for (int j=1; j <= 4; j++)
					{
						//If the symbol is a bonus symbol, and the symbol has only bonus symbols left of it
						//then make a celebration point at it.
						if (GetSymbolImageIndex(i, j) == GetBonusSymbol() &&
						    AllPreviousReelsHaveSymbol(i, GetBonusSymbol(), false) )
						{
							newFreeSpinInfo.line.AddSymbolOfInterest(i, j );
						}
					}
				}
				
				newFreeSpinInfo.line.AddWinningSymbol( GetBonusSymbol() );
				newFreeSpinInfo.line.payboxColor	= SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );

				// Kill any tension sounds, cause that bonus symbol just landed.
				for (int i=0; i<4; i++)
				{
					anticipationSound[i].Stop();
				}

				// Play the bonus symbol ding...
				if (!bInstaSpinsEnabled)
				{
					zBellSample.Play();
				}					
				
				AddBonusToQueue(newFreeSpinInfo, theQueue);
				
				// Add achievement event, require that the bonus round is triggered
				if( iQty >= 10 )
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SlotSpecialEvents.triggerBonusWithNBonusSymbols, 1));
					Debug.Log("Achievement Broadcast: #24 Trigger Bonus with 10+ symbols.  Special Event, ID = 0, Incr. = 1");
				}
				
			}
			
			// GE2_MY_RETRIGGER - Retrigger scenario...
			if( m_bDoingFreeSpins &&  iQty >= 5)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SlotSpecialEvents.ReTriggerBonus, 1));
				Debug.Log ("Achievement Broadcast: #25 Retrigger Bonus Round 5 Times.  Special Event, ID = 1, Incr. = 1");
				
				bRetriggered = true;
				BonusInformation newBonusInfo = new BonusInformation();
				
				newBonusInfo.eTaskType									= BonusRoundTasks.BONUS;
				newBonusInfo.iUniqueID									= GE2_MY_RETRIGGER;
				newBonusInfo.fTimeToShowTriggered						= (bInstaSpinsEnabled ? 5f : 3000.0f);
				newBonusInfo.m_bUsePayoutTaskQueue						= false;
				newBonusInfo.bHideHUDItems								= false;
				newBonusInfo.bNeedsToShowPaylineInfo					= false;
				newBonusInfo.line.winningSymbolCount					= GetTotalNumberOfSymbolsOnReels( GE2_SYMBOL_BONUS );
				newBonusInfo.line.winningLineType						= WinningLineTypes.SPECIFIC_SYMBOLS;
				
				//Set a flag in the returned line that lets the UI draw the payout pointers.
				for (int i=0; i< 5; i++)
				{
					for (int j=1; j <= 4; j++)
					{
						//If the symbol is a bonus symbol, and the symbol has only bonus symbols left of it
						//then make a celebration point at it.
						if (GetSymbolImageIndex(i, j) == GetBonusSymbol() &&
						    AllPreviousReelsHaveSymbol(i, GetBonusSymbol(), false) )
						{
							newBonusInfo.line.AddSymbolOfInterest(i, j );
						}
					}
				}
				
				newBonusInfo.line.AddWinningSymbol( GE2_SYMBOL_BONUS );
				newBonusInfo.line.payboxColor						= SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
				
				// Kill any anticipation sounds
				for (int i=0; i<4; i++)
				{
					anticipationSound[i].Stop();
				}
				
				// Play the bonus symbol ding...
				if (!bInstaSpinsEnabled)
				{
					zBellSample.Play();
				}					
					
				AddBonusToQueue(newBonusInfo, theQueue );	
			}
		}
		
		//This slot has a bonus round that occurs in addition to the normal payout.
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// If we are doing free spins and we are at zero free spins because
			// they got cleared out...
			if( m_bDoingFreeSpins && (m_iNumberOfFreeSpins == 0) &&
			   !bRetriggered )
			{
				BonusInformation newBonusInfo = new BonusInformation();
				
				newBonusInfo.eTaskType						= BonusRoundTasks.BONUS;
				newBonusInfo.iUniqueID						= GE2_MY_TRANSITION_OUT_FS;
				newBonusInfo.fTimeToShowTriggered			= 0.0f;
				newBonusInfo.fTimeToTransitionOutOf			= 0.0f;
				newBonusInfo.bHideHUDItems					= false;
				newBonusInfo.bNeedsToShowPaylineInfo		= false;
				
				AddBonusToQueue( newBonusInfo, theQueue );
			}
		}
		
		public override void RenderBonusRound()
		{
			// We need to draw everything, but with this palette...
			if( GetCurrentBonusID() == GE2_MY_TRANSITION_OUT_FS ||
			    GetCurrentBonusID() == GE2_MY_TRANSITION_IN_FS ||
			    GetCurrentBonusID() == GE2_MY_RETRIGGER)
			{
				RenderReelPlateLayer();
	
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();
				
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				
				RenderPaylineOverlayLayer();
				// Started to draw the text
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
		}
		
		// Use the same draw regardless of wild/bonus.
		public override void RenderSymbolsLayer()
		{
			int iReelLooper	= 0;
			int iRowLooper	= 0;
			
			float fDrawX	= 0;
			float fDrawY	= 0;
			
			// VERY IMPORTANT!!  tilemap.Draw() must be setup to draw FLAT against
			// the ground.
			RenderTransform renderFormatting = new RenderTransform();
			
			// GE2: Quick adj, and MAYBE this prevents the little gap...?
			renderFormatting.yScale = 1.01f;
			
			// Draw the active winning symbols with an animation when not bonus...
			// Step through each reel
			for(iReelLooper = 0; iReelLooper < 5; iReelLooper++)
			{
				// Step through each symbol from top to bottom...
				for(iRowLooper = 0; iRowLooper < 6; iRowLooper++)
				{
					// If the reel is faded out or the symbol invisible, do not draw...
					if( slotReels[iReelLooper].iFadeState == 0 ||
					   slotReels[iReelLooper].slotSymbolAnimStates[iRowLooper] == SymbolAnimStates.INVISIBLE )
					{
						continue;
					}

					// Determine fade
					if( slotReels[iReelLooper].iFadeState == ReelFadeStates.FADE_IN )
					{
						// Alpha ramps from 0 to 1 over fFadeLength ms after fFadeTimer. It is
						// clamped below because the ramp passes 1 once the fade time is exceeded,
						// and is negative if the timer lies in the future.
						renderFormatting.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[iReelLooper].fFadeTimer) / slotReels[iReelLooper].fFadeLength;
					}
					else if( slotReels[iReelLooper].iFadeState == ReelFadeStates.FADE_OUT )
					{
						renderFormatting.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[iReelLooper].fFadeTimer) / slotReels[iReelLooper].fFadeLength;
					}
					else
					{
						renderFormatting.color.a = 1.0f;
					}

					// Value check...
					if(renderFormatting.color.a > 1.0f)
					{
						renderFormatting.color.a = 1.0f;
					}
					else if(renderFormatting.color.a < 0.0f)
					{
						renderFormatting.color.a = 0.0f;
					}
										
					PhantomPoint symbolMid = SlotUtilityFunctions.GetSymbolMidPosition(iReelLooper, iRowLooper, m_eSlotType);
					fDrawX = symbolMid.x;
					fDrawY = symbolMid.y + slotReels[iReelLooper].fCurrentYOffset;
				
					// If we are animating the symbol, then draw the animation...
					if( slotReels[iReelLooper].slotSymbolAnimStates[iRowLooper] == SymbolAnimStates.ANIMATING && iRowLooper >= 1 && iRowLooper <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						// Because of child maps being drawn in multiple spots
						// we need to make sure the child map is only photographed once.
						// The PreSymbolLayer already handles the second layer on a single map.
						//
						if( !SymbolAnimatesOnSecondLayer( slotReels[iReelLooper].slotSymbolTypes[iRowLooper] ) )
						{
							RenderSymbolAnimation( slotReels[iReelLooper].slotSymbolTypes[iRowLooper], iReelLooper, iRowLooper );
						}
					}
					else
					{
						// Or, draw the symbol...
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						animatingSymbols[ slotReels[iReelLooper].slotSymbolTypes[iRowLooper] ].DrawMid( fDrawX, fDrawY, false, renderFormatting );
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		
		//GE2: Same deal as the non-saved layer.
		public override void RenderSavedSymbolsLayer()
		{
			int iReelLooper		= 0;
			int iRowLooper		= 0;
			float fDrawX		= 0.0f;
			float fDrawY		= 0.0f;
	
			// VERY IMPORTANT!!  tilemap.Draw() must be setup to draw FLAT against the ground.
			RenderTransform renderFormatting = new RenderTransform();
			// GE2: Quick adj, and MAYBE this prevents the little gap...?
			renderFormatting.yScale = 1.01f;
		
			// Draw the active winning symbols with an animation when not bonus...
			// Step through each reel
			for(iReelLooper = 0; iReelLooper < m_iNumberOfReels; iReelLooper++)
			{
				// Step through each symbol from top to bottom...
				for(iRowLooper = 0; iRowLooper < 6; iRowLooper++)
				{
					// If the reel is faded out or the symbol invisible, do not draw...
					if( m_SavedReels[iReelLooper].iFadeState == 0 ||
					   m_SavedReels[iReelLooper].slotSymbolAnimStates[iRowLooper] == SymbolAnimStates.INVISIBLE )
					{
						continue;
					}
	
					// Determine fade
					if( m_SavedReels[iReelLooper].iFadeState == ReelFadeStates.FADE_IN )
					{
						renderFormatting.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[iReelLooper].fFadeTimer) / m_SavedReels[iReelLooper].fFadeLength;
					}
					else if( m_SavedReels[iReelLooper].iFadeState == ReelFadeStates.FADE_OUT )
					{
						renderFormatting.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[iReelLooper].fFadeTimer) / m_SavedReels[iReelLooper].fFadeLength;
					}
					else
					{
						renderFormatting.color.a = 1.0f;
					}
	
					// Value check...
					if(renderFormatting.color.a > 1.0f)
					{
						renderFormatting.color.a = 1.0f;
					}
					else if(renderFormatting.color.a < 0.0f)
					{
						renderFormatting.color.a = 0.0f;
					}
					
					PhantomPoint symbolMid = SlotUtilityFunctions.GetSymbolMidPosition(iReelLooper, iRowLooper, m_eSlotType);
					fDrawX = symbolMid.x;
					fDrawY = symbolMid.y + m_SavedReels[iReelLooper].fCurrentYOffset;
				
					// If we are animating the symbol, then draw the animation...
					if( m_SavedReels[iReelLooper].slotSymbolAnimStates[iRowLooper] == SymbolAnimStates.ANIMATING && iRowLooper >= 1 && iRowLooper <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						RenderSymbolAnimation( m_SavedReels[iReelLooper].slotSymbolTypes[iRowLooper], iReelLooper, iRowLooper );
					}
					else
					{
						// Or, draw the symbol...
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						animatingSymbols[ m_SavedReels[iReelLooper].slotSymbolTypes[iRowLooper] ].DrawMid( fDrawX, fDrawY, false, renderFormatting );
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}

		//GE2: Same.
		public override void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			// VERY IMPORTANT!!  tilemap.Draw() must be setup to draw FLAT against
			// the ground.
			RenderTransform renderFormatting = new RenderTransform();
			// GE2: Quick adj, and MAYBE this prevents the little gap...?
			renderFormatting.yScale = 1.01f;
			
			// Determine fade
			if( slotReels[reel].iFadeState == ReelFadeStates.FADE_IN )
				renderFormatting.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT )
				renderFormatting.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			else
				renderFormatting.color.a = 1.0f;

			// Value check...
			if(renderFormatting.color.a > 1.0f)
			{
				renderFormatting.color.a = 1.0f;
			}
			else if(renderFormatting.color.a < 0.0f)
			{
				renderFormatting.color.a = 0.0f;
			}

			PhantomPoint symbolMid = SlotUtilityFunctions.GetSymbolMidPosition( reel, row, m_eSlotType );
			float fDrawX = symbolMid.x;
			float fDrawY = symbolMid.y + slotReels[reel].fCurrentYOffset;
			animatingSymbols[ symbolType ].DrawMid( fDrawX, fDrawY, true, renderFormatting );
		}

		public override void RenderCreditAndBetInformation()
		{	
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
			creditsText.DrawWithinWidth(0.15625f);
			
			betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
			betText.DrawWithinWidth(0.046875f);
			
			
			// Check if we should show the coin spray behind the win (not mini one,
			// but the other one).
			if( bShowingWinAnimation )
			{
				if( PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77 )
				{
					// The coin spray advances one of 13 frames every 77 ms. After the first full
					// loop bWinAnimFirstLoop is cleared.
					if( ++currentWinAnimFrame >= 13 )
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
					
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if( bWinAnimFirstLoop )
				{
					RenderTransform fadeFormat	= new RenderTransform();
					fadeFormat.color.a			= (float)currentWinAnimFrame / 12.0f;
				}
			}
			else
			{
				miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			
			miniCoinSpraySprite.Update();
			miniCoinSpraySprite.Draw();
			
			
			// draw Win
			long lWinAmount = m_iWinAmount + iFreeSpinWinOffset;
			if (m_bDoingFreeSpins)
			{
				lWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
			}
			
			string formattedWin = PhantomSlotUtil.GetCreditsString( lWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
			// With coins shown, change the max win text size limit
			if (!m_bShowAsCash)
			{
				// Do up to 999 coins
				if( formattedWin.Length <= 3)
				{
					winText.SetFont(winMeterLargeFont);
				}
				// Do 1,000 to 9,999 coins 
				else if( formattedWin.Length <= 4)
				{
					winText.SetFont(winMeterMediumFont);
				}
				// Do 10,000 coins and higher 
				else
				{
					winText.SetFont(winMeterSmallFont);
				}
			}
			// Cash display
			else
			{
				// Do up to $999.99
				if( formattedWin.Length <= 5)
				{
					winText.SetFont(winMeterLargeFont);
				}
				// Do $1,000 to $9.999.99 
				else if( formattedWin.Length <= 6)
				{
					winText.SetFont(winMeterMediumFont);
				}
				// Do $10,000.00 
				else
				{
					winText.SetFont(winMeterSmallFont);
				}
			}
			
			winText.SetText(formattedWin);
			winText.DrawWithinWidth(0.1484375f);
		}

		public override void RenderDashboardInformationText()
		{
			base.RenderDashboardInformationText();

			if( m_bDoingFreeSpins )
			{
				freeSpinsRemainingText.SetText( m_iNumberOfFreeSpins.ToString() );
				freeSpinsRemainingText.Draw();
			}
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			pSprBlackBox.Update();
			pSprBlackBox.Draw();

			transitionScreen_Sprite.Draw();
				
			tallyFreeSpinsAwarded_Sprite.Draw();
			tallyMoreFreeSpins_Sprite.Draw();
			tallyBonusCreditsWon_Sprite.Draw();
			tallyStartBonusButton_Sprite.Draw();
			tallyTransInGoldFont_Sprite.Draw();
			tallyRetriggerGoldFont_Sprite.Draw();
			CreditsWonFont_Sprite.Draw();
		}

		public override void UpdateGameOverlayLayer()
		{
			transitionScreen_Sprite.Update();
			tallyFreeSpinsAwarded_Sprite.Update();
			tallyMoreFreeSpins_Sprite.Update();
			tallyBonusCreditsWon_Sprite.Update();
			tallyStartBonusButton_Sprite.Update();
			tallyTransInGoldFont_Sprite.Update();
			tallyRetriggerGoldFont_Sprite.Update();
			CreditsWonFont_Sprite.Update();
			pSprDummyTimer.Update();
		}

		// Nothing special here.
		public override void HandleBonusInput()
		{
		}
		
		// Don't forget to clean up the new stuff.
		public void SpriteCleanUp()
		{
			for( int i=0; i<3; i++ )
			{
				m_pBigWinSprite[i].SetFadeLevel(0f);
			}
			bShowingBigWin = false;
		}
		
		// Set up our Great Egale II Specific Stuff
		public override void InitBonus()
		{
			base.InitBonus();
			
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			// GE2: need to snap the creditswonsprite to zero when we start a new bonus round.
			if( GetCurrentBonusID() == GE2_MY_TRANSITION_OUT_FS )
			{
				SpriteCleanUp();
				if( !bInstaSpinsEnabled)
				{
					// Credits Won Sprite
					tallyBonusCreditsWon_Sprite.QueueFade( fTimer, 			0.0f, 1.0f, 500f);
					tallyBonusCreditsWon_Sprite.QueueStartAnimation( fTimer );
					CreditsWonFont_Sprite.QueueFade( fTimer, 						0.0f, 1.0f, 500f );
					// The shown total adds iFreeSpinWinOffset to the free-spin win, the same sum
					// the win meter uses during free spins.
					CreditsWonFont_Sprite.SetText(
				              PhantomSlotUtil.GetCreditsString(
								m_i64FreeSpinWinAmount + iFreeSpinWinOffset,
			                  	m_eCurrentDenomination, 
								m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine) );
					// The credits-won window stays up for four seconds, then fades over 500 ms.
					// The final dummy action runs after that, and UpdateBonus waits for it before
					// moving on.
					fTimer += 4000f;
					CreditsWonFont_Sprite.QueueFade( fTimer, 						1.0f, 0.0f, 500f );
					tallyBonusCreditsWon_Sprite.QueueFade( fTimer, 			1.0f, 0.0f, 500f );
					fTimer += 500;
					CreditsWonFont_Sprite.QueueDummyAction( fTimer, 1.0f);
					
					StopFreeSpinMusic();
					sampleGong.Play();
				}
			}
			else if( GetCurrentBonusID() == GE2_MY_RETRIGGER )
			{
				if( !bInstaSpinsEnabled)
				{
					// $ Retriggered Sprites
					tallyMoreFreeSpins_Sprite.QueueFade( fTimer, 0.0f, 1.0f, 500f );
					tallyMoreFreeSpins_Sprite.QueueFade( fTimer + 1500, 1.0f, 0.0f, 500f );
					pSprBlackBox.QueueFade( fTimer,					0.0f, 0.8f, 500f );
				}

				int iQty	                                        = GetAdjacentBonusCount();
				// Same formula as the initial award, so a retrigger with 7 adjacent bonus symbols
				// adds 15 spins. It must stay in step with the count set when the free-spins task
				// is queued.
				int iFreeSpinCount	                                = (5 + ((iQty - 5) * 5));

				if( !bInstaSpinsEnabled)
				{
					tallyRetriggerGoldFont_Sprite.SetText(iFreeSpinCount.ToString());
					tallyRetriggerGoldFont_Sprite.QueueFade( fTimer, 0.0f, 1.0f, 500f );	// New Gold Text
					tallyRetriggerGoldFont_Sprite.QueueFade( fTimer + 1500, 1.0f, 0.0f, 500f );// New Gold Text
					pSprBlackBox.QueueFade( fTimer + 1500,					0.8f, 0.0f, 500f );
				}
				AdjustNumberOfFreeSpins(iFreeSpinCount, true);
				// GE2: Always start the 2-second delay so we don't cross paths with the Payout delegate.
				if( !bInstaSpinsEnabled)
				{
					// Holds the retrigger screen for two seconds so CheckPayoutStatus runs only
					// after the animation, not alongside the payout.
					pSprDummyTimer.QueueDummyAction( fTimer, 2000.0f );
				}
			}
			// Transition in
			else if( GetCurrentBonusID() == GE2_MY_TRANSITION_IN_FS )
			{
				if(!bInstaSpinsEnabled)
				{
					samplePushStartAmbience.Loop();
				}
				m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo	    = false;
				
				if( !bInstaSpinsEnabled)
				{
					sampleCymRoll.Play();
					transitionScreen_Sprite.QueueFade( fTimer, 0.0f, 1.0f, 500f );
					fTimer += 1000f;
					// The dummy timer's queue is what the update loop polls, so this one-unit
					// action delays the reel switch until the transition screen has faded in.
					pSprDummyTimer.QueueDummyAction( fTimer,1.0f );
				}
				m_eSubgameState	= GE2_SUBGAME_STATE_WAITING_TO_SWITCH;
			}
		}
		
		public override void UpdateBonus()
		{
			UpdateGameOverlayLayer(); // Not called in base...
			
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			// Retriggers
			if( GetCurrentBonusID() == GE2_MY_RETRIGGER )
			{
				if( pSprDummyTimer.ActionsComplete() )
				{
					CheckPayoutStatus();
				}
			}
			// Transitions
			else if( GetCurrentBonusID() == GE2_MY_TRANSITION_IN_FS )
			{
				if( pSprDummyTimer.ActionsComplete() )
				{
					// Re-randomize the free spin reels
					if( m_eSubgameState == GE2_SUBGAME_STATE_WAITING_TO_SWITCH )
					{
						if( pSprDummyTimer.ActionsComplete() )
						{
							// just in case..
							int iQty                                            = GetAdjacentBonusCount();
							// Recomputed from the reels before they are re-randomized below,
							// because once the reels change the adjacent bonus count no longer
							// describes the triggering spin.
							int iFreeSpinCount	                                = (5 + ((iQty - 5) * 5));
			
							// Save current reels
							SetSavedReels();
							
							// Re-randomize.
							InitFreeSpinReelProbs();
							RandomizeAllReelPositions();
							
							if(!bInstaSpinsEnabled)
							{
								fTimer += 1000;
	
								// Fade out FS Transition screen while fading in the pre-show
								transitionScreen_Sprite.QueueFade( fTimer, 1.0f, 0.0f, 500f );
								pSprBlackBox.QueueFade( fTimer, 			0.0f, 0.8f, 500f );
								fTimer	+= 500;
								tallyFreeSpinsAwarded_Sprite.QueueFade( fTimer,  			0.0f, 1.0f, 250 );		// New FS Sprite
								tallyTransInGoldFont_Sprite.QueueFade( fTimer, 			0.0f, 1.0f, 500f );	// New Gold Text
								tallyStartBonusButton_Sprite.QueueFade( fTimer, 			0.0f, 1.0f, 500f );				// New $0 Sprite
								tallyStartBonusButton_Sprite.QueueStartAnimation( fTimer );											// Start Loop
								tallyTransInGoldFont_Sprite.SetText( iFreeSpinCount.ToString() );				// Set text
								pSprDummyTimer.QueueDummyAction( fTimer, 1000.0f );
							}
							m_eSubgameState = GE2_SUBGAME_STATE_POST_SWITCH;
						}
					}
					// Wait!!
					else if (m_eSubgameState == GE2_SUBGAME_STATE_POST_SWITCH)
					{
						if( pSprDummyTimer.ActionsComplete() )
						{
							// On Mouse Up or Instaspins on
							if( Input.GetMouseButtonUp(0) || bInstaSpinsEnabled )
							{
								// GO!
								m_bDoingFreeSpins	= true;
								
								if(!bInstaSpinsEnabled)
								{
									pSprBlackBox.QueueFade( fTimer, 1.0f, 0.0f, 250 );
									tallyStartBonusButton_Sprite.QueueFade( fTimer, 			1.0f, 0.0f, 250 );
									tallyFreeSpinsAwarded_Sprite.QueueFade( fTimer, 			1.0f, 0.0f, 250 );
									tallyTransInGoldFont_Sprite.QueueFade( fTimer, 			1.0f, 0.0f, 250 );
									samplePushStartAmbience.Stop();
									sampleMysterySymbol.Play();					}
								m_eSubgameState = GE2_SUBGAME_STATE_INITAL;
							}
						}
					}
					// Init
					else if( m_eSubgameState == GE2_SUBGAME_STATE_INITAL )
					{
						CheckPayoutStatus();
					}
				}
			}
			// Start Bonus messages
			else if( GetCurrentBonusID() == GE2_MY_TRANSITION_OUT_FS )
			{
				if( CreditsWonFont_Sprite.ActionsComplete() )
				{
					CheckPayoutStatus();
				}
			}
		}

		public override void PlaySymbolLandingSound(int reel, int row )
		{
			bool bGotScatter	                                = false;
			// Rows 1 to 4 are the visible rows; row 0 and row 5 sit above and below the window.
			// Once a reel lands without a bonus symbol, bShouldPlayTrig is cleared so later reels
			// stay silent for the rest of the spin.
			for (int i=1; i<5;i++)
			{
				if( GetSymbolImageIndex(reel,i) == GE2_SYMBOL_BONUS && bShouldPlayTrig )
				{
					bGotScatter = true;
				}
			}
			if( bGotScatter )
			{
				if( !bInstaSpinsEnabled)
				{
					// sampleBonusTrig holds five sounds, one per reel, so reel must be in 0..4.
					sampleBonusTrig[reel].Play();
				}
			}
			else
			{
				bShouldPlayTrig = false;
			}
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return sampleBonusTune;
		}
		
		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		// Use the bonus symbol queue
		public override void HandleReelLandedEvent(int reel, int row )
		{
			base.HandleReelLandedEvent(reel, row);
			for (int i=0; i<4; i++)
			{
				anticipationSound[i].Stop();
			}
			int symbolsOnReel = GetNumberOfSymbolsOnReel( reel, GetBonusSymbol(), false );
			// A reel only counts toward anticipation when every reel to its left also holds a
			// bonus symbol, mirroring GetAdjacentBonusCount.
			if( symbolsOnReel >= 1 && AllPreviousReelsHaveSymbol( reel, GetBonusSymbol(), false ) )
			{
				bonusSymbolCount += symbolsOnReel;
				
				if( !bInstaSpinsEnabled)
				{
					sampleBonusTrig[reel].Play();
				}
				
				// Anticipation is started on the next reel once four or more adjacent bonus
				// symbols have landed, one short of the five needed to trigger. The last reel (4)
				// has no next reel, so it is excluded.
				if( reel < 4 && !m_bDoingSkillStop &&
				   bonusSymbolCount >= 4 &&
				   !bInstaSpinsEnabled )
				{
					DoReelAnticipation(reel + 1);
				}
			}
		}

		// Free spins pay double.
		public override int GetMultiplierForPayout()
		{
			if( m_bDoingFreeSpins )
			{
				// Free spins pay double. Scatter pays apply this multiplier in SetScatterPayout,
				// and the retail line text divides by 2 to show the base amount.
				return 2;
			}
			
			return 1;
		}
		
		public override void SetScatterPayout()
		{
			WinningLineInfo		winningLine             = new WinningLineInfo();
			
			bool bIsValid		                        = true;
			int num				                        = GetAdjacentBonusCount();
			// The paytable is read with a count from 0 to 5, so larger adjacent totals (several
			// bonus symbols on one reel can reach 20) are capped at 5 for the scatter pay.
			if( num < 0 )
			{
				num = 0;
			}
			else if( num > 5 )
			{
				num = 5;
			}
			// Scatter pays are scaled by the total bet, bet per line times lines bet, not by the
			// line bet: with 5 per line and 100 lines a paytable entry of 2 pays 1000 before the
			// multipliers.
			long payout			                        = GetSymbolPayout(GetScatterSymbol(), num ) * (m_iBetPerLine * m_iPaylinesBetCount);
			
			if( payout > 0 )
			{
				winningLine.winningLineType				= WinningLineTypes.SPECIFIC_SYMBOLS;
				winningLine.paylineIndex					= -1;
				winningLine.creditsWon						= payout * GetMultiplierForPayout() * m_iPowerMultiplier;
				winningLine.winningSymbolCount				= num;
				winningLine.ClearWinningSymbols();
				winningLine.AddWinningSymbol(GetScatterSymbol());
				
				// Add a symbol of interest for each symbol pointer - only up to the number required for the scatter win...
				for( int i = 0; i < m_iNumberOfReels && bIsValid; i++)
				{
					if(GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) > 0)
					{
						for(int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++)
						{
							if(     	GetSymbolImageIndex(i,j) == GetScatterSymbol() )
							{
								winningLine.AddSymbolOfInterest( i,j );
							}
						}
					}
					else
					{
						bIsValid = false;
					}
				}
		
				winningLine.text = "Scatter Pays " + PhantomSlotUtil.GetCreditsString(winningLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, CONFIG_usingCredits, m_iBetPerLine);
				AddWinningLine(winningLine);
			}
		}
	
		/// <summary>
		/// Counts bonus symbols reel by reel from the leftmost reel and stops at the first reel
		/// with none. Every symbol on a counted reel is added, so two on reel 0, one on reel 1 and
		/// none on reel 2 give 3. A board with no bonus on reel 0 gives 0.
		/// </summary>
		private int GetAdjacentBonusCount()
		{
			int iTempCount = 0;
			bool bIsValid  = true;
			for( int i = 0; i < 5 && bIsValid; i++)
			{
				if(GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) > 0)
				{
					//GE2: count the total of bonus symbols.
					iTempCount += GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false);
				}
				else
				{
					bIsValid = false;
				}
			}
			return iTempCount;
		}
		
		/// <summary>
		/// Special fun for double wins for retail.
		/// </summary>
		public override string  GetLinePayText(int paylineIndex, long creditsWon)
		{
			if (bUseRetailVersion && m_bDoingFreeSpins)
			{
				// The text shows creditsWon/2 "X 2", so it assumes creditsWon has already been
				// doubled. Integer division drops half a credit when creditsWon is odd.
				return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon/2, m_eCurrentDenomination, m_bShowAsCash, true, CONFIG_usingCredits, m_iBetPerLine) + " X 2 = " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, CONFIG_usingCredits, m_iBetPerLine);
			}
			else
			{
				return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, CONFIG_usingCredits, m_iBetPerLine);
			}
		}

		public override float GetNorvaTixDuration(int reel)
		{
			float spinDuration = base.GetNorvaTixDuration(reel);
			if (bDoingAnticipation)
			{
				// Anticipation lengthens each affected reel's spin by 1.5 seconds beyond the base
				// duration.
				spinDuration += 1500f;
			}
			return spinDuration;
		}
		
		// GE2: Needs which reel is currently landing.
		public bool AllPreviousReelsHaveSymbol(int currReel, int symbol, bool countsAsWild)
		{
			// The symbol argument is not read; the check always looks for the bonus symbol. With
			// currReel 0 the loop is empty and the result is true.
			for (int i=0; i<currReel; i++)
			{
				if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), countsAsWild) == 0)
				{
					return false;
				}
			}
			return true;
		}

		// Pays out the spin, starts the big win celebration or the five of a kind animation.
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin	= true;
			m_bDoingSkillStop	= false;
			
			if( bDoPaylinePayouts )
			{
				DoPaylinePayouts();
			}
			
			if( bDoScatterPayouts )
			{
				SetScatterPayout();
			}
			
			bool bFoundFiveOfAKind	= false;
			int iFiveOfAKindLine	= 0;
			iFiveKindCount			= 0;
			
			if( !bInstaSpinsEnabled )
			{
				float fTotalWin = GetTotalWinAmount();
				
				// Big wins start at 25 times the total bet
				if( fTotalWin >= 25L * GetTotalBetAmount() )
				{
					if( fTotalWin >= 250L * GetTotalBetAmount() )
					{
						// Mega big win
						iBigWinType = 2;
						m_pBigWinSprite[2].ClearActionsQueue();
						m_pBigWinSprite[2].SetFadeLevel(1f);
						if( TORVOVANFiveByFourSlotGame.CONFIG_StaticSuperAndMegaBigWin )
						{
							m_pBigWinSprite[2].SetCurrentTile(0);
						}
						else
						{
							m_pBigWinSprite[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 55, 15f, 99, 35, 20, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
						}
						m_pSampleMegaBigWin.Play();
						pCoinSpray[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					}
					else if( fTotalWin >= 100L * GetTotalBetAmount() )
					{
						// Super big win
						iBigWinType = 1;
						m_pBigWinSprite[1].ClearActionsQueue();
						m_pBigWinSprite[1].SetFadeLevel(1f);
						if( TORVOVANFiveByFourSlotGame.CONFIG_StaticSuperAndMegaBigWin )
						{
							m_pBigWinSprite[1].SetCurrentTile(0);
						}
						else
						{
							m_pBigWinSprite[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 26, 15f, 99, 14, 12, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
						}
						m_pSampleSuperBigWin.Play();
						pCoinSpray[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					}
					else
					{
						// Regular big win
						iBigWinType = 0;
						m_pBigWinSprite[0].ClearActionsQueue();
						m_pBigWinSprite[0].SetFadeLevel(1f);
						m_pBigWinSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 28, 15f, 99, 15, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
						bigWinSound.Play();
					}
					
					// For super and mega the coin spray was already queued above, so it gets a
					// second start here. Only the regular big win starts its spray solely from
					// this line.
					pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					bShowingBigWin		= true;
					bigWinTimer			= PhantomUtil.PhantomGetTimeMS();
					bigWinSoundDone		= false;
				}
				else
				{
					// Look for five of a kind on the paylines
					iFiveKindCount = 0;
					for( int lineLooper = 0; lineLooper < currentWinningLines.Size(); lineLooper++ )
					{
						if( currentWinningLines[lineLooper].winningLineType == WinningLineTypes.PAYLINE &&
						    currentWinningLines[lineLooper].winningSymbolCount == 5 )
						{
							bFoundFiveOfAKind	= true;
							// When several lines have five of a kind, the last one found is the
							// line shown first.
							iFiveOfAKindLine	= lineLooper;
							iFiveKindCount++;
						}
					}
				}
			}
			
			// Duck the free spin music while banging up
			if( m_bDoingFreeSpins && currentWinningLines.Size() > 0 )
			{
				// The free-spin music is ducked during the bang-up only when this spin has winning
				// lines.
				m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
			}
			
			if( GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0 )
			{
				m_iCurrentWinningLineIndex = 0;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
			}
			
			if( !bFoundFiveOfAKind )
			{
				StartCountup();
			}
			else
			{
				StartFiveOfAKindAnim();
				m_eGameState					= GameStates.SHOWING_FIVE_OF_A_KIND;
				m_iCurrentWinningLineIndex		= iFiveOfAKindLine;
				m_bShownAllWinningPaylines		= false;
				m_bChangedPaylines				= true;
				m_fPaylineChangedTimer			= PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SetAllWinningSymbolsToAnimate();
				RestartSymbolAnimations();
				PlayWinningSymbolSound();
			}
		}
#endregion Bonus Specific Asset Loading and Game Logic

		
		#region The tilemaps in this game are larger
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			// Set our tilemaps...
			animatingSymbols[ GE2_SYMBOL_CHIEF   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_CHIEF ],  null );
			animatingSymbols[ GE2_SYMBOL_WOMAN   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_WOMAN ],  null );
			animatingSymbols[ GE2_SYMBOL_BUFFALO ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_BUFFALO ],  null );
			
			animatingSymbols[ GE2_SYMBOL_DREAM   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_DREAM ],  null );
			animatingSymbols[ GE2_SYMBOL_DRUM    ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_DRUM ],  null );
			animatingSymbols[ GE2_SYMBOL_AXE   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_AXE ],  null );
			
			animatingSymbols[ GE2_SYMBOL_ARTBEAR   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_ARTBEAR ],  null );
			animatingSymbols[ GE2_SYMBOL_ARTDOG    ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_ARTDOG ],  null );
			animatingSymbols[ GE2_SYMBOL_DEER    ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_DEER ],  null );
			animatingSymbols[ GE2_SYMBOL_TURTLE   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_TURTLE ],  null );

			// The bonus and wild symbols are rebound to their own JSON tilemaps on focus.
			animatingSymbols[ GE2_SYMBOL_BONUS   ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_BONUS ], pTileMap_BonusAnim );
			animatingSymbols[ GE2_SYMBOL_WILD    ].SetPhantomTileMap( pTileMap_Symbols[ GE2_SYMBOL_WILD ], pTileMap_WildAnim );
		}
		
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			
			// GE2: For some reason the football unity font falls back to the default font when it is imported on top of rendertexture.
			// For now, just _ON_FOCUS, swap it to the larger, more important winMeterLargeFont.
			freeSpinsRemainingText.SetFont( winMeterLargeFont );
		}
	
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();

			// Transition In Gold Sprite
			transitionScreen_Sprite.SetPhantomTexture( new PhantomTexture(jsonData, "TransitionScreen", SCREEN_WIDTH, SCREEN_HEIGHT) );
		
			// Free Spins Awarded Sprite
			tallyFreeSpinsAwarded_Sprite.SetPhantomTexture( new PhantomTexture(texture2DFreeSpinsAwarded) );
			
			// Start Bonus Sprite
			tallyStartBonusButton_Sprite.SetAnimatingTileMap( tallyStartBonusButton_AnimTilemap );

			// Credits Won Sprite
			tallyBonusCreditsWon_Sprite.SetAnimatingTileMap( tallyBonusCreditsWon_AnimTilemap );

			// Retriggered Images
			tallyMoreFreeSpins_Sprite.SetPhantomTexture( new PhantomTexture(texture2DMoreFreeSpins) );

			// Trigger font
			tallyTransInGoldFont_Sprite.SetFont( tallyGoldBonusFont );

			// Retrigger font
			tallyRetriggerGoldFont_Sprite.SetFont( tallyGoldBonusFont );

			CreditsWonFont_Sprite.SetFont(pfCreditsWonFont);
			
			pSprDummyTimer.SetFont( tallyGoldBonusFont );
		}
#endregion The tilemaps in this game are larger
	
		#region de-init and re-init
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			// And flush our bundle...
			bundle.Flush();
		}
#endregion
	}
}
