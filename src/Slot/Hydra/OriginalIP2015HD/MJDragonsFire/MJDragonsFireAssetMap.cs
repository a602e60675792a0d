/*
 * Declares the textures, font, compositions, tile maps, particle systems, sounds and loaders one
 * slot game draws on, and fills them in two passes. InitAssetConfigs registers each file in a
 * single bundle config under a string key. InitializeAssets, after its base call, fetches each
 * asset back by that same key into the public fields, so a key added or renamed in one method must
 * change in the other. Symbol arrays hold 15 entries by symbol position and reel particle arrays
 * hold 5 reels by 4 slots. Small sound arrays are finally wrapped into celebration samples.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
/// <summary>
/// AssetMap subclass whose two overrides supply this game's load list and its key-by-key asset
/// lookups.
/// </summary>
public class MJDragonsFireAssetMap : AssetMap
{
    public PhantomTexture pTexture_BaseGame_BKG;

    public PhantomTexture pTexture_BGLogo;

    public PhantomTexture pTexture_BGReelFrame;

    public PhantomTexture pTexture_ReplicatingWildPrompt;

    /// <summary>
    /// Built from the SC3GameFontsFINAL1 JSON file using the prefix AwardScreenFont_.
    /// </summary>
    public PhantomFont pFont_AwardScreen;

    /// <summary>
    /// Each of the five compositions is registered at the view's width and height and fetched by
    /// the same name as the field minus its aeComp_ prefix.
    /// </summary>
    public AnimatingAEComposition aeComp_MJ_SC3_FreeSpinsRetriggered;

    public AnimatingAEComposition aeComp_MJ_SC3_TransIntro_Enter;

    public AnimatingAEComposition aeComp_MJ_SC3_TransIntro_Exit;

    public AnimatingAEComposition aeComp_MJ_SC3_TransOutro_Enter;

    public AnimatingAEComposition aeComp_MJ_SC3_TransOutro_Exit;

    /// <summary>
    /// One tile map per symbol ID, each drawing a single layer from the main-game name table; 15
    /// equals SYMBOL_COUNT, and the filling loop runs to this array's Length.
    /// </summary>
    public PhantomTileMap[] pTileMaps_Main = new PhantomTileMap[15];

    /// <summary>
    /// Free-spin counterpart of pTileMaps_Main, filled from the free-game layer names.
    /// </summary>
    public PhantomTileMap[] pTileMaps_Free = new PhantomTileMap[15];

    /// <summary>
    /// Each animation wraps the tile map at the same index; the loops that fill these stop at a
    /// fixed 15, so they must stay as long as the tile map arrays or an IndexOutOfRangeException
    /// results.
    /// </summary>
    public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[15];

    public AnimatingTileMap[] pAnims_Free = new AnimatingTileMap[15];

    /// <summary>
    /// Five payglass backgrounds; entry i holds texture Payglass(i+1)BKG, so entry 0 is
    /// Payglass1BKG.
    /// </summary>
    public PhantomTexture[] pTextures_PayglassBKG = new PhantomTexture[5];

    /// <summary>
    /// Outer index is the reel, 0 to 4. The initializer allocates only this outer level and leaves
    /// every reel entry null, so InitializeAssets creates each inner array of 4 slots before
    /// filling it.
    /// </summary>
    public NewPhantomParticleSystem[][] pParticles_F1_SYM_Wild_Pay = new NewPhantomParticleSystem[5][];

    public NewPhantomParticleSystem[][] pParticles_F1_SymReplace = new NewPhantomParticleSystem[5][];

    public NewPhantomParticleSystem[][] pParticles_SYM_Bonus_Attr = new NewPhantomParticleSystem[5][];

    public NewPhantomParticleSystem[][] pParticles_SYM_Bonus_Trigger = new NewPhantomParticleSystem[5][];

    public NewPhantomParticleSystem[][] pParticles_F1_SymFeatureSym = new NewPhantomParticleSystem[5][];

    /// <summary>
    /// One full-reel particle system per reel, keyed by reel index alone, e.g. 3BG_FullReelAntic
    /// for reel 3.
    /// </summary>
    public NewPhantomParticleSystem[] pParticles_BG_FullReelAntic = new NewPhantomParticleSystem[5];

    /// <summary>
    /// Each single sample below is fetched with key SND_ plus its field suffix, e.g.
    /// pSample_SCIntro from SND_SCIntro.
    /// </summary>
    public PhantomSample pSample_Anticipationv2;

    public PhantomSample pSample_Anticipation_Landing;

    public PhantomSample pSample_en_US_Amazing;

    public PhantomSample pSample_en_US_Awesome;

    public PhantomSample pSample_en_US_Excellent;

    public PhantomSample pSample_en_US_Fantastic;

    public PhantomSample pSample_en_US_Impossible;

    public PhantomSample pSample_en_US_Inconceivable;

    public PhantomSample pSample_en_US_Incredible;

    public PhantomSample pSample_en_US_Magnificent;

    public PhantomSample pSample_en_US_Outstanding;

    public PhantomSample pSample_en_US_Terrific;

    public PhantomSample pSample_en_US_Unbelievable;

    public PhantomSample pSample_FireworksSequence;

    public PhantomSample pSample_SCBonus;

    public PhantomSample pSample_SCBonusIntro;

    public PhantomSample pSample_SCBonusLoop;

    public PhantomSample pSample_SCBonusOutro;

    public PhantomSample pSample_SCBonusCounterLoop;

    public PhantomSample pSample_SCBonusCounterStinger;

    public PhantomSample pSample_SCIntro;

    public PhantomSample pSample_SCMachineGunLoop;

    public PhantomSample pSample_SCMachineGunStinger;

    public PhantomSample pSample_SCStoryboard;

    public PhantomSample pSample_SCStoryboardAmb;

    public PhantomSample pSample_SCTransition;

    public PhantomSample pSample_SPHERE_LANDING;

    public PhantomSample pSample_WILD_REELS_SHRINK;

    /// <summary>
    /// Filled by a loop whose keys end in i + 1, so length 5 asks for keys ending 1 through 5, all
    /// of which InitAssetConfigs registers.
    /// </summary>
    public PhantomSample[] pSamples_SCMichaelTrig = new PhantomSample[5];

    /// <summary>
    /// A single sound held in an array, the form OriginalIPSlotCelebrationsSample is given in
    /// InitializeAssets.
    /// </summary>
    public PhantomSample[] pSamples_MicroPay = new PhantomSample[1];

    /// <summary>
    /// Three numbered pay sounds, SND_SCSmallPay1 to 3; raising this length needs matching keys
    /// registered in InitAssetConfigs.
    /// </summary>
    public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];

    /// <summary>
    /// Three counter-loop clips, SND_SCCounterLoop1 to 3; they become the loop array of
    /// celSample_CounterLoop.
    /// </summary>
    public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];

    public PhantomSample[] pSamples_SmallJack = new PhantomSample[1];

    public PhantomSample[] pSamples_LargeJack = new PhantomSample[1];

    /// <summary>
    /// Stinger arrays are filled by direct index 0 rather than a loop, so only their first entry is
    /// set.
    /// </summary>
    public PhantomSample[] pSamples_CounterLoopStinger = new PhantomSample[1];

    public PhantomSample[] pSamples_SmallJackStinger = new PhantomSample[1];

    public PhantomSample[] pSamples_LargeJackStinger = new PhantomSample[1];

    /// <summary>
    /// Built at the end of InitializeAssets from the sound arrays above; only the counter-loop,
    /// small-jack and large-jack samples get a stinger array.
    /// </summary>
    public OriginalIPSlotCelebrationsSample celSample_MicroPay;

    public OriginalIPSlotCelebrationsSample celSample_SmallPay;

    public OriginalIPSlotCelebrationsSample celSample_CounterLoop;

    public OriginalIPSlotCelebrationsSample celSample_SmallJack;

    public OriginalIPSlotCelebrationsSample celSample_LargeJack;

    /// <summary>
    /// Coordinate and math loaders, built at the end of InitializeAssets from the two text assets
    /// registered last in InitAssetConfigs.
    /// </summary>
    public CoordLoader cl_MJDragonsFire;

    public MathLoader ml_MJDragonsFire;

    /// <summary>
    /// Passes the atlas straight to the base; all asset setup happens in the two overrides.
    /// </summary>
    public MJDragonsFireAssetMap(Atlas atlas) : base(atlas)
		{
		}

    /// <summary>
    /// Builds the one load list for this game (JSON art, five AE compositions, 105 particle
    /// systems, 45 audio clips and two text files) and appends it to assetConfigs only after every
    /// file is added.
    /// </summary>
    protected override void InitAssetConfigs()
    {
        int iReel = 0;
        int iSlot = 0;
        AssetConfig assetConfig = new AssetConfig("MJDragonsFireIteration1.unity3d");
        // Adds numbered JSON parts for each base name, 3 for SC3NonAlphaFINAL and 1 for
        // SC3AlphaFINAL; how the parts are named is left to AssetMapHelper.
        AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "SC3NonAlphaFINAL", 3);
        AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "SC3AlphaFINAL", 1);
        assetConfig.AddFileToLoad(new JsonAssetData("SC3GameFontsFINAL1"));
        // Compositions take viewWidth and viewHeight from the base; their names must equal those
        // later passed to GetAeComposition.
        assetConfig.AddFileToLoad(new WrappedAssetData("MJ_SC3_FreeSpinsRetriggered", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        assetConfig.AddFileToLoad(new WrappedAssetData("MJ_SC3_TransIntro_Enter", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        assetConfig.AddFileToLoad(new WrappedAssetData("MJ_SC3_TransIntro_Exit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        assetConfig.AddFileToLoad(new WrappedAssetData("MJ_SC3_TransOutro_Enter", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        assetConfig.AddFileToLoad(new WrappedAssetData("MJ_SC3_TransOutro_Exit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        // Particle keys are reel index plus name plus slot index, with the bare name as the second
        // argument, so reel 2 slot 3 of SYM_Wild_Pay registers key 2SYM_Wild_Pay3; 5 reels times
        // (1 + 4 slots × 5 names) gives 105 entries.
        for (iReel = 0; iReel < 5; iReel++)
        {
            assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "BG_FullReelAntic", "BG_FullReelAntic", typeof(NewPhantomParticleSystem)));
            // Four slots per reel, matching the inner arrays of 4 in InitializeAssets; changing
            // one count without the other leaves keys unregistered or array slots unfilled.
            for (iSlot = 0; iSlot < 4; iSlot++)
            {
                assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "F1_SymReplace" + iSlot, "F1_SymReplace", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "SYM_Wild_Pay" + iSlot, "SYM_Wild_Pay", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "SYM_Bonus_Attr" + iSlot, "SYM_Bonus_Attr", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "SYM_Bonus_Trigger" + iSlot, "SYM_Bonus_Trigger", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData(iReel + "F1_SymFeatureSym" + iSlot, "F1_SymFeatureSym", typeof(NewPhantomParticleSystem)));
            }
        }
        // Audio entries pair a lookup key SND_name with file name name; GetPhantomSample in
        // InitializeAssets asks for the key, not the file name.
        assetConfig.AddFileToLoad(new AssetData("SND_Anticipationv2", "Anticipationv2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_Anticipation_Landing", "Anticipation_Landing", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Amazing", "en_US_Amazing", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Awesome", "en_US_Awesome", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Excellent", "en_US_Excellent", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Impossible", "en_US_Impossible", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Incredible", "en_US_Incredible", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Terrific", "en_US_Terrific", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_FireworksSequence", "FireworksSequence", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonus", "SCBonus", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonusIntro", "SCBonusIntro", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonusLoop", "SCBonusLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonusOutro", "SCBonusOutro", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonusCounterLoop", "SCBonusCounterLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCBonusCounterStinger", "SCBonusCounterStinger", AssetType.Audio));
        // Numbered groups such as these three are fetched by loops that build the suffix from i +
        // 1, so each number up to the array length must be registered here.
        assetConfig.AddFileToLoad(new AssetData("SND_SCCounterLoop1", "SCCounterLoop1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCCounterLoop2", "SCCounterLoop2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCCounterLoop3", "SCCounterLoop3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCIntro", "SCIntro", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCLargeJackLoop", "SCLargeJackLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCLargeJackStinger", "SCLargeJackStinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMachineGunLoop", "SCMachineGunLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMachineGunStinger", "SCMachineGunStinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMichaelTrig1", "SCMichaelTrig1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMichaelTrig2", "SCMichaelTrig2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMichaelTrig3", "SCMichaelTrig3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMichaelTrig4", "SCMichaelTrig4", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMichaelTrig5", "SCMichaelTrig5", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCMicroPay", "SCMicroPay", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCSmallJackLoop", "SCSmallJackLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCSmallJackStinger", "SCSmallJackStinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCSmallPay1", "SCSmallPay1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCSmallPay2", "SCSmallPay2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCSmallPay3", "SCSmallPay3", AssetType.Audio));
        // Fetched into pSamples_CounterLoopStinger, while SND_SCBonusCounterStinger goes to its
        // own single field.
        assetConfig.AddFileToLoad(new AssetData("SND_SCStinger", "SCStinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCStoryboard", "SCStoryboard", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCStoryboardAmb", "SCStoryboardAmb", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SCTransition", "SCTransition", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_SPHERE_LANDING", "SPHERE_LANDING", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SND_WILD_REELS_SHRINK", "WILD_REELS_SHRINK", AssetType.Audio));
        // Text assets read back by GetCoordLoader and GetMathLoader under these exact names.
        assetConfig.AddFileToLoad(new AssetData("MJ_SC3_Coords", AssetType.Text));
        assetConfig.AddFileToLoad(new AssetData("MJDragonsFire96", AssetType.Text));
        assetConfigs.Add(assetConfig);
    }

    /// <summary>
    /// Fetches every registered asset by key into the fields; base.InitializeAssets runs first,
    /// before any lookup here.
    /// </summary>
    protected override void InitializeAssets()
    {
        base.InitializeAssets();
        int i = 0;
        int iReel = 0;
        int iSlot = 0;
        // Layer names by symbol position: entry i lines up with symbol ID i in
        // MJDragonsFireSlotEnums (1 Wild, 2 SymA, 13 SymBonus), and entry 14, the clump symbol,
        // reuses the SymBonus layer.
        string[] sMainSymbolLayers = new string[15]
        {
            "SymFeature1",
            "Wild",
            "SymA",
            "SymB",
            "SymC",
            "SymD",
            "SymE",
            "SymF",
            "SymG",
            "SymH",
            "SymI",
            "SymJ",
            "SymK",
            "SymBonus",
            "SymBonus"
        };
        i = 0;
        string[] sDrawnLayers;
        // Each tile map draws just one layer, so symbol 4 gets a map of layer SymC only.
        while (i < pTileMaps_Main.Length)
        {
            sDrawnLayers = new string[1]
            {
                sMainSymbolLayers[i]
            };
            pTileMaps_Main[i] = GetPhantomTileMap(sDrawnLayers);
            i++;
        }
        i = 0;
        for (; i < 15; i++)
        {
            // Each animation wraps its own tile map twice and ends at GetNumFrames() - 1, the last
            // frame index, at rate 16f; a map with 24 frames ends at 23.
            pAnims_Main[i] = new AnimatingTileMap(pTileMaps_Main[i], pTileMaps_Main[i], 0, 0, pTileMaps_Main[i].GetNumFrames() - 1, 16f);
        }
        // Free-game layers match the main ones at positions 0 to 2, 13 and 14; positions 3 to 12
        // swap in the FG variants, e.g. SymB becomes SymBFG.
        string[] sFreeSymbolLayers = new string[15]
        {
            "SymFeature1",
            "Wild",
            "SymA",
            "SymBFG",
            "SymCFG",
            "SymDFG",
            "SymEFG",
            "SymFFG",
            "SymGFG",
            "SymHFG",
            "SymIFG",
            "SymJFG",
            "SymKFG",
            "SymBonus",
            "SymBonus"
        };
        i = 0;
        while (i < pTileMaps_Free.Length)
        {
            sDrawnLayers = new string[1]
            {
                sFreeSymbolLayers[i]
            };
            pTileMaps_Free[i] = GetPhantomTileMap(sDrawnLayers);
            i++;
        }
        i = 0;
        for (; i < 15; i++)
        {
            // Same animation setup as the main maps, built on the free-game tile maps.
            pAnims_Free[i] = new AnimatingTileMap(pTileMaps_Free[i], pTileMaps_Free[i], 0, 0, pTileMaps_Free[i].GetNumFrames() - 1, 16f);
        }
        i = 0;
        while (i < pTextures_PayglassBKG.Length)
        {
            // i + 1 turns the 0-based index into the 1-based asset name: i = 4 loads Payglass5BKG.
            pTextures_PayglassBKG[i] = GetPhantomTextureFromJSON("Payglass" + (i + 1) + "BKG");
            i++;
        }
        pTexture_BaseGame_BKG = GetPhantomTextureFromJSON("BaseGame_BKG");
        pTexture_BGLogo = GetPhantomTextureFromJSON("BGLogo");
        pTexture_BGReelFrame = GetPhantomTextureFromJSON("BGReelFrame");
        pTexture_ReplicatingWildPrompt = GetPhantomTextureFromJSON("ReplicatingWildPrompt");
        // The font comes from the SC3GameFontsFINAL1 JSON registered in InitAssetConfigs, using
        // the prefix AwardScreenFont_.
        pFont_AwardScreen = GetPhantomFont("SC3GameFontsFINAL1", "AwardScreenFont_");
        aeComp_MJ_SC3_FreeSpinsRetriggered = GetAeComposition("MJ_SC3_FreeSpinsRetriggered");
        aeComp_MJ_SC3_TransIntro_Enter = GetAeComposition("MJ_SC3_TransIntro_Enter");
        aeComp_MJ_SC3_TransIntro_Exit = GetAeComposition("MJ_SC3_TransIntro_Exit");
        aeComp_MJ_SC3_TransOutro_Enter = GetAeComposition("MJ_SC3_TransOutro_Enter");
        aeComp_MJ_SC3_TransOutro_Exit = GetAeComposition("MJ_SC3_TransOutro_Exit");
        iReel = 0;
        for (; iReel < 5; iReel++)
        {
            // The inner arrays must exist before the slot loop writes into them, since the field
            // initializers leave each reel entry null and a write would throw
            // NullReferenceException.
            pParticles_F1_SYM_Wild_Pay[iReel] = new NewPhantomParticleSystem[4];
            pParticles_F1_SymReplace[iReel] = new NewPhantomParticleSystem[4];
            pParticles_SYM_Bonus_Attr[iReel] = new NewPhantomParticleSystem[4];
            pParticles_SYM_Bonus_Trigger[iReel] = new NewPhantomParticleSystem[4];
            pParticles_F1_SymFeatureSym[iReel] = new NewPhantomParticleSystem[4];
            pParticles_BG_FullReelAntic[iReel] = GetNewParticleSystem(iReel + "BG_FullReelAntic");
            iSlot = 0;
            while (iSlot < 4)
            {
                // Keys mirror those registered in InitAssetConfigs: iReel 1, iSlot 0 looks up
                // 1SYM_Wild_Pay0 for pParticles_F1_SYM_Wild_Pay, whose key carries no F1.
                pParticles_F1_SYM_Wild_Pay[iReel][iSlot] = GetNewParticleSystem(iReel + "SYM_Wild_Pay" + iSlot);
                pParticles_F1_SymReplace[iReel][iSlot] = GetNewParticleSystem(iReel + "F1_SymReplace" + iSlot);
                pParticles_SYM_Bonus_Attr[iReel][iSlot] = GetNewParticleSystem(iReel + "SYM_Bonus_Attr" + iSlot);
                pParticles_SYM_Bonus_Trigger[iReel][iSlot] = GetNewParticleSystem(iReel + "SYM_Bonus_Trigger" + iSlot);
                pParticles_F1_SymFeatureSym[iReel][iSlot] = GetNewParticleSystem(iReel + "F1_SymFeatureSym" + iSlot);
                iSlot++;
            }
        }
        pSample_Anticipationv2 = GetPhantomSample("SND_Anticipationv2", true);
        pSample_Anticipation_Landing = GetPhantomSample("SND_Anticipation_Landing", true);
        pSample_en_US_Amazing = GetPhantomSample("SND_en_US_Amazing", true);
        pSample_en_US_Awesome = GetPhantomSample("SND_en_US_Awesome", true);
        pSample_en_US_Excellent = GetPhantomSample("SND_en_US_Excellent", true);
        pSample_en_US_Fantastic = GetPhantomSample("SND_en_US_Fantastic", true);
        pSample_en_US_Impossible = GetPhantomSample("SND_en_US_Impossible", true);
        pSample_en_US_Inconceivable = GetPhantomSample("SND_en_US_Inconceivable", true);
        pSample_en_US_Incredible = GetPhantomSample("SND_en_US_Incredible", true);
        pSample_en_US_Magnificent = GetPhantomSample("SND_en_US_Magnificent", true);
        pSample_en_US_Outstanding = GetPhantomSample("SND_en_US_Outstanding", true);
        pSample_en_US_Terrific = GetPhantomSample("SND_en_US_Terrific", true);
        pSample_en_US_Unbelievable = GetPhantomSample("SND_en_US_Unbelievable", true);
        pSample_FireworksSequence = GetPhantomSample("SND_FireworksSequence", true);
        pSample_SCBonus = GetPhantomSample("SND_SCBonus", true);
        pSample_SCBonusIntro = GetPhantomSample("SND_SCBonusIntro", true);
        pSample_SCBonusLoop = GetPhantomSample("SND_SCBonusLoop", true);
        pSample_SCBonusOutro = GetPhantomSample("SND_SCBonusOutro", true);
        pSample_SCBonusCounterLoop = GetPhantomSample("SND_SCBonusCounterLoop", true);
        pSample_SCBonusCounterStinger = GetPhantomSample("SND_SCBonusCounterStinger", true);
        pSample_SCIntro = GetPhantomSample("SND_SCIntro", true);
        pSample_SCMachineGunLoop = GetPhantomSample("SND_SCMachineGunLoop", true);
        pSample_SCMachineGunStinger = GetPhantomSample("SND_SCMachineGunStinger", true);
        pSample_SCStoryboard = GetPhantomSample("SND_SCStoryboard", true);
        pSample_SCStoryboardAmb = GetPhantomSample("SND_SCStoryboardAmb", true);
        pSample_SCTransition = GetPhantomSample("SND_SCTransition", true);
        pSample_SPHERE_LANDING = GetPhantomSample("SND_SPHERE_LANDING", true);
        pSample_WILD_REELS_SHRINK = GetPhantomSample("SND_WILD_REELS_SHRINK", true);
        i = 0;
        while (i < pSamples_SCMichaelTrig.Length)
        {
            // The loop bound is the array length, so the keys requested run from 1 to Length.
            pSamples_SCMichaelTrig[i] = GetPhantomSample("SND_SCMichaelTrig" + (i + 1), true);
            i++;
        }
        i = 0;
        while (i < pSamples_MicroPay.Length)
        {
            // Every entry gets the same SND_SCMicroPay clip; with Length 1 that is a single fetch.
            pSamples_MicroPay[i] = GetPhantomSample("SND_SCMicroPay", true);
            i++;
        }
        i = 0;
        while (i < pSamples_SmallPays.Length)
        {
            pSamples_SmallPays[i] = GetPhantomSample("SND_SCSmallPay" + (i + 1), true);
            i++;
        }
        i = 0;
        while (i < pSamples_CounterLoops.Length)
        {
            pSamples_CounterLoops[i] = GetPhantomSample("SND_SCCounterLoop" + (i + 1), true);
            i++;
        }
        i = 0;
        while (i < pSamples_SmallJack.Length)
        {
            // SmallJack and LargeJack arrays are filled the same way, each entry with its one loop
            // clip.
            pSamples_SmallJack[i] = GetPhantomSample("SND_SCSmallJackLoop", true);
            i++;
        }
        i = 0;
        while (i < pSamples_LargeJack.Length)
        {
            pSamples_LargeJack[i] = GetPhantomSample("SND_SCLargeJackLoop", true);
            i++;
        }
        // Each stinger array holds one clip set by index 0; the counter-loop stinger uses key
        // SND_SCStinger.
        pSamples_LargeJackStinger[0] = GetPhantomSample("SND_SCLargeJackStinger", true);
        pSamples_CounterLoopStinger[0] = GetPhantomSample("SND_SCStinger", true);
        pSamples_SmallJackStinger[0] = GetPhantomSample("SND_SCSmallJackStinger", true);
        // MicroPay and SmallPay get null for the stinger and false for the flag, while the three
        // below get their stinger arrays and true; all sound arrays are filled before these
        // objects are built.
        celSample_MicroPay = new OriginalIPSlotCelebrationsSample(pSamples_MicroPay, null, false);
        celSample_SmallPay = new OriginalIPSlotCelebrationsSample(pSamples_SmallPays, null, false);
        celSample_CounterLoop = new OriginalIPSlotCelebrationsSample(pSamples_CounterLoops, pSamples_CounterLoopStinger, true);
        celSample_SmallJack = new OriginalIPSlotCelebrationsSample(pSamples_SmallJack, pSamples_SmallJackStinger, true);
        celSample_LargeJack = new OriginalIPSlotCelebrationsSample(pSamples_LargeJack, pSamples_LargeJackStinger, true);
        // Names here must equal the text asset names added at the end of InitAssetConfigs.
        cl_MJDragonsFire = GetCoordLoader("MJ_SC3_Coords");
        ml_MJDragonsFire = GetMathLoader("MJDragonsFire96", false, false);
    }
}
}
