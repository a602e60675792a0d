/*
 * Collects every texture, tile map, font, particle system and sound that the Hydra Double
 * MoneyBurst slot draws or plays, as public fields that stay null until InitializeAssets fills
 * them. InitAssetConfigs registers files under a single AssetConfig for the
 * HydraDoubleMoneyBurst.unity3d bundle, and InitializeAssets then resolves the fields by name.
 * Standalone textures, sounds and particle systems must therefore keep the same name in both
 * methods. Atlas sprites are read from JSON against a 1280 by 720 reference size, and standalone
 * textures get scale factors worked out from that same size. Both overrides call their base method
 * before doing their own work.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
/// <summary>
/// Hydra Double MoneyBurst load assets class.
/// </summary>
public class HydraDoubleMoneyBurstAssetMap : AssetMap
{   
#region Textures
    /// <summary>
    /// Each single texture in this group is read in InitializeAssets from a JSON entry whose name
    /// drops the pTexture_ prefix, using the 1280 by 720 reference size.
    /// </summary>
    public PhantomTexture   pTexture_BigWin; 
    public PhantomTexture   pTexture_BurstLinesBottom;
    public PhantomTexture   pTexture_BurstLinesTop;
    public PhantomTexture   pTexture_BurstMeter;
    public PhantomTexture   pTexture_ChangeDenom;
    public PhantomTexture   pTexture_CreditsMeter;
    public PhantomTexture   pTexture_DarkenBurstLines;
    public PhantomTexture   pTexture_LineMultiplierMeter;
    public PhantomTexture   pTexture_Lines;
    public PhantomTexture   pTexture_ReelFrame;
    public PhantomTexture   pTexture_Retrigger;
    public PhantomTexture   pTexture_SpinsLeftMeter;
    public PhantomTexture   pTexture_TeethBottom;
    public PhantomTexture   pTexture_TeethTop;
    public PhantomTexture   pTexture_TotalBetMeter;
    public PhantomTexture   pTexture_TotalBetMeterWide;
    /// <summary>
    /// Each array is fixed at four entries, and InitializeAssets fills indices 0 to 3 from names
    /// ending _01 to _04. A fifth image would need both a larger array and another assignment.
    /// </summary>
    public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
    public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
    public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];
    public PhantomTexture   pTexture_TransitionBackground;
    public PhantomTexture   pTexture_Win;

    /// <summary>
    /// These textures come from standalone files registered one by one in InitAssetConfigs, not
    /// from JSON entries, and are loaded with scale factors computed from a 512 size against the
    /// 1280 by 720 reference.
    /// </summary>
    public PhantomTexture pTexture_GoldRing;
    public PhantomTexture pTexture_RedBall;
    public PhantomTexture pTexture_TransitionCreditsWon;
    public PhantomTexture pTexture_TransitionNE;
    public PhantomTexture pTexture_TransitionNW;
    public PhantomTexture pTexture_TransitionSE;
    public PhantomTexture pTexture_TransitionSW;
#endregion
#region TileMap
    /// <summary>
    /// BurstNumber is assembled from five named tiles, while RedBallOpens is cut from one
    /// standalone sheet.
    /// </summary>
    public PhantomTileMap pTileMap_BurstNumber;
    public PhantomTileMap pTileMap_RedBallOpens;
#endregion
#region AnimatnigTileMap
    /// <summary>
    /// Each wraps a tile map built from a list of tile names; the lists are built in
    /// InitializeAssets.
    /// </summary>
    public AnimatingTileMap animTileMap_BigWinTally;
    public AnimatingTileMap animTileMap_WhiteRectangle;
#endregion
#region Fonts
    /// <summary>
    /// Every font is taken from the Fonts1 JSON by a name prefix.
    /// </summary>
    public PhantomFont pFont_BigWin;
    public PhantomFont pFont_MessageBar;
    public PhantomFont pFont_Message;
    public PhantomFont pFont_Meter;
    public PhantomFont pFont_Tally;
    public PhantomFont pFont_Win;
    public PhantomFont pFont_TransitionMessage;
#endregion
#region Particles
    public PhantomParticleSystem  pParticle_TransitionGold;
    public PhantomParticleSystem  pParticle_TransitionGold2;
#endregion Particles
#region Samples
    /// <summary>
    /// The sixteen entries match the sixteen JW2_BONUS_WINLINE files, but the index order differs
    /// from the file numbers, as set in InitializeAssets.
    /// </summary>
    public PhantomSample[] pSample_BonusWinLine = new PhantomSample[16];
    public PhantomSample pSample_ChunkReelStop;
    public PhantomSample pSample_ClassicBigWin;
    public PhantomSample pSample_ReelStopGrpReels;
    public PhantomSample pSample_MoneyBurstTransCloseV4;
    public PhantomSample pSample_MoneyBurstTransitionOpen;
#endregion
    /// <summary>
    /// The atlas goes straight to the AssetMap base; all loading work happens in the two overrides.
    /// </summary>
    public HydraDoubleMoneyBurstAssetMap(Atlas atlas) : base(atlas)
    {

    }

    /// <summary>
    /// Overloaded method to set asset loading configuration. 
    /// NOTE: If you want to load assets from various shced of atlas then the asset map should derice from multi asset map instead of asset map. 
    /// </summary> 
    protected override void InitAssetConfigs()
    {
        base.InitAssetConfigs();
        // All entries below go into this one config, which is appended to assetConfigs only after
        // the last file is added.
        AssetConfig loadAllAssets = new AssetConfig("HydraDoubleMoneyBurst.unity3d");
        // The bound is inclusive, so i takes 1 and 2 and registers AlphaAssets1 and AlphaAssets2.
        for (int i = 1; i <= 2; i++)
        {
           loadAllAssets.AddFileToLoad(new JsonAssetData("AlphaAssets" + i));
        }

        // Fonts1 is the JSON that every GetPhantomFont call in InitializeAssets names.
        loadAllAssets.AddFileToLoad(new JsonAssetData("Fonts1"));
        loadAllAssets.AddFileToLoad(new AssetData("DoubleMoneyBurstBase_Unity", AssetType.Text));
        // InitializeAssets later asks GetParticleSystem for these same two names, TransitionGold
        // and TransitionGold2.
        loadAllAssets.AddFileToLoad(new WrappedAssetData("TransitionGold", typeof(PhantomParticleSystem)));
        loadAllAssets.AddFileToLoad(new WrappedAssetData("TransitionGold2", typeof(PhantomParticleSystem)));

        // The i + 1 shifts the zero-based counter. For example, i = 0 registers
        // JW2_BONUS_WINLINE_1 and i = 15 registers JW2_BONUS_WINLINE_16, matching the sixteen
        // slots of pSample_BonusWinLine.
        for (int i = 0; i < 16; i++)
        {
            loadAllAssets.AddFileToLoad(new AssetData("JW2_BONUS_WINLINE_"+(i+1), ("JW2_BONUS_WINLINE_"+(i+1)), AssetType.Audio));
        }
        
        // Each audio file passes its name in both string arguments, and InitializeAssets looks the
        // sample up by that name.
        loadAllAssets.AddFileToLoad(new AssetData("CHUNKREELSTOP", "CHUNKREELSTOP", AssetType.Audio));
        loadAllAssets.AddFileToLoad(new AssetData("CLASSIC_BIGWIN", "CLASSIC_BIGWIN", AssetType.Audio));
        loadAllAssets.AddFileToLoad(new AssetData("REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio));
        loadAllAssets.AddFileToLoad(new AssetData("MONEYBURST_TRANS_CLOSE_v4", "MONEYBURST_TRANS_CLOSE_v4", AssetType.Audio));
        loadAllAssets.AddFileToLoad(new AssetData("MONEYBURST_TRANSITION_OPEN", "MONEYBURST_TRANSITION_OPEN", AssetType.Audio));
        // These textures are loaded one by one rather than through JSON. Their names must match
        // the GetPhantomTexture calls in InitializeAssets, including the underscore in
        // Transition_CreditsWon.
        loadAllAssets.AddFileToLoad(new AssetData("GoldRing", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("RedBall", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("Transition_CreditsWon", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("TransitionNE", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("TransitionNW", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("TransitionSE", AssetType.Texture));
        loadAllAssets.AddFileToLoad(new AssetData("TransitionSW", AssetType.Texture));
        // RedBallOpens is the sheet that InitializeAssets wraps in pTileMap_RedBallOpens.
        loadAllAssets.AddFileToLoad(new AssetData("RedBallOpens", AssetType.Texture));
        assetConfigs.Add(loadAllAssets);
        
    }

    /// <summary>
    /// Initialize assets to be used for HydreDoubleMoneyBurst.
    /// </summary>
    protected override void InitializeAssets()
    {
        // Base setup runs before any field here is assigned.
        base.InitializeAssets();

        // These are the reference width and height for every JSON lookup and scale factor below.
        // They are ints, but dividing a float by them gives a float, for example 512f / 1280 =
        // 0.4.
        int fAlphaAtlasWidth = 1280;
        int fAlphaAtlasHeight = 720;

        //paycharts
        pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("PreviousButton_01", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("PreviousButton_02", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON("PreviousButton_03", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON("PreviousButton_04", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGameButton_01", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGameButton_02", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnToGameButton_03", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnToGameButton_04", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextButton_01", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextButton_02", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON("NextButton_03", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON("NextButton_04", fAlphaAtlasWidth, fAlphaAtlasHeight);

        // Single sprites use the same reference size as the paychart buttons above.
        pTexture_BigWin = GetPhantomTextureFromJSON("BigWin", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_BurstLinesBottom = GetPhantomTextureFromJSON("BurstLinesBottom", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_BurstLinesTop = GetPhantomTextureFromJSON("BurstLinesTop", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_BurstMeter = GetPhantomTextureFromJSON("BurstMeter", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_ChangeDenom = GetPhantomTextureFromJSON("ChangeDenom", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_DarkenBurstLines = GetPhantomTextureFromJSON("DarkenBurstLines", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_LineMultiplierMeter = GetPhantomTextureFromJSON("LineMultiplierMeter", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_Lines = GetPhantomTextureFromJSON("Lines", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_SpinsLeftMeter = GetPhantomTextureFromJSON("SpinsLeftMeter", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_TeethBottom = GetPhantomTextureFromJSON("TeethBottom", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_TeethTop = GetPhantomTextureFromJSON("TeethTop", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_TotalBetMeterWide = GetPhantomTextureFromJSON("TotalBetMeterWide", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_TransitionBackground = GetPhantomTextureFromJSON("TransitionBackground", fAlphaAtlasWidth, fAlphaAtlasHeight);
        pTexture_Win = GetPhantomTextureFromJSON("Win", fAlphaAtlasWidth, fAlphaAtlasHeight);

        //transition textures
        float fBubbleWidth = 512f;
        float fBubbleHeight = 512f;
        // The scale factors are 512 / 1280 = 0.4 and 512 / 720 ≈ 0.711, and every transition
        // texture below uses the same pair.
        pTexture_GoldRing = GetPhantomTexture("GoldRing", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_RedBall = GetPhantomTexture("RedBall", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_TransitionCreditsWon = GetPhantomTexture("Transition_CreditsWon", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_TransitionNE = GetPhantomTexture("TransitionNE", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_TransitionNW = GetPhantomTexture("TransitionNW", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_TransitionSE = GetPhantomTexture("TransitionSE", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));
        pTexture_TransitionSW = GetPhantomTexture("TransitionSW", (fBubbleWidth / fAlphaAtlasWidth), (fBubbleWidth / fAlphaAtlasHeight));

        // This is the same 0.4 by about 0.711 pair as the transition textures, here passed to the
        // tile map constructor.
        float fRedBallOpensWidth = fBubbleWidth / fAlphaAtlasWidth;
        float fRedBallOpensHeight = fBubbleHeight / fAlphaAtlasHeight;
        // The sheet is scaled by 1024 / 1280 = 0.8 and 512 / 720 ≈ 0.711. It stays in a local, so
        // only the tile map holds it afterwards.
        PhantomTexture pTexture_RedBallOpens = GetPhantomTexture("RedBallOpens", (1024f / fAlphaAtlasWidth), (512f / fAlphaAtlasHeight));
        // The last two arguments, 1024 and 512, are the same numbers used for the sheet's scale on
        // the line above.
        pTileMap_RedBallOpens = new PhantomTileMap(pTexture_RedBallOpens, fRedBallOpensWidth, fRedBallOpensHeight, 340f, 257f, 3, 2, 0, 1024f, 512f);

        // Eleven names, BigWinTally_01 to BigWinTally_11, are built over two loops so that only
        // single digits get a leading zero.
        string[] tilesTally = new string[11];
        // i = 0 to 8 gives BigWinTally_01 to BigWinTally_09.
        for (int i = 0; i < 9; i++)
        {
            tilesTally[i] = "BigWinTally_0" + (i + 1) ;
        }
        // i = 9 and 10 give BigWinTally_10 and BigWinTally_11. Using the "_0" prefix here would
        // have produced BigWinTally_010.
        for (int i = 9; i < 11; i++)
        {
            tilesTally[i] = "BigWinTally_" + (i + 1);
        }
        // The 0 and 10 passed here are the first and last indices of the eleven-name list.
        animTileMap_BigWinTally = new AnimatingTileMap(GetPhantomTileMap(tilesTally), 0, 10, 16f);

        // Five names, BurstNumber_01 to BurstNumber_05, are built; since i + 1 never exceeds 5,
        // the single "_0" prefix is enough.
        string[] tilesBurstNumbers = new string[5];
        for (int i = 0; i < 5; i++)
        {
            tilesBurstNumbers[i] = "BurstNumber_0" + (i + 1);
        }
        pTileMap_BurstNumber = GetPhantomTileMap(tilesBurstNumbers);

        // Index 0 is TransparentRectangle and index 1 is WhiteRectangle, and the 0 and 1 passed to
        // AnimatingTileMap below are those two indices.
        string[] tilesWhiteRectangle = new string[2];
        tilesWhiteRectangle[0] = "TransparentRectangle";
        tilesWhiteRectangle[1] = "WhiteRectangle";
        animTileMap_WhiteRectangle = new AnimatingTileMap(GetPhantomTileMap(tilesWhiteRectangle), 0, 1, 8f);

        // Fonts1 is one JSON file, and each call picks a font from it by name prefix.
        pFont_BigWin = GetPhantomFont("Fonts1", "BigWinFont_");
        pFont_MessageBar = GetPhantomFont("Fonts1", "MessageBarFont_");
        pFont_Message = GetPhantomFont("Fonts1", "MessageFont_");
        pFont_Meter = GetPhantomFont("Fonts1", "MeterFont_");
        pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");
        pFont_Win = GetPhantomFont("Fonts1", "WinFont_");
        pFont_TransitionMessage = GetPhantomFont("Fonts1", "TranMessageFont_");

        // These names match the two WrappedAssetData entries in InitAssetConfigs.
        pParticle_TransitionGold = GetParticleSystem("TransitionGold");
        pParticle_TransitionGold2 = GetParticleSystem("TransitionGold2");

        // Slots are filled in groups of four, and within a group the files are taken as n, n+2,
        // n+3, n+1. With n = 5, 9, 13 and finally 1, index 0 plays file 5 and index 15 plays file
        // 2.
        pSample_BonusWinLine[0] = GetPhantomSample("JW2_BONUS_WINLINE_5", true);
        pSample_BonusWinLine[1] = GetPhantomSample("JW2_BONUS_WINLINE_7", true);
        pSample_BonusWinLine[2] = GetPhantomSample("JW2_BONUS_WINLINE_8", true);
        pSample_BonusWinLine[3] = GetPhantomSample("JW2_BONUS_WINLINE_6", true);

        pSample_BonusWinLine[4] = GetPhantomSample("JW2_BONUS_WINLINE_9", true);
        pSample_BonusWinLine[5] = GetPhantomSample("JW2_BONUS_WINLINE_11", true);
        pSample_BonusWinLine[6] = GetPhantomSample("JW2_BONUS_WINLINE_12", true);
        pSample_BonusWinLine[7] = GetPhantomSample("JW2_BONUS_WINLINE_10", true);
                                                                          
        pSample_BonusWinLine[8] = GetPhantomSample("JW2_BONUS_WINLINE_13", true);
        pSample_BonusWinLine[9] = GetPhantomSample("JW2_BONUS_WINLINE_15", true);
        pSample_BonusWinLine[10] = GetPhantomSample("JW2_BONUS_WINLINE_16", true);
        pSample_BonusWinLine[11] = GetPhantomSample("JW2_BONUS_WINLINE_14", true);

        // The last group wraps back to files 1 to 4, so indices 12 to 15 hold the lowest-numbered
        // files.
        pSample_BonusWinLine[12] = GetPhantomSample("JW2_BONUS_WINLINE_1", true);
        pSample_BonusWinLine[13] = GetPhantomSample("JW2_BONUS_WINLINE_3", true);
        pSample_BonusWinLine[14] = GetPhantomSample("JW2_BONUS_WINLINE_4", true);
        pSample_BonusWinLine[15] = GetPhantomSample("JW2_BONUS_WINLINE_2", true);

        // Each remaining sample is looked up under the name registered in InitAssetConfigs, with
        // the same true flag as the win line samples.
        pSample_ChunkReelStop = GetPhantomSample("CHUNKREELSTOP", true);
        pSample_ClassicBigWin = GetPhantomSample("CLASSIC_BIGWIN", true);
        pSample_ReelStopGrpReels = GetPhantomSample("REELSTOP_GRP_REELS", true);
        pSample_MoneyBurstTransCloseV4 = GetPhantomSample("MONEYBURST_TRANS_CLOSE_v4", true);
        pSample_MoneyBurstTransitionOpen = GetPhantomSample("MONEYBURST_TRANSITION_OPEN", true);
    }
}
}
