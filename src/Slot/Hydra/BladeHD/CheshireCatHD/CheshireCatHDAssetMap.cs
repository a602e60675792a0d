/*
 * Registers every file in the "CheshireCatHD.unity3d" bundle under a string key, then looks those
 * same keys up to fill the public asset fields and to build win stack sprites. InitAssetConfigs
 * adds one AssetConfig to assetConfigs, listing text, particle, composition and audio files.
 * InitializeAssets creates coordLoader and mathLoader from the two text files, then InitSounds,
 * InitTextures and InitSymbols fetch the remaining keys into fields that other game code reads.
 * The GetWinstack methods build new sprites on every call and place them by coordLoader indices,
 * so they need InitializeAssets to have run; the font ones also need the fonts set in
 * InitTextures.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD
{
	/// <summary>
	/// HD machine asset map. Holds all of the Atlas assets. For pre-loader assets (such as the loading sprites), use AssetMap.
	/// </summary>
	public class CheshireCatHDAssetMap : AssetMap , IWinstackAssets
	{
		// Base
		private const float _STANDARD_FRAMERATE = 16f;

		// CONSTANTS
		private const int CONST_NUM_WHEELSPINCLICK = 7;

		/// <summary>
		/// Paired with CONST_NUM_WHEELSPINCLICK = 7, the registration loop produces the keys
		/// "SND_WheelSpinClick1" through "SND_WheelSpinClick7", which are the strings InitSounds
		/// passes to GetPhantomSample.
		/// </summary>
		private const string CONST_STR_WHEELSPINCLICK = "WheelSpinClick";


		// Symbol animations
		public AnimatingTileMap[] pAnims_MainSymbols;
		/// <summary>
		/// InitSymbols fills this with 11 tile maps in the order WILD, A–J. It is one slot shorter
		/// than pAnims_MainSymbols because the free name list has no BONUS entry.
		/// </summary>
		public AnimatingTileMap[] pAnims_FreeSymbols;

		public AnimatingAEComposition pAEComp_FRM_Regular;
		/// <summary>
		/// Loaded from the same key as pAEComp_SparkWheel, but only this field has its loop flag
		/// set in InitTextures.
		/// </summary>
		public AnimatingAEComposition pAEComp_Test;
		public AnimatingAEComposition pAEComp_BKG;
		/// <summary>
		/// Holds the WILD hit composition; main symbol slot 0 gets the separate
		/// "Sym_WILD_AECompData" composition.
		/// </summary>
		public AnimatingAEComposition pAEComp_SYM_WILD;
		public AnimatingAEComposition pAEComp_SYM_BONUS;
		public AnimatingAEComposition pAEComp_SYM_BONUS_HIT;

		public AnimatingAEComposition pAEComp_IntroWheel;
		public AnimatingAEComposition pAEComp_InnerWheel;
		public AnimatingAEComposition pAEComp_OuterWheel;
		public AnimatingAEComposition pAEComp_FaceWheel;
		public AnimatingAEComposition pAEComp_AnticipationWheel;
		public AnimatingAEComposition pAEComp_HighlightWheel;
		public AnimatingAEComposition pAEComp_SparkWheel;
		public AnimatingAEComposition pAEComp_PointerWheel;
		public AnimatingAEComposition pAEComp_CenterWheel;

		public AnimatingAEComposition pAEComp_TRN_Orange;
		/// <summary>
		/// Four frames, filled in order from "FRM_Array_1" to "FRM_Array_4".
		/// </summary>
		public AnimatingAEComposition[] pAEComp_FSFrames;

		// Win stack textures

		public PhantomTexture pTexture_BonusGuaranteeWinStack;
		public PhantomTexture pTexture_LogoBanner;
		public PhantomTexture pTexture_Shadow;
		public PhantomTexture pTexture_ShadowCat;
		public PhantomTexture pTexture_ShadowBonus;
		/// <summary>
		/// Eleven textures in the order WILD, A–J, the same order as pAnims_FreeSymbols.
		/// </summary>
		public PhantomTexture[] pTextures_MiniSymbols;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_TouchToStartBonus;

		public PhantomTexture pTexture_Shadow_Small;
		public PhantomTexture pTexture_ShadowCat_Small;


		// Sounds
		public PhantomSample[] pSample_WheelSpinClick = new PhantomSample[7];
		/// <summary>
		/// These initial instances, like all sample fields below, are replaced by InitSounds.
		/// </summary>
		public PhantomSample pSample_CheshireMusicEnding = new PhantomSample();
		public PhantomSample pSample_CheshireMusicIntroLoop = new PhantomSample();
		public PhantomSample pSample_CheshireMusicLoop = new PhantomSample();
		/// <summary>
		/// Holds the large ("lg") wheel stop sound, while pSample_CheshireWheelStop holds the small
		/// ("sm") one.
		/// </summary>
		public PhantomSample pSample_CheshireWheelStop_2 = new PhantomSample();
		public PhantomSample pSample_CheshireWheelStop = new PhantomSample();
		public PhantomSample pSample_CYMBAL = new PhantomSample();
		public PhantomSample pSample_Sparkle = new PhantomSample();
		public PhantomSample pSample_Wheel_lg_loop_fast = new PhantomSample();
		public PhantomSample pSample_Wheel_lg_loop_slow = new PhantomSample();
		public PhantomSample pSample_Wheel_sm_loop_fast = new PhantomSample();
		public PhantomSample pSample_Wheel_sm_loop_slow = new PhantomSample();
		public PhantomSample pSample_WOOSH = new PhantomSample();
		public PhantomSample pSample_BoxingBell = new PhantomSample();



		/// <summary>
		/// Set in InitializeAssets. Every GetWinstack method except GetWinstackPanel dereferences
		/// it.
		/// </summary>
		public CoordLoader coordLoader;
		public MathLoader mathLoader;


		public NewPhantomParticleSystem pParticle_WheelSparkle;
		public NewPhantomParticleSystem pParticle_TransitionBurst;

		/// <summary>
		/// Assigned in InitTextures and null until then. The font sprite getters pass these fields
		/// straight to the factory.
		/// </summary>
		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_TallyWinStackFont;
		public PhantomFont pFont_InfoWinStackFont;

		public CheshireCatHDAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		#region Asset Map Config

		/// <summary>
		/// Every key registered here must match one that InitializeAssets or its helpers request.
		/// For example, "SND_BoxingBell" is added near the end and then fetched by InitSounds.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// A single config for the game's own bundle; everything below is added to it.
			AssetConfig _atlasConfig = new AssetConfig("CheshireCatHD.unity3d");

			// Framework assets

			AssetMapHelper.AddJsonFilesToAssetConfig(_atlasConfig, "Alpha");

			AssetMapHelper.AddJsonFilesToAssetConfig(_atlasConfig, "NonAlpha");

			AssetMapHelper.AddJsonFilesToAssetConfig(_atlasConfig, "Fonts");
			
			// Both are plain text files. InitializeAssets turns them into mathLoader and
			// coordLoader.
			_atlasConfig.AddFileToLoad(new AssetData("CheshireCat96", AssetType.Text));
			_atlasConfig.AddFileToLoad(new AssetData("CheshireCatHDcoords", AssetType.Text));

			//Add Particle systems here (670x375)
			_atlasConfig.AddFileToLoad(new WrappedAssetData("BONUS_WIN_Sparkle_A", typeof(NewPhantomParticleSystem)));
			// Both particle systems are fetched again in InitTextures with GetNewParticleSystem.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("FG_Transition_Burst", typeof(NewPhantomParticleSystem)));

			//Add Animations here (670x375)
			_atlasConfig.AddFileToLoad(new WrappedAssetData("BG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Each composition is registered with the map's current viewWidth and viewHeight.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("BG_Sym_BONUS_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("BG_Sym_BONUS_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The Trigger composition backs pAEComp_SYM_BONUS. The plain "BG_Sym_BONUS_AECompData"
			// goes to main symbol slot 11 instead.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("BG_Sym_BONUS_Trigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Face_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Pointer_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Center_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Inner_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_Outer_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_WIN_Highlight_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Bonus_Wheel_WIN_Sparkles_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));


			_atlasConfig.AddFileToLoad(new WrappedAssetData("FG_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// No field holds this composition; GetWinstackPanel fetches it on each call.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_Winstack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			_atlasConfig.AddFileToLoad(new WrappedAssetData("Sym_WILD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// "Sym_WILD_AECompData" feeds main symbol slot 0, while the Hit variant goes to
			// pAEComp_SYM_WILD.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("Sym_WILD_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Array of Arrays Frames

			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_Array_1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// These four fill pAEComp_FSFrames[0..3] in the same order.
			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_Array_2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_Array_3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_atlasConfig.AddFileToLoad(new WrappedAssetData("FRM_Array_4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));


			//Wheel Spin Sounds
			for(int i = 0; i < CONST_NUM_WHEELSPINCLICK; ++i)
			{
				 // i + 1 makes the suffix 1-based: i = 0 registers "SND_WheelSpinClick1" and i = 6
				 // registers "SND_WheelSpinClick7".
				 _atlasConfig.AddFileToLoad(new AssetData("SND_" + CONST_STR_WHEELSPINCLICK + (i+1), CONST_STR_WHEELSPINCLICK + (i+1), AssetType.Audio));
			}

			_atlasConfig.AddFileToLoad(new AssetData("SND_CheshireMusicEnding", "CheshireMusicEnding", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_CheshireMusicIntroLoop", "CheshireMusicIntroLoop", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_CheshireMusicLoop", "CheshireMusicLoop", AssetType.Audio));
			// The "lg" stop is read into pSample_CheshireWheelStop_2 and the "sm" stop into
			// pSample_CheshireWheelStop.
			_atlasConfig.AddFileToLoad(new AssetData("SND_CheshireWheelStop_lg", "CheshireWheelStop_lg", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_CheshireWheelStop_sm", "CheshireWheelStop_sm", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_CYMBAL", "CYMBAL", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_Sparkle", "Sparkle", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_Wheel_lg_loop_fast", "Wheel_lg_loop_fast", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_Wheel_lg_loop_slow", "Wheel_lg_loop_slow", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_Wheel_sm_loop_fast", "Wheel_sm_loop_fast", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_Wheel_sm_loop_slow", "Wheel_sm_loop_slow", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_WOOSH", "WOOSH", AssetType.Audio));
			_atlasConfig.AddFileToLoad(new AssetData("SND_BoxingBell", "BoxingBell", AssetType.Audio));

			// Without this Add, the config built above is never part of assetConfigs.
			assetConfigs.Add(_atlasConfig);
		}
		
		#endregion  // Asset Map Config

		#region Asset Initialization
		/// <summary>
		/// coordLoader and mathLoader are created first. The three Init calls do not read each
		/// other's fields, so their order among themselves does not matter here.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			coordLoader = GetCoordLoader("CheshireCatHDcoords");
			mathLoader = GetMathLoader("CheshireCat96", false);

			InitSounds();
			InitTextures();
			InitSymbols();
		}
		
		/// <summary>
		/// Inits the textures.
		/// </summary>
		private void InitTextures()
		{
			//PARTICLE SYSTEM LOADING
			pParticle_WheelSparkle = GetNewParticleSystem("BONUS_WIN_Sparkle_A");
			pParticle_TransitionBurst = GetNewParticleSystem("FG_Transition_Burst");

			// Main Animations
			pAEComp_BKG = GetAeComposition("BG_Bkg_AECompData");

			// Same key as pAEComp_SparkWheel below; the loop flag is set only on this field.
			pAEComp_Test = GetAeComposition("Bonus_Wheel_WIN_Sparkles_AECompData");
			pAEComp_Test.SetLoopFlag(true);

			pAEComp_FRM_Regular = GetAeComposition("FRM_AECompData");
			// Takes the Hit composition, not the idle WILD one that InitSymbols uses.
			pAEComp_SYM_WILD = GetAeComposition("Sym_WILD_Hit_AECompData");
			pAEComp_SYM_BONUS = GetAeComposition("BG_Sym_BONUS_Trigger_AECompData");
			pAEComp_SYM_BONUS_HIT = GetAeComposition("BG_Sym_BONUS_Hit_AECompData");

			pAEComp_IntroWheel = GetAeComposition("Bonus_Wheel_Intro_AECompData");
			pAEComp_InnerWheel = GetAeComposition("Bonus_Wheel_Inner_AECompData");
			pAEComp_OuterWheel = GetAeComposition("Bonus_Wheel_Outer_AECompData");
			pAEComp_FaceWheel = GetAeComposition("Bonus_Wheel_Face_AECompData");
			// Only the face wheel and pAEComp_Test get an explicit loop flag. The other
			// compositions keep whatever GetAeComposition returns.
			pAEComp_FaceWheel.SetLoopFlag(true);
			pAEComp_AnticipationWheel = GetAeComposition("Bonus_Wheel_Anticipation_AECompData");
			pAEComp_HighlightWheel = GetAeComposition("Bonus_Wheel_WIN_Highlight_AECompData");
			pAEComp_SparkWheel = GetAeComposition("Bonus_Wheel_WIN_Sparkles_AECompData");
			pAEComp_PointerWheel = GetAeComposition("Bonus_Wheel_Pointer_AECompData");
			pAEComp_CenterWheel = GetAeComposition("Bonus_Wheel_Center_AECompData");
			pAEComp_TRN_Orange = GetAeComposition("FG_Transition_AECompData");

			// Win Stack Textures
			pTexture_BonusGuaranteeWinStack = GetPhantomTextureFromJSON("Info_Winstack_BonusG");
			// Same "Info_Winstack_Logo" key that GetWinstackLogo fetches again on every call.
			pTexture_LogoBanner = GetPhantomTextureFromJSON("Info_Winstack_Logo");
			pTexture_Shadow = GetPhantomTextureFromJSON("Sym_Shadow");
			pTexture_ShadowCat = GetPhantomTextureFromJSON("Sym_A_Shadow");
			pTexture_ShadowBonus = GetPhantomTextureFromJSON("BG_Sym_BONUS_Shadow");

			pTexture_BonusTriggered = GetPhantomTextureFromJSON("Info_Winstack_BonusTriggered");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("Info_Winstack_FreeSpinAwarded");
			pTexture_TouchToStartBonus = GetPhantomTextureFromJSON("Info_WinstackTouchAnyButton");


			// Free spin array assets

			pTexture_Shadow_Small = GetPhantomTextureFromJSON("Array_Sym_Shadow");
			pTexture_ShadowCat_Small= GetPhantomTextureFromJSON("Array_Sym_A_Shadow");

			// Four slots; indices 0..3 match FRM_Array_1..4.
			pAEComp_FSFrames = new AnimatingAEComposition[4];
			pAEComp_FSFrames[0] = GetAeComposition("FRM_Array_1_AECompData");
			pAEComp_FSFrames[1] = GetAeComposition("FRM_Array_2_AECompData");
			pAEComp_FSFrames[2] = GetAeComposition("FRM_Array_3_AECompData");
			pAEComp_FSFrames[3] = GetAeComposition("FRM_Array_4_AECompData");

			// Fonts

			pFont_LargeWinstackFont = GetPhantomFont("Fonts1", "WinstackFontLargeBG_");
			// All four fonts come from "Fonts1" and differ only in the second argument.
			pFont_SmallWinstackFont = GetPhantomFont("Fonts1", "WinstackSmallFontBG_");
			pFont_TallyWinStackFont = GetPhantomFont("Fonts1", "WinstackTallyFont_");
			pFont_InfoWinStackFont = GetPhantomFont("Fonts1", "WinstackInfoFont_");

			// The WILD, A–J order matches _freeSymNames in InitSymbols, so index i names the same
			// symbol letter in both arrays.
			string[] _miniSymbolNames = { "BG_WIN_MiniSym_WILD", "BG_WIN_MiniSym_A", "BG_WIN_MiniSym_B", "BG_WIN_MiniSym_C", "BG_WIN_MiniSym_D", "BG_WIN_MiniSym_E", "BG_WIN_MiniSym_F", "BG_WIN_MiniSym_G", "BG_WIN_MiniSym_H", "BG_WIN_MiniSym_I", "BG_WIN_MiniSym_J" };

			// Sized from the name list, so adding a name grows the array with no other change.
			pTextures_MiniSymbols = new PhantomTexture[_miniSymbolNames.Length];

			for(int i = 0 ; i < _miniSymbolNames.Length ; i++)
			{
				pTextures_MiniSymbols[i] =  GetPhantomTextureFromJSON(_miniSymbolNames[i]);
			}
		}

		private void InitSounds()
		{
			//Wheelspin SOunds

			for(int i = 0 ; i < pSample_WheelSpinClick.Length ; ++i)
			{
				// The bound is the field's fixed length of 7, not CONST_NUM_WHEELSPINCLICK. The
				// two must stay equal so that each requested key was registered. For example, i =
				// 0 requests "SND_WheelSpinClick1".
				pSample_WheelSpinClick[i] = GetPhantomSample("SND_"+CONST_STR_WHEELSPINCLICK  + (i+1).ToString());
			}	
			
			pSample_CheshireMusicEnding = GetPhantomSample("SND_CheshireMusicEnding");
			pSample_CheshireMusicIntroLoop = GetPhantomSample("SND_CheshireMusicIntroLoop");
			pSample_CheshireMusicLoop = GetPhantomSample("SND_CheshireMusicLoop");
			// The "lg" sound goes to the _2 field, and the "sm" sound to the plain field below.
			pSample_CheshireWheelStop_2 = GetPhantomSample("SND_CheshireWheelStop_lg");
			pSample_CheshireWheelStop = GetPhantomSample("SND_CheshireWheelStop_sm");
			pSample_CYMBAL = GetPhantomSample("SND_CYMBAL");
			pSample_Sparkle = GetPhantomSample("SND_Sparkle");
			pSample_Wheel_lg_loop_fast = GetPhantomSample("SND_Wheel_lg_loop_fast");
			pSample_Wheel_lg_loop_slow = GetPhantomSample("SND_Wheel_lg_loop_slow");
			pSample_Wheel_sm_loop_fast = GetPhantomSample("SND_Wheel_sm_loop_fast");
			pSample_Wheel_sm_loop_slow = GetPhantomSample("SND_Wheel_sm_loop_slow");
			pSample_WOOSH = GetPhantomSample("SND_WOOSH");
			pSample_BoxingBell = GetPhantomSample("SND_BoxingBell");
			}
		/// <summary>
		/// Inits the symbols.
		/// </summary>
		private void InitSymbols()
		{
			// Only A–J appear here, because main slots 0 and 11 take compositions instead of tile
			// maps.
			string[] _mainSymNames = { "Sym_A", "Sym_B", "Sym_C", "Sym_D", "Sym_E", "Sym_F", "Sym_G", "Sym_H", "Sym_I", "Sym_J" };

			string[] _freeSymNames = { "Array_Sym_WILD" , "Array_Sym_A", "Array_Sym_B", "Array_Sym_C", "Array_Sym_D", "Array_Sym_E", "Array_Sym_F", "Array_Sym_G", "Array_Sym_H", "Array_Sym_I", "Array_Sym_J" };

			// Main layout: slot 0 is WILD, slots 1–10 are A–J, slot 11 is BONUS. The free array
			// has 11 slots, 0–10.
			pAnims_MainSymbols = new AnimatingTileMap[12];
			pAnims_FreeSymbols = new AnimatingTileMap[11];

			// The loop runs over all 12 main slots. Free slots are written only for indices 0–10.
			for (int index = 0; index < 12; index++)
			{
				if (index == 0)
				{
					// The composition is stored in an AnimatingTileMap slot, so the language
					// requires it to be assignable to that type.
					pAnims_MainSymbols[index] = GetAeComposition("Sym_WILD_AECompData");
					pAnims_FreeSymbols[index] = new AnimatingTileMap(GetPhantomTileMap(new string[] { _freeSymNames[index] }), rate: _STANDARD_FRAMERATE);

				}
				else if (index == 11)
				{
					// No free slot is written here; pAnims_FreeSymbols[11] would be past the end
					// of its 11 elements.
					pAnims_MainSymbols[index] = GetAeComposition("BG_Sym_BONUS_AECompData");
				}
				else
				{
					// index - 1 maps slots 1–10 onto main names 0–9, so index 3 gives "Sym_C". The
					// free list starts with WILD and uses index directly, so index 3 gives
					// "Array_Sym_C" there too.
					pAnims_MainSymbols[index] = new AnimatingTileMap(GetPhantomTileMap(new string[] { _mainSymNames[index - 1] }), rate: _STANDARD_FRAMERATE);
					pAnims_FreeSymbols[index] = new AnimatingTileMap(GetPhantomTileMap(new string[] { _freeSymNames[index] }), rate: _STANDARD_FRAMERATE);

				}
			}
		}
		
		
		#endregion // Asset Initialization
		
		/// <summary>
		/// Builds a new sprite per call, re-fetches the texture and centres it on coord 132.
		/// </summary>
		public PhantomSprite GetWinstackLogo()
		{	
			PhantomSprite _newWinstackLogo = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Info_Winstack_Logo"),
			                                                                          coordLoader.GetMidPoint(132));
			return _newWinstackLogo;
		}
		
		public PhantomSprite GetWinstackPanel()
		{	
			// Positioned by a fixed PhantomPoint rather than by coordLoader.
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("FRM_Winstack_AECompData"), new PhantomPoint(0.5f, 0.5f), 1);
		}
		
		public PhantomSprite GetWinstackCellBackground()
		{
			// Centred on coord 90.
			return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("BG_WIN_MiniReelFrame"), coordLoader.GetMidPoint(90), 0f);
		}
		
		public PhantomSprite GetWinstackPaysGraphic()
		{
			// Text "PAYS" in the small font, centred on coord 121.
			return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(121), 1f, "PAYS");
		}
		
		public PhantomSprite GetWinstackPaysFont()
		{
			// The last argument is the width of GetNewRect(120), whereas GetWinstackLineType takes
			// its width from GetRect.
			return PhantomSpriteFactory.CreateFontSprite(pFont_LargeWinstackFont, coordLoader.GetMidPoint(120), 1f, "$15.23", coordLoader.GetNewRect(120).w);
		}
		
		public PhantomSprite GetWinstackLineIndexFont()
		{
			// Starts with the text "1", centred on coord 119.
			return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(119), 0f, "1");
		}
		
		public PhantomSprite[] GetWinstackLineType()
		{	
			// The sprites are indexed like _strings: 0 LINE, 1 SCATTER, 2 BONUS.
			PhantomSprite[] _sprites = new PhantomSprite[3];
			
			// Setup first text
			string[] _strings = new string[] { "LINE", "SCATTER", "BONUS" };
			// "LINE" sits at coord 118 with no width argument. "SCATTER" and "BONUS" below share
			// coord 117 and its rect width.
			_sprites[0] = PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(118), 0f, _strings[0]);
			for(int i = 1 ; i < (_strings.Length) ; i++)
			{
				_sprites[i] = PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(117), 0f, _strings[i], coordLoader.GetRect(117).w);
			}
			return _sprites;
		}
		
		public PhantomSprite[] GetWinstackMiniSymbols()
		{
			// Five empty sprites, positioned only: i = 0 goes to coord 122 and i = 4 to coord 126.
			PhantomSprite[] _sprites = new PhantomSprite[5];
			for(int i = 0 ; i < _sprites.Length ; i++)
			{
				_sprites[i] = new PhantomSprite();
				_sprites[i].SetMidPosition(coordLoader.GetMidPoint(122+i));
			}
			return _sprites;
		}
		
		public WinstackGridCell[][] GetWinstackCells()
		{
			PhantomTexture _targetTexture = GetPhantomTextureFromJSON("BG_WIN_MiniReelSym");
			// A grid of 5 inner arrays, each holding 4 cells.
			WinstackGridCell[][] _cells = new WinstackGridCell[5][];
			// Cell coords are consecutive from 97 onward.
			int _locationalOffset = 97; //Start offset
			PhantomSprite _symbolSprite,_temp;
			for(int i = 0 ; i < _cells.Length ; i++)
			{
				_cells[i] = new WinstackGridCell[4];
				int j = 0;
				for(; j < _cells[i].Length ; ++j)
				{
					// Both sprites of a cell use the same texture and the same midpoint.
					_symbolSprite = PhantomSpriteFactory.CreateTextureSprite(_targetTexture, coordLoader.GetMidPoint(_locationalOffset + j));
					_temp = PhantomSpriteFactory.CreateTextureSprite(_targetTexture, coordLoader.GetMidPoint(_locationalOffset + j));
					_cells[i][j] = new WinstackGridCell(_symbolSprite,_temp);
				}
				// After the inner loop j is 4, so each row advances the offset by its length. Row
				// 0 uses coords 97–100, row 1 uses 101–104 and row 4 uses 113–116.
				_locationalOffset += j;
			}
			return _cells;
		}
		
		public PhantomRect GetWinstackMiniSymbolOriginRect()
		{
			// Same coord 122 as the first sprite from GetWinstackMiniSymbols.
			return coordLoader.GetRect(122);		
		}
	}
}
