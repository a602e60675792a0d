using System.Collections.Generic;
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious {
	
	public class DeviliciousAssetMap : AssetMap {

		public const int ASSET_AECOMP = 0;  ///<summary>Flag for loading an AECOMP after the asset is loaded.</summary>
		public const int ASSET_PARTICLE = 1;///<summary>Flag for loading a particle after the asset is loaded.</summary>
		public const int ASSET_TEXTURE = 2; ///<summary>Flag for loading a texture after the asset is loaded.</summary>
		public const int ASSET_MOVIE = 3;   ///<summary>Flag for loading a movie after the asset is loaded.</summary>
		public const int ASSET_NONE = -1;   ///<summary>Flag for loading nothing after the asset is loaded.</summary>

		///<summary>Holds pooled player sprites so that they can be reloaded after an Unload() event.</summary>
		private Dictionary<string, List<PhantomSprite>> _sprites_TrackedSprites;
		///<summary>Helps hold on to font sprite pointers that may need to be deleted.</summary>
		private List<PhantomSprite> _sprites_TrackedFonts;

		private int[] _iReelFrameLayers;

		public PhantomSprite sprite_Movie;

		private readonly string[] _string_SymbolBKG = new string[]{"BG_Sym_Bkg", "FG_Sym_Bkg"};
		private readonly string _string_BG_WildTrans = "BG_Sym_LogoWildTrans";
		private readonly string _string_FG_WildTrans = "FG_Sym_LogoWildTrans";
		private readonly string _string_BG_SymTrans = "BG_Sym_WildTrans";
		private readonly string _string_FG_SymTrans = "FG_Sym_WildTrans";
		private readonly string _string_BG_Bkg = "BG_Bkg";
		private readonly string _string_FG_Bkg = "FG_Bkg";
		private readonly string _string_Bonus_Bkg = "Bonus_Bkg";
		private readonly string _string_WB_Bkg = "WB_Bkg";
		private readonly string _string_BG_ReelFrame_Bkg = "BG_ReelFrame_Bkg";
		private readonly string _string_FG_ReelFrame_Bkg = "FG_ReelFrame_Bkg";
		private readonly string _string_ReelFrame = "ReelFrame";
		
		public readonly string string_Bonus_SelectTiles = "Bonus_SelectTiles";
		public readonly string string_Bonus_FadeTiles = "Bonus_TileFade";
		public readonly string string_Bonus_FadeTilesATTACH = "ATTACH_BonusTileFade";
		public readonly string string_Bonus_FlipTile = "Bonus_TileFlip";
		public readonly string string_BonusTile = "Bonus_Tile";
		public readonly string string_Bonus_TransitionToFG = "Transition_BonusToFG";
		public readonly string string_WB_Arrow = "WB_Arrow";
		public readonly string string_WB_SelectWedge = "WB_SelectWedge";
		public readonly string string_WB_SpinTheWheel = "WB_SpinTheWheel";
		public readonly string string_WB_WheelInner = "WB_WheelInner";
		public readonly string string_WB_WheelOuter = "WB_OuterWheel";
		public readonly string string_WB_GirlIntro = "WB_Girl_IntroStill";
		public readonly string string_WB_GirlOutro = "WB_Girl_OutroStill";
		public readonly string string_Celebrations_FiveofaKind = "Celebrations_FiveofaKind";
		public readonly string string_Celebrations_BigWinIntro01 = "Celebrations_BigWinIntro01";
		public readonly string string_Celebrations_BigWinIntro02 = "Celebrations_BigWinIntro02";
		public readonly string string_Celebrations_Congratulations = "Celebrations_Congratulations";
		
		private readonly string _string_BG_Bkg_Ambient = "BG_Bkg_Ambient";
		private readonly string _string_Bonus_Bkg_Ambient = "Bonus_Bkg_Ambient";
		private readonly string _string_FG_Bkg_Ambient = "FG_Bkg_Ambient";
		private readonly string _string_Payline = "Payline";
		private readonly string _string_Heart01 = "ATTACH_HeartVFX01";
		private readonly string _string_Heart02 = "ATTACH_HeartVFX02";
		private readonly string _string_Heart03 = "ATTACH_HeartVFX03";
		private readonly string _string_Burst = "Sym_Burst";
		private readonly string _string_Swirl = "Sym_Swirl";
		private readonly string _string_Transition_Down = "Transition_Down";
		private readonly string _string_Transition_Up = "Transition_Up";
		public readonly string string_WB_SelectBottom = "WB_SelectBottom_ATTACH";
		public readonly string string_WB_SelectMid = "WB_SelectMid_ATTACH";
		public readonly string string_WB_SelectTop = "WB_SelectTop_ATTACH";
		public readonly string string_WB_Top = "VFX_WB_Top_ATTACH";
		public readonly string string_WB_Mid = "VFX_WB_Mid_ATTACH";
		public readonly string string_WB_Bottom = "VFX_WB_Bottom_ATTACH";
		private readonly PhantomColor color_ReelFrameFG = new PhantomColor(233 / 255f, 17 / 255f, 138 / 255f, 1);
		private readonly PhantomColor color_ReelFramePickem = new PhantomColor(225 / 255f, 201 / 255f, 57 / 255f, 1);
		private readonly PhantomColor color_ReelFrameBG = new PhantomColor(235 / 255f, 18 / 255f, 46 / 255f, 1);
		private readonly PhantomColor color_White = new PhantomColor(1, 1, 1, 1);
		private readonly PhantomColor color_FreeGamesHotZone = new PhantomColor(252 / 255.0f, 48 / 255.0f, 112 / 255.0f, 1);
		private readonly PhantomColor color_WheelHotZone = new PhantomColor(253 / 255.0f, 1, 194 / 255.0f, 1);
		private readonly PhantomColor color_BG_Sym_Glow = new PhantomColor(1, 144 / 255.0f, 234 / 255.0f, 1);
		private readonly PhantomColor color_FG_Sym_B_Glow = new PhantomColor(182 / 255.0f, 98 / 255.0f, 105 / 255.0f, 1);
		private readonly PhantomColor color_FG_Sym_F_Glow = new PhantomColor(1, 150 / 255.0f, 0, 1);
		private readonly PhantomColor color_FG_Sym_G_Glow = new PhantomColor(243 / 255.0f, 47 / 255.0f, 1, 1);
		private readonly PhantomColor color_FG_Sym_H_Glow = new PhantomColor(77 / 255.0f, 228 / 255.0f, 1, 1);
		private readonly PhantomColor color_FG_Sym_I_Glow = new PhantomColor(1, 68 / 255.0f, 136 / 255.0f, 1);
		private readonly PhantomColor color_FG_Sym_J_Glow = new PhantomColor(1, 137 / 255.0f, 248 / 255.0f, 1);

		///<summary>The AECOMP's (by index) to be used as symbol background animations</summary>
		private AnimatingAEComposition[][] _aeComps_Symbols;
		///<summary>The tile maps (by index) to be set as symbol base textures/sprites.</summary>
		private AnimatingTileMap[][] _animTileMaps_Symbols;
		private const string _string_AEComp = "_AECompData";
		
		public PhantomFont _font_TallyFont;
		public PhantomFont _font_FreeGameFont;

		/**PARTICLE EFFECTS **/
		///<summary>Holds all unique string names for each effect so that they can be accessed by a string array.</summary>
		private string[] _strings_PaylineParticleEffects;
		/**Effect Iterators---DO NOT CHANGE THE ORDER IN THIS ARRAY--*/
		///<summary>Holds pointers to the list of effects to help with the look up.</summary>
		private int[] _iPaylineEffectsIterators;

		/**Sounds BEGIN**/
		public PhantomSample[] samples_Intro;
		public PhantomSample sample_outro;
		public PhantomSample[] samples_Ambient;
		public PhantomSample[][] samples_BangUps;
		public PhantomSample[][] samples_Snaps;
		public PhantomSample[] sample_HotZone_Hit;
		public PhantomSample[] samples_ReelStops;
		public PhantomSample sample_big_winner_snap;
		public PhantomSample sample_big_winner_with_rollup;
		public PhantomSample sample_five_oak;
		public PhantomSample sample_reveal_up;
		public PhantomSample sample_reveal_down;
		public PhantomSample[] samples_BonusHit;
		public PhantomSample sample_total_box;
		public PhantomSample sample_pick;
		public PhantomSample sample_wheel_spin_10sec;
		public PhantomSample sample_wheel_stop;
		/**Sounds END**/

		/**COORD/MATH LOADERS**/
		public MathLoader mathLoader_Game;

		public DeviliciousMathModel mathModel;
		public PaylineConfigData paylineConfigData_Game;

		public DeviliciousAssetMap(Atlas atlas) : base(atlas) {
			_sprites_TrackedSprites = new Dictionary<string, List<PhantomSprite>>();
			_sprites_TrackedFonts = new List<PhantomSprite>();

			_aeComps_Symbols = new AnimatingAEComposition[2][];
			_animTileMaps_Symbols = new AnimatingTileMap[2][];
			
			samples_BangUps = new PhantomSample[2][];
			samples_Snaps = new PhantomSample[2][];
			sample_HotZone_Hit = new PhantomSample[2];
			samples_Ambient = new PhantomSample[4];
			samples_Intro = new PhantomSample[4];
			
			// Layer indices of the reel frame composition that take the frame tint in
			// ChangeReelFrameColor.
			_iReelFrameLayers = new int[]{3, 2, 1, 4};

			// The order here fixes each effect's slot in _iPaylineEffectsIterators, which
			// FindIterator derives from the array position.
			_strings_PaylineParticleEffects = new string[]{_string_Heart01, _string_Heart02, _string_Heart03, _string_Burst, _string_Swirl};
			// One counter per payline effect, all starting at 0.
			_iPaylineEffectsIterators = new int[_strings_PaylineParticleEffects.Length];
		}

		///<summary>Releases the tracked sprites, symbol animations and sounds held by this asset map.</summary>
		public void OnDestroy() {
			// Sprites are released before the arrays holding them are dropped.
			int i = 0;
			NullSprites();

			while(i < 2) {
				_aeComps_Symbols[i] = null;
				samples_BangUps[i] = null;
				samples_Snaps[i] = null;
				++i;
			}
			_aeComps_Symbols = null;
			samples_BangUps = null;
			samples_BonusHit = null;
			samples_ReelStops = null;
			samples_Snaps = null;
			sample_HotZone_Hit = null;
			samples_Intro = null;
		}

		///<summary> Use this to delete sprites properly when <see cref="AssetBundle.Unload"/> is called </summary>
		private void NullSprites() {
			// Each tracked sprite has its pointers released before the lists are cleared, so none
			// keep references to unloaded assets.
			foreach(KeyValuePair<string, List<PhantomSprite>> kvp in _sprites_TrackedSprites) {
				for(int i = 0; i < kvp.Value.Count; ++i) {
					kvp.Value[i].nullPointers();
				}
				kvp.Value.Clear();
			}
			_sprites_TrackedSprites.Clear();
			// After this the map can no longer track sprites; any CreateSprite call will throw.
			_sprites_TrackedSprites = null;
		}

		///<summary> Call this methd at the end of each spin to hide all particle effects that have been shown in a previous spin. </summary>
		public void ResetPaylineEffects() {
			int i = 0;
			int j;
			List<PhantomSprite> list;

			/* Sets each particle effect iterator we have to 0 for when a new set of payline particle effects are needed.  This allows
			 * us to search through known numbers until it can find one that is NOT active when playing the effects. */
			for(; i < _iPaylineEffectsIterators.Length; ++i) {
				_iPaylineEffectsIterators[i] = 0;
			}

			//Resets and clears all sprites for the payline particle effects
			i = 0;
			for(; i < _strings_PaylineParticleEffects.Length; ++i) {
				if(_sprites_TrackedSprites.TryGetValue(_strings_PaylineParticleEffects[i], out list)) {
					for(j = 0; j < list.Count; ++j) {
						list[j].StopAnimation();
						list[j].SetVisible(false);
					}
				}
			}
		}

		///<summary> Creates a sprite of the given asset type and tracks it by its asset name. </summary>
		public PhantomSprite CreateSprite(string assetName, int iAssetType, PhantomPoint midPoint = new PhantomPoint()) {
			// Unknown asset types return null before anything is tracked.
			PhantomSprite sprite_Created = null;

			switch(iAssetType) {
				case ASSET_AECOMP: {
					// Compositions are cloned so each sprite animates on its own instead of
					// sharing state with the cached asset.
					sprite_Created = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition(assetName + _string_AEComp).Clone() as AnimatingAEComposition, midPoint);
					break;
				}
				case ASSET_PARTICLE: {
					sprite_Created = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem(assetName).Clone(), midPoint, 1, true, true);
					break;
				}
				case ASSET_TEXTURE: {
					sprite_Created = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(assetName), midPoint, 1);
					break;
				}
				case ASSET_MOVIE: {
					// Movie sprites are loaded by name rather than from a loaded asset.
					sprite_Created = PhantomSpriteFactory.CreateMovieSprite(assetName, midPoint, 0f, 2048, 1152, 16f, 1, ".ogv");
					break;
				}
				default: return null;
			}

			// Every created sprite is kept under its asset name so NullSprites can release it and
			// GetEffect can reuse it.
			if(!_sprites_TrackedSprites.ContainsKey(assetName)) {
				_sprites_TrackedSprites.Add(assetName, new List<PhantomSprite>());
			}
			_sprites_TrackedSprites[assetName].Add(sprite_Created);
			return sprite_Created;
		}

		///<summary>Use this so that the sprite's "nullPointers()" method can be called when a delete signal is recieved.</summary>
		private PhantomSprite CreateSpriteFontTracked(PhantomFont font, PhantomPoint midPoint = new PhantomPoint()) {
			// Font sprites are tracked in a separate list from asset sprites.
			PhantomSprite result = PhantomSpriteFactory.CreateFontSprite(font, midPoint, 1, string.Empty);
			_sprites_TrackedFonts.Add(result);
			return result;
		}

		///<summary>Finds the iterator of the correct list for accessing the correct sprite from the player</summary>
		private int FindIterator(string assetName, int iAssetType) {
			int iterators = -1;

			// Returns -1 for any other asset type; for a particle name not in the list the loop
			// ends at the list length, one past the last valid iterator.
			if(iAssetType == ASSET_PARTICLE) {
				iterators = 0;
				for(; iterators < _strings_PaylineParticleEffects.Length; ++iterators) {
					if(assetName.Equals(_strings_PaylineParticleEffects[iterators])) {
						break;
					}
				}
			} else if(iAssetType == ASSET_AECOMP) {
				iterators = 0;
				for(; iterators < _strings_PaylineParticleEffects.Length; ++iterators) {
					if(assetName.Equals(_strings_PaylineParticleEffects[iterators])) {
						// AECOMP lookups are offset by the number of payline effects, so they land
						// past the end of the iterator array, which is sized for particles only.
						iterators += _strings_PaylineParticleEffects.Length;
						break;
					}
				}
			}
			return iterators;
		}

		///<summary> Preloads all particle effects that are going to be played in this theme </summary>
		private void CreatePaylineEffects() {
			int i;
			int j;
			// Fifteen positions, one per symbol rect id in DeviliciousSlotEnums, each getting
			// every payline effect; that is 15 times 5 = 75 sprites.
			int symbolPositionCount = 15;

			i = 0;
			for(; i < symbolPositionCount; ++i) {
				for(j = 0; j < _strings_PaylineParticleEffects.Length; ++j) {
					CreateSprite(_strings_PaylineParticleEffects[j], ASSET_PARTICLE, Coords.GetMidPoint(DeviliciousSlotEnums._iSymbolRectCoordIDs[i]));;
				}
			}
		}

		///<summary> Returns a pooled effect for the player. If there are no more pooled effects it creates one. </summary>
		private PhantomSprite GetEffect(string assetName, int iAssetType) {
			List<PhantomSprite> list;
			PhantomSprite sprite_Created = null;

			if(_sprites_TrackedSprites.TryGetValue(assetName, out list)) {
				// A value of -1 means the asset is not one of the payline effects, so the effect
				// is created fresh each call instead of coming from the pool.
				int iIterator = FindIterator(assetName, iAssetType);
				if(iIterator != -1) {
					// The pre-increment skips index 0, so the first pooled sprite is never handed
					// out after a reset; once the counter reaches the pool size a new sprite is
					// created and added to the pool, so the pool only grows.
					if(++_iPaylineEffectsIterators[iIterator] >= list.Count) {
						sprite_Created = CreateSprite(assetName, iAssetType);
						sprite_Created.SetVisible(true);
						return sprite_Created;
					}
					sprite_Created = list[_iPaylineEffectsIterators[iIterator]];
					sprite_Created.SetVisible(true);
					return sprite_Created;
				}
			}

			return CreateSprite(assetName, iAssetType);
		}

		///<summary> Add/subtract asset configs and layer them in this method </summary>
		protected override void InitAssetConfigs() {
			base.InitAssetConfigs();

			int i;
			int j;
			string layerTag;
			// These names with the BG_ or FG_ prefix and the _AECompData suffix must match the
			// names requested later in InitializeAssets.
			string[] BG_FG_AE_STRINGS = new string[]{"Sym_LogoWild", "Sym_LogoWildTrans", "Sym_Wild", "Sym_WildTrans", 
				"Sym_A", "Sym_B", "Sym_C", "Sym_D", "Sym_E", "Sym_F", "Sym_G", "Sym_H", "Sym_I", "Sym_J"
			};
			string[] Shared_AE_STRINGS = new string[]{"ATTACH_BurstSwirl", "BG_Bkg", "BG_ReelFrame_Bkg", "Bonus_Bkg", "Bonus_SelectTiles", 
				"Bonus_TileFade", "Bonus_TileFlip", "Celebrations_BigWinIntro01", "Celebrations_BigWinIntro02",
				"Celebrations_Congratulations", "Celebrations_FiveofaKind", "FG_Bkg", "FG_ReelFrame_Bkg",
				"ReelFrame", "Sym_FreeGamesWild", "Sym_FreeGames", "Sym_WheelWild", "Transition_BonusToFG", "WB_Arrow", "WB_Bkg",
				"WB_SelectWedge", "WB_SpinTheWheel", "WB_WheelGraphic", "WB_WheelInner"
			};
			string[] Snd_CUE = new string[]{"b1", "b2", "b3", "b4", "b5", "base_loop", "big_winner_snap", "big_winner_with_rollup",
				"five_oak", "freespin_rollup", "freespin_rollup_snap", "fs_loop", "GameIntro", "hotzone_hit", 
				"hotzone_hit_freespin", "intro", "outro", "pick", "pick_loop", "reveal_down", "reveal_up",
				"rstop1", "rstop2", "rstop3", "rstop4", "rstop5", "snap", "total_box",
				"wheel1", "wheel2", "wheel3", "wheel_bonus_music", "wheel_spin_10sec", "wheel_stop"
			};
			string[] Particle_EFX = new string[]{"BG_Bkg_Ambient", "Bonus_Bkg_Ambient", "FG_Bkg_Ambient", "Payline",
				"Sym_Burst", "Sym_Swirl", "Transition_Down", "Transition_Up", "WB_Bkg_Ambient",
				"WB_SelectBottom_ATTACH", "WB_SelectMid_ATTACH", "WB_SelectTop_ATTACH",
				"VFX_WB_Top_ATTACH", "VFX_WB_Mid_ATTACH", "VFX_WB_Bottom_ATTACH", "ATTACH_BonusTileFade",
				"ATTACH_Transition", "ATTACH_HeartVFX01", "ATTACH_HeartVFX02", "ATTACH_HeartVFX03",
				"ATTACH_Fiveofakind", "ATTACH_CongratulationsIntro", "ATTACH_BigWinIntro01",
				"ATTACH_BigWinIntro02", "ATTACH_BigWinOutro"
			};

			AssetConfig newAssetConfig = new AssetConfig("Devilicious.unity3d");

			/** Loading json needed for atlasing begin**/
			newAssetConfig.AddJsonFilesToAssetConfig("Alpha", 2); //Alpha JSONs
			newAssetConfig.AddJsonFilesToAssetConfig("NonAlpha", 2); //NonAlpha JSONs
			newAssetConfig.AddJsonFilesToAssetConfig("Font", 1); //Font JSONs
			/** Loading json needed for atlasing end**/

			/*Background, foreground and special game symbols BEGIN*/
			i = 0;
			for(; i < 2; ++i) {
				// Game index 0 is the base game and gets the BG_ prefix; index 1 gets FG_.
				layerTag = i == (int)Game.BaseGame ? "BG_" : "FG_";
				j = 0;
				for(; j < BG_FG_AE_STRINGS.Length; ++j) {
					newAssetConfig.AddFileToLoad(new WrappedAssetData(layerTag + BG_FG_AE_STRINGS[j] + _string_AEComp,
						typeof(AnimatingAEComposition), viewWidth, viewHeight));
				}
			}
			/*Background, foreground and special game symbols END*/

			/*Game animations and full opaque images BEGIN*/
			i = 0;
			for(; i < Shared_AE_STRINGS.Length; ++i) {
				newAssetConfig.AddFileToLoad(new WrappedAssetData(Shared_AE_STRINGS[i] + _string_AEComp,
					typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
			/*Game animations and full opaque images END*/

			/*Particle effects BEGIN*/
			i = 0;
			for(; i < Particle_EFX.Length; ++i) {
				newAssetConfig.AddFileToLoad(new WrappedAssetData(Particle_EFX[i], typeof(NewPhantomParticleSystem)));
			}
			/*Particle effects END*/

			/*Sound effects START*/
			i = 0;
			for(; i < Snd_CUE.Length; ++i) {
				newAssetConfig.AddFileToLoad(new AssetData("SND_" + Snd_CUE[i], Snd_CUE[i], AssetType.Audio));
			}
			/*Sound effects END*/

			newAssetConfig.AddFileToLoad(new AssetData("DeviliciousCoords", "DeviliciousCoords", AssetType.Text));
			// The math asset is requested under the key DeviliciousMath, which is the name
			// GetMathLoader uses later.
			newAssetConfig.AddFileToLoad(new AssetData("DeviliciousMath", "Devilicious97", AssetType.Text));
			newAssetConfig.AddFileToLoad(new AssetData("DeviliciousPaylineConfig", "DeviliciousPaylineConfig", AssetType.Text));

			assetConfigs.Add(newAssetConfig);
		}

		///<summary> Convert <see cref="WrappedAssetData"/> into your core usable <see cref="Object"/> data. <para>Supports classes which inherite from <see cref="AbstractPhantomAEC"/> </para></summary>
		protected override void InitializeAssets() {
			int i = 0;
			int j = 0;

			AnimatingAEComposition aeComp;
			// These lookups need the compositions registered in InitAssetConfigs, so they only
			// work after loading has finished.
			aeComp = GetAeComposition(string_Bonus_SelectTiles + _string_AEComp);
			aeComp.SetLoopFlag(true);

			aeComp = GetAeComposition(string_WB_SelectWedge + _string_AEComp);
			aeComp.SetAttachedLayersToAnimateSimultaneously(false);
			// The first three layers of the wedge selection keep their rotation fixed while the
			// wheel turns.
			aeComp.GetLayer(0).SetIgnoreRotation(true, false);
			aeComp.GetLayer(1).SetIgnoreRotation(true, false);
			aeComp.GetLayer(2).SetIgnoreRotation(true, false);

			string[] BG_FG_AE_STRINGS = new string[]{"Sym_Logo", "Sym_A", "Sym_B", "Sym_C", "Sym_D", "Sym_E", "Sym_F", "Sym_G", "Sym_H", "Sym_I", "Sym_J"};
			string[] BG_FG_AE_STRINGS_ACTUAL = new string[]{"Sym_LogoWild", "Sym_A", "Sym_B", "Sym_C", "Sym_D", "Sym_E", "Sym_F", "Sym_G", "Sym_H", "Sym_I", "Sym_J"};
			string layerTag;
			i = 0;
			for(; i < 2; ++i) {
				// Sixteen slots per game, but the loop below fills only slots 0 to 10; slots 11,
				// 12 and 14 are set by hand afterwards and the rest stay null.
				_aeComps_Symbols[i] = new AnimatingAEComposition[16];
				_animTileMaps_Symbols[i] = new AnimatingTileMap[16];
				layerTag = i == (int)Game.BaseGame ? "BG_" : "FG_";
				j = 0;
				for(; j < BG_FG_AE_STRINGS.Length; ++j) {
					// The AECOMP name comes from the ACTUAL array, so slot 0 loads the LogoWild
					// composition while the other array is only used for its length.
					_aeComps_Symbols[i][j] = GetAeComposition(layerTag + BG_FG_AE_STRINGS_ACTUAL[j] + _string_AEComp);
					_animTileMaps_Symbols[i][j] = CreateAnimatingTileMap(layerTag + BG_FG_AE_STRINGS_ACTUAL[j]);
				}
			}
			// These overrides replace what the loop put in slots 0, 11, 12 and 14 with the wild,
			// wheel and free games artwork.
			_aeComps_Symbols[(int)Game.BaseGame][0] = GetAeComposition("BG_Sym_LogoWild_AECompData");
			_aeComps_Symbols[(int)Game.BaseGame][14] = GetAeComposition("BG_Sym_Wild_AECompData");
			_aeComps_Symbols[(int)Game.BaseGame][11] = GetAeComposition("Sym_WheelWild_AECompData");
			_aeComps_Symbols[(int)Game.BaseGame][12] = GetAeComposition("Sym_FreeGames_AECompData");
			_animTileMaps_Symbols[(int)Game.BaseGame][0] = CreateAnimatingTileMap("BG_Sym_Logo");
			_animTileMaps_Symbols[(int)Game.BaseGame][14] = CreateAnimatingTileMap("BG_Hotzone");
			_animTileMaps_Symbols[(int)Game.BaseGame][11] = CreateAnimatingTileMap("Sym_Wheel");
			_animTileMaps_Symbols[(int)Game.BaseGame][12] = CreateAnimatingTileMap("Sym_FreeGames");

			// Free games sets slots 11 and 12 only for the AECOMP and not for the tile map, so
			// those free games symbols get no tile map.
			_aeComps_Symbols[(int)Game.FreeGames][0] = GetAeComposition("FG_Sym_LogoWild_AECompData");
			_aeComps_Symbols[(int)Game.FreeGames][14] = GetAeComposition("FG_Sym_Wild_AECompData");
			_aeComps_Symbols[(int)Game.FreeGames][11] = GetAeComposition("Sym_WheelWild_AECompData");
			_aeComps_Symbols[(int)Game.FreeGames][12] = GetAeComposition("Sym_FreeGames_AECompData");
			_animTileMaps_Symbols[(int)Game.FreeGames][0] = CreateAnimatingTileMap("FG_Sym_Logo");
			_animTileMaps_Symbols[(int)Game.FreeGames][14] = CreateAnimatingTileMap("FG_Hotzone");

			aeComp = GetAeComposition(string_Bonus_TransitionToFG + _string_AEComp);
			aeComp.SetColorForLayer(4, new PhantomColor(0,0,0,1));

			aeComp = GetAeComposition(string_Bonus_FadeTiles + _string_AEComp);
			for(i = 0; i < DeviliciousSlotEnums.LAYERS_Bonus_TileFade.Length; ++i) {
				aeComp.SetLayerDisabled(DeviliciousSlotEnums.LAYERS_Bonus_TileFade[i], true);
			}

			aeComp = GetAeComposition("Transition_BonusToFG" + _string_AEComp);
			// Replaces layer 17 of the transition composition with the ATTACH_Transition particle.
			AttachEFX(aeComp, 17, "ATTACH_Transition");

			aeComp = GetAeComposition(string_WB_SpinTheWheel + _string_AEComp);
			aeComp.SetLoopFlag(true);
			
			aeComp = GetAeComposition(string_WB_Arrow + _string_AEComp);
			aeComp.SetLoopFlag(true);

			//Create Fonts
			_font_FreeGameFont = GetPhantomFont("Font1", "FGFont_");
			_font_TallyFont = GetPhantomFont("Font1", "TallyFont_");

			/**Create Sounds begin**/
			samples_Intro[(int)Game.BaseGame] = GetPhantomSample("SND_GameIntro", true);
			samples_Intro[(int)Game.FreeGames] = GetPhantomSample("SND_intro", true);
			// Wheel and pick bonus have no intro sound; callers must allow for null.
			samples_Intro[(int)Game.WheelGame] = null;
			samples_Intro[(int)Game.Pickem] = null;

			samples_Ambient[(int)Game.BaseGame] = GetPhantomSample("SND_base_loop", true);
			samples_Ambient[(int)Game.FreeGames] = GetPhantomSample("SND_fs_loop", true);
			samples_Ambient[(int)Game.Pickem] = GetPhantomSample("SND_pick_loop", true);
			samples_Ambient[(int)Game.WheelGame] = GetPhantomSample("SND_wheel_bonus_music", true);

			sample_HotZone_Hit[(int)Game.BaseGame] = GetPhantomSample("SND_hotzone_hit", true);
			sample_HotZone_Hit[(int)Game.FreeGames] = GetPhantomSample("SND_hotzone_hit_freespin", true);

			sample_big_winner_snap = GetPhantomSample("SND_big_winner_snap", true);
			sample_big_winner_with_rollup = GetPhantomSample("SND_big_winner_with_rollup", true);
			sample_five_oak = GetPhantomSample("SND_five_oak", true);

			// Loads SND_b1 to SND_b5.
			samples_BangUps[(int)Game.BaseGame] = CreatePhantomSamples("SND_b", 5);
			samples_BangUps[(int)Game.FreeGames] = new PhantomSample[]{GetPhantomSample("SND_freespin_rollup", true)};
			samples_Snaps[(int)Game.BaseGame] = new PhantomSample[]{GetPhantomSample("SND_snap", true)};
			samples_Snaps[(int)Game.FreeGames] = new PhantomSample[]{GetPhantomSample("SND_freespin_rollup_snap", true)};
			
			sample_outro = GetPhantomSample("SND_outro", true);
			sample_pick = GetPhantomSample("SND_pick", true);
			sample_reveal_down = GetPhantomSample("SND_reveal_down", true);
			sample_reveal_up = GetPhantomSample("SND_reveal_up", true);
			sample_wheel_spin_10sec = GetPhantomSample("SND_wheel_spin_10sec", true);
			sample_wheel_stop = GetPhantomSample("SND_wheel_stop", true);
			sample_total_box = GetPhantomSample("SND_total_box", true);
			samples_ReelStops = CreatePhantomSamples("SND_rstop", 5);
			samples_BonusHit = CreatePhantomSamples("SND_wheel", 3);
			/**Create Sounds end**/
			
			assetMapCoordLoader = GetCoordLoader("DeviliciousCoords");
			mathLoader_Game = GetMathLoader("DeviliciousMath", false, false);
			
			paylineConfigData_Game = new PaylineConfigData(GetTextAssetData("DeviliciousPaylineConfig"));

			mathModel = new DeviliciousMathModel();
			mathModel.SetMathLoader(mathLoader_Game);
			// The math loader must be set before InitMathVars, and the math variables set before
			// the payline config is added.
			mathModel.InitMathVars();
			mathModel.AddPaylineConfig(paylineConfigData_Game);

			// Created last because the coordinate loader above must exist before Coords can give a
			// position.
			sprite_Movie = CreateSprite("Devilicious_Movie", DeviliciousAssetMap.ASSET_MOVIE, Coords.GetMidPoint(35));
		}

		///<summary> Creates a limited number of phantom samples by count. </summary>
		///<param name="tag">The base name of the sound files; a number starting at 1 is appended to it.</param>
		///<param name="count">The number of samples to return by this call</param>
		private PhantomSample[] CreatePhantomSamples(string tag, int count) {
			PhantomSample[] samples = new PhantomSample[count];
			int i = 0;
			while(i < count) {
				// The index is increased before it is used in the name, so names run from 1 to
				// count while the array fills from 0, for example SND_rstop1 goes into slot 0.
				samples[i] = GetPhantomSample(tag + (++i).ToString(), true);
			}
			return samples;
		}

		///<summary> Creates a <see cref="T:AnimatingTileMap"/> instance by tile map base asset name. </summary>
		///<param name="baseAssetName">The name of the tile map we will be using in the C# instance.</param>
		private AnimatingTileMap CreateAnimatingTileMap(string baseAssetName) {
			PhantomTileMap tileMap = GetPhantomTileMap(baseAssetName);
			// The tile map is created with no extra data and zero offsets.
			return new AnimatingTileMap(tileMap, null, 0, 0, 0, 0);
		}

		///<summary> Creates a sprite that can be used by reel controller for the reel frame background. </summary>
		///<param name="point_Mid">The mid coordinates of this sprite in Devilicious Coords.</param>
		///<param name="gameID">An <see cref="int"/> gameID to be passed in from DeviliciousControl.</param>
		public PhantomSprite CreateSpriteReelFrameBackground(PhantomPoint point_Mid, int gameID) {
			switch(gameID) {
				case (int)Game.FreeGames: return CreateSprite(_string_FG_ReelFrame_Bkg, ASSET_AECOMP, point_Mid);
				case (int)Game.BaseGame: return CreateSprite(_string_BG_ReelFrame_Bkg, ASSET_AECOMP, point_Mid);
			}
			// Only base and free games have a reel frame background; any other game id gives null.
			return null;
		}

		public PhantomSprite CreateSpriteBackground(PhantomPoint point_Mid, int gameID) {
			switch(gameID) {
				case (int)Game.FreeGames: return CreateSprite(_string_FG_Bkg, ASSET_AECOMP, point_Mid);
				case (int)Game.Pickem: return CreateSprite(_string_Bonus_Bkg, ASSET_AECOMP, point_Mid);
				case (int)Game.WheelGame: return CreateSprite(_string_WB_Bkg, ASSET_AECOMP, point_Mid);
				case (int)Game.BaseGame: return CreateSprite(_string_BG_Bkg, ASSET_AECOMP, point_Mid);
				default: return null;
			}
		}

		///<summary> Creates a sprite used by reel controller for the reel frame on top of all reels and symbols. </summary>
		public PhantomSprite CreateSpriteReelFrame(int iGameID) {
			PhantomSprite reelFrame = CreateSprite(_string_ReelFrame, ASSET_AECOMP, Coords.GetMidPoint(1));
			// The frame tint is set on each new sprite, so a game change needs a new frame.
			ChangeReelFrameColor(reelFrame.GetAEComp(), iGameID);
			return reelFrame;
		}

		///<summary>Creates a sprite particle system that is to be used as particle background. </summary>
		public PhantomSprite CreateAmbientBackgroundParticleSystem(int iGameID) {
			switch(iGameID) {
				case (int)Game.FreeGames: return CreateSprite(_string_FG_Bkg_Ambient, ASSET_PARTICLE, Coords.GetMidPoint(1));
				case (int)Game.Pickem: return CreateSprite(_string_Bonus_Bkg_Ambient, ASSET_PARTICLE, Coords.GetMidPoint(1));
				case (int)Game.BaseGame: return CreateSprite(_string_BG_Bkg_Ambient, ASSET_PARTICLE, Coords.GetMidPoint(1));
				default: return null;
			}
		}

		///<summary> Creates a color for the reel frame dependent on the gameID passed.</summary>
		private PhantomColor CreateFrameColor(int gameID) {
			switch(gameID) {
				case (int)Game.FreeGames: return color_ReelFrameFG;
				case (int)Game.Pickem: return color_ReelFramePickem;
				case (int)Game.BaseGame: return color_ReelFrameBG;
				// Game ids without their own colour fall back to white.
				default: return color_White;
			}
		}

		///<summary> Pass am aecomp and have it attach the Particle to it with the given data. </summary>
		///<param name="aeComp_AttachTo">The ae composition we are attaching the attachment to</param>
		///<param name="iLayer">The index in which layer we are going to attach an attachment to</param>
		///<param name="sAttachLayer">The filename for the attachment we want to add</param>
		///<param name="bLayersAnimateSimultaneously">When true all layers animate at the same time. When false you can animate each one alone</param>
		private PhantomSprite AttachEFX(AnimatingAEComposition aeComp_AttachTo, int iLayer, string sAttachLayer, bool bLayersAnimateSimultaneously = true) {
			PhantomSprite sprite_Attachment = GetEffect(sAttachLayer, ASSET_PARTICLE);
			// The effect sprite replaces the layer itself, so the layer's own content no longer
			// plays.
			aeComp_AttachTo.ReplaceLayerWithPhantomSprite(iLayer, sprite_Attachment, false);
			aeComp_AttachTo.SetAttachedLayersToAnimateSimultaneously(bLayersAnimateSimultaneously);
			return sprite_Attachment;
		}

		///<summary> Allows the reel frame color to be changed dependent on which game we should be in </summary>
		private void ChangeReelFrameColor(AnimatingAEComposition _aeComp_ReelFrame, int iGameID) {
			int i = 0;
			PhantomColor frameColor = CreateFrameColor(iGameID);
			for(; i < _iReelFrameLayers.Length; ++i) {
				_aeComp_ReelFrame.SetColorForLayer(_iReelFrameLayers[i], frameColor);
			}
		}

		///<summary> Creates the transition particle sprite; the upward one for an out transition, the downward one otherwise. </summary>
		public PhantomSprite CreateSpriteTransitionParticle(bool bIsOutTransition) {
			if(bIsOutTransition) {
				return CreateSprite(_string_Transition_Up, ASSET_PARTICLE, Coords.GetMidPoint(0));
			}

			return CreateSprite(_string_Transition_Down, ASSET_PARTICLE, Coords.GetMidPoint(0));
		}

		///<summary> Adds a persistent payline exploder sprite until we remove it </summary>
		public PhantomSprite CreateSpritePaylineSparkles() {
			// Not pooled; every call creates and tracks another sprite.
			return CreateSprite(_string_Payline, ASSET_PARTICLE);
		}
		
		///<summary> Returns a symbol from the changing editable list.</summary>
		///<param name="iSymbolIndex">The int index which identifies each symbol and is used to pick the theme symbol's artwork.</param>
		///<param name="iGameID">The game the symbol is created for. Different games may require different symbols.</param>
		private DeviliciousSymbol CreateSymbol(int iSymbolIndex, int iGameID, float fWidth, float fHeight) {
			DeviliciousSymbol symbol = new DeviliciousSymbol(iSymbolIndex, null, fWidth, fHeight);
			AnimatingTileMap animatingTileMap;
			// The tile map lookup uses gameID as a direct index, so only game 0 and 1 are valid
			// here; any other value throws.
			if((animatingTileMap = _animTileMaps_Symbols[iGameID][iSymbolIndex]) != null) {
				symbol.SetAnimatingTileMap(animatingTileMap);
				return symbol;
			}
			return symbol;
		}

		///<summary> Returns an AEComp for this symbol. </summary>
		///<param name="iGameID">The game to return the asset for.</param>
		///<param name="symbol">The symbol for which we search for the Aecomp.</param>
		public AnimatingAEComposition GetAEComp(int iGameID, DeviliciousSymbol symbol) {
			AnimatingAEComposition aeComp_Cloned = null;			
			int iSymbolID = symbol.GetIndex();

			// A symbol that already has an animation reuses it and only reattaches particles;
			// otherwise the shared composition is cloned so that the layer colours and attachments
			// set below affect this symbol alone.
			if(symbol.GetAECompSymbolAnimations().Count != 0) {
				aeComp_Cloned = symbol.GetAECompSymbolAnimations()[0].GetAEComp();
				SetAECompParticles(iGameID, symbol);
			} else {
				if((aeComp_Cloned = GetSymbolAEComposition(iSymbolID, iGameID)) != null) {
					aeComp_Cloned = aeComp_Cloned.Clone() as AnimatingAEComposition;
					SetAECompLayers(iGameID, iSymbolID, aeComp_Cloned);
					symbol.SetAECompAsSymbolAnimation(aeComp_Cloned);
					SetAECompParticles(iGameID, symbol);
				}
			}
			
			return aeComp_Cloned;
		}

		///<summary> Sets the layers of each particular symbol for their given game when using glow. </summary>
		///<param name="iGameID">The game in which the symbol layers are being generated for.</param>
		///<param name="iSymbolID">The id of the symbol we are generating the layers for.</param>
		///<param name="aeComp_Symbol">The aeComposition we will be generating the symbol layers on</param>
		private void SetAECompLayers(int iGameID, int iSymbolID, AnimatingAEComposition aeComp_Symbol) {
			// Symbols 2 and 6 to 10 take a per-symbol glow colour on layer 2 in free games and the
			// shared base colour otherwise; symbols 3 to 5 keep their own colours.
			switch(iSymbolID) {
				case 2: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_B_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				case 6: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_F_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				case 7: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_G_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				case 8: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_H_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				case 9: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_I_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				case 10: {
					switch(iGameID) {
						case (int)Game.FreeGames: {
							aeComp_Symbol.SetColorForLayer(2, color_FG_Sym_J_Glow);
							break;
						}
						default: {
							aeComp_Symbol.SetColorForLayer(2, color_BG_Sym_Glow);
							break;
						}
					}
					break;
				}
				// Layer numbers differ between the base and free game logo compositions, so each
				// game disables its own set.
				case 0: {
					if(iGameID == (int)Game.FreeGames) {
						aeComp_Symbol.SetLayerDisabled(25, true);
						aeComp_Symbol.SetLayerDisabled(26, true);
						aeComp_Symbol.SetLayerDisabled(24, true);
						aeComp_Symbol.SetLayerDisabled(1, true);
					} else if(iGameID == (int)Game.BaseGame) {
						//Disable trail & mumble-mumble & particle layers & dark background
						aeComp_Symbol.SetLayerDisabled(1, true);
						aeComp_Symbol.SetLayerDisabled(5, true);
						aeComp_Symbol.SetLayerDisabled(14, true);
						aeComp_Symbol.SetLayerDisabled(15, true);
						aeComp_Symbol.SetLayerDisabled(16, true);
						aeComp_Symbol.SetLayerDisabled(8, true);
						aeComp_Symbol.SetLayerDisabled(9, true);
					}
					break;
				}
				// The wheel symbol has the same layers disabled in every game.
				case 11:{
					aeComp_Symbol.SetLayerDisabled(1,true);
					aeComp_Symbol.SetLayerDisabled(13, true);
					aeComp_Symbol.SetLayerDisabled(22, true);
					aeComp_Symbol.SetLayerDisabled(23, true);
					aeComp_Symbol.SetLayerDisabled(24, true);
					aeComp_Symbol.SetLayerDisabled(25, true);
					break;
				}
			}
		}

		///<summary> Sets the effects to be used by the involved symbols. </summary>
		///<param name="iGameID"> The symbol game ID we are manipcuatling effects for. </param>
		///<param name="symbol"> The symbol we are going to change the effects on. </param>
		///<param name="bShouldDisableLayers"> Should the layer be disabled by the effect or just attached to AEComp to be animated at <see cref="AnimatingAEComposition"/> execution.</param>
		public void SetAECompParticles(int iGameID, DeviliciousSymbol symbol, bool bShouldDisableLayers = false) {

			if(symbol == null) {
				return;
			}

			// Assumes the symbol already has at least one AECOMP animation; GetAEComp sets one
			// before calling this.
			AnimatingAEComposition aeComp = symbol.GetAECompSymbolAnimations()[0].GetAEComp();
			switch(symbol.GetIndex()) {
				case 1: {
					if(iGameID == (int)Game.BaseGame) {
						AttachEFX(aeComp, 3, _string_Heart01);
						aeComp.SetLayerDisabled(3, bShouldDisableLayers);
					} else {
						AttachEFX(aeComp, 3, _string_Heart03);
						aeComp.SetLayerDisabled(3, bShouldDisableLayers);
					}
					break;
				}
				case 2:
				case 3:
				case 4:
				case 5: {
					AttachEFX(aeComp, 1, _string_Heart01);
					aeComp.SetLayerDisabled(1, bShouldDisableLayers);

					AttachEFX(aeComp, 0, _string_Burst);
					aeComp.SetLayerDisabled(0, bShouldDisableLayers);
					break;
				}
				case 6:
				case 7:
				case 8:
				case 9:
				case 10: {
					AttachEFX(aeComp, 1, _string_Heart01);
					aeComp.SetLayerDisabled(1, bShouldDisableLayers);

					AttachEFX(aeComp, 0, _string_Swirl);
					aeComp.SetLayerDisabled(0, bShouldDisableLayers);
					break;
				}
				case 14: {
					if(!symbol.IsBonusSymbol()) {
						AttachEFX(aeComp, 1, _string_Heart01);
						aeComp.SetLayerDisabled(1, bShouldDisableLayers);
					} else {
						// For the bonus symbol, the particle layer depends on the hidden symbol:
						// 12 uses layer 2 and 11 uses layer 6, and any other hidden id gets no
						// effect.
						if(symbol.HiddenSymbolID == 12) {
							AttachEFX(aeComp, 2, _string_Heart02);
							aeComp.SetLayerDisabled(2, bShouldDisableLayers);
						} else {
							if(symbol.HiddenSymbolID == 11) {
								AttachEFX(aeComp, 6, _string_Heart02);
								aeComp.SetLayerDisabled(6, bShouldDisableLayers);
							}
						}
					}
					break;
				}
				case 0: {
					if(iGameID == (int)Game.FreeGames) {
						AttachEFX(aeComp, 6, _string_Heart03);
						aeComp.SetLayerDisabled(6, bShouldDisableLayers);
					} else if(iGameID == (int)Game.BaseGame) {
						AttachEFX(aeComp, 4, _string_Heart02);
						aeComp.SetLayerDisabled(4, bShouldDisableLayers);
					}
					break;
				}
				case 12: {
					AttachEFX(aeComp, 2, _string_Heart02);
					aeComp.SetLayerDisabled(2, bShouldDisableLayers);
					break;
				}
				case 11: {
					AttachEFX(aeComp, 6, _string_Heart02);
					aeComp.SetLayerDisabled(6, bShouldDisableLayers);
					break;
				}
			}
		}

		public void SetAECompSymbolTransition(int iGameID, DeviliciousSymbol symbol) {
			PhantomSprite spriteTransition = symbol.Transition;
			// The transition is built once per symbol and cached on it; later calls leave it as it
			// is.
			if(spriteTransition == null) {
				switch(symbol.GetIndex()) {
					case 0: {
						if(iGameID == (int)Game.BaseGame) {
							spriteTransition = CreateSprite(_string_BG_WildTrans, ASSET_AECOMP);
							AttachEFX(spriteTransition.GetAEComp(), 6, _string_Heart02);
						} else if(iGameID == (int)Game.FreeGames) {
							spriteTransition = CreateSprite(_string_FG_WildTrans, ASSET_AECOMP);
							AttachEFX(spriteTransition.GetAEComp(), 12, _string_Heart03);
						}
						break;
					}
					default: {
						if(iGameID == (int)Game.BaseGame) {
							spriteTransition = CreateSprite(_string_BG_SymTrans, ASSET_AECOMP);
							AttachEFX(spriteTransition.GetAEComp(), 1, _string_Heart02);
						} else if(iGameID == (int)Game.FreeGames) {
							spriteTransition = CreateSprite(_string_FG_SymTrans, ASSET_AECOMP);
							AttachEFX(spriteTransition.GetAEComp(), 1, _string_Heart02);
						}
						break;
					}
				}
				symbol.Transition = spriteTransition;
			}
		}

		public void SetAECompHotZoneSymbol(int iGameID, DeviliciousSymbol symbol) {
			AnimatingAEComposition aeComp_Hotzone = symbol.HotZone;

			// The hot zone composition is built once per symbol and cached; each case clones the
			// shared composition so disabled layers and colours do not leak into the pooled
			// original.
			if(aeComp_Hotzone == null) {
				switch(symbol.GetIndex()) {
					case 0: {
						if(iGameID == (int)Game.BaseGame) {
							// Base game hot zone hides layers 0 and 6 of the wild composition.
							aeComp_Hotzone = _aeComps_Symbols[iGameID][symbol.GetIndex()].Clone() as AnimatingAEComposition;
							aeComp_Hotzone.SetLayerDisabled(0, true);
							aeComp_Hotzone.SetLayerDisabled(6, true);
						} else if(iGameID == (int)Game.FreeGames) {
							aeComp_Hotzone = _aeComps_Symbols[iGameID][symbol.GetIndex()].Clone() as AnimatingAEComposition;
							aeComp_Hotzone.SetLayerDisabled(18, true);
							aeComp_Hotzone.SetLayerDisabled(19, true);
							aeComp_Hotzone.SetLayerDisabled(20, true);
							aeComp_Hotzone.SetLayerDisabled(21, true);
							aeComp_Hotzone.SetLayerDisabled(0, true);
						}
						break;
					}
					case 12: {
						// The free games hot zone uses its own composition with layer 21 tinted
						// instead of the symbol art.
						aeComp_Hotzone = GetAeComposition("Sym_FreeGamesWild" + _string_AEComp).Clone() as AnimatingAEComposition;
						aeComp_Hotzone.SetColorForLayer(21, color_FreeGamesHotZone);
						break;
					}
					case 11: {
						// Indexes by iGameID, so a game id outside 0 and 1 throws here.
						aeComp_Hotzone = _aeComps_Symbols[iGameID][symbol.GetIndex()].Clone() as AnimatingAEComposition;
						aeComp_Hotzone.SetColorForLayer(22, color_WheelHotZone);
						aeComp_Hotzone.SetLayerDisabled(0, true);
						aeComp_Hotzone.SetLayerDisabled(12, true);
						break;
					}
					default: {
						if(iGameID == (int)Game.BaseGame) {
							// For a game other than base or free games, nothing is assigned and a
							// null hot zone is stored.
							aeComp_Hotzone = GetAeComposition("BG_Sym_Wild_AECompData").Clone() as AnimatingAEComposition;
						} else if(iGameID == (int)Game.FreeGames) {
							aeComp_Hotzone = GetAeComposition("FG_Sym_Wild_AECompData").Clone() as AnimatingAEComposition;
						}
						break;
					}
				}
				symbol.HotZone = aeComp_Hotzone;
			}
		}

		///<summary> Create an array list of symbols that are used by the slot machine to create the desired theme </summary>
		///<param name="iReelSetID">Must pass in a <see cref="Game"/> </param>
		///<returns>Is not cached due to this method being called BY hydra multiplayer and needing a fresh set of symbols for each game</returns>
		public HydraSymbol[] CreateSymbolList(int iReelSetID) {
			// Integer division maps reel sets 0 and 1 to game 0 and reel sets 2 and 3 to game 1,
			// for example 3 / 2 = 1; this indexes the two-entry symbol background and symbol art
			// arrays.
			int gameID = iReelSetID / 2; //The routing for this is reelSetID/2 so that reel sets 0 and 1 map to the base game and 2 and 3 to free games.
			int i = 0;
			DeviliciousSymbol devSymbol;
			// Sixteen symbol slots match the sixteen-entry art arrays built in InitializeAssets;
			// slots with no tile map get a symbol without artwork.
			DeviliciousSymbol[] symbolList = new DeviliciousSymbol[16];
			PhantomRect rect = Coords.GetRect(42);
			// One background sprite is shared by every symbol in the list, so changing it affects
			// all symbols of this reel set.
			PhantomSprite bkg = CreateSprite(_string_SymbolBKG[gameID], ASSET_TEXTURE);

			for(; i < 16; ++i) {
				devSymbol = CreateSymbol(i, gameID, rect.w, rect.h);
				//Symbol pays are only set for reel sets 0 and 2
				if(iReelSetID != 1 && iReelSetID != 3) {
					devSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				}
				devSymbol.Background = bkg;
				devSymbol.SetRenderBehavior(true, false);    //Sets symbols to be slot machine controlled and attaches built in AECs to slide appropriately
				symbolList[i] = devSymbol;
			}
			// Symbols 14 and 15 are drawn without the shared background.
			symbolList[14].Background = null;
			symbolList[15].Background = null;
			return symbolList;
		}

		///<summary> Get's anAECOMP asset by symbol index and game index. </summary>
		///<param name="iUniqueID">The <see cref="int"/> which identifies each symbol.</param>
		///<param name="iGameID">The <see cref="int"/> current game ID</param>
		public AnimatingAEComposition GetSymbolAEComposition(int iUniqueID, int iGameID) {
			// Valid ranges are symbol 0 to 15 and game 0 to 1; anything outside returns null
			// instead of throwing.
			if((iUniqueID < 0 || iUniqueID >= 16) || (iGameID < 0 || iGameID >= 2)) {
				return null;
			}
			return _aeComps_Symbols[iGameID][iUniqueID];
		}

		///<summary> Create a font sprite for the tally. Uses <see cref="CreateSpriteFontTracked"/> </summary>
		public PhantomSprite CreateSpriteCelebrationFont() {
			return CreateSpriteFontTracked(_font_TallyFont);
		}

		///<summary> Create a font sprite for the free games count. Uses <see cref="CreateSpriteFontTracked"/> </summary>
		public PhantomSprite CreateSpritePickemFont() {
			return CreateSpriteFontTracked(_font_FreeGameFont);
		}
	}
}
