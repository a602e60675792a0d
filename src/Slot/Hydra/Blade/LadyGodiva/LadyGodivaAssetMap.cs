/*
 * Registers the files one asset bundle must provide, then turns the loaded files into the
 * textures, fonts, tile maps, symbol animations, audio samples, screen coordinates and math data
 * that the rest of the game reads from public fields. InitAssetConfigs lists the bundle's JSON
 * sheet groups, two text files and two audio clips. InitializeAssets later looks up those same
 * names, so a name changed in one method must be changed in the other. Both overrides call their
 * base version first, so the shared assets of AssetMap are set up before these game-specific ones.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
    public class LadyGodivaAssetMap : AssetMap
    {
        /// <summary>
        /// Passes the atlas straight to AssetMap; every field below stays null until
        /// InitializeAssets runs.
        /// </summary>
        public LadyGodivaAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Coordinate and math loaders built from the two text files registered in
        /// InitAssetConfigs; they are the last things InitializeAssets assigns.
        /// </summary>
        public CoordLoader pCoords = null;
        public MathLoader pMaths = null;
        public PhantomTexture pTexture_ReelPlate = null;
        public PhantomTexture pTexture_ReelFrame = null;
        /// <summary>
        /// Each of these arrays is created with four slots in InitializeAssets. For the back,
        /// return and next buttons only slot 0 holds a texture and the rest are null, and the help
        /// button leaves slot 3 null, so code reading them must allow for null entries.
        /// </summary>
        public PhantomTexture[] pTextures_PayglassPage = null;
        public PhantomTexture[] pTextures_BackButton = null;
        public PhantomTexture[] pTextures_ReturnButton = null;
        public PhantomTexture[] pTextures_NextButton = null;
        public PhantomTexture pTexture_WinstackFrame = null;
        public PhantomTexture pTexture_Logo = null;
        public PhantomTexture pTexture_PaysText = null;
        public PhantomTexture[] pTextures_HelpButton = null;
        public PhantomTexture pTexture_TotalBetMeter = null;
        public PhantomTexture pTexture_WinMeter = null;
        public PhantomTexture pTexture_BankrollMeter = null;
        public PhantomTexture pTexture_FreeSpinsRemaining = null;
        public PhantomTexture pTexture_WaysToWinText = null;
        public PhantomTexture pTexture_SidePanel = null;
        public PhantomTexture pTexture_BonusTriggerText = null;
        public PhantomTexture pTexture_TouchAnyButton = null;
        public PhantomTexture pTexture_FreeSpinsAwarded = null;
        public PhantomTexture pTexture_RetriggerFSAwarded = null;
        public PhantomTexture pTexture_RetriggerFrame = null;
        public PhantomTexture pTexture_SymbolOutline = null;
        public PhantomTexture pTexture_SymbolShadow = null;
        public PhantomTexture pTexture_BonusSymbolOutline = null;
        public PhantomTexture pTexture_BonusSymbolShadow = null;
        public PhantomTexture pTexture_LadyGodivaSymbolOutline = null;
        public PhantomTexture pTexture_LadyGodivaSymbolShadow = null;
        public PhantomTexture pTexture_LadyGodivaSymbol3AOutline = null;
        public PhantomTexture pTexture_LadyGodivaSymbol3AShadow = null;
        public PhantomTexture pTexture_LadyGodivaSymbol3COutline = null;
        public PhantomTexture pTexture_LadyGodivaSymbol3CShadow = null;
        public PhantomTexture pTexture_WinstackMiniGridBackground = null;
        public PhantomTileMap pTileMap_MiniReelText = null;
        public PhantomTexture pTexture_WayText = null;
        public PhantomTexture pTexture_WaysText = null;
        public PhantomFont pFont_Meter = null;
        public PhantomFont pFont_FSAwardedFont = null;
        public PhantomFont pFont_Pay = null;
        /// <summary>
        /// Symbol animations are indexed by symbol number: the base array has 25 entries (0 to 24)
        /// and the free-spin array 31 (0 to 30), and InitializeAssets fills every one.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols = null;
        public AnimatingTileMap[] pAnims_FreeSymbols = null;
        /// <summary>
        /// These single animations are built only from animated frame sheets, with no static image,
        /// for the bonus hit, the 3A symbol and the wild.
        /// </summary>
        public AnimatingTileMap pAnims_BaseBonusHitAnim = null;
        public AnimatingTileMap pAnims_BaseLadyGodiva3Anim = null;
        public AnimatingTileMap pAnims_BaseWildAnim = null;
        public PhantomSample pSample_GodivaMusicEnd = null;
        public PhantomSample pSample_GodivaMusicIntro = null;

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // All game-specific files come from this one bundle; the config is appended to
            // assetConfigs only after every file has been added to it.
            AssetConfig pAssetConfigs = new AssetConfig("LadyGodiva.unity3d");

            // The third argument gives AssetMapHelper a file count for each group name.
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfigs, "NonAlpha", 5);
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfigs, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfigs, "Alpha", 6);
            // Loaded as text; InitializeAssets reads these two names back through GetCoordLoader
            // and GetMathLoader.
            pAssetConfigs.AddFileToLoad(new AssetData("LadyGodivaUnityScreenCoords", AssetType.Text));
            pAssetConfigs.AddFileToLoad(new AssetData("LadyGodiva96", AssetType.Text));
            // Audio clips are registered under the same key and file name that GetPhantomSample
            // asks for at the end of InitializeAssets.
            pAssetConfigs.AddFileToLoad(new AssetData("GodivaMusicEnd", "GodivaMusicEnd", AssetType.Audio));
            pAssetConfigs.AddFileToLoad(new AssetData("GodivaMusicIntro", "GodivaMusicIntro", AssetType.Audio));

            this.assetConfigs.Add(pAssetConfigs);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The arrays are created before any texture lookup so that the indexed assignments
            // below have slots to fill.
            pTextures_BackButton = new PhantomTexture[4];
            pTextures_HelpButton = new PhantomTexture[4];
            pTextures_NextButton = new PhantomTexture[4];
            pTextures_ReturnButton = new PhantomTexture[4];
            pTextures_PayglassPage = new PhantomTexture[4];

            // Each texture is fetched by the name of its entry in the loaded JSON sheets, and
            // field and entry names differ in several places. For example, pTexture_TouchAnyButton
            // comes from TouchToStart and pTexture_WinstackMiniGridBackground from
            // WinStackReelFrame.
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_WinstackFrame = GetPhantomTextureFromJSON("WinStackFrame");
            pTexture_Logo = GetPhantomTextureFromJSON("Logo");
            pTexture_BonusTriggerText = GetPhantomTextureFromJSON("BonusTriggerText");
            pTexture_TouchAnyButton = GetPhantomTextureFromJSON("TouchToStart");
            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FSAwardedText");
            pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
            pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
            pTexture_BankrollMeter = GetPhantomTextureFromJSON("BankrollMeter");
            pTexture_FreeSpinsRemaining = GetPhantomTextureFromJSON("FreeSpinsRemaining");
            pTexture_RetriggerFrame = GetPhantomTextureFromJSON("RetriggerFrame");
            pTexture_RetriggerFSAwarded = GetPhantomTextureFromJSON("FreeSpinsRemaining");
            pTexture_WaysToWinText = GetPhantomTextureFromJSON("WaysToWinText");
            pTexture_SidePanel = GetPhantomTextureFromJSON("SidePanel");
            pTexture_PaysText = GetPhantomTextureFromJSON("PaysText");
            pTexture_SymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
            pTexture_SymbolShadow = GetPhantomTextureFromJSON("SymbolShadow");
            pTexture_BonusSymbolOutline = GetPhantomTextureFromJSON("BonusSymbolOutline");
            pTexture_BonusSymbolShadow = GetPhantomTextureFromJSON("BonusSymbolShadow");
            pTexture_LadyGodivaSymbolOutline = GetPhantomTextureFromJSON("LadyGodivaSymbolOutline");
            pTexture_LadyGodivaSymbolShadow = GetPhantomTextureFromJSON("LadyGodivaSymbolShadow");
            pTexture_LadyGodivaSymbol3AOutline = GetPhantomTextureFromJSON("LadyGodivaSymbol3AOutline");
            pTexture_LadyGodivaSymbol3AShadow = GetPhantomTextureFromJSON("LadyGodivaSymbol3AShadow");
            pTexture_LadyGodivaSymbol3COutline = GetPhantomTextureFromJSON("LadyGodivaSymbol3COutline");
            pTexture_LadyGodivaSymbol3CShadow = GetPhantomTextureFromJSON("LadyGodivaSymbol3CShadow");
            pTexture_WayText = GetPhantomTextureFromJSON("WayText");
            pTexture_WaysText = GetPhantomTextureFromJSON("WaysText");
            pTexture_WinstackMiniGridBackground = GetPhantomTextureFromJSON("WinStackReelFrame");

            // A single tile map built from three named frames, in the order given.
            this.pTileMap_MiniReelText = GetPhantomTileMap(new String[] { "MiniReelText_01", "MiniReelText_04", "MiniReelText_03" });

            // Payglass pages fill indices 0 to 3 in page order.
            pTextures_PayglassPage[0] = GetPhantomTextureFromJSON("Page01");
            pTextures_PayglassPage[1] = GetPhantomTextureFromJSON("Page02");
            pTextures_PayglassPage[2] = GetPhantomTextureFromJSON("Page03");
            pTextures_PayglassPage[3] = GetPhantomTextureFromJSON("Page04");

            pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton_01");
            pTextures_HelpButton[1] = GetPhantomTextureFromJSON("HelpButton_02");
            pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_03");
            pTextures_HelpButton[3] = null;

            pTextures_BackButton[0] = GetPhantomTextureFromJSON("PreviousButton");
            pTextures_BackButton[1] = null;
            pTextures_BackButton[2] = null;
            pTextures_BackButton[3] = null;

            pTextures_ReturnButton[0] = GetPhantomTextureFromJSON("ReturnToGameButton");
            pTextures_ReturnButton[1] = null;
            pTextures_ReturnButton[2] = null;
            pTextures_ReturnButton[3] = null;

            pTextures_NextButton[0] = GetPhantomTextureFromJSON("NextButton");
            pTextures_NextButton[1] = null;
            pTextures_NextButton[2] = null;
            pTextures_NextButton[3] = null;

            // All three fonts come from the same Fonts1 sheet and are told apart by the name
            // prefix passed as the second argument.
            pFont_Meter = GetPhantomFont("Fonts1", "Meter_");
            pFont_FSAwardedFont = GetPhantomFont("Fonts1", "FSAwardedFont_");
            pFont_Pay = GetPhantomFont("Fonts1", "PayFont_");

            // CreateStringArrayForAsset builds a list of the given count from a prefix (24, 36 or
            // 19 names here). The one-element arrays each name a single static image that becomes
            // the first tile map of a symbol's AnimatingTileMap.
            string[] sWildBaseAnimFrames = AssetMapHelper.CreateStringArrayForAsset("WildSymbolAnim_", 24);
            string[] sWildSymbol = { "WildSymbolB" };
            string[] sBonusSymbolHitFrames = AssetMapHelper.CreateStringArrayForAsset("BonusSymbolAnim_", 24);
            string[] sBonusSymbol = { "BonusSymbol" };
            string[] sLadyGodivaSymbolAnimFrames = AssetMapHelper.CreateStringArrayForAsset("LadyGodivaAnim01_", 36);
            string[] sLadyGodivaSymbol = { "LadyGodivaSymbol" };
            string[] sLadyGodivaSymbol3AnimFrames = AssetMapHelper.CreateStringArrayForAsset("LadyGodivaAnim03_", 36);
            string[] sLadyGodivaSymbol3A = { "LadyGodivaSymbol3A" };
            string[] sLadyGodivaSymbol3B = { "LadyGodivaSymbol3B" };
            string[] sLadyGodivaSymbol3C = { "LadyGodivaSymbol3C" };
            string[] sBonusSymbolHitAnimFrames = AssetMapHelper.CreateStringArrayForAsset("BonusSymbolHitAnim_", 19);
            // Sixteen static symbol images. Their position in this list is the frame index given
            // by the loops below, so reordering the list changes which image each symbol number
            // shows.
            string[] sBaseAnimSymbolFrames = { "ManSymbol", "KittySymbol", "TiaraSymbol", "LetterSymbol", "MandolinSymbol", "RoseSymbol", "AceSymbol",
	    		                        	  "KingSymbol", "QueenSymbol", "QueenSymbolA", "QueenSymbolB", "QueenSymbolC", "JackSymbol", "JackSymbolA",
	    		                        	  "JackSymbolB", "JackSymbolC" };
            // Six wild variants, used only by the free-spin array at indices 25 to 30.
            string[] sWildAnimSymbolFrames = { "WildQueenSymbolA", "WildQueenSymbolB", "WildQueenSymbolC", "WildJackSymbolA", "WildJackSymbolB", "WildJackSymbolC" };
            PhantomTileMap pWildBasePTM = GetPhantomTileMap(sWildBaseAnimFrames);
            PhantomTileMap pWildBasePTMFree = GetPhantomTileMap(sWildSymbol);
            PhantomTileMap pBonusBasePTM = GetPhantomTileMap(sBonusSymbolHitFrames);
            PhantomTileMap pBonusBasePTMFree = GetPhantomTileMap(sBonusSymbol);
            PhantomTileMap pLadyGodivaSymbolPTM = GetPhantomTileMap(sLadyGodivaSymbolAnimFrames);
            PhantomTileMap pLadyGodivaSymbolPTMFree = GetPhantomTileMap(sLadyGodivaSymbol);
            PhantomTileMap pLadyGodivaSymbol3APTM = GetPhantomTileMap(sLadyGodivaSymbol3AnimFrames);
            PhantomTileMap pLadyGodivaSymbol3APTMFree = GetPhantomTileMap(sLadyGodivaSymbol3A);
            PhantomTileMap pLadyGodivaSymbol3BPTM = GetPhantomTileMap(sLadyGodivaSymbol3B);
            PhantomTileMap pLadyGodivaSymbol3CPTM = GetPhantomTileMap(sLadyGodivaSymbol3C);
            PhantomTileMap pStaticSymbolsFrames = GetPhantomTileMap(sBaseAnimSymbolFrames);
            PhantomTileMap pWildSymbolsFrames = GetPhantomTileMap(sWildAnimSymbolFrames);
            PhantomTileMap pBonusSymbolHitAnimPTM = GetPhantomTileMap(sBonusSymbolHitAnimFrames);

            this.pAnims_BaseSymbols = new AnimatingTileMap[25];
            this.pAnims_FreeSymbols = new AnimatingTileMap[31];

            // Symbol numbers 2 to 17 map to frames 0 to 15 of the static list in both arrays. For
            // example, i = 10 gives j = 8, the QueenSymbol image.
            int j = 0;
            for (int i = 2; i < 18; i++)
            {
                pAnims_BaseSymbols[i] = new AnimatingTileMap(pStaticSymbolsFrames, null, j);
                pAnims_FreeSymbols[i] = new AnimatingTileMap(pStaticSymbolsFrames, null, j);
                j++;
            }

            // j is reset so that free-spin symbol numbers 25 to 30 take wild frames 0 to 5. For
            // example, i = 27 gives j = 2, WildQueenSymbolC. The base array stops at 24 and gets
            // none of these.
            j = 0;
            for (int i = 25; i < 31; i++)
            {
                pAnims_FreeSymbols[i] = new AnimatingTileMap(pWildSymbolsFrames, null, j);
                j++;
            }

            //wilds
            pAnims_BaseSymbols[0] = new AnimatingTileMap(pWildBasePTMFree, null, 0);

            // Entries with a second tile map pair a static image with an animated sheet. The last
            // two arguments, 0 and 23 or 0 and 35, span the 24 or 36 frame names built above. Base
            // index 0 above gets no animation.
            pAnims_BaseSymbols[24] = new AnimatingTileMap(pBonusBasePTMFree, pBonusBasePTM, 0, 0, 23);
            pAnims_BaseSymbols[1] = new AnimatingTileMap(pLadyGodivaSymbolPTMFree, pLadyGodivaSymbolPTM, 0, 0, 35);
            // The 3A, 3B and 3C symbols get only a static image here; the 3A animation is kept
            // separately in pAnims_BaseLadyGodiva3Anim.
            pAnims_BaseSymbols[21] = new AnimatingTileMap(pLadyGodivaSymbol3APTMFree, null, 0);
            pAnims_BaseSymbols[22] = new AnimatingTileMap(pLadyGodivaSymbol3BPTM, null, 0);
            pAnims_BaseSymbols[23] = new AnimatingTileMap(pLadyGodivaSymbol3CPTM, null, 0);

            // Same layout as the base array except index 0, which here also carries the 24-frame
            // wild animation.
            pAnims_FreeSymbols[0] = new AnimatingTileMap(pWildBasePTMFree, pWildBasePTM, 0, 0, 23);
            pAnims_FreeSymbols[24] = new AnimatingTileMap(pBonusBasePTMFree, pBonusBasePTM, 0, 0, 23);
            pAnims_FreeSymbols[1] = new AnimatingTileMap(pLadyGodivaSymbolPTMFree, pLadyGodivaSymbolPTM, 0, 0, 35);
            pAnims_FreeSymbols[21] = new AnimatingTileMap(pLadyGodivaSymbol3APTMFree, null, 0);
            pAnims_FreeSymbols[22] = new AnimatingTileMap(pLadyGodivaSymbol3BPTM, null, 0);
            pAnims_FreeSymbols[23] = new AnimatingTileMap(pLadyGodivaSymbol3CPTM, null, 0);

            // Symbol numbers 18 to 20 reuse the static wild image in both arrays.
            pAnims_BaseSymbols[18] = new AnimatingTileMap(pWildBasePTMFree, null, 0);
            pAnims_BaseSymbols[19] = new AnimatingTileMap(pWildBasePTMFree, null, 0);
            pAnims_BaseSymbols[20] = new AnimatingTileMap(pWildBasePTMFree, null, 0);
            pAnims_FreeSymbols[18] = new AnimatingTileMap(pWildBasePTMFree, null, 0);
            pAnims_FreeSymbols[20] = new AnimatingTileMap(pWildBasePTMFree, null, 0);
            pAnims_FreeSymbols[19] = new AnimatingTileMap(pWildBasePTMFree, null, 0);

            // The range ends 18, 35 and 23 are the last indices of the 19-, 36- and 24-name frame
            // lists.
            pAnims_BaseBonusHitAnim = new AnimatingTileMap(pBonusSymbolHitAnimPTM, 0, 18);
            pAnims_BaseLadyGodiva3Anim = new AnimatingTileMap(pLadyGodivaSymbol3APTM, 0, 35);
            pAnims_BaseWildAnim = new AnimatingTileMap(pWildBasePTM, 0, 23);

            pSample_GodivaMusicEnd = GetPhantomSample("GodivaMusicEnd", true);
            pSample_GodivaMusicIntro = GetPhantomSample("GodivaMusicIntro", true);

            pCoords = GetCoordLoader("LadyGodivaUnityScreenCoords");
            pMaths = GetMathLoader("LadyGodiva96", false, false);
        }
    }
}
