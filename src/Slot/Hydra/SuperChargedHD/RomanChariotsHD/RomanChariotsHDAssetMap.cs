/*
 * Describes and then binds every asset the Roman Chariots HD slot uses. InitAssetConfigs registers
 * one bundle config that lists the JSON texture files, the payline, coordinate and math text, the
 * After Effects compositions and six audio clips. InitializeAssets later looks each one up by the
 * same key and stores it in a public field for the game to read. Both overrides call the base
 * version first. SetupAEComps and SetupSymbols can only find names that InitAssetConfigs and
 * AddAECompsToConfig registered. Symbol tile maps are indexed by the constants in
 * RomanChariotsHDSlotEnums.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
  public class RomanChariotsHDAssetMap : AssetMap
    {
		#region Efficient Textures
		/// <summary>
		/// Indexed by the RomanChariotsHDSlotEnums symbol constants, so slot 0 is the wild and slot
		/// 14 the bonus; built by SetupSymbols.
		/// </summary>
		public AnimatingTileMap[] symbols_Main;	//Main symbols tilemap
		public AnimatingTileMap[] symbols_Mini;	//Mini symbols tilemap
		/// <summary>
		/// Each channel is a 0 to 255 value divided by 255 to fit the 0 to 1 range, with full
		/// alpha.
		/// </summary>
		public PhantomColor _BG_COLOR_GREEN = new PhantomColor(38f/255f, 169f/255f, 78f/255f, 1.0f);
		public PhantomColor _BG_COLOR_RED = new PhantomColor(255f/255f, 95f/255f, 39f/255f, 1.0f);
			
		//Textures.
		public PhantomTexture[] pTexture_LockScreens = new PhantomTexture[3];		//Help screen/instructional kills screen.
		public PhantomTexture pTexture_CreditsWon;									//Win overlay.
		#endregion

        #region AeComps
        public AnimatingAEComposition pAEComp_Background;		//Bkg_XX_AECompData
		public AnimatingAEComposition pAEComp_GreenTrumpet;		//Sym_XX_Spin_AECompData
		public AnimatingAEComposition pAEComp_RedTrumpet;		//Sym_BG_Kill_AECompData
		public AnimatingAEComposition pAEComp_KillReelSet;		//Overlay_KillReelset_AECompData
		public AnimatingAEComposition pAEComp_Wild;				//Sym_XX_Wild_AECompData
		public AnimatingAEComposition pAEComp_MiniWild;			//SymMini_XX_Wild_AECompData
		public AnimatingAEComposition pAEComp_Bonus;			//Sym_XX_BonusTrigger_AECompData
		public AnimatingAEComposition pAEComp_HitBonus;			//Sym_XX_BonusHit_AECompData
		public AnimatingAEComposition pAEComp_PressToStart;
		public AnimatingAEComposition pAEComp_Retrigger;
        #endregion

        #region Audio
		public PhantomSample pSample_Roman_Chariots_Bonus_Intro2 =  new PhantomSample();
		public PhantomSample pSample_Roman_Chariots_Bonus2 = new PhantomSample();
		public PhantomSample pSample_Roman_Chariots_Kill_Symbol_SFX= new PhantomSample();
		public PhantomSample pSample_Roman_Chariots_Spin_Symbol_SFX= new PhantomSample();
		public PhantomSample pSample_Roman_Chariots_Spin_Symbol_With_Multiplier= new PhantomSample();
		public PhantomSample pSample_RC_SLOT_INTRO= new PhantomSample();
        #endregion

        public RomanChariotsHDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Only registers what to load; InitializeAssets reads each asset back by key, so every key
        /// retrieved there must also be added here.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig config = new AssetConfig("RomanChariotsHD.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha");
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha");
            config.AddFileToLoad(new AssetData("PaylineConfiguration_20_Lines_5x3_RomanChariots", AssetType.Text));

            // Compositions are queued before the audio, and each one is wrapped with the view size
            // so it loads as an AnimatingAEComposition.
            AddAECompsToConfig(config);

            // The first argument is the key GetPhantomSample uses, with an SND_ prefix, and the
            // second is the clip name.
            config.AddFileToLoad(new AssetData("SND_Roman_Chariots_Bonus_Intro2", "Roman_Chariots_Bonus_Intro2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Roman_Chariots_Bonus2", "Roman_Chariots_Bonus2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Roman_Chariots_Kill_Symbol_SFX", "Roman_Chariots_Kill_Symbol_SFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Roman_Chariots_Spin_Symbol_SFX", "Roman_Chariots_Spin_Symbol_SFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Roman_Chariots_Spin_Symbol_With_Multiplier", "Roman_Chariots_Spin_Symbol_With_Multiplier", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_RC_SLOT_INTRO", "RC_SLOT_INTRO", AssetType.Audio));

            // Read back by GetCoordLoader and GetMathLoader at the end of InitializeAssets.
            config.AddFileToLoad(new AssetData("RomanChariotsCoords", AssetType.Text));
            config.AddFileToLoad(new AssetData("RomanChariots96Percent", AssetType.Text));
            assetConfigs.Add(config);
        }

        /// <summary>
        /// Reads each asset into its field by the keys registered in InitAssetConfigs, after
        /// base.InitializeAssets has run.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            SetupAEComps();
			SetupSymbols();

			//Help screens
			pTexture_LockScreens[0] = GetPhantomTextureFromJSON("Info_GameA");
			// Indices 0 to 2 hold Info_GameA to Info_GameC in that order, which fills the fixed
			// three-slot array.
			pTexture_LockScreens[1] = GetPhantomTextureFromJSON("Info_GameB");
			pTexture_LockScreens[2] = GetPhantomTextureFromJSON("Info_GameC");

            pTexture_CreditsWon = GetPhantomTextureFromJSON("Overlay_CreditsWon");

            // Each sample field is replaced by the loaded clip found under its SND_ key.
            pSample_Roman_Chariots_Bonus_Intro2 = GetPhantomSample("SND_Roman_Chariots_Bonus_Intro2");
			pSample_Roman_Chariots_Bonus2 = GetPhantomSample("SND_Roman_Chariots_Bonus2");
			pSample_Roman_Chariots_Kill_Symbol_SFX = GetPhantomSample("SND_Roman_Chariots_Kill_Symbol_SFX");
			pSample_Roman_Chariots_Spin_Symbol_SFX = GetPhantomSample("SND_Roman_Chariots_Spin_Symbol_SFX");
			pSample_Roman_Chariots_Spin_Symbol_With_Multiplier = GetPhantomSample("SND_Roman_Chariots_Spin_Symbol_With_Multiplier");
			pSample_RC_SLOT_INTRO = GetPhantomSample("SND_RC_SLOT_INTRO");

            // Sets the base class's assetMapCoordLoader from the coordinates text and keeps the 96
            // percent math table in pMath_96Percent.
            assetMapCoordLoader = GetCoordLoader("RomanChariotsCoords");
            pMath_96Percent = GetMathLoader("RomanChariots96Percent");
        }

        public MathLoader pMath_96Percent;

        #region OtherMethods
        /// <summary>
        /// Each name here must also appear in the AddAECompsToConfig list, which queues it for
        /// loading.
        /// </summary>
        private void SetupAEComps()
        {
            pAEComp_Background = GetAeComposition("Bkg_XX_AECompData");
            pAEComp_GreenTrumpet = GetAeComposition("Sym_XX_Spin_AECompData");
            pAEComp_RedTrumpet = GetAeComposition("Sym_BG_Kill_AECompData");
            pAEComp_KillReelSet = GetAeComposition("Overlay_KillReelset_AECompData");
			pAEComp_KillReelSet = GetAeComposition ("Overlay_KillReelset_AECompData");			
			pAEComp_PressToStart = GetAeComposition ("Overlay_FS_PressToStart_AECompData");
			pAEComp_Retrigger = GetAeComposition ("Overlay_Retrigger_AECompData");
            pAEComp_Wild = GetAeComposition("Sym_XX_Wild_AECompData");
			pAEComp_MiniWild = GetAeComposition("SymMini_XX_Wild_AECompData");
            pAEComp_Bonus = GetAeComposition("Sym_XX_BonusTrigger_AECompData");
			pAEComp_HitBonus = GetAeComposition("Sym_XX_BonusHit_AECompData");
        }

        private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Ten composition names, the same set that SetupAEComps binds.
            string[] aeComps = {"Bkg_XX_AECompData", "Overlay_FS_PressToStart_AECompData", "Overlay_KillReelset_AECompData",
                "Overlay_Retrigger_AECompData", "Sym_BG_Kill_AECompData","Sym_XX_BonusHit_AECompData",  "Sym_XX_BonusTrigger_AECompData",
                "Sym_XX_Spin_AECompData", "Sym_XX_Wild_AECompData","SymMini_XX_Wild_AECompData"
            };

            for (int i = 0; i < aeComps.Length; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(aeComps[i], typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }
        }

		/// <summary>
		/// Builds one shared tile map for each symbol size and wraps it in one AnimatingTileMap per
		/// symbol, passing the symbol index i.
		/// </summary>
		private void SetupSymbols()
		{
			//Frame names for joining in a tile map for main and mini symbol
			string[] sMainSymbolKeys = new[] {"Sym_XX_Wild", "Sym_XX_Woman", "Sym_XX_Man", "Sym_XX_Helmet", "Sym_XX_Urn", "Sym_XX_Wheat", "Sym_XX_Grapes", "Sym_XX_Ace", "Sym_XX_King", "Sym_XX_Queen", "Sym_XX_Jack", "Sym_XX_10", "Sym_XX_GreenTrumpet", "Sym_BG_KillHorn", "Sym_XX_Bonus" }; 
			// Both key lists follow the symbol constants in RomanChariotsHDSlotEnums, so position
			// 12 of the main list is the green trumpet, 13 the kill horn and 14 the bonus; the
			// mini list stops at the ten, index 11.
			string[] sMiniSymbolKeys = new[] {"SymMini_XX_Wild", "SymMini_XX_Woman", "SymMini_XX_Man", "SymMini_XX_Helmet", "SymMini_XX_Urn", "SymMini_XX_Wheat", "SymMini_XX_Grapes", "SymMini_XX_Ace", "SymMini_XX_King", "SymMini_XX_Queen", "SymMini_XX_Jack", "SymMini_XX_10" };


			//Tile map for main and mini symbol
			PhantomTileMap mainSymbolTileMap = GetPhantomTileMap(sMainSymbolKeys);
			PhantomTileMap miniSymbolTileMap = GetPhantomTileMap(sMiniSymbolKeys);

			//Main symbol Tile map
			symbols_Main = new AnimatingTileMap[RomanChariotsHDSlotEnums.SYMBOL_COUNT];
			// Both arrays get SYMBOL_COUNT (15) slots, but the mini loop fills only
			// SYMBOL_MINI_COUNT (12), so mini entries 12 to 14 stay null.
			symbols_Mini = new AnimatingTileMap[RomanChariotsHDSlotEnums.SYMBOL_COUNT];
			for(int i = 0; i < RomanChariotsHDSlotEnums.SYMBOL_COUNT; i++)
			{
				symbols_Main[i] = new AnimatingTileMap(mainSymbolTileMap, null, i);
			}
				
			//Mini Symbol Tile map
			for (int i = 0; i < RomanChariotsHDSlotEnums.SYMBOL_MINI_COUNT; i++)
			{
				symbols_Mini[i] = new AnimatingTileMap(miniSymbolTileMap, null, i);
			}
		}
        #endregion
    }
}
