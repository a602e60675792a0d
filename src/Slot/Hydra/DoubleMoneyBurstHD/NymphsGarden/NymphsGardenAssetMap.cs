/*
 * Lists the Nymphs Garden bundle's contents, then turns the loaded items into typed fields for the
 * game. InitAssetConfigs builds one AssetConfig of JSON atlases, coordinate and math text,
 * particle systems and audio. InitializeAssets later fetches each item by the same key, so every
 * key built in a loop in one method must be rebuilt the same way in the other. Symbol names are
 * grouped into tile maps, which are then split into per-symbol AnimatingTileMap entries at fixed
 * index ranges of the main and free-spin arrays. Many particle keys share one source asset, which
 * gives a separate object for each index.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	public class NymphsGardenAssetMap : AssetMap
	{
		#region asset holders

        /// <summary>
        /// Both loaders are built in InitializeAssets from text assets registered by name in
        /// InitAssetConfigs, so the names must match on both sides.
        /// </summary>
        public CoordLoader pCoords;
        public MathLoader pMath;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_ReelPlateFS;
        /// <summary>
        /// Help-page pieces, one array per page, filled by position: Page1 holds 9, Page2 holds 8,
        /// Page3 and Page4 hold 7 each, and Page5 holds 5.
        /// </summary>
        public PhantomTexture[] pTexture_Page1;
        public PhantomTexture[] pTexture_Page2;
        public PhantomTexture[] pTexture_Page3;
        public PhantomTexture[] pTexture_Page4;
        public PhantomTexture[] pTexture_Page5;
        /// <summary>
        /// Pages 6 to 9 each use one whole texture rather than a set of pieces.
        /// </summary>
        public PhantomTexture pTexture_Page6;
        public PhantomTexture pTexture_Page7;
        public PhantomTexture pTexture_Page8;
        public PhantomTexture pTexture_Page9;
        /// <summary>
        /// Segment textures for stacked symbols; each array's length equals the stack height, and
        /// element 0 is the segment whose name ends in Tall1.
        /// </summary>
        public PhantomTexture[] pTexture_TwoTallB;
        public PhantomTexture[] pTexture_ThreeTallB;
        public PhantomTexture[] pTexture_TwoTallC;
        public PhantomTexture[] pTexture_ThreeTallC;
        public PhantomTexture[] pTexture_TwoTallWild;
        public PhantomTexture[] pTexture_ThreeTallWild;
        public PhantomTexture pTexture_FreeSpinBonus;
        public PhantomTexture pTexture_Logo;
        public PhantomTexture pTexture_TORVOVANLogo;
        public PhantomTexture pTexture_WinLinesBlurb;
        public PhantomTexture pTexture_WildFeature;
        public PhantomTexture pTexture_ReelLayout;
        public PhantomTexture pTexture_WinLines;
        public PhantomTexture pTexture_PayTable;
        public PhantomTexture pTexture_Contd;    
        public PhantomTexture pTexture_HelpPageBackground;        
        /// <summary>
        /// Per-symbol animating tile maps indexed by symbol slot. InitializeAssets fills the
        /// free-spin array at all 52 indices but fills the main array only at 0-13 and 36-45, so
        /// main indices 14-35 stay null.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Main;
        public AnimatingTileMap[] pAnimTileMap_Free;
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_BigTopStaticSymbols;
        public PhantomTileMap pTileMap_BigBotStaticSymbols;
        /// <summary>
        /// These are private and are read only inside InitializeAssets, where they become the
        /// sources of the AnimatingTileMap entries.
        /// </summary>
        private PhantomTileMap pTileMap_TallStaticSymbols;
        private PhantomTileMap pTileMap_MainStaticSymbolsFS;
        private PhantomTileMap pTileMap_BigTopStaticSymbolsFS;
        private PhantomTileMap pTileMap_BigBotStaticSymbolsFS;
        private PhantomTileMap pTileMap_TallStaticSymbolsFS;
        private PhantomTileMap pTileMap_TallWildSymbolsFS;
        public PhantomTileMap pTileMap_InfoText;
        public NewPhantomParticleSystem[] pParticleSystem_2xTrees;
        public NewPhantomParticleSystem[] pParticleSystem_3xTrees;
        public NewPhantomParticleSystem[] pParticleSystem_2xNymphs;
        public NewPhantomParticleSystem[] pParticleSystem_3xNymphs;
        public NewPhantomParticleSystem pParticleSystem_AnticipationLayerFullReel;
        /// <summary>
        /// Jagged array of 2 rows by 5 columns, with one particle object per pair, each keyed by
        /// appending the row and column digits to the source name.
        /// </summary>
        public NewPhantomParticleSystem[][] pParticleSystem_AnticipationFrameSingleSymbol;
        public NewPhantomParticleSystem pParticleSystem_BaseReelplateAnim;
        public NewPhantomParticleSystem pParticleSystem_FSReelplateAnim;
        public NewPhantomParticleSystem pParticleSystem_Retrigger;
        public PhantomSample pSample_AmbientBaseGame;
        public PhantomSample pSample_Respin;
        public PhantomSample pSample_IntroMusic;
        public PhantomSample pSample_WildRampUp;
        public PhantomSample pSample_BonusTrigger1;
        public PhantomSample pSample_BonusTrigger2;
        public PhantomSample pSample_BonusTrigger3;
        public PhantomSample pSample_ExpandingWildTrees;
        public PhantomSample pSample_CymbalRoll;
        public PhantomSample pSample_ClassicBigWin;
        public PhantomSample pSample_BangUpSparkleStinger;
        public PhantomSample pSample_BangUpSparkle;        
        public PhantomSample pSample_FreeSpinMusic;
        /// <summary>
        /// Each of these tree arrays holds three separately loaded objects, and index 0-2 matches
        /// the digit appended to the object's key.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystem_1xTreesFS;
        public NewPhantomParticleSystem[] pParticleSystem_2xTreesFS;
        public NewPhantomParticleSystem[] pParticleSystem_3xTreesFS;
        public NewPhantomParticleSystem[] pParticleSystem_2xTreesHitFS;
        public NewPhantomParticleSystem[] pParticleSystem_3xTreesHitFS;
        public NewPhantomParticleSystem[] pParticleSystem_BonusHit;
        /// <summary>
        /// Has five slots, but only indices 2-4 are filled; slots 0 and 1 stay null.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystem_BonusAnim;
        /// <summary>
        /// A 5 by 7 jagged array of separately loaded Wild particle objects, 35 in all.
        /// </summary>
        public NewPhantomParticleSystem[][] pParticleSystem_WildAnim;
        /// <summary>
        /// Holds the three bonus-trigger samples again, in the order 1, 2, 3 at indices 0-2, so a
        /// caller can pick one by index instead of by field.
        /// </summary>
        public PhantomSample[] pSamples_BonusTrigger;
        public PhantomTexture pTexture_Continued;
        public PhantomTexture pTexture_FSInfoText;

		#endregion
	
		/// <summary>
		/// Only forwards the atlas to AssetMap; all of this class's own asset work is in the two
		/// overrides below.
		/// </summary>
		public NymphsGardenAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		/// <summary>
		/// Registers every file the bundle must supply before InitializeAssets reads them; the base
		/// call runs first, then one more config is appended.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

            // One config covers the whole game; every later file is added to this object, and the
            // object joins assetConfigs only at the end.
            AssetConfig NymphsGardenCFG = new AssetConfig("NymphsGarden.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(NymphsGardenCFG, "NonAlpha", 4);
            AssetMapHelper.AddJsonFilesToAssetConfig(NymphsGardenCFG, "AlphaAssets", 1);
            // Text assets that InitializeAssets later opens with GetCoordLoader and GetMathLoader
            // under these exact names.
            NymphsGardenCFG.AddFileToLoad(new AssetData("NymphsGardenUnityHDCoords", AssetType.Text));
            NymphsGardenCFG.AddFileToLoad(new AssetData("NymphsGarden96", AssetType.Text));

            // Registers nine particle kinds three times each, with keys ending in 0, 1 or 2 (for
            // example "2xTrees0" to "2xTrees2"); all three copies of a kind come from one source
            // asset. The tree loop in InitializeAssets rebuilds the same 27 keys.
            for( int i = 0; i < 3; i++ )
            {
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("2xTrees" + i, "AppleTree2Tall2X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("3xTrees" + i, "AppleTree3Tall3X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("2xNymphs" + i, "Nymphs2High_2X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("3xNymphs" + i, "Nymphs3High_3X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("1xTreesFS" + i, "AppleTree1TallToWild", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("2xTreesFS" + i, "2High_Wild_2X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("3xTreesFS" + i, "3High_Wild_3X", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("2xTreesFS_Hit" + i, "2High_Wild_2X_hit", typeof(NewPhantomParticleSystem)));
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("3xTreesFS_Hit" + i, "3High_Wild_3X_hit", typeof(NewPhantomParticleSystem)));
            }

            // Registers BonusHit0 to BonusHit4, but registers BonusAnim only when i is 2, 3 or 4,
            // so just three BonusAnim keys exist; InitializeAssets applies the same i >= 2 test
            // when fetching them.
            for(int i = 0; i < 5; i++)
            {
                NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("BonusHit" + i, "BonusHit", typeof(NewPhantomParticleSystem)));

                if( i >= 2 )
                {
                   NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("BonusAnim" + i, "BonusAnim", typeof(NewPhantomParticleSystem)));
                }
            }
                   
            // Each of these four effects is needed once, so its key is the same as its source
            // name.
            NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("NymphsAnticipationFrameFullReel", "NymphsAnticipationFrameFullReel", typeof(NewPhantomParticleSystem)));
            NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("FSRetrigger", "FSRetrigger", typeof(NewPhantomParticleSystem)));
            NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("BaseReelplateAnimLoop", "BaseReelplateAnimLoop", typeof(NewPhantomParticleSystem)));
            NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("FS_ReelplateAnimLoop", "FS_ReelplateAnimLoop", typeof(NewPhantomParticleSystem)));

            // The key is the name plus i and j joined with no separator; for example, i = 1 and j
            // = 4 give "NymphsAnticipationFrameSingleSymbol14". Keys stay unique only while both
            // indices are single digits, which holds for 2 by 5.
            for(int i = 0; i < 2; i++)
            {
                for(int j = 0; j < 5; j++)
                {
                    NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("NymphsAnticipationFrameSingleSymbol" + i + j, "NymphsAnticipationFrameSingleSymbol", typeof(NewPhantomParticleSystem)));
                }
            }
            
            // Uses the same scheme for 35 Wild keys, "Wild00" to "Wild46"; with i below 5 and j
            // below 7, every pair gives a distinct two-digit suffix.
            for(int i = 0; i < 5; i++)
            {
                for( int j = 0; j < 7; j++ )
                {
                    NymphsGardenCFG.AddFileToLoad(new WrappedAssetData("Wild" + i + j, "Wild", typeof(NewPhantomParticleSystem)));
                }
            }
            
            // Each audio entry uses the same string as its key and its file name, and
            // GetPhantomSample later asks for that key.
            NymphsGardenCFG.AddFileToLoad(new AssetData("NymphsGardenBasegameAmbienceREV", "NymphsGardenBasegameAmbienceREV", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("respin3", "respin3", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("NymphsGardenTag", "NymphsGardenTag", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("FD_WILD_RAMPUP", "FD_WILD_RAMPUP", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("FD_BONUS_TRIGGER_3", "FD_BONUS_TRIGGER_3", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("FD_BONUS_TRIGGER_2", "FD_BONUS_TRIGGER_2", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("FD_BONUS_TRIGGER_1", "FD_BONUS_TRIGGER_1", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("Expanding_Wild_3Trees", "Expanding_Wild_3Trees", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("CymbalRoll", "CymbalRoll", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("CLASSIC_BIGWIN", "CLASSIC_BIGWIN", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("BANGUP_SPARKLE_Stinger", "BANGUP_SPARKLE_Stinger", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("BANGUP_SPARKLE", "BANGUP_SPARKLE", AssetType.Audio));
            NymphsGardenCFG.AddFileToLoad(new AssetData("AliceContinuousNorvaTix1_Orchestral_140", "AliceContinuousNorvaTix1_Orchestral_140", AssetType.Audio));

			// Appended only after every file is registered, so the config is complete when it
			// joins the list.
			assetConfigs.Add(NymphsGardenCFG);
		}

		/// <summary>
		/// Builds the typed fields from the loaded items after base initialization has run. It
		/// depends on every key added in InitAssetConfigs, and each tile map must be built before
		/// the AnimatingTileMap loops that read it.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
            
			// The base game and free spins use separate reel plate textures.
			pTexture_ReelPlate = GetPhantomTextureFromJSON("Reelplate");
            pTexture_ReelPlateFS = GetPhantomTextureFromJSON("ReelplateFS");      
            //Pay Lines
            pTexture_Page1 = new PhantomTexture[9];
                // Slots 4 and 5 take Page1Box6 and Page1Box5 in that order, so positions do not
                // follow the box numbers; users of this array index it by position.
                pTexture_Page1[0] = GetPhantomTextureFromJSON("Page1Box1");
                pTexture_Page1[1] = GetPhantomTextureFromJSON("Page1Box2");
                pTexture_Page1[2] = GetPhantomTextureFromJSON("Page1Box3");
                pTexture_Page1[3] = GetPhantomTextureFromJSON("Page1Box4");
                pTexture_Page1[4] = GetPhantomTextureFromJSON("Page1Box6"); 
                pTexture_Page1[5] = GetPhantomTextureFromJSON("Page1Box5");
                pTexture_Page1[6] = GetPhantomTextureFromJSON("Page1and2Line1");
                pTexture_Page1[7] = GetPhantomTextureFromJSON("Page1and2Line2");
                pTexture_Page1[8] = GetPhantomTextureFromJSON("Page1and2Line3");
            pTexture_Page2 = new PhantomTexture[8];
                // Page 2 ends with the same three line textures as Page 1, but at indices 5-7
                // instead of 6-8.
                pTexture_Page2[0] = GetPhantomTextureFromJSON("Page2Box1");
                pTexture_Page2[1] = GetPhantomTextureFromJSON("Page2Box2");
                pTexture_Page2[2] = GetPhantomTextureFromJSON("Page2Box3");
                pTexture_Page2[3] = GetPhantomTextureFromJSON("Page2Box4");
                pTexture_Page2[4] = GetPhantomTextureFromJSON("Page2Box5");
                pTexture_Page2[5] = GetPhantomTextureFromJSON("Page1and2Line1");
                pTexture_Page2[6] = GetPhantomTextureFromJSON("Page1and2Line2");
                pTexture_Page2[7] = GetPhantomTextureFromJSON("Page1and2Line3");

            //Wild rules
            pTexture_Page3 = new PhantomTexture[7];
                // Pages 3 and 4 share Line1, Line3 and both paragraphs, but at different indices;
                // for example, Line3 is at index 2 here and at index 1 on Page 4.
                pTexture_Page3[0] = GetPhantomTextureFromJSON("Page3and4Line1");
                pTexture_Page3[1] = GetPhantomTextureFromJSON("Page3Line2");
                pTexture_Page3[2] = GetPhantomTextureFromJSON("Page3and4Line3");
                pTexture_Page3[3] = GetPhantomTextureFromJSON("Page3and4Paragraph1");            
                pTexture_Page3[4] = GetPhantomTextureFromJSON("Page3and4Paragraph2");   
                pTexture_Page3[5] = GetPhantomTextureFromJSON("Page3Line3");
                pTexture_Page3[6] = GetPhantomTextureFromJSON("Page3Line4");

            //Bonus
            pTexture_Page4 = new PhantomTexture[7];
                pTexture_Page4[0] = GetPhantomTextureFromJSON("Page3and4Line1");
                pTexture_Page4[1] = GetPhantomTextureFromJSON("Page3and4Line3");
                pTexture_Page4[2] = GetPhantomTextureFromJSON("Page3and4Paragraph1");
                pTexture_Page4[3] = GetPhantomTextureFromJSON("Page3and4Paragraph2");
                pTexture_Page4[4] = GetPhantomTextureFromJSON("Page4Line3");
                pTexture_Page4[5] = GetPhantomTextureFromJSON("Page4Line4"); 
                pTexture_Page4[6] = GetPhantomTextureFromJSON("Page4Line5");
            pTexture_Page5 = new PhantomTexture[5];
                pTexture_Page5[0] = GetPhantomTextureFromJSON("Page5Line1");
                pTexture_Page5[1] = GetPhantomTextureFromJSON("Page5Line2");
                pTexture_Page5[2] = GetPhantomTextureFromJSON("Page5Line3");
                pTexture_Page5[3] = GetPhantomTextureFromJSON("Page5Line4");
                pTexture_Page5[4] = GetPhantomTextureFromJSON("Page5Line5");
            // Each of the later pages is a single texture.
            pTexture_Page6 = GetPhantomTextureFromJSON("Page6Winlines");
            pTexture_Page7 = GetPhantomTextureFromJSON("Page7Winlines");
            pTexture_Page8 = GetPhantomTextureFromJSON("Page8Winlines");
            pTexture_Page9 = GetPhantomTextureFromJSON("Page9Winlines");
            pTexture_Continued = GetPhantomTextureFromJSON("Continued");
            pTexture_HelpPageBackground = GetPhantomTextureFromJSON("Background");
            // stacks textures
            pTexture_TwoTallB = new PhantomTexture[2];
                pTexture_TwoTallB[0] = GetPhantomTextureFromJSON("SymbolB2Tall1");
                pTexture_TwoTallB[1] = GetPhantomTextureFromJSON("SymbolB2Tall2");

            pTexture_ThreeTallB = new PhantomTexture[3];
                pTexture_ThreeTallB[0] = GetPhantomTextureFromJSON("SymbolB3Tall1");
                pTexture_ThreeTallB[1] = GetPhantomTextureFromJSON("SymbolB3Tall2");
                pTexture_ThreeTallB[2] = GetPhantomTextureFromJSON("SymbolB3Tall3");

            pTexture_TwoTallC = new PhantomTexture[2];
                pTexture_TwoTallC[0] = GetPhantomTextureFromJSON("SymbolC2Tall1");
                pTexture_TwoTallC[1] = GetPhantomTextureFromJSON("SymbolC2Tall2");

            pTexture_ThreeTallC = new PhantomTexture[3];
                pTexture_ThreeTallC[0] = GetPhantomTextureFromJSON("SymbolC3Tall1");
                pTexture_ThreeTallC[1] = GetPhantomTextureFromJSON("SymbolC3Tall2");
                pTexture_ThreeTallC[2] = GetPhantomTextureFromJSON("SymbolC3Tall3");

            pTexture_TwoTallWild = new PhantomTexture[2];
                pTexture_TwoTallWild[0] = GetPhantomTextureFromJSON("SymbolWild2Tall1");
                pTexture_TwoTallWild[1] = GetPhantomTextureFromJSON("SymbolWild2Tall2");

            pTexture_ThreeTallWild = new PhantomTexture[3];
            pTexture_ThreeTallWild[0] = GetPhantomTextureFromJSON("SymbolWild3Tall1");
            pTexture_ThreeTallWild[1] = GetPhantomTextureFromJSON("SymbolWild3Tall2");
            pTexture_ThreeTallWild[2] = GetPhantomTextureFromJSON("SymbolWild3Tall3");
            // Base-game symbol names. The loops below pass tile indices 0-13, one per entry, so
            // "SymbolB" at 1 and 2 and "SymbolC" at 3 and 4 give each of those symbols two slots,
            // and slot 13 is the bonus symbol.
            string[] basegameJSON =
            {
				"SymbolA",	 
				"SymbolB",	
				"SymbolB",
				"SymbolC",
				"SymbolC",
				"SymbolD",	
				"SymbolE",	
				"SymbolF",	
				"SymbolG",	
				"SymbolH",	
				"SymbolI",	
				"SymbolJ",	
				"SymbolK",	
				"SymbolBonus"
            };

            // Uses the same 14-slot layout as the base-game list, with the FS variants in slots
            // 5-12, so a given slot index names the same symbol role in both arrays.
            string[] freespinJSON =
            {
                "SymbolA",      
                "SymbolB",  
                "SymbolB",
                "SymbolC",
                "SymbolC",
                "SymbolFSD",    
                "SymbolFSE",    
                "SymbolFSF",    
                "SymbolFSG",    
                "SymbolFSH",    
                "SymbolFSI",    
                "SymbolFSJ",    
                "SymbolFSK",    
                "SymbolBonus"
            };

            // Top and bottom halves of 11 jumbo symbols; each list feeds one 11-slot free-spin
            // range by position, so the two lists keep the same letter order.
            string[] jumboTop =
            {
                "SymbolJumboA1",
                "SymbolJumboB1",
                "SymbolJumboC1",
                "SymbolJumboD1",
                "SymbolJumboE1",
                "SymbolJumboF1",
                "SymbolJumboG1",
                "SymbolJumboH1",
                "SymbolJumboI1",
                "SymbolJumboJ1",
                "SymbolJumboK1"
            };

            string[] jumboBot =
            {
                "SymbolJumboA2",
                "SymbolJumboB2",
                "SymbolJumboC2",
                "SymbolJumboD2",
                "SymbolJumboE2",
                "SymbolJumboF2",
                "SymbolJumboG2",
                "SymbolJumboH2",
                "SymbolJumboI2",
                "SymbolJumboJ2",
                "SymbolJumboK2"
            };

            // Ten stack segments, two for each 2-tall symbol and three for each 3-tall symbol,
            // feeding slots 36-45 in both arrays.
            string[] tallJSON =
            {
                "SymbolB2Tall1",
				"SymbolB2Tall2",
				"SymbolB3Tall1",
				"SymbolB3Tall2",
				"SymbolB3Tall3",
				"SymbolC2Tall1",
				"SymbolC2Tall2",
				"SymbolC3Tall1",
				"SymbolC3Tall2",
				"SymbolC3Tall3"
            };

            // Six info text tiles; Infotext_06 is also fetched on its own as pTexture_FSInfoText.
            string[] infoTextJSON =
            {  
				"Infotext_01",
				"Infotext_02",
				"Infotext_03",
				"Infotext_04",
				"Infotext_05",
                "Infotext_06"
            };

            // Six entries for free-spin slots 46-51: five wild stack segments, then SymbolA in
            // slot 51.
            string[] wildTallJSON =
            {
                "SymbolWild2Tall1",
                "SymbolWild2Tall2",
                "SymbolWild3Tall1",
                "SymbolWild3Tall2",
                "SymbolWild3Tall3",
                "SymbolA"
            };          
            
            // The sizes follow the ranges below: 14 symbols + 11 jumbo tops + 11 jumbo bottoms +
            // 10 stack segments = 46, plus 6 wild stack slots = 52 for free spins. The main array
            // also has 46 slots, though its 14-35 range is left unset.
            pAnimTileMap_Main = new AnimatingTileMap[46];
            pAnimTileMap_Free = new AnimatingTileMap[52];

            pTileMap_MainStaticSymbols = GetPhantomTileMap(basegameJSON);
            // tallJSON is built into two separate tile maps, one for each array.
            pTileMap_TallStaticSymbols = GetPhantomTileMap(tallJSON);
            pTileMap_MainStaticSymbolsFS = GetPhantomTileMap(freespinJSON);
            pTileMap_TallStaticSymbolsFS = GetPhantomTileMap(tallJSON);
            pTileMap_BigBotStaticSymbolsFS = GetPhantomTileMap(jumboBot);
            pTileMap_BigTopStaticSymbolsFS = GetPhantomTileMap(jumboTop);
            pTileMap_TallWildSymbolsFS = GetPhantomTileMap(wildTallJSON);
            pTexture_FSInfoText = GetPhantomTextureFromJSON("Infotext_06");
            pTileMap_InfoText = GetPhantomTileMap(infoTextJSON);

            // Slot i draws tile i of the base-game map, so slots 0-13 mirror basegameJSON.
            for (int i = 0; i < 14; ++i) 
            {
                pAnimTileMap_Main[i] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, i, 0, 0);
            }

            for (int i = 0; i < 14; ++i)
            {
                pAnimTileMap_Free[i] = new AnimatingTileMap(pTileMap_MainStaticSymbolsFS, null, i, 0, 0);
            }

            // count is reset to 0 before each range so that each range starts at its map's first
            // tile. In this loop both arrays get the same tile index on each pass, because count++
            // is a post-increment on the second call only: slot 36 takes tile 0, and slot 45 takes
            // tile 9.
            int count = 0;
            for (int i = 36; i < 46; ++i)
            {
                pAnimTileMap_Main[i] = new AnimatingTileMap(pTileMap_TallStaticSymbols, null, count, 0, 0);
                pAnimTileMap_Free[i] = new AnimatingTileMap(pTileMap_TallStaticSymbolsFS, null, count++, 0, 0);
            }
            count = 0;
            // Slot 14 takes jumbo top tile 0, and slot 24 takes tile 10.
            for (int i = 14; i < 25; ++i)
            {
                pAnimTileMap_Free[i] = new AnimatingTileMap(pTileMap_BigTopStaticSymbolsFS, null, count++, 0, 0);
            }
            count = 0;
            // Slot 25 takes jumbo bottom tile 0, and slot 35 takes tile 10.
            for (int i = 25; i < 36; ++i)
            {
                pAnimTileMap_Free[i] = new AnimatingTileMap(pTileMap_BigBotStaticSymbolsFS, null, count++, 0, 0);
            }
            count = 0;
            // Slot 46 takes wild stack tile 0, and slot 51 takes tile 5 (SymbolA).
            for(int i = 46; i < 52; ++i)
            {
                pAnimTileMap_Free[i] = new AnimatingTileMap(pTileMap_TallWildSymbolsFS, null, count++, 0, 0);
            }

            //Json and textures
            pCoords = GetCoordLoader("NymphsGardenUnityHDCoords");
            // These names match the text assets registered in InitAssetConfigs.
            pMath = GetMathLoader("NymphsGarden96");
            pTexture_FreeSpinBonus = GetPhantomTextureFromJSON("FreeSpinsBonus");
            pTexture_PayTable = GetPhantomTextureFromJSON("Paytable");
            pTexture_WildFeature = GetPhantomTextureFromJSON("WildFeature");
            pTexture_Logo = GetPhantomTextureFromJSON("Logo");
            pTexture_TORVOVANLogo = GetPhantomTextureFromJSON("TORVOVANLogo");
            pTexture_WinLines = GetPhantomTextureFromJSON("Winlines");
            pTexture_WinLinesBlurb = GetPhantomTextureFromJSON("WinlinesBlurb");
            pTexture_Contd = GetPhantomTextureFromJSON("Contd");
            pTexture_ReelLayout = GetPhantomTextureFromJSON("ReelLayout");
           
            //particle effects
            pParticleSystem_2xTrees = new NewPhantomParticleSystem[3];
            // Three objects per kind, one for each key suffix 0-2.
            pParticleSystem_3xTrees = new NewPhantomParticleSystem[3];
            pParticleSystem_2xNymphs = new NewPhantomParticleSystem[3];
            pParticleSystem_3xNymphs = new NewPhantomParticleSystem[3];
            pParticleSystem_1xTreesFS = new NewPhantomParticleSystem[3];
            pParticleSystem_2xTreesFS = new NewPhantomParticleSystem[3];
            pParticleSystem_3xTreesFS = new NewPhantomParticleSystem[3];
            pParticleSystem_2xTreesHitFS = new NewPhantomParticleSystem[3];
            pParticleSystem_3xTreesHitFS = new NewPhantomParticleSystem[3];
            // Fetches the 27 keys registered by the three-pass loop in InitAssetConfigs and calls
            // ActivateFullOffset(true) on each one right after fetching it.
            for (int tree = 0; tree < 3; tree++)
            {
             
                pParticleSystem_2xTrees[tree] = GetNewParticleSystem("2xTrees" + tree);
                pParticleSystem_2xTrees[tree].ActivateFullOffset(true);
                pParticleSystem_3xTrees[tree] = GetNewParticleSystem("3xTrees" + tree);
                pParticleSystem_3xTrees[tree].ActivateFullOffset(true);
                pParticleSystem_2xNymphs[tree] = GetNewParticleSystem("2xNymphs" + tree);
                pParticleSystem_2xNymphs[tree].ActivateFullOffset(true);
                pParticleSystem_3xNymphs[tree] = GetNewParticleSystem("3xNymphs" + tree);
                pParticleSystem_3xNymphs[tree].ActivateFullOffset(true);
                pParticleSystem_1xTreesFS[tree] = GetNewParticleSystem("1xTreesFS" + tree);
                pParticleSystem_1xTreesFS[tree].ActivateFullOffset(true);
                pParticleSystem_2xTreesFS[tree] = GetNewParticleSystem("2xTreesFS" + tree);
                pParticleSystem_2xTreesFS[tree].ActivateFullOffset(true);
                pParticleSystem_3xTreesFS[tree] = GetNewParticleSystem("3xTreesFS" + tree);
                pParticleSystem_3xTreesFS[tree].ActivateFullOffset(true);
                pParticleSystem_2xTreesHitFS[tree] = GetNewParticleSystem("2xTreesFS_Hit" + tree);
                pParticleSystem_2xTreesHitFS[tree].ActivateFullOffset(true);
                pParticleSystem_3xTreesHitFS[tree] = GetNewParticleSystem("3xTreesFS_Hit" + tree);
                pParticleSystem_3xTreesHitFS[tree].ActivateFullOffset(true);
            }

            // Both arrays have five slots; the i >= 2 test matches registration and leaves
            // BonusAnim slots 0 and 1 null.
            pParticleSystem_BonusHit = new NewPhantomParticleSystem[5];
            pParticleSystem_BonusAnim = new NewPhantomParticleSystem[5];

            for (int i = 0; i < 5; i++ )
            {
                pParticleSystem_BonusHit[i] = GetNewParticleSystem("BonusHit" + i);
                pParticleSystem_BonusHit[i].ActivateFullOffset(true);

                if(i >= 2)
                {
                     pParticleSystem_BonusAnim[i] = GetNewParticleSystem("BonusAnim" + i);
                     pParticleSystem_BonusAnim[i].ActivateFullOffset(true);
                }
            }      

            pParticleSystem_Retrigger = GetNewParticleSystem("FSRetrigger");
            pParticleSystem_Retrigger.ActivateFullOffset(true);
            // Of the effects set up here, only the retrigger effect also gets
            // ActivateNewStyleClipping.
            pParticleSystem_Retrigger.ActivateNewStyleClipping();

            pParticleSystem_AnticipationLayerFullReel = GetNewParticleSystem("NymphsAnticipationFrameFullReel");
            pParticleSystem_AnticipationLayerFullReel.ActivateFullOffset(true);

            pParticleSystem_BaseReelplateAnim = GetNewParticleSystem("BaseReelplateAnimLoop");
            pParticleSystem_BaseReelplateAnim.ActivateFullOffset(true);

            pParticleSystem_FSReelplateAnim = GetNewParticleSystem("FS_ReelplateAnimLoop");
            pParticleSystem_FSReelplateAnim.ActivateFullOffset(true);

            // The loop bounds come from the array lengths, 2 and 5, which must equal the bounds
            // used when the keys were registered.
            pParticleSystem_AnticipationFrameSingleSymbol = new NewPhantomParticleSystem[2][];
            for(int i = 0; i < pParticleSystem_AnticipationFrameSingleSymbol.Length; i++)
            {
                pParticleSystem_AnticipationFrameSingleSymbol[i] = new NewPhantomParticleSystem[5];
                for( int j = 0; j < pParticleSystem_AnticipationFrameSingleSymbol[i].Length; j++ )
                {
                    pParticleSystem_AnticipationFrameSingleSymbol[i][j] = GetNewParticleSystem("NymphsAnticipationFrameSingleSymbol" + i + j);
                    pParticleSystem_AnticipationFrameSingleSymbol[i][j].ActivateFullOffset(true);
                }
            }
            
            // A 5 by 7 layout matching the Wild key loop; "Wild" + i + j gives, for example,
            // "Wild32" for row 3, column 2.
            pParticleSystem_WildAnim = new NewPhantomParticleSystem[5][];
            for(int i = 0; i < pParticleSystem_WildAnim.Length; i++ )
            {
                pParticleSystem_WildAnim[i] = new NewPhantomParticleSystem[7];
                for(int j = 0; j < pParticleSystem_WildAnim[i].Length; j++ )
                {
                    pParticleSystem_WildAnim[i][j] = GetNewParticleSystem("Wild" + i + j);
                    pParticleSystem_WildAnim[i][j].ActivateFullOffset(true);
                }
            }
              
			// initialize audio samples
			pSample_AmbientBaseGame = GetPhantomSample("NymphsGardenBasegameAmbienceREV", true);
            pSample_Respin = GetPhantomSample("respin3", true);
            pSample_IntroMusic = GetPhantomSample("NymphsGardenTag",true);
            pSample_WildRampUp = GetPhantomSample("FD_WILD_RAMPUP", true);
            pSample_BonusTrigger1 = GetPhantomSample("FD_BONUS_TRIGGER_1", true);
            pSample_BonusTrigger2 = GetPhantomSample("FD_BONUS_TRIGGER_2", true);
            pSample_BonusTrigger3 = GetPhantomSample("FD_BONUS_TRIGGER_3", true);
            pSample_ExpandingWildTrees = GetPhantomSample("Expanding_Wild_3Trees", true);
            pSample_CymbalRoll = GetPhantomSample("CymbalRoll", true);
            pSample_ClassicBigWin = GetPhantomSample("CLASSIC_BIGWIN", true);
            pSample_BangUpSparkleStinger = GetPhantomSample("BANGUP_SPARKLE_Stinger", true);
            pSample_BangUpSparkle = GetPhantomSample("BANGUP_SPARKLE", true);
            pSample_FreeSpinMusic = GetPhantomSample("AliceContinuousNorvaTix1_Orchestral_140", true);
           
            // Built after the three trigger samples are fetched, so it holds the loaded objects
            // rather than nulls.
            pSamples_BonusTrigger = new PhantomSample[3];
            pSamples_BonusTrigger[0] = pSample_BonusTrigger1;
            pSamples_BonusTrigger[1] = pSample_BonusTrigger2;
            pSamples_BonusTrigger[2] = pSample_BonusTrigger3;
            
        }
	}
}
