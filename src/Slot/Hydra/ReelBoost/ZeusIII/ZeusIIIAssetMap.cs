/*
 * Registers the files of the ZeusIII asset bundle, then turns the loaded entries into the
 * textures, tile maps, symbol animators, math data and sounds that other code reads from this
 * class's public fields. InitAssetConfigs queues each file under a key. InitializeAssets resolves
 * those same keys, so a sound or math entry renamed in one method must be renamed in the other.
 * Symbol animators are kept in two 17-slot arrays indexed by the ZeusIIISlotEnums symbol ids: one
 * built from base-game art, the other from free-spin art with the same layout. Until
 * InitializeAssets runs, the fields hold null or freshly constructed objects.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII {
    /// <summary>
    /// Each array that InitializeAssets fills at literal indexes must keep at least that many
    /// slots. Otherwise the fill throws IndexOutOfRangeException.
    /// </summary>
    public class ZeusIIIAssetMap : AssetMap {

        /// <summary>
        /// InitializeAssets loops over this array's Length, so its size sets how many help-page
        /// textures are requested. The name puts a literal "0" before the number, so the names stay
        /// two-digit only while there are at most nine pages.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[8];

        // Reel plates and full-reel animations
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FSReelPlateDrawable;
        /// <summary>
        /// Stays null until InitializeAssets allocates it with six entries, one per full-reel frame
        /// texture.
        /// </summary>
        public PhantomTexture[] pTextures_FullReelFrame;

        // Tile maps for windowed symbols
        public PhantomTileMap pTileMap_MainStaticSymbols;
        /// <summary>
        /// Both maps hold 17 frame names in symbol-id order, so ids 1 to 10 double as frame
        /// positions in them.
        /// </summary>
        public PhantomTileMap pTileMap_FreeStaticSymbols;

        // Tile maps for animated symbols and evolving apparitions
        public PhantomTileMap pTileMap_BaseBonusSymbol;
        public PhantomTileMap pTileMap_FSBonusSymbol;
        public PhantomTileMap pTileMap_BaseBonusHit;
        public PhantomTileMap pTileMap_FSBonusHit;
        public PhantomTileMap pTileMap_BaseWildSymbol;
        public PhantomTileMap pTileMap_FSWildSymbol;
        /// <summary>
        /// The four Zeus top and bottom maps are built from one frame name each, so their animators
        /// use frame 0.
        /// </summary>
        public PhantomTileMap pTileMap_BaseZeusSymbolTop;
        public PhantomTileMap pTileMap_BaseZeusSymbolBot;
        public PhantomTileMap pTileMap_FSZeusSymbolTop;
        public PhantomTileMap pTileMap_FSZeusSymbolBot;
        public PhantomTileMap pTileMap_FullReelZeus;
        public PhantomTileMap pTileMap_WildOverlayText;

        // Animator arrays
        public AnimatingTileMap[] pAnims_Main;
        public AnimatingTileMap[] pAnims_Free;

        // Math data loaded from the asset bundle
        public MathLoader ml_ZeusIII = null;

        // Sounds
        public PhantomSample pSample_BONUS_MUSIC = new PhantomSample();
        public PhantomSample pSample_BONUS_TALLY = new PhantomSample();
        /// <summary>
        /// BONUS_TRIGGER is written at indexes 0 to 4 and NORVATIX at 0 to 10, so these sizes of
        /// five and eleven are the minimum.
        /// </summary>
        public PhantomSample[] pSample_BONUS_TRIGGER = new PhantomSample[5];
        public PhantomSample[] pSample_NORVATIX = new PhantomSample[11];
        public PhantomSample pSample_ZEUS3_BONUS_MUSIC_END = new PhantomSample();
        public PhantomSample pSample_ZEUS3_BONUS_MUSIC_INTRO = new PhantomSample();
        public PhantomSample pSample_ZUES_EXP_WILD = new PhantomSample();
        public PhantomSample pSample_Z3_SLOT_INTRO = new PhantomSample();

        /// <summary>
        /// Passes the atlas to AssetMap unchanged. All ZeusIII-specific state is set up by the two
        /// override methods.
        /// </summary>
        public ZeusIIIAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Queues every file of ZeusIII.unity3d into a single AssetConfig and appends it to
        /// assetConfigs.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs first, so anything the base class adds to assetConfigs comes before this
            // bundle's config.
            base.InitAssetConfigs();

            // ZeusIII
            AssetConfig ac_Resource3 = new AssetConfig("ZeusIII.unity3d");
            
            // Alpha 1 - Alpha 6
            for (int i = 0; i < 6; i++)
            {
                // Yields "Alpha1" to "Alpha6", with no zero padding, unlike the frame names built
                // in InitializeAssets.
                ac_Resource3.AddFileToLoad(new JsonAssetData("Alpha" + (i + 1).ToString()));
            }

            // NonAlpha 1 - NonAlpha 10
            for (int i = 0; i < 10; i++)
            {
                // Ten entries, "NonAlpha1" through "NonAlpha10".
                ac_Resource3.AddFileToLoad(new JsonAssetData("NonAlpha" + (i + 1).ToString()));
            }

            // Sounds
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_MUSIC", "BONUS_MUSIC", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TALLY", "BONUS_TALLY", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX1", "NORVATIX1", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX10", "NORVATIX10", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX11", "NORVATIX11", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX2", "NORVATIX2", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX3", "NORVATIX3", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX4", "NORVATIX4", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX5", "NORVATIX5", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX6", "NORVATIX6", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX7", "NORVATIX7", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX8", "NORVATIX8", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_NORVATIX9", "NORVATIX9", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_ZEUS3_BONUS_MUSIC_END", "ZEUS3_BONUS_MUSIC_END", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_ZEUS3_BONUS_MUSIC_INTRO", "ZEUS3_BONUS_MUSIC_INTRO", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_ZUES_EXP_WILD", "ZUES_EXP_WILD", AssetType.Audio));
            ac_Resource3.AddFileToLoad(new AssetData("SND_Z3_SLOT_INTRO", "Z3_SLOT_INTRO", AssetType.Audio));

            // Math Data
            ac_Resource3.AddFileToLoad(new AssetData("ZeusIIIMathData", AssetType.Text));

            // Add the configs to the master list
            assetConfigs.Add(ac_Resource3);
        }

        // (virtual method)
        // Every asset map is different, so this method has to be called to initialize all of it
        // Initilize Asset Maps using other grouped or flat textures
        protected override void InitializeAssets()
        {
            // Full reel frames
            pTextures_FullReelFrame = new PhantomTexture[6];
            // Builds "ZeusAnimationFrameReel1" (i = 0) through "ZeusAnimationFrameReel6" (i = 5),
            // with no padding.
            for (int i = 0; i < 6; i++)
            {
                pTextures_FullReelFrame[i] = GetPhantomTextureFromJSON("ZeusAnimationFrameReel" + (i + 1).ToString());
            }

            for (int i = 0; i < pTextures_HelpPage.Length; i++)
            {
                // i = 0 requests "HelpPage01" and i = 7 requests "HelpPage08".
                pTextures_HelpPage[i] = GetPhantomTextureFromJSON("HelpPage0" + (i + 1));
            }

            // Sample all of the frame names for the animations
            string[] str_BaseBonusFrames = new string[15];
            string[] str_FSBonusFrames = new string[15];
            string[] str_BaseBonusHitFrames = new string[11];
            string[] str_FSBonusHitFrames = new string[11];
            string[] str_BaseWildFrames = new string[32];
            string[] str_FSWildFrames = new string[32];
            string[] str_BaseZeusTopFrames = new string[1];
            string[] str_BaseZeusBottomFrames = new string[1];
            string[] str_FSZeusTopFrames = new string[1];
            string[] str_FSZeusBottomFrames = new string[1];
            string[] str_FullReelZeusFrames = new string[28];
            string[] str_WildOverlayDescrFrames = new string[12];

            // 1 - 15
            for (int i = 0; i < str_BaseBonusFrames.Length; i++)
            {
                // Zero-pads to two digits. i = 0 gives "BaseBonusAnim_01" and i = 8 gives
                // "BaseBonusAnim_09". From i = 9 the plain number is used, giving
                // "BaseBonusAnim_10" through "BaseBonusAnim_15".
                if (i < 9)
                {
                    str_BaseBonusFrames[i] = "BaseBonusAnim_0" + (i + 1).ToString();
                }
                else
                {
                    str_BaseBonusFrames[i] = "BaseBonusAnim_" + (i + 1).ToString();
                }
            }
            // 1 - 15
            for (int i = 0; i < str_FSBonusFrames.Length; i++)
            {
                // Same two-digit rule: "FSBonusAnim_01" to "FSBonusAnim_15".
                if (i < 9)
                {
                    str_FSBonusFrames[i] = "FSBonusAnim_0" + (i + 1).ToString();
                }
                else
                {
                    str_FSBonusFrames[i] = "FSBonusAnim_" + (i + 1).ToString();
                }
            }
            // BaseBonusHit 1 - 11
            for (int i = 0; i < str_BaseBonusHitFrames.Length; i++)
            {
                // Eleven frames: "BaseBonusHit_01" to "BaseBonusHit_11". Only i = 9 and i = 10
                // take the unpadded branch.
                if (i < 9)
                {
                    str_BaseBonusHitFrames[i] = "BaseBonusHit_0" + (i + 1).ToString();
                }
                else
                {
                    str_BaseBonusHitFrames[i] = "BaseBonusHit_" + (i + 1).ToString();
                }
            }
            // FSBonusHit 1 - 11
            for (int i = 0; i < str_FSBonusHitFrames.Length; i++)
            {
                if (i < 9)
                {
                    str_FSBonusHitFrames[i] = "FSBonusHit_0" + (i + 1).ToString();
                }
                else
                {
                    str_FSBonusHitFrames[i] = "FSBonusHit_" + (i + 1).ToString();
                }
            }
            // Base wild 1 - 32
            for (int i = 0; i < str_BaseWildFrames.Length; i++)
            {
                // Same rule over 32 frames: "BaseWildAnim_01" to "BaseWildAnim_32". The padding
                // only works below 100 frames.
                if (i < 9)
                {
                    str_BaseWildFrames[i] = "BaseWildAnim_0" + (i + 1).ToString();
                }
                else
                {
                    str_BaseWildFrames[i] = "BaseWildAnim_" + (i + 1).ToString();
                }
            }
            // FS wild 1 - 32
            for (int i = 0; i < str_FSWildFrames.Length; i++)
            {
                // Mirrors the base wild names with the "FSWildAnim_" prefix, 01 to 32.
                if (i < 9)
                {
                    str_FSWildFrames[i] = "FSWildAnim_0" + (i + 1).ToString();
                }
                else
                {
                    str_FSWildFrames[i] = "FSWildAnim_" + (i + 1).ToString();
                }
            }
            // Base Zeus Top - Bottom
            str_BaseZeusTopFrames[0] = "BaseZeusTop";
            // Single-name arrays still go through GetPhantomTileMap, so each Zeus half becomes a
            // one-frame tile map.
            str_BaseZeusBottomFrames[0] = "BaseZeusBottom";
            // FS Zeus Top - Bottom
            str_FSZeusTopFrames[0] = "FSZeusTop";
            str_FSZeusBottomFrames[0] = "FSZeusBottom";
            // FullReelZeus 1 - 28
            for (int i = 0; i < str_FullReelZeusFrames.Length; i++)
            {
                // Produces "ZeusBaseWildReelAnim_01" to "ZeusBaseWildReelAnim_28".
                if (i < 9)
                {
                    str_FullReelZeusFrames[i] = "ZeusBaseWildReelAnim_0" + (i + 1).ToString();
                }
                else
                {
                    str_FullReelZeusFrames[i] = "ZeusBaseWildReelAnim_" + (i + 1).ToString();
                }
            }

            // WildOverlayDescription
            for (int i = 0; i < str_WildOverlayDescrFrames.Length; i++)
            {
                // Produces "ZeusBaseWildText_01" to "ZeusBaseWildText_12".
                if (i < 9)
                {
                    str_WildOverlayDescrFrames[i] = "ZeusBaseWildText_0" + (i + 1).ToString();
                }
                else
                {
                    str_WildOverlayDescrFrames[i] = "ZeusBaseWildText_" + (i + 1).ToString();
                }
            }

            // Get the phantom tile maps of all desired animations
            pTileMap_BaseBonusSymbol = GetPhantomTileMap(str_BaseBonusFrames);
            pTileMap_FSBonusSymbol = GetPhantomTileMap(str_FSBonusFrames);
            pTileMap_BaseBonusHit = GetPhantomTileMap(str_BaseBonusHitFrames);
            pTileMap_FSBonusHit = GetPhantomTileMap(str_FSBonusHitFrames);
            pTileMap_BaseWildSymbol = GetPhantomTileMap(str_BaseWildFrames);
            pTileMap_FSWildSymbol = GetPhantomTileMap(str_FSWildFrames);
            pTileMap_BaseZeusSymbolTop = GetPhantomTileMap(str_BaseZeusTopFrames);
            pTileMap_BaseZeusSymbolBot = GetPhantomTileMap(str_BaseZeusBottomFrames);
            pTileMap_FSZeusSymbolTop = GetPhantomTileMap(str_FSZeusTopFrames);
            pTileMap_FSZeusSymbolBot = GetPhantomTileMap(str_FSZeusBottomFrames);
            pTileMap_FullReelZeus = GetPhantomTileMap(str_FullReelZeusFrames);
            pTileMap_WildOverlayText = GetPhantomTileMap(str_WildOverlayDescrFrames);

            // Create the arrays of frame names for each symbol
            string[] str_MainFrames = new string[17];
            // Prefills all 17 slots with "BasePegasus", so indexes 0 and 11 to 16 hold a real name
            // rather than null. No animator built below uses those indexes as frames, because
            // wild, bonus and the Zeus halves use other maps and the Zeus wild uses index 1.
            for (int i = 0; i < str_MainFrames.Length; i++)
            {
                str_MainFrames[i] = "BasePegasus";
            }
            // Indexes 1 to 10 follow ZeusIIISlotEnums; for example, SYMBOL_SHIP = 3 sits at
            // "BaseShip". The id passed as each static animator's third argument is its position
            // here.
            str_MainFrames[1] = "ZeusFace";
            // Reassigns index 2 to the value the prefill already gave it.
            str_MainFrames[2] = "BasePegasus";
            str_MainFrames[3] = "BaseShip";
            str_MainFrames[4] = "BaseHelmet";
            str_MainFrames[5] = "BaseVase";
            str_MainFrames[6] = "BaseCoin";
            str_MainFrames[7] = "BaseSpade";
            str_MainFrames[8] = "BaseDiamond";
            str_MainFrames[9] = "BaseClub";
            str_MainFrames[10] = "BaseHeart";
            string[] str_FreeFrames = new string[17];
            // Same layout as the base array with the "FS" prefix, so the free-spin animators can
            // use the same symbol ids.
            for (int i = 0; i < str_FreeFrames.Length; i++)
            {
                str_FreeFrames[i] = "FSPegasus";
            }
            str_FreeFrames[1] = "FSZeusFace";
            str_FreeFrames[2] = "FSPegasus";
            str_FreeFrames[3] = "FSShip";
            str_FreeFrames[4] = "FSHelmet";
            str_FreeFrames[5] = "FSVase";
            str_FreeFrames[6] = "FSCoin";
            str_FreeFrames[7] = "FSSpade";
            str_FreeFrames[8] = "FSDiamond";
            str_FreeFrames[9] = "FSClub";
            str_FreeFrames[10] = "FSHeart";

            // Get the phantom tile maps of all desired symbols
            pTileMap_MainStaticSymbols = GetPhantomTileMap(str_MainFrames);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(str_FreeFrames);

            // Get Reel Plates
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate");
            pTexture_FSReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");

            // Create the animator for each symbol
            pAnims_Main = new AnimatingTileMap[17];
            // Static symbols pass the static map, no second map, the symbol id, two zeros and 16f.
            // Here id 1 selects "ZeusFace".
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_ZEUS, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS_TOP] = new AnimatingTileMap(pTileMap_BaseZeusSymbolTop, null, 0, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS_BOT] = new AnimatingTileMap(pTileMap_BaseZeusSymbolBot, null, 0, 0, 0, 16f);
            // -- Wilds
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS_WILD] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_ZEUS, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS_TOP_WILD] = new AnimatingTileMap(pTileMap_BaseZeusSymbolTop, null, 0, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_ZEUS_BOT_WILD] = new AnimatingTileMap(pTileMap_BaseZeusSymbolBot, null, 0, 0, 0, 16f);
            //---------
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_PEGASUS] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_PEGASUS, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_SHIP] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_SHIP, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_HELMET] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_HELMET, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_VASE] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_VASE, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_COIN] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_COIN, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_SPADE, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_DIAMOND, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_CLUB, 0, 0, 16f);
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_HEART] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_HEART, 0, 0, 16f);
            // --
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_WILD] = new AnimatingTileMap(pTileMap_BaseWildSymbol, pTileMap_BaseWildSymbol, 0, 0, -1 + str_BaseWildFrames.Length, 16.0f, false, 0f, 0, 0);
            // --
            pAnims_Main[ZeusIIISlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BaseBonusSymbol, pTileMap_BaseBonusSymbol, 0, 0, -1 + str_BaseBonusFrames.Length, 16.0f, false, 0f, 0, 0);

            // Free spin stuff
            pAnims_Free = new AnimatingTileMap[17];
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_ZEUS, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS_TOP] = new AnimatingTileMap(pTileMap_FSZeusSymbolTop, null, 0, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS_BOT] = new AnimatingTileMap(pTileMap_FSZeusSymbolBot, null, 0, 0, 0, 16f);
            // -- Wilds
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS_WILD] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_ZEUS, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS_TOP_WILD] = new AnimatingTileMap(pTileMap_FSZeusSymbolTop, null, 0, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_ZEUS_BOT_WILD] = new AnimatingTileMap(pTileMap_FSZeusSymbolBot, null, 0, 0, 0, 16f);
            //---------
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_PEGASUS] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_PEGASUS, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_SHIP] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_SHIP, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_HELMET] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_HELMET, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_VASE] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_VASE, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_COIN] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_COIN, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_SPADE, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_DIAMOND, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_CLUB, 0, 0, 16f);
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_HEART] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, ZeusIIISlotEnums.SYMBOL_HEART, 0, 0, 16f);
            // --
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_WILD] = new AnimatingTileMap(pTileMap_FSWildSymbol, pTileMap_FSWildSymbol, 0, 0, -1 + str_FSWildFrames.Length, 16.0f, false, 0f, 0, 0);
            // --
            pAnims_Free[ZeusIIISlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_FSBonusSymbol, pTileMap_FSBonusSymbol, 0, 0, -1 + str_FSBonusFrames.Length, 16.0f, false, 0f, 0, 0);

            ml_ZeusIII = GetMathLoader("ZeusIIIMathData", false, false);

            // Each key is the first argument of an AssetData registered in InitAssetConfigs, and
            // every sample is requested with true.
            pSample_BONUS_MUSIC = GetPhantomSample("SND_BONUS_MUSIC", true);
            pSample_BONUS_TALLY = GetPhantomSample("SND_BONUS_TALLY", true);
            // Each "TRIGGER_n" sample goes to index n - 1.
            pSample_BONUS_TRIGGER[0] = GetPhantomSample("SND_BONUS_TRIGGER_1", true);
            pSample_BONUS_TRIGGER[1] = GetPhantomSample("SND_BONUS_TRIGGER_2", true);
            pSample_BONUS_TRIGGER[2] = GetPhantomSample("SND_BONUS_TRIGGER_3", true);
            pSample_BONUS_TRIGGER[3] = GetPhantomSample("SND_BONUS_TRIGGER_4", true);
            pSample_BONUS_TRIGGER[4] = GetPhantomSample("SND_BONUS_TRIGGER_5", true);
            // The load order follows the string sort of the names (1, 10, 11, 2, ...), but each
            // sample goes to index number minus one, so NORVATIX10 lands at index 9.
            pSample_NORVATIX[0] = GetPhantomSample("SND_NORVATIX1", true);
            pSample_NORVATIX[9] = GetPhantomSample("SND_NORVATIX10", true);
            pSample_NORVATIX[10] = GetPhantomSample("SND_NORVATIX11", true);
            pSample_NORVATIX[1] = GetPhantomSample("SND_NORVATIX2", true);
            pSample_NORVATIX[2] = GetPhantomSample("SND_NORVATIX3", true);
            pSample_NORVATIX[3] = GetPhantomSample("SND_NORVATIX4", true);
            pSample_NORVATIX[4] = GetPhantomSample("SND_NORVATIX5", true);
            pSample_NORVATIX[5] = GetPhantomSample("SND_NORVATIX6", true);
            pSample_NORVATIX[6] = GetPhantomSample("SND_NORVATIX7", true);
            pSample_NORVATIX[7] = GetPhantomSample("SND_NORVATIX8", true);
            pSample_NORVATIX[8] = GetPhantomSample("SND_NORVATIX9", true);
            pSample_ZEUS3_BONUS_MUSIC_END = GetPhantomSample("SND_ZEUS3_BONUS_MUSIC_END", true);
            pSample_ZEUS3_BONUS_MUSIC_INTRO = GetPhantomSample("SND_ZEUS3_BONUS_MUSIC_INTRO", true);
            pSample_ZUES_EXP_WILD = GetPhantomSample("SND_ZUES_EXP_WILD", true);
            pSample_Z3_SLOT_INTRO = GetPhantomSample("SND_Z3_SLOT_INTRO", true);
        }
    }
}
