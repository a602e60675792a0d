/*
 * Builds and owns every asset this slot game uses. InitAssetConfigs registers each composition,
 * particle system, text file and audio clip to load from one bundle, under the keys that the rest
 * of the class looks up. InitializeAssets then turns those loaded assets into ready objects: the
 * math model, paylines, per-symbol compositions and tile maps, sound sample tables and full-screen
 * movie sprites. CreateSymbolList later combines the symbol tile maps and compositions into reel
 * symbols, attaching particle layers on the way. Sprites made through CreateSprite are recorded by
 * asset name so that Unload can release them before the base class unloads.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
	/// <summary>
	/// Symbol-indexed arrays in this class hold 19 slots, and the name tables in InitializeAssets
	/// list 19 entries in the same order. Index i in aeComps_Symbols, _animTileMaps_Symbols and the
	/// list from CreateSymbolList therefore all describe the same symbol.
	/// </summary>
	public class MichaelJacksonKingOfPopAssetMap : AssetMap
	{
		/// <summary>
		/// Per-symbol compositions cloned in InitializeAssets; the slots whose name entry is empty
		/// (indexes 5 to 10) stay null.
		/// </summary>
		public AnimatingAEComposition[] aeComps_Symbols;
		/// <summary>
		/// Clone of the Symbols_Payline composition with the Payline particle layer attached;
		/// SetupSymbolParticles clones it again into several symbol compositions, so it must be set
		/// before CreateSymbolList runs.
		/// </summary>
		public AnimatingAEComposition aeComp_PayBox;
		/// <summary>
		/// Five samples keyed SND_Reel_Stop_1 to SND_Reel_Stop_5, held at indexes 0 to 4.
		/// </summary>
		public PhantomSample[] samples_Reel_Stops;
		/// <summary>
		/// Three samples keyed SND_BG_ANT_1 to SND_BG_ANT_3.
		/// </summary>
		public PhantomSample[] samples_BG_ANT;
		/// <summary>
		/// Five samples keyed SND_BG_CR_1 to SND_BG_CR_5; keys 4 and 5 load files whose names do
		/// not follow the key number (see InitAssetConfigs).
		/// </summary>
		public PhantomSample[] samples_BG_CR;
		/// <summary>
		/// Five slots where index 2 holds the same object as index 0 and index 4 the same object as
		/// index 1; it mirrors the layout of spriteMovies_SC_Wilds.
		/// </summary>
		public PhantomSample[] _samples_SC_NorvaTix_Vids;
		/// <summary>
		/// Five slots where indexes 2 and 3 hold the same object as index 0.
		/// </summary>
		public PhantomSample[] _samples_SC_NorvaTix_Wild;
		public PhantomSample[] samples_Moon_Walk_Wild_Hit;
		public PhantomSample[] samples_MoonWalk_Wild_Bangups;
		public PhantomSample[] samples_Bad_Wild_Bangups;
		/// <summary>
		/// Indexed as [group][tier][part]: groups 0 to 2 hold the Beat_It, SC and wheel sets, tiers
		/// 0 to 3 run Mega, High, Med, Low, and part 0 is the main clip while part 1 is its
		/// stinger.
		/// </summary>
		public PhantomSample[][][] samples_Celebrations;
		/// <summary>
		/// Filled from the SND_Beat_FG_CR_LOOP key, and the stinger below from
		/// SND_Beat_FG_CR_STINGER; the field names do not match their keys.
		/// </summary>
		public PhantomSample sample_Beat_It_Counter;
		public PhantomSample sample_Beat_It_Stinger;
		public PhantomSample sample_SC_Counter;
		public PhantomSample sample_SC_Stinger;
		public PhantomSample sample_Ant_Windup;
		public PhantomSample sample_Beat_It_ButtonPress_Intro;
		public PhantomSample sample_Beat_It_ButtonPress_Loop;
		/// <summary>
		/// Not assigned in InitializeAssets; the same clip is reached through
		/// samples_Celebrations[0][1][0].
		/// </summary>
		public PhantomSample sample_Beat_It_Hi_Win;
		public PhantomSample sample_Beat_It_Hi_Win_Stinger;
		public PhantomSample sample_Beat_It_Wait_Loop;
		public PhantomSample sample_Beat_It_Wheel_Hit;
		public PhantomSample sample_Beat_It_WildDelivery_Comp;
		public PhantomSample sample_Beat_It_WildDelivery_Comp2;
		public PhantomSample sample_Beat_It_WildDelivery_Comp3;
		public PhantomSample sample_Beat_It_Win;
		public PhantomSample sample_BG_MoonWalk_NorvaTix;
		public PhantomSample sample_BG_NorvaTix;
		public PhantomSample sample_BILLY_JEAN_MOON_WALK_SPIN;
		public PhantomSample sample_MJKP_GameIntro;
		public PhantomSample sample_SC_ButtonPress;
		public PhantomSample sample_SC_ButtonPress_Intro;
		public PhantomSample sample_SC_ButtonPress_Loop;
		public PhantomSample sample_SC_Wait_Loop;
		public PhantomSample sample_SC_Wheel_Hit;
		public PhantomSample sample_SC_WildSparkle;
		public PhantomSample sample_SC_Win;
		public PhantomSample sample_Slice_to_Multiplierwheel_Roll_Up;
		public PhantomSample[] samples_Stacked_Wilds_Woosh_Only;
		public PhantomSample[] samples_Stacked_Wild_Hit_Only;
		public PhantomSample sample_Wheel_Tick_Single_Hit;
		public PhantomSample sample_Wheel_Touch_Screen;
		public PhantomSample sample_Wheel_Wait_Loop;
		public PhantomSample sample_Win_Celebration_Big;
		public PhantomSample sample_Wheel_Rise12_sec;

		/// <summary>
		/// Built from the "Font1" asset with the "Tally_" prefix in InitializeAssets.
		/// </summary>
		public PhantomFont _font_TallyFont;
		public PhantomFont _font_FreeGameFont;

		/// <summary>
		/// Every sprite created with asset type 3 is appended here at creation; after
		/// InitializeAssets it holds 13 entries, because the repeated references in
		/// spriteMovies_SC_Wilds are not created again.
		/// </summary>
		public List<PhantomSprite> spriteMovies_All = new List<PhantomSprite>();
		public PhantomSprite spriteMovie_SC_Intro;
		public PhantomSprite spriteMovie_BT_Intro;
		public PhantomSprite spriteMovie_BT_Wild_Intro;
		/// <summary>
		/// Five slots, with index 2 the same sprite as index 0 and index 4 the same as index 1, so
		/// both positions share one playback state.
		/// </summary>
		public PhantomSprite[] spriteMovies_SC_Wilds;
		/// <summary>
		/// Five separately created movie sprites; indexes 3 and 4 reuse the clips of 1 and 2 but
		/// are mirrored with a negative X scale.
		/// </summary>
		public PhantomSprite[] spriteMovies_BT_Wilds;
		public PhantomSprite spriteMovie_BadWilds;
		public PhantomSprite spriteMovie_MoonWalkWilds;

		/// <summary>
		/// One tile map per symbol index, built from the symbolSprites names; CreateSymbol reads it
		/// directly, so symbol indexes must stay in 0 to 18.
		/// </summary>
		private AnimatingTileMap[] _animTileMaps_Symbols;
		/// <summary>
		/// Suffix appended by GetAeComposition so a short name like "Bkg_BG" resolves to the
		/// "Bkg_BG_AECompData" entry registered in InitAssetConfigs.
		/// </summary>
		private const string _string_AEComp = "_AECompData";
		/// <summary>
		/// Sprites made by CreateSprite, grouped by the asset name they were built from; a name
		/// used twice keeps both sprites in one list. NullSprites empties it and sets it to null.
		/// </summary>
		private Dictionary<string,List<PhantomSprite>> _sprites_TrackedSprites = new Dictionary<string,List<PhantomSprite>>();
		private List<PhantomSprite> _sprites_TrackedFonts = new List<PhantomSprite>();

		/// <summary>
		/// Math loader fetched by the "MichaelJacksonKingOfPop96" key, which InitAssetConfigs maps
		/// to its text file.
		/// </summary>
		public MathLoader mathLoader_Game;
		public MichaelJacksonKingOfPopMathModel mathModel;
		/// <summary>
		/// Payline layout parsed from the "MJ_KingOfPop_Paylines" text asset.
		/// </summary>
		public PaylineConfigData pPaylines;

		/// <summary>
		/// Short composition names meant for GetAeComposition; each has a matching "_AECompData"
		/// entry registered in InitAssetConfigs.
		/// </summary>
		public string string_ReelFrame = "ReelFrame";
		public string string_BKG_BG = "Bkg_BG";
		public string string_BKG_FG_SC = "SC_Bkg";
		public string string_BKG_FG_BI = "BFG_Bkg";
		public string string_SC_WildReveal = "SC_WildReveal";

		/// <summary>
		/// The base constructor runs first; afterwards the two symbol arrays are sized to the
		/// 19-entry name tables used by InitializeAssets.
		/// </summary>
		public MichaelJacksonKingOfPopAssetMap(Atlas atlas) : base (atlas)
		{
			aeComps_Symbols = new AnimatingAEComposition[19];
			_animTileMaps_Symbols = new AnimatingTileMap[19];
		}

		/// <summary>
		/// Releases sprites and symbol references, then lets the base class unload. CreateSprite
		/// must not be called afterwards, because both spriteMovies_All and the tracking dictionary
		/// are set to null here.
		/// </summary>
		public override void Unload()
		{
			int i = 0;
			// Movie sprites are also stored in the tracking dictionary, so emptying this list only
			// drops the extra references; NullSprites does the per-sprite cleanup.
			spriteMovies_All.Clear();
			spriteMovies_All = null;

			NullSprites();

			for(i = 0; i < 3; i++)
			{
				aeComps_Symbols[i] = null;
			}

			aeComps_Symbols = null;

			// Base unload runs last, after this class has dropped its own references to the loaded
			// assets.
			base.Unload ();
		}

		/// <summary>
		/// Calls nullPointers on every tracked sprite, including each duplicate under one name,
		/// then empties and drops the dictionary.
		/// </summary>
		private void NullSprites()
		{
			int i = 0;

			// Lists are cleared inside the loop, while the dictionary is only cleared after the
			// foreach finishes, so the collection being enumerated is not changed during
			// enumeration.
			foreach(KeyValuePair<string,List<PhantomSprite>> kspair in _sprites_TrackedSprites)
			{
				for(i = 0; i < kspair.Value.Count; i++)
				{
					kspair.Value[i].nullPointers();
				}

				kspair.Value.Clear();
			}

			_sprites_TrackedSprites.Clear();
			_sprites_TrackedSprites = null;
		}

		/// <summary>
		/// Declares what the bundle contains. Each key registered here is the name that
		/// InitializeAssets later passes to the loaders, so a renamed or missing entry breaks the
		/// matching lookup there.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Base configs are added first; this game's config is appended to assetConfigs at the
			// end of the method.
			base.InitAssetConfigs();

			AssetConfig ac = new AssetConfig("MichaelJacksonKingOfPop.unity3d");

			// The counts give how many JSON files of each group to add: two Alpha, two NonAlpha
			// and one Font.
			ac.AddJsonFilesToAssetConfig("Alpha", 2);
			ac.AddJsonFilesToAssetConfig("NonAlpha", 2);
			ac.AddJsonFilesToAssetConfig("Font", 1);

			// Compositions are registered with the full "_AECompData" name and the view size;
			// GetAeComposition adds that suffix back when looking them up.
			ac.AddFileToLoad(new WrappedAssetData("BFG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("BFG_PressToStart_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("BFG_PressToStart_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("BFG_WildReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("BG_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Bkg_BG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Cel_BigWinText_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Cel_ColWinText_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Cel_Statue_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("MStack_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("MStack_Wild_Stop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("MStack_WildStackPass_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("MStack_WildStackStop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("MW_Wild_Reveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("SC_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("SC_PressToStart_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("SC_WildReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Bns_Trigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Jackpot_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MStack_WildBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MStack_WildJackpot_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MStack_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MW_DWildBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MW_DWildJackpot_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_MW_DWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Payline_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Sym_A_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Sym_B_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Sym_C_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Sym_D_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Symbols_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Arm_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_Frame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_Title_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Needle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_PressToSlide_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_PressToSlide_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_PressToSlide_Outro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Title_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Trans_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Particle systems are registered under their plain names, which CreateSprite with
			// type 1 and AttachEFX look up through GetNewParticleSystem.
			ac.AddFileToLoad(new WrappedAssetData("ATTACH_Wheel_PressToSlide_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("ATTACH_Wheel_Title", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Base_BkgEFX", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("BFG_PressToStart_Idle", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("BFG_PressToStart_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("BFG_WildReveal", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Cel_BigColWin_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Cel_BigColWin_Loop", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Cel_LowWin", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Cel_MedWin", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Jackpot", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("MStack_WildStackPass", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("MStack_WildStackStop", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("MW_Lights", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("MW_Wild_Reveal", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Payline", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SC_PressToStart_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SC_WildReveal", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymA", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymABkg", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymB", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymBnsBkg", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymBnsFrame", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymBnsHit", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymC", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymD", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymDBkg", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymWild", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("SymWildBkg", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Multi_Title_Intro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_PressToSlide_Idle", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_PressToSlide_Outro", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Tally", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Trans", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Win", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("Wheel_Win_Multi", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("WildSparkles", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("WildText", typeof(NewPhantomParticleSystem)));

			// Where two strings are given, the first is the lookup key and the second the file to
			// load, for example key "MichaelJacksonKingOfPop96" loads file
			// "MichaelJacksonTheKingOfPop96".
			ac.AddFileToLoad(new AssetData("MichaelJacksonKingOfPopCoords", "MichaelJacksonKingOfPopHD_UNITYCoords", AssetType.Text));
			ac.AddFileToLoad(new AssetData("MJ_KingOfPop_Paylines", AssetType.Text));
			ac.AddFileToLoad(new AssetData("MichaelJacksonKingOfPop96", "MichaelJacksonTheKingOfPop96", AssetType.Text));
			// Audio keys all carry the "SND_" prefix that GetPhantomSample and
			// CreatePhantomSamples use.
			ac.AddFileToLoad(new AssetData("SND_Ant_Windup", "Ant_Windup", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_FG_CR_LOOP", "Beat_FG_CR_LOOP", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_FG_CR_STINGER", "Beat_FG_CR_STINGER", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_ButtonPress_Intro", "Beat_It_ButtonPress_Intro", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_ButtonPress_Loop", "Beat_It_ButtonPress_Loop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Hi_Win", "Beat_It_Hi_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Hi_Win_Stinger", "Beat_It_Hi_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Low_Win", "Beat_It_Low_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Low_Win_Stinger", "Beat_It_Low_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Med_Win", "Beat_It_Med_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Med_Win_Stinger", "Beat_It_Med_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Mega_Win", "Beat_It_Mega_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Mega_Win_Stinger", "Beat_It_Mega_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Wait_Loop", "Beat_It_Wait_Loop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Wheel_Hit", "Beat_It_Wheel_Hit", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_WildDelivery_Comp", "Beat_It_WildDelivery_Comp", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_WildDelivery_Comp2", "Beat_It_WildDelivery_Comp2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_WildDelivery_Comp3", "Beat_It_WildDelivery_Comp3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Beat_It_Win", "Beat_It_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_ANT_1", "BG_ANT_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_ANT_2", "BG_ANT_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_ANT_3", "BG_ANT_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_CR_1", "BG_CR_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_CR_2", "BG_CR_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_CR_3", "BG_CR_3", AssetType.Audio));
			// Keys 4 and 5 continue the 1-to-5 numbering CreatePhantomSamples expects, while
			// loading the "BG_CR_11" and "BG_CR_25" files.
			ac.AddFileToLoad(new AssetData("SND_BG_CR_4", "BG_CR_11", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_CR_5", "BG_CR_25", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_MoonWalk_NorvaTix", "BG_MoonWalk_NorvaTix", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BG_NorvaTix", "BG_NorvaTix", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BILLY_JEAN_MOON_WALK_SPIN", "BILLY_JEAN_MOON_WALK_SPIN", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BJ_Long_CR", "BJ_Long_CR", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BJ_Med_CR", "BJ_Med_CR", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BJ_Short_CR", "BJ_Short_CR", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_MJKP_GameIntro", "MJKP_GameIntro", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_MoonWalk_CR_Long", "MoonWalk_CR_Long", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_MoonWalk_CR_Med", "MoonWalk_CR_Med", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_MoonWalk_CR_Short", "MoonWalk_CR_Short", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Moon_Walk_Wild_Hit", "Moon_Walk_Wild_Hit", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Multi_Wheel_High_Win", "Multi_Wheel_High_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Multi_Wheel_Mega_Win", "Multi_Wheel_Mega_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Multi_Wheel_Win_Stinger", "Multi_Wheel_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Reel_Stop_1", "Reel_Stop_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Reel_Stop_2", "Reel_Stop_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Reel_Stop_3", "Reel_Stop_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Reel_Stop_4", "Reel_Stop_4", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Reel_Stop_5", "Reel_Stop_5", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_ButtonPress", "SC_ButtonPress", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_ButtonPress_Intro", "SC_ButtonPress_Intro", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_ButtonPress_Loop", "SC_ButtonPress_Loop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_FG_CR_LOOP", "SC_FG_CR_LOOP", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_FG_CR_STINGER", "SC_FG_CR_STINGER", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildCenter", "SC_WildCenter", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildLeft", "SC_WildLeft", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildMid", "SC_WildMid", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildTransfer1", "SC_WildTransfer1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildTransfer2", "SC_WildTransfer2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildTransfer3", "SC_WildTransfer3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WaitLoop", "SC_WaitLoop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WheelHit", "SC_WheelHit", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_WildSparkle", "SC_WildSparkle", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_Win", "SC_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_High_Win", "SC_High_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_High_Win_Stinger", "SC_High_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_Low_Win", "SC_Low_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_Low_Win_Stinger", "SC_Low_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_Med_Win", "SC_Med_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SC_Mega_Win", "SC_Mega_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Slice_to_Multiplierwheel_Roll_Up", "Slice_to_Multiplierwheel_Roll_Up", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Stacked_Wilds_Woosh_Only", "Stacked_Wilds_Woosh_Only", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Stacked_Wild_Hit_Only", "Stacked_Wild_Hit_Only", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Low_Win", "Wheel_Low_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Med_Win", "Wheel_Med_Win", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Tick_Single_Hit", "Wheel_Tick_Single_Hit", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Touch_Screen", "Wheel_Touch_Screen", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Wait_Loop", "Wheel_Wait_Loop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Win_Stinger", "Wheel_Win_Stinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Win_Celebration_Big", "Win_Celebration_Big", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Wheel_Rise12_sec", "Wheel_Rise12_sec", AssetType.Audio));
			
			


			// The config is only added once all entries are registered on it.
			assetConfigs.Add(ac);
		}

		/// <summary>
		/// Turns the loaded assets into game objects; it reads keys registered in InitAssetConfigs
		/// and fills the fields used by CreateSymbolList and the rest of the game.
		/// </summary>
		protected override void InitializeAssets()
		{
			// The base class runs first; the loader lookups below are made after it.
			base.InitializeAssets();

			// Uses the coords key registered with the "MichaelJacksonKingOfPopHD_UNITYCoords"
			// file.
			assetMapCoordLoader 		= GetCoordLoader("MichaelJacksonKingOfPopCoords");
			mathLoader_Game				= GetMathLoader("MichaelJacksonKingOfPop96", false, false);

			int i;

			// Every movie sprite created further down is placed at this point.
			PhantomPoint ptReelAreaCenter = Coords.GetMidPoint(4);

			mathModel = new MichaelJacksonKingOfPopMathModel();
			// The loader is handed over before InitMathVars so the model's variables are set up
			// from it.
			mathModel.SetMathLoader(mathLoader_Game);
			mathModel.InitMathVars();

			pPaylines = new PaylineConfigData(GetTextAsset("MJ_KingOfPop_Paylines").text);

			// This shared composition is set to loop; it is not cloned, so the flag applies to the
			// registered asset itself.
			AnimatingAEComposition baseAeComp = GetAeComposition("BFG_PressToStart_Idle");
			baseAeComp.SetLoopFlag(true);

			// Cloned so that attaching the Payline layer changes this copy only, not the
			// registered composition.
			aeComp_PayBox = (GetAeComposition("Symbols_Payline").Clone() as AnimatingAEComposition);
			// Layer 7 of the payline box is replaced with a "Payline" particle sprite; the last
			// argument is passed as bCloneInsteadOfReplace.
			AttachEFX(aeComp_PayBox, 7, "Payline", true, false, true);

			// Names in symbol index order; the empty strings at indexes 5 to 10 mark symbols with
			// no composition.
			string[] aeComps = {
				"Symbols_Wild",
				"Symbols_Sym_A",
				"Symbols_Sym_B",
				"Symbols_Sym_C",
				"Symbols_Sym_D",
				"",
				"",
				"",
				"",
				"",
				"",
				"Symbols_Jackpot",
				"Symbols_Bns_Trigger",
				"Symbols_MStack_Wild",
				"Symbols_MStack_WildJackpot",
				"Symbols_MStack_WildBns",

				"Symbols_MW_DWild",
				"Symbols_MW_DWildJackpot",
				"Symbols_MW_DWildBns"
			};

			if(aeComps.Length != 0)
			{
				// Loops over all 19 names, one per slot of aeComps_Symbols.
				for(i = 0; i < 19; i++)
				{
					// Comparing against the empty string decides which slots get a composition;
					// for example index 0 gets a clone of "Symbols_Wild_AECompData".
					if(aeComps[i] != "")
					{
						aeComps_Symbols[i] = GetAeComposition(aeComps[i]).Clone() as AnimatingAEComposition;
					}
					else
					{
						// Null slots make CreateSymbolList skip particle setup and animation
						// duration for that symbol.
						aeComps_Symbols[i] = null;
					}
				}
			}

			//Fonts
			_font_TallyFont  = GetPhantomFont("Font1", "Tally_");

			//Samples
			samples_BG_ANT = CreatePhantomSamples("SND_BG_ANT_", 3);
			// CreatePhantomSamples numbers keys from 1, so this fills indexes 0 to 4 with
			// SND_Reel_Stop_1 to SND_Reel_Stop_5.
			samples_Reel_Stops = CreatePhantomSamples("SND_Reel_Stop_", 5);
			// Yields SND_BG_CR_1 to SND_BG_CR_5; entries 4 and 5 play the BG_CR_11 and BG_CR_25
			// files.
			samples_BG_CR = CreatePhantomSamples("SND_BG_CR_", 5);
			
			// Each of the four slots is filled by its own GetPhantomSample call on the same key.
			samples_Moon_Walk_Wild_Hit = new PhantomSample[4];
			samples_Moon_Walk_Wild_Hit[0] = GetPhantomSample("SND_Moon_Walk_Wild_Hit", true);
			samples_Moon_Walk_Wild_Hit[1] = GetPhantomSample("SND_Moon_Walk_Wild_Hit", true);
			samples_Moon_Walk_Wild_Hit[2] = GetPhantomSample("SND_Moon_Walk_Wild_Hit", true);
			samples_Moon_Walk_Wild_Hit[3] = GetPhantomSample("SND_Moon_Walk_Wild_Hit", true);
			
			// Slots 0, 1 and 2 take the short, medium and long clips in that order.
			samples_MoonWalk_Wild_Bangups = new PhantomSample[3];
			samples_MoonWalk_Wild_Bangups[0] = GetPhantomSample("SND_BJ_Short_CR", true);
			samples_MoonWalk_Wild_Bangups[1] = GetPhantomSample("SND_BJ_Med_CR", true);
			samples_MoonWalk_Wild_Bangups[2] = GetPhantomSample("SND_BJ_Long_CR", true);
			
			// Filled from the MoonWalk_CR keys, while samples_MoonWalk_Wild_Bangups above takes
			// the BJ_CR keys.
			samples_Bad_Wild_Bangups = new PhantomSample[3];
			samples_Bad_Wild_Bangups[0] = GetPhantomSample("SND_MoonWalk_CR_Short", true);
			samples_Bad_Wild_Bangups[1] = GetPhantomSample("SND_MoonWalk_CR_Med", true);
			samples_Bad_Wild_Bangups[2] = GetPhantomSample("SND_MoonWalk_CR_Long", true);
			
			_samples_SC_NorvaTix_Wild = new PhantomSample[5];
			_samples_SC_NorvaTix_Wild[0] = GetPhantomSample("SND_SC_WildTransfer1", true);
			_samples_SC_NorvaTix_Wild[1] = GetPhantomSample("SND_SC_WildTransfer2", true);
			// Slots 2 and 3 copy the reference in slot 0 instead of fetching another sample.
			_samples_SC_NorvaTix_Wild[2] = _samples_SC_NorvaTix_Wild[0];
			_samples_SC_NorvaTix_Wild[3] = _samples_SC_NorvaTix_Wild[0];
			_samples_SC_NorvaTix_Wild[4] = GetPhantomSample("SND_SC_WildTransfer3", true);
			
			_samples_SC_NorvaTix_Vids = new PhantomSample[5];
			_samples_SC_NorvaTix_Vids[0] = GetPhantomSample("SND_SC_WildLeft", true);
			_samples_SC_NorvaTix_Vids[1] = GetPhantomSample("SND_SC_WildMid", true);
			// Slot 2 repeats slot 0 and slot 4 repeats slot 1; the pattern matches
			// spriteMovies_SC_Wilds, where slot 3 is the only other distinct entry.
			_samples_SC_NorvaTix_Vids[2] = _samples_SC_NorvaTix_Vids[0];
			_samples_SC_NorvaTix_Vids[3] = GetPhantomSample("SND_SC_WildCenter", true);
			_samples_SC_NorvaTix_Vids[4] = _samples_SC_NorvaTix_Vids[1];
			
			// All 3 by 4 by 2 arrays are allocated before any slot is assigned, so every
			// [group][tier][part] index below is valid.
			samples_Celebrations = new PhantomSample[3][][];
			
			for(i = 0; i < 3; i++)
			{
				samples_Celebrations[i] = new PhantomSample[4][];
				for(int j = 0; j < 4; j++)
				{
					samples_Celebrations[i][j] = new PhantomSample[2];
				}
			}
			
			// Group 0 has its own stinger for each tier.
			samples_Celebrations[0][0][0] = GetPhantomSample("SND_Beat_It_Mega_Win", true);
			samples_Celebrations[0][1][0] = GetPhantomSample("SND_Beat_It_Hi_Win", true);
			samples_Celebrations[0][2][0] = GetPhantomSample("SND_Beat_It_Med_Win", true);
			samples_Celebrations[0][3][0] = GetPhantomSample("SND_Beat_It_Low_Win", true);
			samples_Celebrations[0][0][1] = GetPhantomSample("SND_Beat_It_Mega_Win_Stinger", true);
			samples_Celebrations[0][1][1] = GetPhantomSample("SND_Beat_It_Hi_Win_Stinger", true);
			samples_Celebrations[0][2][1] = GetPhantomSample("SND_Beat_It_Med_Win_Stinger", true);
			samples_Celebrations[0][3][1] = GetPhantomSample("SND_Beat_It_Low_Win_Stinger", true);
			
			samples_Celebrations[1][0][0] = GetPhantomSample("SND_SC_Mega_Win", true);
			samples_Celebrations[1][1][0] = GetPhantomSample("SND_SC_High_Win", true);
			samples_Celebrations[1][2][0] = GetPhantomSample("SND_SC_Med_Win", true);
			samples_Celebrations[1][3][0] = GetPhantomSample("SND_SC_Low_Win", true);
			// Group 1 shares stingers: tiers 0 and 1 use the High stinger, and tiers 2 and 3 use
			// the Low stinger.
			samples_Celebrations[1][0][1] = GetPhantomSample("SND_SC_High_Win_Stinger", true);
			samples_Celebrations[1][1][1] = GetPhantomSample("SND_SC_High_Win_Stinger", true);
			samples_Celebrations[1][2][1] = GetPhantomSample("SND_SC_Low_Win_Stinger", true);
			samples_Celebrations[1][3][1] = GetPhantomSample("SND_SC_Low_Win_Stinger", true);
			
			// Group 2 also shares stingers: tiers 0 and 1 use the multi-wheel stinger, and tiers 2
			// and 3 use the wheel stinger.
			samples_Celebrations[2][0][0] = GetPhantomSample("SND_Multi_Wheel_Mega_Win", true);
			samples_Celebrations[2][1][0] = GetPhantomSample("SND_Multi_Wheel_High_Win", true);
			samples_Celebrations[2][2][0] = GetPhantomSample("SND_Wheel_Med_Win", true);
			samples_Celebrations[2][3][0] = GetPhantomSample("SND_Wheel_Low_Win", true);
			samples_Celebrations[2][0][1] = GetPhantomSample("SND_Multi_Wheel_Win_Stinger", true);
			samples_Celebrations[2][1][1] = GetPhantomSample("SND_Multi_Wheel_Win_Stinger", true);
			samples_Celebrations[2][2][1] = GetPhantomSample("SND_Wheel_Win_Stinger", true);
			samples_Celebrations[2][3][1] = GetPhantomSample("SND_Wheel_Win_Stinger", true);
			
			// The remaining single samples each take the key named on the right.
			sample_Ant_Windup							= GetPhantomSample("SND_Ant_Windup", true);
			sample_Beat_It_Counter						= GetPhantomSample("SND_Beat_FG_CR_LOOP", true);
			sample_Beat_It_Stinger						= GetPhantomSample("SND_Beat_FG_CR_STINGER", true);
			sample_Beat_It_ButtonPress_Intro			= GetPhantomSample("SND_Beat_It_ButtonPress_Intro", true);
			sample_Beat_It_ButtonPress_Loop				= GetPhantomSample("SND_Beat_It_ButtonPress_Loop", true);
			sample_Beat_It_Wait_Loop					= GetPhantomSample("SND_Beat_It_Wait_Loop", true);
			sample_Beat_It_Wheel_Hit					= GetPhantomSample("SND_Beat_It_Wheel_Hit", true);
			sample_Beat_It_WildDelivery_Comp			= GetPhantomSample("SND_Beat_It_WildDelivery_Comp", true);
			sample_Beat_It_WildDelivery_Comp2			= GetPhantomSample("SND_Beat_It_WildDelivery_Comp2", true);
			sample_Beat_It_WildDelivery_Comp3			= GetPhantomSample("SND_Beat_It_WildDelivery_Comp3", true);
			sample_Beat_It_Win							= GetPhantomSample("SND_Beat_It_Win", true);
			sample_BG_MoonWalk_NorvaTix					= GetPhantomSample("SND_BG_MoonWalk_NorvaTix", true);
			sample_BG_NorvaTix							= GetPhantomSample("SND_BG_NorvaTix", true);
			sample_BILLY_JEAN_MOON_WALK_SPIN			= GetPhantomSample("SND_BILLY_JEAN_MOON_WALK_SPIN", true);
			sample_MJKP_GameIntro						= GetPhantomSample("SND_MJKP_GameIntro", true);
			sample_SC_Counter							= GetPhantomSample("SND_SC_FG_CR_LOOP", true);
			sample_SC_Stinger							= GetPhantomSample("SND_SC_FG_CR_STINGER", true);
			sample_SC_ButtonPress						= GetPhantomSample("SND_SC_ButtonPress", true);
			sample_SC_ButtonPress_Intro					= GetPhantomSample("SND_SC_ButtonPress_Intro", true);
			sample_SC_ButtonPress_Loop					= GetPhantomSample("SND_SC_ButtonPress_Loop", true);
			sample_SC_Wait_Loop							= GetPhantomSample("SND_SC_WaitLoop", true);
			sample_SC_Wheel_Hit							= GetPhantomSample("SND_SC_WheelHit", true);
			sample_SC_WildSparkle						= GetPhantomSample("SND_SC_WildSparkle", true);
			sample_Slice_to_Multiplierwheel_Roll_Up		= GetPhantomSample("SND_Slice_to_Multiplierwheel_Roll_Up", true);
			
			// Five slots, each filled by its own call on the same key.
			samples_Stacked_Wilds_Woosh_Only = new PhantomSample[5];
			
			for(i = 0; i < 5; i++)
			{
				samples_Stacked_Wilds_Woosh_Only[i] = GetPhantomSample("SND_Stacked_Wilds_Woosh_Only", true);
			}
			
			// Two slots, each filled by its own call on the same key.
			samples_Stacked_Wild_Hit_Only = new PhantomSample[2];
			samples_Stacked_Wild_Hit_Only[0] = GetPhantomSample("SND_Stacked_Wild_Hit_Only", true);
			samples_Stacked_Wild_Hit_Only[1] = GetPhantomSample("SND_Stacked_Wild_Hit_Only", true);
			
			sample_Wheel_Tick_Single_Hit				=  GetPhantomSample("SND_Wheel_Tick_Single_Hit", true);
			sample_Wheel_Touch_Screen					=  GetPhantomSample("SND_Wheel_Touch_Screen", true);
			sample_Wheel_Wait_Loop						=  GetPhantomSample("SND_Wheel_Wait_Loop", true);
			sample_Win_Celebration_Big					=  GetPhantomSample("SND_Win_Celebration_Big", true);
			sample_Wheel_Rise12_sec						= GetPhantomSample("SND_Wheel_Rise12_sec", true);
			
			// Tile map names in the same symbol index order as the composition names; unlike that
			// table, every one of the 19 entries has a name, so every symbol gets a tile map.
			string[] symbolSprites =
			{
				"Sym_Wild",
				"Sym_A",
				"Sym_B",
				"Sym_C",
				"Sym_D",
				"Sym_E",
				"Sym_F",
				"Sym_G",
				"Sym_H",
				"Sym_I",
				"Sym_J",
				"Sym_Jackpot",
				"Sym_Bns",
				"Sym_MStack_Wild",
				"Sym_MStack_WildJackpot",
				"Sym_MStack_WildBns",
				
				"Sym_MW_DWild",
				"Sym_MW_DWildJackpot",
				"Sym_MW_DWildBns"
			};
			
			// Fills every slot of _animTileMaps_Symbols, which CreateSymbol reads by index.
			for(i = 0; i < 19; i++)
			{
				_animTileMaps_Symbols[i] = CreateAnimatingTileMap(symbolSprites[i]);
			}
			
			// Type 3 creates a movie sprite, starts it and adds it to spriteMovies_All.
			spriteMovie_MoonWalkWilds = CreateSprite("MJKingOfPop_MoonWalkWild", 3, ptReelAreaCenter);
			spriteMovie_BadWilds =  CreateSprite("MJKingOfPop_WildStackIntro", 3, ptReelAreaCenter);
			
			// Only three sprites are created for five slots; slot 3 takes the "WildRight" clip and
			// the rest reuse slots 0 and 1.
			spriteMovies_SC_Wilds = new PhantomSprite[5];
			spriteMovies_SC_Wilds[0] = CreateSprite("MJKingOfPop_SmoothCriminal_WildLeft", 3, ptReelAreaCenter, .75f);
			spriteMovies_SC_Wilds[1] = CreateSprite("MJKingOfPop_SmoothCriminal_WildMid", 3, ptReelAreaCenter, .75f);
			spriteMovies_SC_Wilds[2] = spriteMovies_SC_Wilds[0];
			spriteMovies_SC_Wilds[3] = CreateSprite("MJKingOfPop_SmoothCriminal_WildRight", 3, ptReelAreaCenter, .75f);
			spriteMovies_SC_Wilds[4] = spriteMovies_SC_Wilds[1];
			
			// Both intro movies use the default fade level of 0.
			spriteMovie_BT_Intro =  CreateSprite("MJKingOfPop_BeatIt_Intro", 3, ptReelAreaCenter);
			spriteMovie_SC_Intro =  CreateSprite("MJKingOfPop_SmoothCriminal_Intro", 3, ptReelAreaCenter);
			
			spriteMovie_BT_Wild_Intro = CreateSprite("MJKingOfPop_BeatIt_WildReveal_Intro", 3, ptReelAreaCenter);
			// Five separate sprites, unlike the SC array, so flipping one does not affect another.
			spriteMovies_BT_Wilds = new PhantomSprite[5];
			spriteMovies_BT_Wilds[0] = CreateSprite("MJKingOfPop_BeatIt_WildReveal_01", 3, ptReelAreaCenter);
			spriteMovies_BT_Wilds[1] = CreateSprite("MJKingOfPop_BeatIt_WildReveal_02", 3, ptReelAreaCenter);
			spriteMovies_BT_Wilds[2] = CreateSprite("MJKingOfPop_BeatIt_WildReveal_03", 3, ptReelAreaCenter);
			spriteMovies_BT_Wilds[3] = CreateSprite("MJKingOfPop_BeatIt_WildReveal_02", 3, ptReelAreaCenter);
			// The negative X scale mirrors slot 3, giving a flipped version of the clip in slot 1.
			spriteMovies_BT_Wilds[3].SetXScale(-1);
			spriteMovies_BT_Wilds[4] = CreateSprite("MJKingOfPop_BeatIt_WildReveal_03", 3, ptReelAreaCenter);
			spriteMovies_BT_Wilds[4].SetXScale(-1);

		}

		/// <summary>
		/// Adds the "_AECompData" suffix and fetches the wrapped asset, for example "Wheel" becomes
		/// "Wheel_AECompData".
		/// </summary>
		public AnimatingAEComposition GetAeComposition(string uniqueIdentifier)
		{
			return GetWrappedAsset<AnimatingAEComposition>(uniqueIdentifier + _string_AEComp);
		}

		/// <summary>
		/// Fetches count samples named tag plus a number starting at 1.
		/// </summary>
		private PhantomSample[] CreatePhantomSamples(string tag, int count)
		{
			PhantomSample[] rs = new PhantomSample[count];
			int i = 0;
			while(i < count)
			{
				// The increment runs before the key is built but after the index rs[i] is chosen,
				// so with tag "SND_BG_ANT_" and count 3 it stores SND_BG_ANT_1 at 0, SND_BG_ANT_2
				// at 1 and SND_BG_ANT_3 at 2, ending with i equal to count.
				rs[i] = GetPhantomSample(tag + (i += 1).ToString(), true);
			}
			
			return rs;
		}

		/// <summary>
		/// Wraps a single named tile map; the second tile map is null and the remaining arguments
		/// are zero or false.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMap(string baseAssetName)
		{
			return new AnimatingTileMap(GetPhantomTileMap(new string[]{baseAssetName}), (PhantomTileMap)null, 0, 0, 0, 0, false, 0, 0, 0);
		}
		
		
		/// <summary>
		/// Creates a particle sprite from sAttachLayer and puts it into layer iLayer of the given
		/// composition, then sets whether its attached layers animate together. The new sprite is
		/// also tracked by CreateSprite, so Unload releases it.
		/// </summary>
		public PhantomSprite AttachEFX(AnimatingAEComposition aeComp_AttachTo, int iLayer, string sAttachLayer,
		                               bool bLayersAnimateSimultaneously = true, bool bActivateFullOffset = true,
		                               bool bCloneInsteadOfReplace = false)
		{
			// Type 1 gives a particle sprite at the default point with fade 1; bLoops keeps its
			// default of false, so attached effects do not loop.
			PhantomSprite newPhantomSprite = CreateSprite (sAttachLayer, 1, new PhantomPoint(), 1, bActivateFullOffset);
			// The flag decides whether the composition clones the sprite or replaces the layer
			// with it directly.
			aeComp_AttachTo.ReplaceLayerWithPhantomSprite(iLayer, newPhantomSprite, bCloneInsteadOfReplace);
			aeComp_AttachTo.SetAttachedLayersToAnimateSimultaneously(bLayersAnimateSimultaneously);
			return newPhantomSprite;
		}

		/// <summary>
		/// Combines the symbol index, its tile map and the given size; the index must be in 0 to
		/// 18.
		/// </summary>
		private HydraSymbol CreateSymbol(int iSymbolIndex, float fWidth, float fHeight)
		{
			return new HydraSymbol(iSymbolIndex, _animTileMaps_Symbols[iSymbolIndex], fWidth, fHeight);
		}

		/// <summary>
		/// Builds one symbol for each of the 19 indexes, sized by Coords.GetRect(7). aeComp_PayBox
		/// and both symbol arrays must already be set by InitializeAssets, and the compositions
		/// changed here are the shared ones in aeComps_Symbols, not copies.
		/// </summary>
		public HydraSymbol[] CreateSymbolList(int iReelSetID)
		{
			int i = 0;
			HydraSymbol symbol;
			HydraSymbol[] symbolList = new HydraSymbol[19];

			// Every symbol in the list gets the same width and height from this rectangle.
			PhantomRect symbolRect = Coords.GetRect(7);

			for(; i < 19; ++i)
			{
				symbol = CreateSymbol(i, symbolRect.w, symbolRect.h);
				symbol.SetRenderBehavior(true, false);

				// Only the indexes with a composition get particle layers and an animation
				// duration; indexes 5 to 10 keep the symbol's own default.
				if(aeComps_Symbols[i] != null)
				{
					// Particles are attached before the duration is read, so the value read comes
					// from the composition after its layers were changed.
					SetupSymbolParticles(aeComps_Symbols[i], i);
					symbol.SetAnimationDuration(aeComps_Symbols[i].GetAnimationDuration());
				}

				symbolList[i] = symbol;
			}

			return symbolList;
		}

		/// <summary>
		/// Adds particle layers, and for some symbols a payline box, to the composition of symbol
		/// index symEnum. Every index with a non-null composition has a case here; the null indexes
		/// 5 to 10 never reach the switch.
		/// </summary>
		private void SetupSymbolParticles(AnimatingAEComposition aeComp, int symEnum)
		{
			// The flag is set on entry; AttachEFX sets it again with true on every call below.
			aeComp.SetAttachedLayersToAnimateSimultaneously(true);
			
			switch(symEnum)
			{
			// The numbers in each AttachEFX call are layer indexes inside that symbol's
			// composition, so one changed composition layout needs its case updated to match.
			case 0:
				AttachEFX(aeComp, 16, "SymWild", true, false, true);
				AttachEFX(aeComp, 1, "SymWildBkg", true, false, true);
				break;
			case 1:
				AttachEFX(aeComp, 3, "SymA", true, false, true);
				AttachEFX(aeComp, 1, "SymABkg", true, false, true);
				break;
			case 2:
				AttachEFX(aeComp, 1, "SymB", true, false, true);
				break;
			case 3:
				AttachEFX(aeComp, 1, "SymC", true, false, true);
				break;
			case 4:
				AttachEFX(aeComp, 3, "SymD", true, false, true);
				AttachEFX(aeComp, 1, "SymDBkg", true, false, true);
				break;
			// Cases are matched by value, so 12 being placed before 11 does not change which code
			// runs.
			case 12:
				AttachEFX(aeComp, 6, "SymBnsBkg", true, false, true);
				AttachEFX(aeComp, 12, "SymBnsFrame", true, false, true);
				break;
			case 11:
				// Layer 5 is replaced with a sprite built from a fresh clone of aeComp_PayBox, so
				// every symbol gets its own box instance.
				aeComp.ReplaceLayerWithPhantomSprite(5, PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_PayBox.Clone() as AnimatingAEComposition, new PhantomPoint(), 1), true);
				AttachEFX(aeComp, 6, "Jackpot", true, false, true);
				break;
			case 13:
				aeComp.ReplaceLayerWithPhantomSprite(2, PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_PayBox.Clone() as AnimatingAEComposition, new PhantomPoint(), 1), true);
				AttachEFX(aeComp, 7, "WildText", true, false, true);
				break;
			case 14:
			// Indexes 14 and 15 share one setup.
			case 15:
				aeComp.ReplaceLayerWithPhantomSprite(2, PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_PayBox.Clone() as AnimatingAEComposition, new PhantomPoint(), 1), true);
				AttachEFX(aeComp, 12, "WildText", true, false, true);
				AttachEFX(aeComp, 7, "WildSparkles", true, false, true);
				break;
			case 16:
				AttachEFX(aeComp, 15, "SymWild", true, false, true);
				AttachEFX(aeComp, 2, "SymWildBkg", true, false, true);
				break;
			// Indexes 17 and 18 put the payline box in different layers (9 and 10) but attach the
			// same effects at 15 and 20.
			case 18:
				aeComp.ReplaceLayerWithPhantomSprite(10, PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_PayBox.Clone() as AnimatingAEComposition, new PhantomPoint(), 1), true);
				AttachEFX(aeComp, 15, "WildSparkles", true, false, true);
				AttachEFX(aeComp, 20, "WildText", true, false, true);
				break;
			case 17:
				aeComp.ReplaceLayerWithPhantomSprite(9, PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_PayBox.Clone() as AnimatingAEComposition, new PhantomPoint(), 1), true);
				AttachEFX(aeComp, 15, "WildSparkles", true, false, true);
				AttachEFX(aeComp, 20, "WildText", true, false, true);
				break;
			}
		}

		/// <summary>
		/// Builds a sprite by iAssetType: 0 is a cloned composition, 1 a cloned particle system, 2
		/// a texture, 3 a movie. Any other type returns null without tracking; the others are
		/// recorded under assetName for NullSprites.
		/// </summary>
		public PhantomSprite CreateSprite(string assetName, int iAssetType, PhantomPoint midPoint = new PhantomPoint(), float fadeLevel = 0, bool bActivateFullOffset = true, bool bLoops = false)
		{
			PhantomSprite phantomSprite = null;
			switch(iAssetType)
			{
			// Cloning keeps the registered composition unchanged, so several sprites from one name
			// do not share its state.
			case 0:
				phantomSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition (assetName).Clone () as AnimatingAEComposition, midPoint, fadeLevel);
				break;
			case 1:
				// The particle system is cloned before SetLoops, so the loop flag applies to this
				// sprite's copy only.
				NewPhantomParticleSystem nPS = GetNewParticleSystem (assetName).Clone ();
				nPS.SetLoops (bLoops);
				phantomSprite = PhantomSpriteFactory.CreateParticleSprite (nPS, midPoint, fadeLevel, bActivateFullOffset, true);
				break;
			case 2:
				phantomSprite = PhantomSpriteFactory.CreateTextureSprite (GetPhantomTextureFromJSON(assetName), midPoint, fadeLevel);
				break;
			case 3:
				// Movie sprites load assetName with the ".ogv" extension; each one is scaled by 2
				// and started as soon as it is made.
				phantomSprite = PhantomSpriteFactory.CreateMovieSprite(assetName, midPoint, fadeLevel, 2048, 1152, 16, 1, ".ogv");
				phantomSprite.SetScale(2);
				phantomSprite.StartAnimation();
				// Only movie sprites are added here, in addition to the dictionary entry below.
				spriteMovies_All.Add(phantomSprite);
				break;
			// Returning here skips the tracking step, so an unknown type leaves nothing to
			// release.
			default:
				return null;
			}

			// The list is created on first use of a name; later sprites with that name, such as
			// the second "MJKingOfPop_BeatIt_WildReveal_02", are appended to it.
			if(!_sprites_TrackedSprites.ContainsKey(assetName))
			{
				_sprites_TrackedSprites.Add(assetName, new List<PhantomSprite>());
			}

			_sprites_TrackedSprites[assetName].Add(phantomSprite);

			return phantomSprite;
		}

		/// <summary>
		/// Makes a font sprite with an empty string and keeps it in _sprites_TrackedFonts, a list
		/// separate from the name-keyed dictionary.
		/// </summary>
		private PhantomSprite CreateSpriteFontTracked(PhantomFont font, PhantomPoint midPoint = new PhantomPoint())
		{
			PhantomSprite phantomSprite = PhantomSpriteFactory.CreateFontSprite(font, midPoint, 1, "", 1);
			_sprites_TrackedFonts.Add(phantomSprite);
			return phantomSprite;
		}
	}
	
}
