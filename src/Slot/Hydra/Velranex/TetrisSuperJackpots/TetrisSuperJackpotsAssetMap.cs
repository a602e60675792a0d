/*
 * Registers everything this slot game loads from its asset bundle, then, once those assets are
 * loaded, looks them up and prepares them for play. InitAssetConfigs queues compositions under
 * their name plus _string_AEComp, particle systems under their plain name, sounds under "SND_"
 * plus their name, and two text assets. InitializeAssets and the lookup helpers rebuild those same
 * keys, so a name must match on both sides. InitializeAssets recolours composition layers, puts
 * particle sprites into composition layers, clones per-symbol compositions and builds the sample,
 * texture and tile-map arrays that CreateSymbolList and other classes read. Each sprite made
 * through CreateSprite is recorded under its asset name, so that Unload can call nullPointers on
 * every clone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
	/********************************************************************************/
	public class TetrisSuperJackpotsAssetMap : AssetMap
	{
		/// <summary>
		/// These constants choose the factory branch in CreateSprite. Any other value, ASSET_NONE
		/// included, makes CreateSprite return null and record nothing.
		/// </summary>
		public const int ASSET_AECOMP   = 0;
		public const int ASSET_PARTICLE = 1;
		public const int ASSET_TEXTURE  = 2;
		public const int ASSET_MOVIE    = 3;
		public const int ASSET_NONE     = -1;

		//See notes in CreateSprite(), but these memory management things are a way to prevent AEComps from being totally destroyed  
		Dictionary<string, List<PhantomSprite>> _sprites_TrackedSprites = new Dictionary<string, List<PhantomSprite>>();
		/// <summary>
		/// CreateSpriteFontTracked fills this list. It is kept apart from the per-name dictionary
		/// that NullSprites walks.
		/// </summary>
		List<PhantomSprite>                     _sprites_TrackedFonts   = new List<PhantomSprite>(); //Going to do this until we find a way to track them via a resource check in phantom asset loader or something.  
		int[]                                   _iReelFrameLayers;

		/// <summary>
		/// InitializeAssets fills this with seven textures in the order Yellow, Red, Green, Purple,
		/// Orange, DarkBlue, LightBlue, so the index picks the colour.
		/// </summary>
		public PhantomTexture[] textures_Tetriminos;
		public PhantomTexture[] textures_Backgrounds;

		/// <summary>
		/// InitializeAssets fills this with 12 independent clones, one per symbol pay composition.
		/// Index 11 is the combos pay clone with a logo sprite in layer 0, and CreateSymbolList
		/// reads durations only from indices 0 to 10.
		/// </summary>
		public AnimatingAEComposition[]  aeComps_Symbols;

		/// <summary>
		/// The fixed size of 11 matches the 11 symbols that CreateSymbolList builds. Entry i is the
		/// tile map for symbol index i in CreateSymbol.
		/// </summary>
		public AnimatingTileMap[]       animTileMaps_Symbols     = new AnimatingTileMap[11];
		/// <summary>
		/// The fill loop in InitializeAssets also hardcodes 7, so this size and that loop bound
		/// have to change together.
		/// </summary>
		public AnimatingAEComposition[] aeComps_Anticipations    = new AnimatingAEComposition[7];

		/// <summary>
		/// This suffix is appended both when compositions are registered in InitAssetConfigs and
		/// when GetAeComposition looks them up, so a changed value still matches on both sides.
		/// </summary>
		private const string _string_AEComp                      = "_AECompData";

		/// <summary>
		/// These three hold the loaded compositions themselves, not clones, so any setting made on
		/// them is seen by every user of those assets.
		/// </summary>
		public AnimatingAEComposition aeCOMP_Tetriminos_Animation;
		public AnimatingAEComposition aeCOMP_Tetriminos_Border;
		public AnimatingAEComposition aeCOMP_Tetriminos_Corner;

		/// <summary>
		/// All three fonts come from the "Font1" sheet and differ only by their glyph prefix.
		/// </summary>
		public PhantomFont            font_Progressives;
		public PhantomFont            font_FreeGames;
		public PhantomFont            font_Tally;

		/// <summary>
		/// The payline systems are clones, while the big-win, progressive and reveal systems below
		/// are the loaded systems themselves.
		/// </summary>
		public NewPhantomParticleSystem[] particleSystems_Paylines;
		public NewPhantomParticleSystem   particleSystem_BigWin_30x;
		public NewPhantomParticleSystem   particleSystem_BigWin_50x;
		public NewPhantomParticleSystem   particleSystem_Progressive_Minor;
		public NewPhantomParticleSystem   particleSystem_Progressive_Major;
		public NewPhantomParticleSystem   particleSystem_TetriminoReveal;
		
		/// <summary>
		/// CreatePhantomSamples builds five entries. Index 0 plays "Block_ReelStop_01" and index 4
		/// plays "Block_ReelStop_05".
		/// </summary>
		public PhantomSample[] samples_ReelStops;
		public PhantomSample   sample_NorvaTix; 
		public PhantomSample   sample_GameIntro;
		public PhantomSample   sample_BG_Loop;
		public PhantomSample   sample_BG_BlockDrop;
		public PhantomSample   sample_BG_Credit_Sync_Small;
		public PhantomSample   sample_BG_Credit_Stop_Small;
		public PhantomSample   sample_BigWin_BG;
		public PhantomSample   sample_BG_BlockReveal;
		public PhantomSample   sample_WinningCombo_RiseUp;
		public PhantomSample   sample_WinningCombo_Hit;
		/// <summary>
		/// This holds three entries, "Tetris_Ant_1" to "Tetris_Ant_3", in that order.
		/// </summary>
		public PhantomSample[] sample_Bonus_Anticipating;
		public PhantomSample   sample_Bonus_Anticipation_SpinUp;
		public PhantomSample   sample_FG_AlarmTrigger;
		public PhantomSample   sample_FG_TransIn;
		public PhantomSample   sample_FG_WaitLoop;
		public PhantomSample   sample_FG_TouchToStart;
		public PhantomSample   sample_FG_Loop;
		public PhantomSample   sample_FG_Credit_Sync_Small;
		public PhantomSample   sample_FG_Credit_Stop_Small;
		public PhantomSample   sample_BigWin_FG;
		public PhantomSample   sample_FG_BlockDrop;
		public PhantomSample   sample_FG_BlockReveal;
		public PhantomSample   sample_FG_TransOut;
		public PhantomSample   sample_FG_ButtonAppear;
		public PhantomSample   sample_Jackpot;
		public PhantomSample   sample_JackpotBells;

		public MathLoader      mathLoader_Game;


		/// <summary>
		/// Each name is used as a registration key in InitAssetConfigs and again as a lookup key,
		/// so editing the value here changes both sides at once.
		/// </summary>
		public readonly string string_ReelFrame              = "Bkg_ReelFrame";
		public readonly string string_ReelFrameBorder        = "Bkg_ReelFrame_Boarder";
		public readonly string string_Progressives           = "Bkg_Progressives";
		public readonly string string_ProgressivesWinner     = "Bkg_Progressives_Winner";
		public readonly string string_Progressives_BKG       = "Bkg_Progressives_Bkg";
		public readonly string string_BKG_FG                 = "Bkg_FGs";
		public readonly string string_BKG_BG                 = "Bkg_Bkg";
		public readonly string string_BG_Title_Logo          = "Bkg_BG_Title_Logo";
		public readonly string string_BKG_Tetriminos         = "Bkg_Animation";
		public readonly string string_Tetriminos_Animation   = "Tetriminos_Animation";
		public readonly string string_Tetriminos_Border      = "Tetriminos_Boarder";
		public readonly string string_Tetriminos_Corner      = "Tetriminos_Corner";

		/// <summary>
		/// The Celebrations class passes string_Celebrations_BigWin to CreateSprite as an AEComp
		/// asset.
		/// </summary>
		public readonly string string_Celebrations_Winner    = "Celebrations_Winner";
		public readonly string string_Celebrations_YouWon    = "Celebrations_YouWon";
		public readonly string string_Celebrations_BigWin    = "Celebrations_BigWin";
		public readonly string string_Celebrations_Blocks    = "Celebrations_Blocks";

		public readonly string string_Logo_Hit               = "BG_Sym_Logo_Hit";
		public readonly string string_Logo_Trigger           = "BG_Sym_Logo_Trigger";

		public readonly string string_Combo_Hit              = "Sym_Combos_Hit";
		public readonly string string_Combo_Trigger          = "Sym_Combos_Trigger";
		public readonly string string_Combos_Pay             = "Sym_Combos_Pay";

		public readonly string string_Transition_Button_Enter = "FG_Transition_Button_Enter";
		public readonly string string_Transition_Button_Idle  = "FG_Transition_Button_Idle";
		public readonly string string_Transition_Button_Exit  = "FG_Transition_Button_Exit";
		public readonly string string_Transition_FreeGames    = "FG_Transition_FreeGames";
		public readonly string string_Transition_Enter        = "FG_Transition_Bkg_Enter";
		public readonly string string_Transition_Blocks_Enter = "FG_Transition_Blocks_Enter";
		public readonly string string_Transition_Exit         = "FG_Transition_Bkg_Exit";
		public readonly string string_Transition_Blocks_Exit  = "FG_Transition_Blocks_Exit";

		/********************************************************************************/
		public TetrisSuperJackpotsAssetMap(Atlas atlas)
		: base(atlas)
		{

		}

		/********************************************************************************/
		public override void Unload()
		{
			// The base unload runs first. After that, the tracked clones are released and the
			// cloned symbol compositions are dropped.
			base.Unload();
			int i;

			// This leaves _sprites_TrackedSprites set to null, so CreateSprite can only be called
			// again once a new dictionary exists.
			NullSprites();

			if (aeComps_Symbols != null)
			{
				for (i = 0; i < 2; i++)
				{
					aeComps_Symbols[i] = null; //Have to do this because they're only cloned copies of something we no longer have a reference to, at this point. They need to be destroyed.
				}

				// The null check above makes a second Unload, or an Unload before
				// InitializeAssets, skip this block.
				aeComps_Symbols = null;
			}
		}

		/********************************************************************************/
		void NullSprites()
		{
			// For each asset name, every sprite has its pointers nulled before its list is
			// emptied. This covers the clones as well as the first full sprite.
			foreach (KeyValuePair<string, List<PhantomSprite>> keyValue in _sprites_TrackedSprites)
			{
				for (int i = 0; i < keyValue.Value.Count; i++)
				{
					keyValue.Value[i].nullPointers();
				}

				keyValue.Value.Clear();
			}

			// The dictionary is first emptied, then the field is dropped.
			_sprites_TrackedSprites.Clear();
			_sprites_TrackedSprites = null;
		}

		/********************************************************************************/
		public PhantomSprite CreateSprite(string assetName, int iAssetType, PhantomPoint midPoint = default(PhantomPoint), float fFadeLevel = 1)
		{
			PhantomSprite pSprite = null;

			switch (iAssetType) 
			{
				case ASSET_AECOMP:
					// The AEComp and particle branches clone the loaded asset, so each sprite gets
					// its own playback state. The texture and movie branches pass the asset or its
					// name straight to the factory.
					pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition(assetName).Clone() as AnimatingAEComposition, midPoint, fFadeLevel);
					break;
				case ASSET_PARTICLE:
					pSprite = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem(assetName).Clone(), midPoint, fFadeLevel);
					break;
				case ASSET_TEXTURE:
					pSprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(assetName), midPoint, fFadeLevel);
					break;
				case ASSET_MOVIE:
					pSprite = PhantomSpriteFactory.CreateMovieSprite(assetName, midPoint, fFadeLevel);
					break;
				default:
					// Returning here skips the tracking step, so an unknown type leaves no
					// dictionary entry.
					return null;
			}

			//Have to add all sprites to a list / dictionary, because if we call, e.g., PhantomSpriteFactory.CreateAnimatingAECompSprite("blahblahName").the internals will 
			//only ever create a full sprite using the AEComp. Every subsequent call will make an alias / clone, so internally, Phantom will keep a maximum of two instances of
			//the sprite... and will destroy the actual AEComp when new levels a loaded and GUI components are cleaned up. If we need to re-instantiate one AEComp type, we need
			//to keep track of them so the rest of the aliases/clones are cleaned up correctly.
			if (!_sprites_TrackedSprites.ContainsKey(assetName))
			{
				// The first sprite for a name creates its list, and later calls only append to it.
				// For example, calling CreateSprite("ATTACH_Title_Logo", ASSET_PARTICLE) twice
				// gives one key whose list holds two sprites.
				_sprites_TrackedSprites.Add(assetName, new List<PhantomSprite>());
			}

			// The key is the asset name alone, not the name plus the type, so one name created as
			// two types shares a single list.
			_sprites_TrackedSprites[assetName].Add(pSprite);
			return pSprite;
		}

		/********************************************************************************/
		PhantomSprite CreateSpriteFontTracked(PhantomFont font, PhantomPoint midPoint = new PhantomPoint())
		{
			PhantomSprite pSprite = PhantomSpriteFactory.CreateFontSprite(font, midPoint);
			_sprites_TrackedFonts.Add(pSprite);

			return pSprite;
		}

		/********************************************************************************/
		protected override void InitAssetConfigs()
		{
            // The base configs are set up first. This game's bundle config is then appended to
            // assetConfigs.
            base.InitAssetConfigs();

			// Each name here is registered as name plus _string_AEComp and sized to the view.
			// Every GetAeComposition call in InitializeAssets uses a name from this list.
			string[] _aeComps = 
			{
				"BG_Sym_Wild_Pay",
				"BG_Sym_A_Pay",
				"BG_Sym_B_Pay",
				"BG_Sym_C_Pay",
				"BG_Sym_D_Pay",
				"BG_Sym_E_Pay",
				"Sym_Royals_I",
				"Sym_Royals_H",
				"Sym_Royals_G",
				"Sym_Royals_F",
				"BG_Sym_Logo_Pay",
				string_Combos_Pay,
				string_Combo_Hit,
				string_Combo_Trigger,
				string_Logo_Hit,
				string_Logo_Trigger,
				string_Transition_Button_Enter,
				string_Transition_Button_Idle,
				string_Transition_Button_Exit,
				string_Transition_FreeGames,
				string_Transition_Enter,
				string_Transition_Blocks_Enter,
				string_Transition_Exit,
				string_Transition_Blocks_Exit,
				"Sym_Glows_BG_Sym_A_Glow",
				"Sym_Glows_BG_Sym_B_Glow",
				"Sym_Glows_BG_Sym_C_Glow",
				"Sym_Glows_BG_Sym_D_Glow",
				"Sym_Glows_BG_Sym_E_Glow",
				"Sym_Glows_BG_Sym_Wild_Glow",
				"Sym_Glows_BG_Sym_Boarder_Glow",
				string_Celebrations_BigWin, 
				string_ReelFrame,
				string_ReelFrameBorder,
				string_Progressives,
				string_ProgressivesWinner,
				string_Progressives_BKG,
				string_BKG_FG,
				string_BKG_BG,
				string_BKG_Tetriminos,
				string_Tetriminos_Animation, 
				string_Tetriminos_Border, 
				string_Tetriminos_Corner,
				string_BG_Title_Logo,
				string_Celebrations_Blocks,
				string_Celebrations_Winner,
				string_Celebrations_YouWon
			};

			// Each sound is registered as "SND_" plus its name, the same prefix that the
			// overridden GetPhantomSample adds. The list includes Ant_1 to Ant_3 and ReelStop_01
			// to ReelStop_05, which CreatePhantomSamples rebuilds from a tag and a counter.
			string[] _sounds = 
			{
				"Tetris_Winner",
				"Set3_AlarmBell",
				"Tetris_GameIntro",
				"Tetris_WinningCombo_RiseUp",
				"Tetris_WinningCombo_Hit",
				"Tetris_FG_WaitLoop",
				"Tetris_FG_TransOut",
				"Tetris_FG_TransIn",
				"Tetris_FG_TouchToStart",
				"Tetris_FG_Loop",
				"Tetris_FG_Credit_Sync_Small",
				"Tetris_FG_Credit_Stop_Small",
				"Tetris_FG_BlockReveal",
				"Tetris_FG_BlockDrop",
				"Tetris_FG_AlarmTrigger",
				"Tetris_BigWin_FG",
				"Tetris_BigWin_BG",
				"Tetris_BG_Loop",
				"Tetris_BG_Credit_Sync_Small",
				"Tetris_BG_Credit_Stop_Small",
				"Tetris_BG_BlockReveal",
				"Tetris_BG_BlockDrop",
				"Tetris_Ant_SpinUp",
				"Tetris_Ant_3",
				"Tetris_Ant_2",
				"Tetris_Ant_1",
				"Tetris_BG_Bet",
				"Tetris_StartButtonAppear",
				"Block_ReelStop_05",
				"Block_ReelStop_04",
				"Block_ReelStop_03",
				"Block_ReelStop_02",
				"Block_ReelStop_01"
			};

			// Particle systems are registered under their plain name. "BG_Sym_A_Pay" and
			// "BG_Sym_Wild_Pay" also appear in _aeComps, but those composition keys carry the
			// suffix, so the two never collide.
			string[] _attachments = 
			{
				"Tetris_BigWin_30x",
				"Tetris_BigWin_50x",
				"Prog_Winner_Minor",
				"Prog_Winner_Major",
				"ATTACH_Title_Logo",
				"ATTACH_Tetris_Reveal",
				"ATTACH_Blue_Celebration",
				"ATTACH_DarkBlue_Celebration",
				"ATTACH_Green_Celebration",
				"ATTACH_Yellow_Celebration",
				"ATTACH_Orange_Celebration",
				"ATTACH_Red_Celebration",
				"ATTACH_Purple_Celebration",
				"FG_Transition_Grid",
				"FG_Transition_Button_Exit",
				"BG_Sym_A_Pay",
				"BG_Sym_Wild_Pay",
				"Celebrations_BigWin_Blocks",
    			"Celebrations_BigWin_Grid"
			};
				
			// Compositions, particles, sounds and both text assets all come from this one bundle
			// config.
			AssetConfig _cfg_Assets          = new AssetConfig("TetrisSuperJackpots.unity3d");
            _cfg_Assets.AddJsonFilesToAssetConfig("Alpha", 1);
            _cfg_Assets.AddJsonFilesToAssetConfig("NonAlpha");
            _cfg_Assets.AddJsonFilesToAssetConfig("Font");

			int i;

			for(i = 0; i < _aeComps.Length; i++)
			{
				_cfg_Assets.AddFileToLoad(new WrappedAssetData(_aeComps[i]  + _string_AEComp, typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			}

			for(i = 0; i < _attachments.Length; i++)
			{
				_cfg_Assets.AddFileToLoad(new WrappedAssetData(_attachments[i], typeof(NewPhantomParticleSystem)));
			}

			for(i = 0; i < _sounds.Length; i++)
			{
				_cfg_Assets.AddFileToLoad(new AssetData("SND_" + _sounds[i], _sounds[i], AssetType.Audio));
			}

			// GetCoordLoader and GetMathLoader later look these two text assets up by these exact
			// first arguments.
			_cfg_Assets.AddFileToLoad(new AssetData("TetrisSuperJackpotsCoords",      "Coords",                AssetType.Text));
			_cfg_Assets.AddFileToLoad(new AssetData("TetrisSuperJackpots96",          "TetrisSuperJackpots96", AssetType.Text));
			// The config only counts once it has been added to assetConfigs.
			assetConfigs.Add(_cfg_Assets);
		}

		/********************************************************************************/
		protected override void InitializeAssets()
		{
			int i;

			PhantomColor _colorBlue     = new PhantomColor(0,                    0.6235294f, 0.854902f, 1f);
			PhantomColor _colorPurple   = new PhantomColor(0.5843137f,           0.1764706f, 0.5960785f, 1f);
			PhantomColor _colorGreen    = new PhantomColor(0.4117647f,           0.7450981f, 0.1568628f, 1f);
			PhantomColor _colorOrange   = new PhantomColor(1,                    0.4745098f, 0f,         1f);
			PhantomColor _colorYellow   = new PhantomColor(0.9960784f,           0.9019608f, 0,          1f);
			PhantomColor _colorRed      = new PhantomColor(0.8823530f,           0.003921569f, 0.01176471f, 1f);
			
			// The coord loader and the math loader are both read from the text assets queued at
			// the end of InitAssetConfigs.
			assetMapCoordLoader         = GetCoordLoader("TetrisSuperJackpotsCoords");

			// Setting Math Loader.
			mathLoader_Game            = GetMathLoader("TetrisSuperJackpots96", false);

			//Color the tetriminos in the attract mode animation.
			AnimatingAEComposition aeComp_Attract = GetAeComposition(string_BKG_Tetriminos);

			// The attract animation loops, and layers 0 to 30 in steps of three each get one
			// colour. Purple gets three layers (6, 9 and 30), and every other colour gets two.
			aeComp_Attract.SetLoopFlag(true);
			aeComp_Attract.SetColorForLayer(0, _colorBlue);
			aeComp_Attract.SetColorForLayer(3, _colorBlue);
			aeComp_Attract.SetColorForLayer(6, _colorPurple);
			aeComp_Attract.SetColorForLayer(9, _colorPurple);
			aeComp_Attract.SetColorForLayer(30, _colorPurple);
			aeComp_Attract.SetColorForLayer(24, _colorGreen);
			aeComp_Attract.SetColorForLayer(27, _colorGreen);
			aeComp_Attract.SetColorForLayer(12, _colorOrange);
			aeComp_Attract.SetColorForLayer(15, _colorOrange);
			aeComp_Attract.SetColorForLayer(18, _colorYellow);
			aeComp_Attract.SetColorForLayer(21, _colorYellow);

			//Progressive level won.  Color the text on the winning line red.
			AnimatingAEComposition aeComp_ProgWin = GetAeComposition(string_ProgressivesWinner);

			aeComp_ProgWin.SetLoopFlag(true);

			// Every layer index listed in Layers_BKG_Progressive_Winner is set to red, so the
			// table alone decides which layers change colour.
			for (i = 0; i < TetrisSuperJackpotsSlotEnums.Layers_BKG_Progressive_Winner.Length; i++)
			{
				aeComp_ProgWin.SetColorForLayer(TetrisSuperJackpotsSlotEnums.Layers_BKG_Progressive_Winner[i], _colorRed);
			}
			
            AnimatingAEComposition aeComp_TitleLogo = GetAeComposition(string_BG_Title_Logo);

            aeComp_TitleLogo.SetAttachedLayersToAnimateSimultaneously(true);

            // The sparkle is a tracked particle clone, and the loop flag is set on that clone
            // before it replaces layer 0 of the title logo.
            PhantomSprite         sprite_Sparkle    = CreateSprite("ATTACH_Title_Logo", ASSET_PARTICLE);
            sprite_Sparkle.GetParticleSystem().SetLoopFlag(true);

            aeComp_TitleLogo.ReplaceLayerWithPhantomSprite(0, sprite_Sparkle);

            aeCOMP_Tetriminos_Animation = GetAeComposition(string_Tetriminos_Animation);
			// Only the animation composition is told to animate its attached layers together. The
			// border and corner compositions are used as loaded.
			aeCOMP_Tetriminos_Animation.SetAttachedLayersToAnimateSimultaneously(true);

			aeCOMP_Tetriminos_Border    = GetAeComposition(string_Tetriminos_Border);
			aeCOMP_Tetriminos_Corner    = GetAeComposition(string_Tetriminos_Corner);

			//Create the Blocks that appear anytime there's a payout.
			AnimatingAEComposition aeComp_Celebration_Blocks = GetAeComposition(string_Celebrations_Blocks);
			aeComp_Celebration_Blocks.SetAttachedLayersToAnimateSimultaneously(true);

			string[] _celebrationBlocksAttach = 
			{
				"ATTACH_Blue_Celebration",
				"ATTACH_DarkBlue_Celebration",
				"ATTACH_Green_Celebration",
				"ATTACH_Yellow_Celebration",
				"ATTACH_Red_Celebration",
				"ATTACH_Purple_Celebration",
				"ATTACH_Orange_Celebration"
			};

			// The attach names and LAYERS_Celebration_Blocks pair up by index, so entry i of the
			// name list goes into the layer stored at entry i of that table.
			for (i = 0; i < _celebrationBlocksAttach.Length; i++)
			{
				PhantomSprite sprite = CreateSprite(_celebrationBlocksAttach[i], ASSET_PARTICLE);
				sprite.GetNewPhantomParticleSystem().ActivateFullOffset(false);
				aeComp_Celebration_Blocks.ReplaceLayerWithPhantomSprite(TetrisSuperJackpotsSlotEnums.LAYERS_Celebration_Blocks[i], sprite);
			}

			//Setup the symbol sprites.
			string[] _symbolArray =
			{
				"BG_Sym_Wild_Pay",
				"BG_Sym_A_Pay",
				"BG_Sym_B_Pay",
				"BG_Sym_C_Pay",
				"BG_Sym_D_Pay",
				"BG_Sym_E_Pay",
				"Sym_Royals_F",
				"Sym_Royals_G",
				"Sym_Royals_H",
				"Sym_Royals_I",
				"BG_Sym_Logo_Pay",
				string_Combos_Pay
			};

			// The array size follows _symbolArray, which gives 12 entries.
			aeComps_Symbols = new AnimatingAEComposition[_symbolArray.Length];

			for (i = 0; i < aeComps_Symbols.Length; i++)
			{
				// Each entry is a clone, so the playback settings on the next line apply to the
				// copy rather than to the composition that GetAeComposition returns.
				aeComps_Symbols[i] = GetAeComposition(_symbolArray[i]).Clone() as AnimatingAEComposition;
				// The clone keeps its own start and end frames and only has the remaining playback
				// arguments replaced.
				aeComps_Symbols[i].SetPlaybackInfo(aeComps_Symbols[i].GetStartFrame(), aeComps_Symbols[i].GetEndFrame(), 24f, false);
			}

			// The last entry, the combos pay clone, gets a new tracked sprite of "BG_Sym_Logo_Pay"
			// in layer 0. That sprite then animates together with the clone.
			aeComps_Symbols[aeComps_Symbols.Length-1].ReplaceLayerWithPhantomSprite(0, CreateSprite("BG_Sym_Logo_Pay", ASSET_AECOMP));
			aeComps_Symbols[aeComps_Symbols.Length-1].SetAttachedLayersToAnimateSimultaneously(true);

			string[] _anticipationAeComps =
			{
				"Sym_Glows_BG_Sym_Wild_Glow",
				"Sym_Glows_BG_Sym_A_Glow",
				"Sym_Glows_BG_Sym_B_Glow",
				"Sym_Glows_BG_Sym_C_Glow",
				"Sym_Glows_BG_Sym_D_Glow",
				"Sym_Glows_BG_Sym_E_Glow",
				"Sym_Glows_BG_Sym_Boarder_Glow"
			};

			// The bound of 7 equals both the length of _anticipationAeComps and the size of
			// aeComps_Anticipations.
			for (i = 0; i < 7; i++)
			{
				aeComps_Anticipations[i] = GetAeComposition(_anticipationAeComps[i]).Clone() as AnimatingAEComposition;
			}
			
			//Setup Fonts
			font_FreeGames           = GetPhantomFont("Font1", "FreeGames_Font_");
			font_Progressives        = GetPhantomFont("Font1", "dot_font_");
			font_Progressives.SetOverlap(-12, 0);
			font_Tally               = GetPhantomFont("Font1", "Orange_Font_");

			//Setup Static Assets
			string[] _tetriminoTextureArray =
			{
				"Tetri_Yellow",
				"Tetri_Red",
				"Tetri_Green",
				"Tetri_Purple",
				"Tetri_Orange",
				"Tetri_DarkBlue",
				"Tetri_LightBlue"
			};

			textures_Tetriminos      = new PhantomTexture[_tetriminoTextureArray.Length];
			for (i = 0; i < _tetriminoTextureArray.Length; i++)
			{
				textures_Tetriminos[i] = GetPhantomTextureFromJSON(_tetriminoTextureArray[i]);
			}

			// The three reel background types
			string[] _backgroundTextures =
			{
				"Reel_Bkg_A",
				"Reel_Bkg_B",
				"Reel_Bkg_C",
				"Reel_Bkg_B",
				"Reel_Bkg_A"
			};

			// The size 5 matches _backgroundTextures. Its order is A, B, C, B, A, so entries 0 and
			// 4 look up the same texture, and entries 1 and 3 do too.
			textures_Backgrounds = new PhantomTexture[5];

			for (i = 0; i < textures_Backgrounds.Length; i++)
			{
				textures_Backgrounds[i] = GetPhantomTextureFromJSON(_backgroundTextures[i]);
			}
			
			//Setup Particle Emitters
			string[] _paylineParticles =
			{
				"BG_Sym_Wild_Pay",
				"BG_Sym_A_Pay"
			};

			particleSystems_Paylines   = new NewPhantomParticleSystem[_paylineParticles.Length];
			for (i = 0; i < _paylineParticles.Length; i++)
			{
				// Each payline system is a clone, unlike the single systems fetched below.
				particleSystems_Paylines[i] = GetNewParticleSystem(_paylineParticles[i]).Clone();
			}
			
			particleSystem_TetriminoReveal   = GetNewParticleSystem("ATTACH_Tetris_Reveal");

			particleSystem_BigWin_30x        = GetNewParticleSystem("Tetris_BigWin_30x");
			particleSystem_BigWin_50x        = GetNewParticleSystem("Tetris_BigWin_50x");

			particleSystem_Progressive_Minor = GetNewParticleSystem("Prog_Winner_Minor");
			// Only the two progressive winner systems are set to loop here.
			particleSystem_Progressive_Minor.SetLoopFlag(true);

			particleSystem_Progressive_Major = GetNewParticleSystem("Prog_Winner_Major");
			particleSystem_Progressive_Major.SetLoopFlag(true);

			//Setup Sound Effects
			sample_JackpotBells                      = GetPhantomSample("Set3_AlarmBell", true);
			// Names are passed without "SND_" because the GetPhantomSample override adds that
			// prefix.
			sample_Jackpot                           = GetPhantomSample("Tetris_Winner", true);
			sample_GameIntro                         = GetPhantomSample("Tetris_GameIntro", true);
			sample_WinningCombo_RiseUp               = GetPhantomSample("Tetris_WinningCombo_RiseUp", true);
			sample_WinningCombo_Hit                  = GetPhantomSample("Tetris_WinningCombo_Hit", true);
			sample_FG_WaitLoop                       = GetPhantomSample("Tetris_FG_WaitLoop", true);
			sample_FG_TransOut                       = GetPhantomSample("Tetris_FG_TransOut", true);
			sample_FG_TransIn                        = GetPhantomSample("Tetris_FG_TransIn", true);
			sample_FG_TouchToStart                   = GetPhantomSample("Tetris_FG_TouchToStart", true);
			sample_FG_Loop                           = GetPhantomSample("Tetris_FG_Loop", true);
			sample_FG_Credit_Sync_Small              = GetPhantomSample("Tetris_FG_Credit_Sync_Small", true);
			sample_FG_Credit_Stop_Small              = GetPhantomSample("Tetris_FG_Credit_Stop_Small", true);
			sample_FG_BlockReveal                    = GetPhantomSample("Tetris_FG_BlockReveal", true);
			sample_FG_BlockDrop                      = GetPhantomSample("Tetris_FG_BlockDrop", true);
			sample_FG_AlarmTrigger                   = GetPhantomSample("Tetris_FG_AlarmTrigger", true);
			sample_BigWin_FG                         = GetPhantomSample("Tetris_BigWin_FG", true);
			sample_BigWin_BG                         = GetPhantomSample("Tetris_BigWin_BG", true);
			sample_BG_Loop                           = GetPhantomSample("Tetris_BG_Loop", true);
			sample_BG_Credit_Sync_Small              = GetPhantomSample("Tetris_BG_Credit_Sync_Small", true);
			sample_BG_Credit_Stop_Small              = GetPhantomSample("Tetris_BG_Credit_Stop_Small", true);
			sample_BG_BlockReveal                    = GetPhantomSample("Tetris_BG_BlockReveal", true);
			sample_BG_BlockDrop                      = GetPhantomSample("Tetris_BG_BlockDrop", true);
			sample_Bonus_Anticipation_SpinUp         = GetPhantomSample("Tetris_Ant_SpinUp", true);
			sample_NorvaTix                          = GetPhantomSample("Tetris_BG_Bet", true);
			sample_FG_ButtonAppear                   = GetPhantomSample("Tetris_StartButtonAppear", true);

			// For example, the tag "Tetris_Ant_" with a count of 3 gives "Tetris_Ant_1" to
			// "Tetris_Ant_3".
			sample_Bonus_Anticipating                = CreatePhantomSamples("Tetris_Ant_", 3);
			samples_ReelStops                        = CreatePhantomSamples("Block_ReelStop_0", 5);

			//Setup AnimatingTileMaps.
			string[] _animatingTileMaps =
			{
				"BG_Sym_Wild",
				"BG_Sym_A",
				"BG_Sym_B",
				"BG_Sym_C",
				"BG_Sym_D",
				"BG_Sym_E",
				"BG_Sym_F",
				"BG_Sym_G",
				"BG_Sym_H",
				"BG_Sym_I",
				"BG_Sym_Logo"
			};
			

			// The loop runs to the field length of 11, which equals the number of names in
			// _animatingTileMaps.
			for (i = 0; i < animTileMaps_Symbols.Length; i++)
			{
				animTileMaps_Symbols[i] = CreateAnimatingTileMap(_animatingTileMaps[i]);
			}
		}

		/********************************************************************************/
		public override PhantomSample GetPhantomSample(string string_SoundName, bool bUseNewSoundFunctionality = true)
		{
			// This override adds the "SND_" prefix used at registration, so callers pass the bare
			// sound name.
			PhantomSample sample = base.GetPhantomSample("SND_" + string_SoundName, bUseNewSoundFunctionality);
			return sample;
		}

		/********************************************************************************/
		public AnimatingAEComposition GetAeComposition(string uniqueIdentifier)
		{
			// The suffix is appended here exactly as in InitAssetConfigs.
			return GetWrappedAsset<AnimatingAEComposition>(uniqueIdentifier + _string_AEComp);
		}

		/********************************************************************************/
		PhantomSample[] CreatePhantomSamples(string tag, int count)
		{
			// The index starts at 1 when building names. For example, the tag "Block_ReelStop_0"
			// with a count of 5 yields "Block_ReelStop_01" to "Block_ReelStop_05", each then
			// prefixed with "SND_". A count of 0 returns an empty array.
			PhantomSample[] samples = new PhantomSample[count];

			for (int i = 0; i < count; i++)
			{
				samples[i] = GetPhantomSample(tag + (i + 1).ToString());
			}
			return samples;
		}

		/********************************************************************************/
		AnimatingTileMap CreateAnimatingTileMap(string baseAssetName)
		{
			// The tile map is built from a single-name array, and null is passed as the second
			// map.
			return new AnimatingTileMap(GetPhantomTileMap(new string[] { baseAssetName }), (PhantomTileMap)null);
		}

		/********************************************************************************/
		PhantomSprite AttachEFX(AnimatingAEComposition aeComp_AttachTo, int iLayer, string sAttachLayer, bool bLayersAnimateSimultaneously = true)
		{
			// The effect sprite is a tracked particle clone. It replaces layer iLayer and is
			// returned so the caller can drive it.
			PhantomSprite efx_Sprite  = CreateSprite(sAttachLayer, ASSET_PARTICLE);

			aeComp_AttachTo.ReplaceLayerWithPhantomSprite(iLayer, efx_Sprite);
			aeComp_AttachTo.SetAttachedLayersToAnimateSimultaneously(bLayersAnimateSimultaneously);

			return efx_Sprite;
		}

		/********************************************************************************/
		HydraSymbol CreateSymbol(int iSymbolIndex, float fWidth, float fHeight)
		{
			// The index serves both as the symbol id and as the tile-map slot, so it must lie
			// between 0 and 10.
			return new HydraSymbol(iSymbolIndex, animTileMaps_Symbols[iSymbolIndex], fWidth, fHeight);
		}

		/********************************************************************************/
		public HydraSymbol[] CreateSymbolList(int iReelSetID)
		{
			int i;
			HydraSymbol symbol;
			HydraSymbol[] symbols = new HydraSymbol[11];
			// Every symbol gets the width and height of the one rect stored at coord index 39.
			PhantomRect rect      = Coords.GetRect(39);

			for (i = 0; i < 11; i++)
			{
				symbol = CreateSymbol(i, rect.w, rect.h);
				symbol.SetRenderBehavior(true, false);
				// A symbol's animation duration comes from its cloned pay composition. The null
				// check skips that step when the slot is empty.
				if (aeComps_Symbols[i] != null) symbol.SetAnimationDuration(aeComps_Symbols[i].GetAnimationDuration());
				symbols[i] = symbol;
			}
			return symbols;
		}
	}
}
