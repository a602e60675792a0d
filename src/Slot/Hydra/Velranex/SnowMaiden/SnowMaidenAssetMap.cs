/*
 * Loads and hands out the graphics, sounds and layout data of one slot game. InitAssetConfigs
 * registers compositions, particle systems, fonts, audio and two text files in one
 * SnowMaiden.unity3d config. InitializeAssets then fetches them by those names into public fields,
 * builds the 15-entry main and free symbol tables, and sets fixed colors. SetUpParticles must run
 * after that, because it clones the loaded particle systems into the sprite arrays that the
 * attach, wild and picked-sprite methods index. The Get methods then build sprites, either from
 * Clone() results or by editing stored compositions, and place them with rectangles from the
 * coordinate loader.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
    /// <summary>
    /// Most fields start null and are filled by InitializeAssets. The particle sprite fields are
    /// filled only by SetUpParticles, so calling a method that indexes them any earlier
    /// dereferences null.
    /// </summary>
    public class SnowMaidenAssetMap : AssetMap
    {
        /// <summary>
        /// Holds eight layer indices for the picked composition and is rebuilt by SetLayersEnums on
        /// every GetPickedSprite call. The first seven entries are recolored and the last one
        /// receives the sparkle sprite, so the order of the array carries meaning.
        /// </summary>
        int[] pList_PickLayers = null;
        ////////////////// Symbols ////////////////////
        public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols = null;
        public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols = null;

        /// <summary>
        /// Indexed by symbol index 0 to 14 and filled from the single-composition fields below.
        /// GetSymbol and GetSymbolAEComp read entries through Clone(), so these entries act as
        /// templates.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_MainSymbols = null;
        public AnimatingAEComposition[]	pAEComps_FreeSymbols = null;

        /// <summary>
        /// Seven help compositions, where index i holds Help_Page0{i+1}. GetHelpPages reads exactly
        /// seven entries.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_HelpPages = null;
        /// <summary>
        /// Indexed by pick number: 0 blue, 1 purple, 2 red, 3 orange. GetColorForPick and
        /// pSprites_PickemSparkles use the same order.
        /// </summary>
        public AnimatingAEComposition[] pAeComps_Picked = null;

        //////////////////  Animation AECOMPs ///////////////
        public AnimatingAEComposition pAEComp_Backgrounds_BSReelFrame_AECompData = null;
        /// <summary>
        /// Each composition field is assigned in InitializeAssets from the asset whose name follows
        /// the pAEComp_ prefix, except the Tally and open/close fields, whose names differ. The BS
        /// and FS pairs hold the main-set and free-set versions.
        /// </summary>
        public AnimatingAEComposition pAEComp_Backgrounds_BSReelPlate_AECompData = null;
        public AnimatingAEComposition pAEComp_Backgrounds_FSReelFrame_AECompData = null;
        public AnimatingAEComposition pAEComp_Backgrounds_FSReelPlate_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymA_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymBns_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymB_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymC_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymD_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymE_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymF_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymG_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymH_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymI_AECompData = null;
        public AnimatingAEComposition pAEComp_BSSymAnims_BSSymJ_AECompData = null;
        /// <summary>
        /// Wild compositions come in small, mid and big sizes. GetWildTriggerSprite and
        /// GetExpandingWildSprite choose among them from the count of consecutive reels.
        /// </summary>
        public AnimatingAEComposition pAEComp_BSWildAnims_BSWildBigHit_AECompData = null;
        public AnimatingAEComposition pAEComp_BSWildAnims_BSWildBigTrigger_AECompData = null;
        public AnimatingAEComposition pAEComp_BSWildAnims_BSWildMidHit_AECompData = null;
        public AnimatingAEComposition pAEComp_BSWildAnims_BSWildMidTrigger_AECompData = null;
        public AnimatingAEComposition pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData = null;
        /// <summary>
        /// GetFiveOfAKindSprite edits this composition in place rather than working on a clone.
        /// </summary>
        public AnimatingAEComposition pAEComp_FiveOfAKind_FiveOfAKind_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymA_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymBns_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymB_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymC_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymD_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymE_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymF_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymG_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymH_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymI_AECompData = null;
        public AnimatingAEComposition pAEComp_FSSymAnims_FSSymJ_AECompData = null;
        public AnimatingAEComposition pAEComp_FSWildAnims_FSWildBigHit_AECompData = null;
        public AnimatingAEComposition pAEComp_FSWildAnims_FSWildBigTrigger_AECompData = null;
        public AnimatingAEComposition pAEComp_FSWildAnims_FSWildMidHit_AECompData = null;
        public AnimatingAEComposition pAEComp_FSWildAnims_FSWildMidTrigger_AECompData = null;
        public AnimatingAEComposition pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData = null;
        /// <summary>
        /// Payline template, which GetPaylineBoxes clones five times.
        /// </summary>
        public AnimatingAEComposition pAEComp_Payline_Payline_AECompData = null;
        /// <summary>
        /// Idle pick composition, which GetIdlePickSprite recolors in place.
        /// </summary>
        public AnimatingAEComposition pAEComp_PickEm_PickAnimsIdle_AECompData = null;
        public AnimatingAEComposition pAEComp_Retrigger_Retrigger_AECompData = null;
        public AnimatingAEComposition pAEComp_TallyAnim_Tally_AECompData = null;
        public AnimatingAEComposition pAEComp_BigWin_AECompData = null;

        /// <summary>
        /// These are loaded from the SmallOpen and SmallClose assets. Only the small wild open and
        /// close methods use them, and those methods clone them first.
        /// </summary>
        public AnimatingAEComposition pAEComp_BSWildOpen = null;
        public AnimatingAEComposition pAEComp_BSWildClose = null;
        public AnimatingAEComposition pAEComp_FSWildOpen = null;
        public AnimatingAEComposition pAEComp_FSWildClose = null;

        //////////////////  Particle Effects ///////////////
        public NewPhantomParticleSystem pParticle_Anticipation = null;
        /// <summary>
        /// Particle system templates. SetUpParticles clones most of them into sprites, while the
        /// anticipation, five-of-a-kind, transition, retrigger and tally methods pass the stored
        /// system itself to the sprite factory.
        /// </summary>
        public NewPhantomParticleSystem pParticle_BnsSparks = null;
        public NewPhantomParticleSystem pParticle_HarpSparkles = null;
        public NewPhantomParticleSystem pParticle_Kind = null;
        public NewPhantomParticleSystem pParticle_PickEmSparkle = null;
        public NewPhantomParticleSystem pParticle_Retrigger = null;
        public NewPhantomParticleSystem pParticle_RoyalSym = null;
        public NewPhantomParticleSystem pParticle_RoyalSymCircles = null;
        public NewPhantomParticleSystem pParticle_SymASnowSparkles = null;
        public NewPhantomParticleSystem pParticle_SymBParticle = null;
        public NewPhantomParticleSystem pParticle_SymDSparkle = null;
        public NewPhantomParticleSystem pParticle_SymSparkle = null;
        public NewPhantomParticleSystem pParticle_TallySnow = null;
        public NewPhantomParticleSystem pParticle_TallySparklers = null;
        public NewPhantomParticleSystem pParticle_Transition = null;
        public NewPhantomParticleSystem pParticle_BlackHoleSparkles = null;

        /// <summary>
        /// Wild particle systems for the base (BS) and free (FS) sets. SetUpParticles turns the
        /// small ones into five-entry arrays and the mid and big ones into single sprites.
        /// </summary>
        public NewPhantomParticleSystem pParticle_WildOpenBase = null;
        public NewPhantomParticleSystem pParticle_WildCloseBase = null;
        public NewPhantomParticleSystem pParticle_WildOpenFree = null;
        public NewPhantomParticleSystem pParticle_WildCloseFree = null;
        public NewPhantomParticleSystem pParticle_WildSmallTriggerBase = null;
        public NewPhantomParticleSystem pParticle_WildMidHitBase = null;
        public NewPhantomParticleSystem pParticle_WildMidTriggerBase = null;
        public NewPhantomParticleSystem pParticle_WildBigHitBase = null;
        public NewPhantomParticleSystem pParticle_WildBigTriggerBase = null;
        public NewPhantomParticleSystem pParticle_WildSmallTriggerFree = null;
        public NewPhantomParticleSystem pParticle_WildMidHitFree = null;
        public NewPhantomParticleSystem pParticle_WildMidTriggerFree = null;
        public NewPhantomParticleSystem pParticle_WildBigHitFree = null;
        public NewPhantomParticleSystem pParticle_WildBigTriggerFree = null;

        /// <summary>
        /// Both fonts come from the Fonts1 JSON registered in InitAssetConfigs, picked out by name
        /// prefix.
        /// </summary>
        public PhantomFont pFont_PaylineFont = null;
        public PhantomFont pFont_TallyFont = null;

        /// <summary>
        /// Colors for symbols F through J in the main set. In GetSymbol, BURST goes to the glow
        /// layer, BODY to the wings layer and OUTLINE to the border layer. All five main-set BODY
        /// values are the same 134, 148, 40 triple.
        /// </summary>
        public PhantomColor BSYMBSF_BURST;
        public PhantomColor BSYMBSF_BODY;
        public PhantomColor BSYMBSF_OUTLINE;
        public PhantomColor BSYMBSG_BURST;
        public PhantomColor BSYMBSG_BODY;
        public PhantomColor BSYMBSG_OUTLINE;
        public PhantomColor BSYMBSH_BURST;
        public PhantomColor BSYMBSH_BODY;
        public PhantomColor BSYMBSH_OUTLINE;
        public PhantomColor BSYMBSI_BURST;
        public PhantomColor BSYMBSI_BODY;
        public PhantomColor BSYMBSI_OUTLINE;
        public PhantomColor BSYMBSJ_BURST;
        public PhantomColor BSYMBSJ_BODY;
        public PhantomColor BSYMBSJ_OUTLINE;

        /// <summary>
        /// Free-set counterparts of the colors above, chosen by GetSymbol when bIsMainSet is false.
        /// </summary>
        public PhantomColor FSYMBSF_BURST;
        public PhantomColor FSYMBSF_BODY;
        public PhantomColor FSYMBSF_OUTLINE;
        public PhantomColor FSYMBSG_BURST;
        public PhantomColor FSYMBSG_BODY;
        public PhantomColor FSYMBSG_OUTLINE;
        public PhantomColor FSYMBSH_BURST;
        public PhantomColor FSYMBSH_BODY;
        public PhantomColor FSYMBSH_OUTLINE;
        public PhantomColor FSYMBSI_BURST;
        public PhantomColor FSYMBSI_BODY;
        public PhantomColor FSYMBSI_OUTLINE;
        public PhantomColor FSYMBSJ_BURST;
        public PhantomColor FSYMBSJ_BODY;
        public PhantomColor FSYMBSJ_OUTLINE;

        /// <summary>
        /// Heart colors used to tint the pick compositions. GetColorForPick maps pick 0 to blue, 1
        /// to purple, 2 to red and 3 to orange.
        /// </summary>
        public PhantomColor BLUE_HEART;
        public PhantomColor PURPLE_HEART;
        public PhantomColor RED_HEART;
        public PhantomColor ORANGE_HEART;

        public PhantomSample[] pSamples_NorvaTix = null;
        /// <summary>
        /// pSamples_NorvaTix holds SND_rs1 to SND_rs9 at indices 0 to 8. pSamples_Base holds Base-1
        /// to Base-3, and pSamples_bnsrl holds bnsrl1b to bnsrl5b, each in numeric order.
        /// </summary>
        public PhantomSample[] pSamples_Base = null;
        public PhantomSample[] pSamples_bnsrl = null;
        /// <summary>
        /// Indices 0 to 2 hold bangup_1 to bangup_3, and index 3 holds the loop sample rather than
        /// a fourth numbered one.
        /// </summary>
        public PhantomSample[] pSamples_Bangups = null;

        /// <summary>
        /// Single samples, each fetched by its SND_ key in InitializeAssets.
        /// </summary>
        public PhantomSample pSample_Bonus_1 = null;
        public PhantomSample pSample_FS_rollup_loop = null;
        public PhantomSample pSample_FS_rollup_snap = null;
        public PhantomSample pSample_intro = null;
        public PhantomSample pSample_loop = null;
        public PhantomSample pSample_outro = null;
        public PhantomSample pSample_pickem = null;
        public PhantomSample pSample_pick_loop = null;
        public PhantomSample pSample_snap = null;
        public PhantomSample pSample_Start = null;
        public PhantomSample pSample_snow_transition = null;
        public PhantomSample pSample_squeeze_symbol = null;
        public PhantomSample pSample_ST_BG_ReelStop1_4 = null;
        public PhantomSample pSample_unicorn = null;
        public PhantomSample pSample_windup = null;

        public PhantomSprite[] pSprites_BnsSparks = null;
        /// <summary>
        /// Per-slot particle sprites built by SetUpParticles. Each of these arrays has five
        /// entries, indexed by the iNumberOfSymbols argument of GetSymbol and the small wild
        /// methods, so that argument must be 0 to 4. pSprites_PickemSparkles has four entries,
        /// indexed by pick number.
        /// </summary>
        public PhantomSprite[] pSprites_HarpSparkles = null;
        public PhantomSprite[] pSprites_RoyalSym = null;
        public PhantomSprite[] pSprites_RoyalSymCircles = null;
        public PhantomSprite[] pSprites_SymASnowSparkles = null;
        public PhantomSprite[] pSprites_SymBParticle = null;
        public PhantomSprite[] pSprites_SymDParticle = null;
        public PhantomSprite[] pSprites_SymSparkles = null;
        public PhantomSprite[] pSprites_BlackHoleSparkles = null;
        public PhantomSprite[] pSprites_PickemSparkles = null;

        /// <summary>
        /// Free-set copies built from the same particle systems, so a main-set symbol and a
        /// free-set symbol at the same index get separate sprites.
        /// </summary>
        public PhantomSprite[] pSprites_FSBnsSparks = null;
        public PhantomSprite[] pSprites_FSHarpSparkles = null;
        public PhantomSprite[] pSprites_FSRoyalSym = null;
        public PhantomSprite[] pSprites_FSRoyalSymCircles = null;
        public PhantomSprite[] pSprites_FSSymASnowSparkles = null;
        public PhantomSprite[] pSprites_FSSymBParticle = null;
        public PhantomSprite[] pSprites_FSSymDParticle = null;
        public PhantomSprite[] pSprites_FSSymSparkles = null;
        public PhantomSprite[] pSprites_FSBlackHoleSparkles = null;
        public PhantomSprite[] pSprites_FSPickemSparkles = null;

        /// <summary>
        /// Small wild open, close and trigger sprites, five per set, indexed like the symbol
        /// sprites.
        /// </summary>
        public PhantomSprite[] pSprites_WildSmallOpenBS = null;
        public PhantomSprite[] pSprites_WildSmallCloseBS = null;
        public PhantomSprite[] pSprites_WildSmallTriggerBS = null;
        public PhantomSprite[] pSprites_WildSmallOpenFS = null;
        public PhantomSprite[] pSprites_WildSmallCloseFS = null;
        public PhantomSprite[] pSprites_WildSmallTriggerFS = null;
        /// <summary>
        /// Mid and big wild sprites exist once per set. Every mid or big wild composition built for
        /// one set therefore receives the same sprite object.
        /// </summary>
        public PhantomSprite pSprite_WildBigTriggerBS = null;
        public PhantomSprite pSprite_WildBigHitBS = null;
        public PhantomSprite pSprite_WildMidHitBS = null;
        public PhantomSprite pSprite_WildMidTriggerBS = null;

        public PhantomSprite pSprite_WildBigTriggerFS = null;
        public PhantomSprite pSprite_WildBigHitFS = null;
        public PhantomSprite pSprite_WildMidHitFS = null;
        public PhantomSprite pSprite_WildMidTriggerFS = null;

        /// <summary>
        /// Both are set at the end of InitializeAssets. pCoordLoader_ supplies every screen
        /// rectangle the Get methods use.
        /// </summary>
        public CoordLoader pCoordLoader_ = null;
        public MathLoader pMathLoader_ = null;

        /// <summary>
        /// Only forwards the atlas to the base class; loading happens in the overridden init
        /// methods.
        /// </summary>
        public SnowMaidenAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// Registers all files for the game in one AssetConfig. The names given here are the keys
        /// that InitializeAssets requests later, so renaming an asset means changing both places.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Base registrations run first, so this game's config is appended after them.
            base.InitAssetConfigs();

            // The bundle file name that all entries below are read from.
            AssetConfig cacheSnowMaiden = new AssetConfig("SnowMaiden.unity3d");

            //Add JSON files
            AssetMapHelper.AddJsonFilesToAssetConfig(cacheSnowMaiden, "Alpha", 2);
            // The helper adds the Alpha and NonAlpha JSON groups with the counts given, while the
            // compositions below are listed one by one.
            AssetMapHelper.AddJsonFilesToAssetConfig(cacheSnowMaiden, "NonAlpha", 3);

            //Fonts
            cacheSnowMaiden.AddFileToLoad(new JsonAssetData("Fonts1"));

            // AE compositions are wrapped with the view width and height, while the particle
            // systems further down get no size.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Backgrounds_BSReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Backgrounds_BSReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Backgrounds_FSReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Backgrounds_FSReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymF_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymH_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymI_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSSymAnims_BSSymJ_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildBigHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildBigTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildMidHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildMidTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildSmallTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FiveOfAKind_FiveOfAKind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymF_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymH_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymI_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSSymAnims_FSSymJ_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildBigHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildBigTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildMidHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildMidTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildSmallTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Help pages 01 to 07 must stay contiguous and single-digit, because InitializeAssets
            // builds their names in a loop.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Help_Page07_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Payline_Payline_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEm_PickAnimsIdle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The pick compositions are registered here as blue, orange, purple, red. The
            // pAeComps_Picked order comes from InitializeAssets, not from this list.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEm_PickAnimsPickBlue_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEm_PickAnimsPickOrange_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEm_PickAnimsPickPurple_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEm_PickAnimsPickRed_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Retrigger_Retrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Registered as Tally_AECompData and loaded into pAEComp_TallyAnim_Tally_AECompData.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The small open and close compositions for both sets feed the
            // pAEComp_BSWildOpen/Close and pAEComp_FSWildOpen/Close fields.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildSmallOpen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildAnims_FSWildSmallClose_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildSmallOpen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildAnims_BSWildSmallClose_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Particle systems are registered by bare name, and InitializeAssets requests the same
            // names through GetNewParticleSystem.
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BnsSparks", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("HarpSparkles", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Kind", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("PickEmSparkle", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Retrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("RoyalSym", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("RoyalSymCircles", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("SymASnowSparkles", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("SymBParticle", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("SymDSparkle", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("SymSparkles", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("TallySnow", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("TallySparklers", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BlackHoleSparkles", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("Anticipation", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildSmallOpen", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildSmallClose", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildSmallTrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildMidTrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildMidHit", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildBigTrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("BSWildBigHit", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildBigTrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildBigHit", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildMidTrigger", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildMidHit", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildSmallOpen", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildSmallClose", typeof(NewPhantomParticleSystem)));
            cacheSnowMaiden.AddFileToLoad(new WrappedAssetData("FSWildSmallTrigger", typeof(NewPhantomParticleSystem)));

            //Audio
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bangup_loop", "bangup_loop", AssetType.Audio));
            // Each audio entry pairs the SND_ key that GetPhantomSample looks up with a second
            // name.
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bangup_1", "bangup1", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bangup_2", "bangup2", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bangup_3", "bangup3", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_Base-1", "Base_1", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_Base-2", "Base_2", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_Base-3", "Base_3", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bnsrl1b", "bnsrl1b", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bnsrl2b", "bnsrl2b", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bnsrl3b", "bnsrl3b", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bnsrl4b", "bnsrl4b", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_bnsrl5b", "bnsrl5b", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_Bonus-1", "Bonus_1", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_FS_rollup_loop", "FS_rollup_loop", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_FS_rollup_snap", "FS_rollup_snap", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_intro", "intro", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_loop", "loop", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_outro", "outro", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_pickem", "pickem", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_pick_loop", "pick_loop", AssetType.Audio));
            // rs1 to rs9 become pSamples_NorvaTix, in the same order.
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs7", "rs7", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs8", "rs8", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_rs9", "rs9", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_snap", "snap", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_start", "start", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_snow_transition", "snow_transition", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_squeeze_symbol", "squeeze_symbol", AssetType.Audio));
            // The key keeps the hyphen (ReelStop1-4) while the field name uses an underscore, so
            // lookups must use the hyphenated key.
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1-4", "ST_BG_ReelStop1_4", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_unicorn", "unicorn", AssetType.Audio));
            cacheSnowMaiden.AddFileToLoad(new AssetData("SND_windup", "windup", AssetType.Audio));

            //Add coords
            cacheSnowMaiden.AddFileToLoad(new AssetData("SnowMaidenCoords", AssetType.Text));

            //Add math
            cacheSnowMaiden.AddFileToLoad(new AssetData("SnowMaiden96", AssetType.Text));

            // Hands the completed config to the base class's assetConfigs list.
            assetConfigs.Add(cacheSnowMaiden);
        }

        /// <summary>
        /// Fetches every registered asset into fields and derives the symbol tables and colors.
        /// Order matters within this method: single compositions are loaded before the tables that
        /// read them, and the coordinate and math loaders are assigned last. GetCenterScreen and
        /// the rect-based methods therefore work only after this method returns, and SetUpParticles
        /// depends on the particle systems loaded here.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base assets load first.
            base.InitializeAssets();

            //////////////////////////// Create AnimTileMaps /////////////////////////////////
            pAnimTileMap_MainStaticSymbols = CreateAnimTileMaps();
            // Called twice, so the main and free sets get separate tile map objects.
            pAnimTileMap_FreeStaticSymbols = CreateAnimTileMaps();

            /////////////////////////////////// Load AE Comps ////////////////////////////////
            pAEComp_Backgrounds_BSReelFrame_AECompData = GetAeComposition("Backgrounds_BSReelFrame_AECompData");
            // These names must match the InitAssetConfigs registrations exactly.
            pAEComp_Backgrounds_BSReelPlate_AECompData = GetAeComposition("Backgrounds_BSReelPlate_AECompData");
            pAEComp_Backgrounds_FSReelFrame_AECompData = GetAeComposition("Backgrounds_FSReelFrame_AECompData");
            pAEComp_Backgrounds_FSReelPlate_AECompData = GetAeComposition("Backgrounds_FSReelPlate_AECompData");
            pAEComp_BSSymAnims_BSSymA_AECompData = GetAeComposition("BSSymAnims_BSSymA_AECompData");
            pAEComp_BSSymAnims_BSSymBns_AECompData = GetAeComposition("BSSymAnims_BSSymBns_AECompData");
            pAEComp_BSSymAnims_BSSymB_AECompData = GetAeComposition("BSSymAnims_BSSymB_AECompData");
            pAEComp_BSSymAnims_BSSymC_AECompData = GetAeComposition("BSSymAnims_BSSymC_AECompData");
            pAEComp_BSSymAnims_BSSymD_AECompData = GetAeComposition("BSSymAnims_BSSymD_AECompData");
            pAEComp_BSSymAnims_BSSymE_AECompData = GetAeComposition("BSSymAnims_BSSymE_AECompData");
            pAEComp_BSSymAnims_BSSymF_AECompData = GetAeComposition("BSSymAnims_BSSymF_AECompData");
            pAEComp_BSSymAnims_BSSymG_AECompData = GetAeComposition("BSSymAnims_BSSymG_AECompData");
            pAEComp_BSSymAnims_BSSymH_AECompData = GetAeComposition("BSSymAnims_BSSymH_AECompData");
            pAEComp_BSSymAnims_BSSymI_AECompData = GetAeComposition("BSSymAnims_BSSymI_AECompData");
            pAEComp_BSSymAnims_BSSymJ_AECompData = GetAeComposition("BSSymAnims_BSSymJ_AECompData");
            pAEComp_BSWildAnims_BSWildBigHit_AECompData = GetAeComposition("BSWildAnims_BSWildBigHit_AECompData");
            pAEComp_BSWildAnims_BSWildBigTrigger_AECompData = GetAeComposition("BSWildAnims_BSWildBigTrigger_AECompData");
            pAEComp_BSWildAnims_BSWildMidHit_AECompData = GetAeComposition("BSWildAnims_BSWildMidHit_AECompData");
            pAEComp_BSWildAnims_BSWildMidTrigger_AECompData = GetAeComposition("BSWildAnims_BSWildMidTrigger_AECompData");
            pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData = GetAeComposition("BSWildAnims_BSWildSmallTrigger_AECompData");
            pAEComp_FiveOfAKind_FiveOfAKind_AECompData = GetAeComposition("FiveOfAKind_FiveOfAKind_AECompData");
            pAEComp_FSSymAnims_FSSymA_AECompData = GetAeComposition("FSSymAnims_FSSymA_AECompData");
            pAEComp_FSSymAnims_FSSymBns_AECompData = GetAeComposition("FSSymAnims_FSSymBns_AECompData");
            pAEComp_FSSymAnims_FSSymB_AECompData = GetAeComposition("FSSymAnims_FSSymB_AECompData");
            pAEComp_FSSymAnims_FSSymC_AECompData = GetAeComposition("FSSymAnims_FSSymC_AECompData");
            pAEComp_FSSymAnims_FSSymD_AECompData = GetAeComposition("FSSymAnims_FSSymD_AECompData");
            pAEComp_FSSymAnims_FSSymE_AECompData = GetAeComposition("FSSymAnims_FSSymE_AECompData");
            pAEComp_FSSymAnims_FSSymF_AECompData = GetAeComposition("FSSymAnims_FSSymF_AECompData");
            pAEComp_FSSymAnims_FSSymG_AECompData = GetAeComposition("FSSymAnims_FSSymG_AECompData");
            pAEComp_FSSymAnims_FSSymH_AECompData = GetAeComposition("FSSymAnims_FSSymH_AECompData");
            pAEComp_FSSymAnims_FSSymI_AECompData = GetAeComposition("FSSymAnims_FSSymI_AECompData");
            pAEComp_FSSymAnims_FSSymJ_AECompData = GetAeComposition("FSSymAnims_FSSymJ_AECompData");
            pAEComp_FSWildAnims_FSWildBigHit_AECompData = GetAeComposition("FSWildAnims_FSWildBigHit_AECompData");
            pAEComp_FSWildAnims_FSWildBigTrigger_AECompData = GetAeComposition("FSWildAnims_FSWildBigTrigger_AECompData");
            pAEComp_FSWildAnims_FSWildMidHit_AECompData = GetAeComposition("FSWildAnims_FSWildMidHit_AECompData");
            pAEComp_FSWildAnims_FSWildMidTrigger_AECompData = GetAeComposition("FSWildAnims_FSWildMidTrigger_AECompData");
            pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData = GetAeComposition("FSWildAnims_FSWildSmallTrigger_AECompData");
            pAEComp_Payline_Payline_AECompData = GetAeComposition("Payline_Payline_AECompData");
            pAEComp_PickEm_PickAnimsIdle_AECompData = GetAeComposition("PickEm_PickAnimsIdle_AECompData");
            pAEComp_Retrigger_Retrigger_AECompData = GetAeComposition("Retrigger_Retrigger_AECompData");
            // The field name says TallyAnim, but the asset is Tally_AECompData.
            pAEComp_TallyAnim_Tally_AECompData = GetAeComposition("Tally_AECompData");
            pAEComp_BigWin_AECompData = GetAeComposition("BigWin_AECompData");
            // The open and close fields come from the small open/close assets; there are no mid or
            // big open/close compositions.
            pAEComp_BSWildOpen = GetAeComposition("BSWildAnims_BSWildSmallOpen_AECompData");
            pAEComp_BSWildClose = GetAeComposition("BSWildAnims_BSWildSmallClose_AECompData");
            pAEComp_FSWildOpen = GetAeComposition("FSWildAnims_FSWildSmallOpen_AECompData");
            pAEComp_FSWildClose = GetAeComposition("FSWildAnims_FSWildSmallClose_AECompData");

            // This order sets the pick number: 0 blue, 1 purple, 2 red, 3 orange, matching
            // GetColorForPick and the heart colors.
            pAeComps_Picked = new AnimatingAEComposition[4];
            pAeComps_Picked[0] = GetAeComposition("PickEm_PickAnimsPickBlue_AECompData");
            pAeComps_Picked[1] = GetAeComposition("PickEm_PickAnimsPickPurple_AECompData");
            pAeComps_Picked[2] = GetAeComposition("PickEm_PickAnimsPickRed_AECompData");
            pAeComps_Picked[3] = GetAeComposition("PickEm_PickAnimsPickOrange_AECompData");

            // Seven pages, matching GetHelpPages.
            pAEComps_HelpPages = new AnimatingAEComposition[7];
            for(int i = 0; i < pAEComps_HelpPages.Length; i++)
            {
                // For i = 0 this builds Help_Page01_AECompData, and for i = 6
                // Help_Page07_AECompData. The literal 0 in the prefix only works for up to nine
                // pages.
                pAEComps_HelpPages[i] = GetAeComposition("Help_Page0" + (i + 1).ToString() + "_AECompData");
            }

            /////////////////////////////////// Load Main Symbols //////////////////////////
            pAEComps_MainSymbols = new AnimatingAEComposition[15];

            // Main-set symbol table: indices 0 to 3 all take the small wild trigger composition, 4
            // to 13 take symbols A to J in order, and 14 takes the bonus symbol. The casts change
            // nothing, since the fields already have this type.
            pAEComps_MainSymbols[0] = (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData;
            pAEComps_MainSymbols[1] = (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData;
            pAEComps_MainSymbols[2] = (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData;
            pAEComps_MainSymbols[3] = (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData;
            pAEComps_MainSymbols[4] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymA_AECompData;
            pAEComps_MainSymbols[5] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymB_AECompData;
            pAEComps_MainSymbols[6] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymC_AECompData;
            pAEComps_MainSymbols[7] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymD_AECompData;
            pAEComps_MainSymbols[8] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymE_AECompData;
            pAEComps_MainSymbols[9] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymF_AECompData;
            pAEComps_MainSymbols[10] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymG_AECompData;
            pAEComps_MainSymbols[11] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymH_AECompData;
            pAEComps_MainSymbols[12] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymI_AECompData;
            pAEComps_MainSymbols[13] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymJ_AECompData;
            pAEComps_MainSymbols[14] = (AnimatingAEComposition)pAEComp_BSSymAnims_BSSymBns_AECompData;

            /////////////////////////////////// Load Free Symbols //////////////////////////
            pAEComps_FreeSymbols = new AnimatingAEComposition[15];

            // Free-set table with the same layout, built from the FS compositions.
            pAEComps_FreeSymbols[0] = (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData;
            pAEComps_FreeSymbols[1] = (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData;
            pAEComps_FreeSymbols[2] = (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData;
            pAEComps_FreeSymbols[3] = (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData;
            pAEComps_FreeSymbols[4] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymA_AECompData;
            pAEComps_FreeSymbols[5] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymB_AECompData;
            pAEComps_FreeSymbols[6] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymC_AECompData;
            pAEComps_FreeSymbols[7] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymD_AECompData;
            pAEComps_FreeSymbols[8] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymE_AECompData;
            pAEComps_FreeSymbols[9] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymF_AECompData;
            pAEComps_FreeSymbols[10] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymG_AECompData;
            pAEComps_FreeSymbols[11] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymH_AECompData;
            pAEComps_FreeSymbols[12] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymI_AECompData;
            pAEComps_FreeSymbols[13] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymJ_AECompData;
            pAEComps_FreeSymbols[14] = (AnimatingAEComposition)pAEComp_FSSymAnims_FSSymBns_AECompData;

            ///////////////////////////////////// Load Fonts ///////////////////////////////
            pFont_PaylineFont = GetPhantomFont("Fonts1", "PaylineFont_");
            // Both fonts come out of Fonts1, told apart by their name prefix.
            pFont_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");

            // Each particle system is fetched once here, and SetUpParticles clones them into
            // per-slot sprites.
            pParticle_BnsSparks = GetNewParticleSystem("BnsSparks");
            pParticle_HarpSparkles = GetNewParticleSystem("HarpSparkles");
            pParticle_Kind = GetNewParticleSystem("Kind");
            pParticle_PickEmSparkle = GetNewParticleSystem("PickEmSparkle");
            pParticle_Retrigger = GetNewParticleSystem("Retrigger");
            pParticle_RoyalSym = GetNewParticleSystem("RoyalSym");
            pParticle_RoyalSymCircles = GetNewParticleSystem("RoyalSymCircles");
            pParticle_SymASnowSparkles = GetNewParticleSystem("SymASnowSparkles");
            pParticle_SymBParticle = GetNewParticleSystem("SymBParticle");
            pParticle_SymDSparkle = GetNewParticleSystem("SymDSparkle");
            // The field is pParticle_SymSparkle, but the asset is SymSparkles.
            pParticle_SymSparkle = GetNewParticleSystem("SymSparkles");
            pParticle_TallySnow = GetNewParticleSystem("TallySnow");
            pParticle_TallySparklers = GetNewParticleSystem("TallySparklers");
            pParticle_Transition= GetNewParticleSystem("Transition");
            pParticle_BlackHoleSparkles = GetNewParticleSystem("BlackHoleSparkles");
            pParticle_Anticipation = GetNewParticleSystem("Anticipation");
            // Base-set wild systems, one per wild size and phase.
            pParticle_WildOpenBase = GetNewParticleSystem("BSWildSmallOpen");
            pParticle_WildCloseBase = GetNewParticleSystem("BSWildSmallClose");
            pParticle_WildSmallTriggerBase = GetNewParticleSystem("BSWildSmallTrigger");
            pParticle_WildMidHitBase = GetNewParticleSystem("BSWildMidHit");
            pParticle_WildMidTriggerBase = GetNewParticleSystem("BSWildMidTrigger");
            pParticle_WildBigHitBase = GetNewParticleSystem("BSWildBigHit");
            pParticle_WildBigTriggerBase = GetNewParticleSystem("BSWildBigTrigger");

            // Free-set counterparts, requested by their FS names.
            pParticle_WildOpenFree = GetNewParticleSystem("FSWildSmallOpen");
            pParticle_WildCloseFree = GetNewParticleSystem("FSWildSmallClose");
            pParticle_WildSmallTriggerFree = GetNewParticleSystem("FSWildSmallTrigger");
            pParticle_WildMidHitFree = GetNewParticleSystem("FSWildMidHit");
            pParticle_WildMidTriggerFree = GetNewParticleSystem("FSWildMidTrigger");
            pParticle_WildBigHitFree = GetNewParticleSystem("FSWildBigHit");
            pParticle_WildBigTriggerFree = GetNewParticleSystem("FSWildBigTrigger");

            /* ///////////////////////////////////// Load Soundz //////////////////////////
                  GLOBAL SOUNDZ  */
            pSamples_NorvaTix = new PhantomSample[9];
            // Index i holds SND_rs(i+1), so pSamples_NorvaTix[0] is SND_rs1 and
            // pSamples_NorvaTix[8] is SND_rs9.
            pSamples_NorvaTix[0] = GetPhantomSample("SND_rs1", true);
            pSamples_NorvaTix[1] = GetPhantomSample("SND_rs2", true);
            pSamples_NorvaTix[2] = GetPhantomSample("SND_rs3", true);
            pSamples_NorvaTix[3] = GetPhantomSample("SND_rs4", true);
            pSamples_NorvaTix[4] = GetPhantomSample("SND_rs5", true);
            pSamples_NorvaTix[5] = GetPhantomSample("SND_rs6", true);
            pSamples_NorvaTix[6] = GetPhantomSample("SND_rs7", true);
            pSamples_NorvaTix[7] = GetPhantomSample("SND_rs8", true);
            pSamples_NorvaTix[8] = GetPhantomSample("SND_rs9", true);

            pSamples_Base = new PhantomSample[3];
            pSamples_Base[0] = GetPhantomSample("SND_Base-1", true);
            pSamples_Base[1] = GetPhantomSample("SND_Base-2", true);
            pSamples_Base[2] = GetPhantomSample("SND_Base-3", true);

            pSamples_bnsrl = new PhantomSample[5];
            pSamples_bnsrl[0] = GetPhantomSample("SND_bnsrl1b", true);
            pSamples_bnsrl[1] = GetPhantomSample("SND_bnsrl2b", true);
            pSamples_bnsrl[2] = GetPhantomSample("SND_bnsrl3b", true);
            pSamples_bnsrl[3] = GetPhantomSample("SND_bnsrl4b", true);
            pSamples_bnsrl[4] = GetPhantomSample("SND_bnsrl5b", true);

            pSamples_Bangups = new PhantomSample[4];
            pSamples_Bangups[0] = GetPhantomSample("SND_bangup_1", true);
            pSamples_Bangups[1] = GetPhantomSample("SND_bangup_2", true);
            pSamples_Bangups[2] = GetPhantomSample("SND_bangup_3", true);
            pSamples_Bangups[3] = GetPhantomSample("SND_bangup_loop", true);

            // Single samples keep the hyphenated or underscored SND_ keys used at registration.
            pSample_Bonus_1 = GetPhantomSample("SND_Bonus-1", true);
            pSample_FS_rollup_loop = GetPhantomSample("SND_FS_rollup_loop", true);
            pSample_FS_rollup_snap = GetPhantomSample("SND_FS_rollup_snap", true);
            pSample_intro = GetPhantomSample("SND_intro", true);
            pSample_loop = GetPhantomSample("SND_loop", true);
            pSample_outro = GetPhantomSample("SND_outro", true);
            pSample_pickem = GetPhantomSample("SND_pickem", true);
            pSample_pick_loop = GetPhantomSample("SND_pick_loop", true);
            pSample_snap = GetPhantomSample("SND_snap", true);
            pSample_Start = GetPhantomSample("SND_start", true);
            pSample_snow_transition = GetPhantomSample("SND_snow_transition", true);
            pSample_squeeze_symbol = GetPhantomSample("SND_squeeze_symbol", true);
            pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1-4", true);
            pSample_unicorn = GetPhantomSample("SND_unicorn", true);
            pSample_windup = GetPhantomSample("SND_windup", true);

            /* ///////////////////////////////////// SETUP COLORS //////////////////////////*/

            BSYMBSF_BURST = new PhantomColor((252.0f / 255.0f), (55.0f / 255.0f), (55.0f / 255.0f), 1.0f);
            // Channels are written as 0 to 255 values divided by 255 to get fractions between 0
            // and 1. For example, 252/255 is about 0.988 and 55/255 about 0.216. Alpha is 1.0 for
            // every color set here.
            BSYMBSF_BODY = new PhantomColor((134.0f / 255.0f), (148.0f / 255.0f), (40.0f / 255.0f), 1.0f);
            BSYMBSF_OUTLINE = new PhantomColor((252.0f / 255.0f), (13.0f / 255.0f), (15.0f / 255.0f), 1.0f);

            BSYMBSG_BURST = new PhantomColor((219.0f / 255.0f), (70.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            // All five main-set BODY colors use the same triple.
            BSYMBSG_BODY = new PhantomColor((134.0f / 255.0f), (148.0f / 255.0f), (40.0f / 255.0f), 1.0f);
            BSYMBSG_OUTLINE = new PhantomColor((219.0f / 255.0f), (22.0f / 255.0f), (185.0f / 255.0f), 1.0f);

            BSYMBSH_BURST = new PhantomColor((237.0f / 255.0f), (227.0f / 255.0f), (70.0f / 255.0f), 1.0f);
            BSYMBSH_BODY = new PhantomColor((134.0f / 255.0f), (148.0f / 255.0f), (40.0f / 255.0f), 1.0f);
            BSYMBSH_OUTLINE = new PhantomColor((237.0f / 255.0f), (248.0f / 255.0f), (45.0f / 255.0f), 1.0f);

            BSYMBSI_BURST = new PhantomColor((172.0f / 255.0f), (237.0f / 255.0f), (70.0f / 255.0f), 1.0f);
            BSYMBSI_BODY = new PhantomColor((134.0f / 255.0f), (148.0f / 255.0f), (40.0f / 255.0f), 1.0f);
            BSYMBSI_OUTLINE = new PhantomColor((0.0f / 255.0f), (243.0f / 255.0f), (50.0f / 255.0f), 1.0f);

            BSYMBSJ_BURST = new PhantomColor((70.0f / 255.0f), (188.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            BSYMBSJ_BODY = new PhantomColor((134.0f / 255.0f), (148.0f / 255.0f), (40.0f / 255.0f), 1.0f);
            BSYMBSJ_OUTLINE = new PhantomColor((83.0f / 255.0f), (141.0f / 255.0f), (198.0f / 255.0f), 1.0f);

            FSYMBSF_BURST = new PhantomColor((70.0f / 255.0f), (219.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            FSYMBSF_BODY = new PhantomColor((70.0f / 255.0f), (219.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            FSYMBSF_OUTLINE = new PhantomColor((0.0f / 255.0f), (242.0f / 255.0f), (255.0f / 255.0f), 1.0f);

            FSYMBSG_BURST = new PhantomColor((70.0f / 255.0f), (141.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            FSYMBSG_BODY = new PhantomColor((70.0f / 255.0f), (219.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            FSYMBSG_OUTLINE = new PhantomColor((76.0f / 255.0f), (133.0f / 255.0f), (242.0f / 255.0f), 1.0f);

            FSYMBSH_BURST = new PhantomColor((237.0f / 255.0f), (70.0f / 255.0f), (192.0f / 255.0f), 1.0f);
            FSYMBSH_BODY = new PhantomColor((237.0f / 255.0f), (70.0f / 255.0f), (192.0f / 255.0f), 1.0f);
            FSYMBSH_OUTLINE = new PhantomColor((255.0f / 255.0f), (47.0f / 255.0f), (127.0f / 255.0f), 1.0f);

            FSYMBSI_BURST = new PhantomColor((237.0f / 255.0f), (223.0f / 255.0f), (70.0f / 255.0f), 1.0f);
            FSYMBSI_BODY = new PhantomColor((237.0f / 255.0f), (223.0f / 255.0f), (70.0f / 255.0f), 1.0f);
            FSYMBSI_OUTLINE = new PhantomColor((237.0f / 255.0f), (248.0f / 255.0f), (55.0f / 255.0f), 1.0f);

            FSYMBSJ_BURST = new PhantomColor((70.0f / 255.0f), (237.0f / 255.0f), (93.0f / 255.0f), 1.0f);
            FSYMBSJ_BODY = new PhantomColor((70.0f / 255.0f), (219.0f / 255.0f), (237.0f / 255.0f), 1.0f);
            FSYMBSJ_OUTLINE = new PhantomColor((70.0f / 255.0f), (237.0f / 255.0f), (93.0f / 255.0f), 1.0f);

            // Heart colors for the pick feature, shared by the idle and picked compositions.
            BLUE_HEART = new PhantomColor((127.0f/255.0f), (228.0f / 255.0f), (253.0f / 255.0f), 1.0f);
            PURPLE_HEART = new PhantomColor((251.0f / 255.0f), (99.0f / 255.0f), (231.0f / 255.0f), 1.0f);
            RED_HEART = new PhantomColor((252.0f / 255.0f), (66.0f / 255.0f), (101.0f / 255.0f), 1.0f);
            ORANGE_HEART = new PhantomColor((255.0f / 255.0f), (108.0f / 255.0f), (0.0f / 255.0f), 1.0f);

            ////////////////////////////// Load core JSON ///////////////////////////
            //Load Coord Data
            pCoordLoader_ = GetCoordLoader("SnowMaidenCoords");
            //Load Math Desc
            pMathLoader_ = GetMathLoader("SnowMaiden96", false, false);
        }

        /// <summary>
        /// Makes 15 tile maps, one per symbol index, each from the same fixed constructor arguments
        /// with null in the first two slots. Each call returns a new array.
        /// </summary>
        private AnimatingTileMap[] CreateAnimTileMaps()
        {
            AnimatingTileMap[] pNewAnimMap = new AnimatingTileMap[15];
            for (int i = 0; i < pNewAnimMap.Length; i++)
            {
                pNewAnimMap[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0, 0, 0);
            }

            return pNewAnimMap;
        }

        /// <summary>
        /// Returns the center of the Other_base_screen rectangle. It needs pCoordLoader_, which
        /// InitializeAssets sets last.
        /// </summary>
        public PhantomPoint GetCenterScreen()
        {
            PhantomPoint center = pCoordLoader_.GetRect((int)AssetIndices.Other_base_screen).Center();

            return center;
        }

        //////////////////////////////////// SYMBOLS //////////////////////////////////////////////
        // Uses 2 sets of AE Comps to capture different wilds triggers and switch within same reel
        public AnimatingAEComposition GetSymbol(int iSymbolIndex, bool bIsMainSet, int iNumberOfSymbols, bool bShouldAttach = false)
        {
            // Picks the main or free table by bIsMainSet and works on a Clone() of the entry, so
            // the symbol index must be 0 to 14. When bShouldAttach is true, iNumberOfSymbols
            // selects one of five per-slot particle sprites, so it must be 0 to 4 and
            // SetUpParticles must have run. With bShouldAttach false, neither of these attach
            // preconditions applies.
            AnimatingAEComposition pSymbolComp = null;

            if (bIsMainSet)
            {
                // The edits below go to the Clone() result, not to the table entry.
                pSymbolComp = (AnimatingAEComposition)pAEComps_MainSymbols[iSymbolIndex].Clone();
            }
            else
            {
                pSymbolComp = (AnimatingAEComposition)pAEComps_FreeSymbols[iSymbolIndex].Clone();
            }

            /////////// Set up as needed for Attachments //////////

            if (bShouldAttach)
            {
               // replace simple white core robe with ice blue sparkles
                if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.ASnowSymbol)
                {
                    // white core robe
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymASnowSparkles4c.RoyalWhiteCore4c, bIsMainSet ? pSprites_SymASnowSparkles[iNumberOfSymbols] : pSprites_FSSymASnowSparkles[iNumberOfSymbols], false);
                }
                else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolB)
                {
                    // sparkles
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymB4c.TriangleFrostSparkles4c, bIsMainSet ? pSprites_SymSparkles[iNumberOfSymbols] : pSprites_FSSymSparkles[iNumberOfSymbols], false);
                    // Symbol B gets two sprites: the generic sparkle on its frost layer and its
                    // own particle on its sparkle layer.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymB4c.SymbolBSparkles4c, bIsMainSet ? pSprites_SymBParticle[iNumberOfSymbols] : pSprites_FSSymBParticle[iNumberOfSymbols], false);
                }
                else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolC)
                {
                    // C shares the generic sparkle sprite array with B, D and E, so those symbols
                    // receive the same sprite object when built for the same slot index.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymC4c.FrostedSheild4c, bIsMainSet ? pSprites_SymSparkles[iNumberOfSymbols] : pSprites_FSSymSparkles[iNumberOfSymbols], false);
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymC4c.HarpWhiteSparkle4c, bIsMainSet ? pSprites_HarpSparkles[iNumberOfSymbols] : pSprites_FSHarpSparkles[iNumberOfSymbols], false);

                }
                else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolD)
                {
                    // D uses its own SymD particle for its second layer.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymD4c.BlueCyrstalSheild4c, bIsMainSet ? pSprites_SymSparkles[iNumberOfSymbols] : pSprites_FSSymSparkles[iNumberOfSymbols], false);
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymD4c.SymbolDSparkles4c, bIsMainSet ? pSprites_SymDParticle[iNumberOfSymbols] : pSprites_FSSymDParticle[iNumberOfSymbols], false);
                }
                else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolE)
                {
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymE4c.ShieldSparkles4c, bIsMainSet ? pSprites_SymSparkles[iNumberOfSymbols] : pSprites_FSSymSparkles[iNumberOfSymbols], false);
                    // E's second layer gets the black hole sparkles.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymE4c.BlackHoleInnerSparkle4c, bIsMainSet ? pSprites_BlackHoleSparkles[iNumberOfSymbols] : pSprites_FSBlackHoleSparkles[iNumberOfSymbols], false);
                }
                else if (iSymbolIndex >= (int)SnowMaidenLoader.SymbolIndex.SymbolF && iSymbolIndex <= (int)SnowMaidenLoader.SymbolIndex.SymbolJ)
                {
                    // F to J are tested as an index range, so any SymbolIndex value lying between
                    // SymbolF and SymbolJ also lands here. Each symbol gets its three colors
                    // first, then the two royal sparkle sprites below.
                    if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolF)
                    {
                        // Layer indices for all five symbols in this range come from the SymF
                        // layer enum. The main set uses BSYMB colors and the free set FSYMB
                        // colors.
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorderGlow, bIsMainSet ? BSYMBSF_BURST : FSYMBSF_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalAtWingsA4c, bIsMainSet ? BSYMBSF_BODY : FSYMBSF_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorder4c, bIsMainSet ? BSYMBSF_OUTLINE : FSYMBSF_OUTLINE);
                    }
                    else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolG)
                    {
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorderGlow, bIsMainSet ? BSYMBSG_BURST : FSYMBSG_BURST);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalAtWingsA4c, bIsMainSet ? BSYMBSG_BODY : FSYMBSG_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorder4c, bIsMainSet ? BSYMBSG_OUTLINE : FSYMBSG_OUTLINE);
                    }
                    else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolH)
                    {
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorderGlow, bIsMainSet ? BSYMBSH_BURST : FSYMBSH_BURST);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalAtWingsA4c, bIsMainSet ? BSYMBSH_BODY : FSYMBSH_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorder4c, bIsMainSet ? BSYMBSH_OUTLINE : FSYMBSH_OUTLINE);
                    }
                    else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolI)
                    {
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorderGlow, bIsMainSet ? BSYMBSI_BURST : FSYMBSI_BURST);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalAtWingsA4c, bIsMainSet ? BSYMBSI_BODY : FSYMBSI_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorder4c, bIsMainSet ? BSYMBSI_OUTLINE : FSYMBSI_OUTLINE);
                    }
                    else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.SymbolJ)
                    {
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorderGlow, bIsMainSet ? BSYMBSJ_BURST : FSYMBSJ_BURST);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalAtWingsA4c, bIsMainSet ? BSYMBSJ_BODY : FSYMBSJ_BODY);
                        pSymbolComp.SetColorForLayer((int)SnowMaidenAEComposition.Layers_SymF4c.CrystalBorder4c, bIsMainSet ? BSYMBSJ_OUTLINE : FSYMBSJ_OUTLINE);
                    }

                    // The royal sparkle sprites are attached after the colors, for every symbol
                    // from F to J.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymF4c.RoyalCoreWhiteSparkles, bIsMainSet ? pSprites_RoyalSym[iNumberOfSymbols] : pSprites_FSRoyalSym[iNumberOfSymbols], false);
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_SymF4c.RoyalCoreCircleSparkles, bIsMainSet ? pSprites_RoyalSymCircles[iNumberOfSymbols] : pSprites_FSRoyalSymCircles[iNumberOfSymbols], false);

                }
                else if (iSymbolIndex == (int)SnowMaidenLoader.SymbolIndex.Wild)
                {
                    // The wild gets the bonus sparks sprite on its border layer.
                    pSymbolComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_Wild4c.WildSmallBorder4c, bIsMainSet ? pSprites_BnsSparks[iNumberOfSymbols] : pSprites_FSBnsSparks[iNumberOfSymbols], false);
                }
            }
            // This runs for every symbol, whether or not any attachments were made.
            pSymbolComp.SetAttachedLayersToAnimateSimultaneously(true);

            return pSymbolComp;
        }

        /// <summary>
        /// Wild variant selector read by GetSymbolAEComp: 0 keeps the table entry, 1 picks the mid
        /// trigger, and any other value the big trigger. It starts at 0 and changes only through
        /// the property below.
        /// </summary>
        int iCurrentWildAECompIndexToUse = 0;
        public int CurrentWildAECompIndexToUse
        {
            get { return iCurrentWildAECompIndexToUse; }
            set { iCurrentWildAECompIndexToUse = value; }
        }

        //This is a simple function to retrieve the AEComp from the array
        public AnimatingAEComposition GetSymbolAEComp(bool bDoingFreeSpins, int iSymbolIndex)
        {
            // Returns a symbol composition with no attachments. The symbol index must be 0 to 14
            // for the table lookup, which runs even when the wild selector later replaces the
            // result.
            AnimatingAEComposition pSymbolComp = null;

            if (bDoingFreeSpins)
            {
                pSymbolComp = (AnimatingAEComposition)pAEComps_FreeSymbols[iSymbolIndex].Clone();
            }
            else
            {
                pSymbolComp = (AnimatingAEComposition)pAEComps_MainSymbols[iSymbolIndex].Clone();
            }

            // When the selector is nonzero, the cloned entry is discarded for every symbol index.
            // The stored trigger field itself is returned without Clone(), so a caller that edits
            // it changes the field.
            if(iCurrentWildAECompIndexToUse != 0)
            {
                if(iCurrentWildAECompIndexToUse == 1)
                {
                    pSymbolComp = pAEComp_BSWildAnims_BSWildMidTrigger_AECompData;
                }
                else
                {
                    pSymbolComp = pAEComp_BSWildAnims_BSWildBigTrigger_AECompData;
                }
            }

            return pSymbolComp;
        }

        /// <summary>
        /// Builds seven sprites centered on the base screen, one per help page, passing the stored
        /// compositions without Clone(). A new array is built on each call.
        /// </summary>
        public PhantomSprite[] GetHelpPages()
        {
            PhantomSprite[] pHelpSprites = new PhantomSprite[7];
            for (int i = 0; i < pHelpSprites.Length; i++)
            {
                pHelpSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComps_HelpPages[i], pCoordLoader_.GetRect((int)AssetIndices.Other_base_screen).Center(), 1);
            }

            return pHelpSprites;
        }

        /// <summary>
        /// Clones the main (BS) or free (FS) reel plate and centers it on the base screen.
        /// </summary>
        public PhantomSprite GetReelPlate(bool bIsMain)
        {
            PhantomSprite pSprite_ReelPlateBase = PhantomSpriteFactory.CreateAnimatingAECompSprite(bIsMain ? (AnimatingAEComposition) pAEComp_Backgrounds_BSReelPlate_AECompData.Clone() : (AnimatingAEComposition) pAEComp_Backgrounds_FSReelPlate_AECompData.Clone(),pCoordLoader_.GetRect((int)AssetIndices.Other_base_screen).Center(), 1);

            return pSprite_ReelPlateBase;
        }

        /// <summary>
        /// Same as GetReelPlate, but for the reel frame.
        /// </summary>
        public PhantomSprite GetReelFrame(bool bIsMain)
        {
            PhantomSprite pSprite_ReelFrameBase = PhantomSpriteFactory.CreateAnimatingAECompSprite(bIsMain ? (AnimatingAEComposition) pAEComp_Backgrounds_BSReelFrame_AECompData.Clone() : (AnimatingAEComposition) pAEComp_Backgrounds_FSReelFrame_AECompData.Clone(),pCoordLoader_.GetRect((int)AssetIndices.Other_base_screen).Center(), 1);

            return pSprite_ReelFrameBase;
        }

        /// <summary>
        /// Builds five payline sprites, each from its own Clone() of the payline composition. Each
        /// starts at a default point with a last argument of 0, so callers must set the position.
        /// </summary>
        public PhantomSprite[] GetPaylineBoxes()
        {
            PhantomSprite[] pSprite_PaylineBasePieces = new PhantomSprite[5];

            for (int i = 0; i < pSprite_PaylineBasePieces.Length; i++)
            {
                pSprite_PaylineBasePieces[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite((AnimatingAEComposition) pAEComp_Payline_Payline_AECompData.Clone(), new PhantomPoint(), 0);
            }
            return pSprite_PaylineBasePieces;
        }

        /// <summary>
        /// Empty-text font sprite whose width comes from the paylineFont rectangle.
        /// </summary>
        public PhantomSprite GetPaylineFont()
        {
            PhantomSprite pFont = PhantomSpriteFactory.CreateFontSprite(pFont_PaylineFont, new PhantomPoint(), 0, string.Empty, pCoordLoader_.GetRect((int)AssetIndices.paylineFont).w);

            return pFont;
        }

        /// <summary>
        /// Creates the particle sprites that GetSymbol, the wild methods and GetPickedSprite
        /// attach. It must run after InitializeAssets because it clones the pParticle_ systems.
        /// Calling it again replaces every array here with new sprites.
        /// </summary>
        public void SetUpParticles()
        {
            // Eighteen symbol arrays and six small-wild arrays have five entries each, and the two
            // pickem arrays have four.
            pSprites_BnsSparks = new PhantomSprite[5];
            pSprites_HarpSparkles = new PhantomSprite[5];
            pSprites_RoyalSym = new PhantomSprite[5];
            pSprites_RoyalSymCircles = new PhantomSprite[5];
            pSprites_SymASnowSparkles = new PhantomSprite[5];
            pSprites_SymBParticle = new PhantomSprite[5];
            pSprites_SymDParticle = new PhantomSprite[5];
            pSprites_SymSparkles = new PhantomSprite[5];
            pSprites_BlackHoleSparkles = new PhantomSprite[5];
            pSprites_PickemSparkles = new PhantomSprite[4];

            pSprites_FSBnsSparks = new PhantomSprite[5];
            pSprites_FSHarpSparkles = new PhantomSprite[5];
            pSprites_FSRoyalSym = new PhantomSprite[5];
            pSprites_FSRoyalSymCircles = new PhantomSprite[5];
            pSprites_FSSymASnowSparkles = new PhantomSprite[5];
            pSprites_FSSymBParticle = new PhantomSprite[5];
            pSprites_FSSymDParticle = new PhantomSprite[5];
            pSprites_FSSymSparkles = new PhantomSprite[5];
            pSprites_FSBlackHoleSparkles = new PhantomSprite[5];
            pSprites_FSPickemSparkles = new PhantomSprite[4];

            pSprites_WildSmallOpenBS = new PhantomSprite[5];
            pSprites_WildSmallCloseBS = new PhantomSprite[5];
            pSprites_WildSmallTriggerBS = new PhantomSprite[5];
            pSprites_WildSmallOpenFS = new PhantomSprite[5];
            pSprites_WildSmallCloseFS = new PhantomSprite[5];
            pSprites_WildSmallTriggerFS = new PhantomSprite[5];

            // One pass per slot index 0 to 4, and each sprite is built from a separate Clone()
            // call on its system.
            for (int i = 0; i < 5; i++)
            {
                pSprites_BnsSparks[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_BnsSparks.Clone(), new PhantomPoint(), 1, true);
                pSprites_HarpSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_HarpSparkles.Clone(), new PhantomPoint(), 1, true);
                pSprites_RoyalSym[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_RoyalSym.Clone(), new PhantomPoint(), 1, true);
                pSprites_RoyalSymCircles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_RoyalSymCircles.Clone(), new PhantomPoint(), 1, true);
                pSprites_SymASnowSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymASnowSparkles.Clone(), new PhantomPoint(), 1, true);
                pSprites_SymBParticle[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymBParticle.Clone(), new PhantomPoint(), 1, true);
                pSprites_SymDParticle[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymDSparkle.Clone(), new PhantomPoint(), 1, true);
                pSprites_SymSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymSparkle.Clone(), new PhantomPoint(), 1, true);
                pSprites_BlackHoleSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_BlackHoleSparkles.Clone(), new PhantomPoint(), 1, true);

                // Free-set sprites come from the same systems as the main set.
                pSprites_FSBnsSparks[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_BnsSparks.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSHarpSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_HarpSparkles.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSRoyalSym[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_RoyalSym.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSRoyalSymCircles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_RoyalSymCircles.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSSymASnowSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymASnowSparkles.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSSymBParticle[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymBParticle.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSSymDParticle[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymDSparkle.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSSymSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_SymSparkle.Clone(), new PhantomPoint(), 1, true);
                pSprites_FSBlackHoleSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_BlackHoleSparkles.Clone(), new PhantomPoint(), 1, true);

                pSprites_WildSmallOpenBS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildOpenBase.Clone(), new PhantomPoint(), 1, true);
                pSprites_WildSmallCloseBS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildCloseBase.Clone(), new PhantomPoint(), 1, true);
                pSprites_WildSmallTriggerBS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildSmallTriggerBase.Clone(), new PhantomPoint(), 1, true);
                pSprites_WildSmallOpenFS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildOpenFree.Clone(), new PhantomPoint(), 1, true);
                pSprites_WildSmallCloseFS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildCloseFree.Clone(), new PhantomPoint(), 1, true);
                pSprites_WildSmallTriggerFS[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildSmallTriggerFree.Clone(), new PhantomPoint(), 1, true);
            }

            // Four pickem sprites, indexed by pick number in GetPickedSprite.
            for (int i = 0; i < pSprites_PickemSparkles.Length; i++)
            {
                pSprites_PickemSparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_PickEmSparkle.Clone(), new PhantomPoint(), 1, true);
            }
            //Wilds
            pSprite_WildBigTriggerBS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildBigTriggerBase.Clone(), new PhantomPoint(), 1, true);
            // Mid and big wild sprites are single objects per set, shared by every composition the
            // mid and big methods build.
            pSprite_WildBigHitBS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildBigHitBase.Clone(), new PhantomPoint(), 1, true);
            pSprite_WildMidHitBS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildMidHitBase.Clone(), new PhantomPoint(), 1, true);
            pSprite_WildMidTriggerBS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildMidTriggerBase.Clone(), new PhantomPoint(), 1, true);


            pSprite_WildBigTriggerFS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildBigTriggerFree.Clone(), new PhantomPoint(), 1, true);
            pSprite_WildBigHitFS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildBigHitFree.Clone(), new PhantomPoint(), 1, true);
            pSprite_WildMidHitFS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildMidHitFree.Clone(), new PhantomPoint(), 1, true);
            pSprite_WildMidTriggerFS = PhantomSpriteFactory.CreateParticleSprite(pParticle_WildMidTriggerFree.Clone(), new PhantomPoint(), 1, true);
        }

        /// <summary>
        /// Stops the 18 five-entry symbol sprite arrays and leaves the wild and pickem sprites
        /// untouched. For each slot index, all sprites are killed, then stopped, then updated.
        /// SetUpParticles must have run first.
        /// </summary>
        public void KillAllParticles()
        {
            for (int i = 0; i < 5; i++)
            {
                pSprites_BnsSparks[i].KillParticles();
                pSprites_HarpSparkles[i].KillParticles();
                pSprites_RoyalSym[i].KillParticles();
                pSprites_RoyalSymCircles[i].KillParticles();
                pSprites_SymASnowSparkles[i].KillParticles();
                pSprites_SymBParticle[i].KillParticles();
                pSprites_SymDParticle[i].KillParticles();
                pSprites_SymSparkles[i].KillParticles();
                pSprites_BlackHoleSparkles[i].KillParticles();

                pSprites_FSBnsSparks[i].KillParticles();
                pSprites_FSHarpSparkles[i].KillParticles();
                pSprites_FSRoyalSym[i].KillParticles();
                pSprites_FSRoyalSymCircles[i].KillParticles();
                pSprites_FSSymASnowSparkles[i].KillParticles();
                pSprites_FSSymBParticle[i].KillParticles();
                pSprites_FSSymDParticle[i].KillParticles();
                pSprites_FSSymSparkles[i].KillParticles();
                pSprites_FSBlackHoleSparkles[i].KillParticles();

                pSprites_BnsSparks[i].StopAnimation();
                pSprites_HarpSparkles[i].StopAnimation();
                pSprites_RoyalSym[i].StopAnimation();
                pSprites_RoyalSymCircles[i].StopAnimation();
                pSprites_SymASnowSparkles[i].StopAnimation();
                pSprites_SymBParticle[i].StopAnimation();
                pSprites_SymDParticle[i].StopAnimation();
                pSprites_SymSparkles[i].StopAnimation();
                pSprites_BlackHoleSparkles[i].StopAnimation();

                pSprites_FSBnsSparks[i].StopAnimation();
                pSprites_FSHarpSparkles[i].StopAnimation();
                pSprites_FSRoyalSym[i].StopAnimation();
                pSprites_FSRoyalSymCircles[i].StopAnimation();
                pSprites_FSSymASnowSparkles[i].StopAnimation();
                pSprites_FSSymBParticle[i].StopAnimation();
                pSprites_FSSymDParticle[i].StopAnimation();
                pSprites_FSSymSparkles[i].StopAnimation();
                pSprites_FSBlackHoleSparkles[i].StopAnimation();


                pSprites_BnsSparks[i].Update();
                pSprites_HarpSparkles[i].Update();
                pSprites_RoyalSym[i].Update();
                pSprites_RoyalSymCircles[i].Update();
                pSprites_SymASnowSparkles[i].Update();
                pSprites_SymBParticle[i].Update();
                pSprites_SymDParticle[i].Update();
                pSprites_SymSparkles[i].Update();
                pSprites_BlackHoleSparkles[i].Update();

                pSprites_FSBnsSparks[i].Update();
                pSprites_FSHarpSparkles[i].Update();
                pSprites_FSRoyalSym[i].Update();
                pSprites_FSRoyalSymCircles[i].Update();
                pSprites_FSSymASnowSparkles[i].Update();
                pSprites_FSSymBParticle[i].Update();
                pSprites_FSSymDParticle[i].Update();
                pSprites_FSSymSparkles[i].Update();
                pSprites_FSBlackHoleSparkles[i].Update();
            }
        }

        /// <summary>
        /// Attaches a new particle sprite, built from the stored Kind system without Clone(), to
        /// the stored five-of-a-kind composition and centers it. Each call repeats the layer
        /// replacement on that same composition.
        /// </summary>
        public PhantomSprite GetFiveOfAKindSprite()
        {
            pAEComp_FiveOfAKind_FiveOfAKind_AECompData.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.Layers_FiveOfAKind.FiveOfAKindPspSparkle, PhantomSpriteFactory.CreateParticleSprite(pParticle_Kind, new PhantomPoint(), 1, true), false);
            pAEComp_FiveOfAKind_FiveOfAKind_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            PhantomSprite pFiveOfAKindSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_FiveOfAKind_FiveOfAKind_AECompData, GetCenterScreen(), 0);
            return pFiveOfAKindSprite;
        }


        /// <summary>
        /// Transition particle sprite centered on screen, built from the stored system without
        /// Clone().
        /// </summary>
        public PhantomSprite GetTransition()
        {
            PhantomSprite pTransition = null;

            pTransition = PhantomSpriteFactory.CreateParticleSprite(pParticle_Transition, GetCenterScreen(), 0, true);

            return pTransition;
        }

        /// <summary>
        /// Colors the four hearts of the shared idle composition (A orange, B red, C purple, D
        /// blue), sets it to loop and centers it. The initial new PhantomSprite() is replaced
        /// before the method returns.
        /// </summary>
        public PhantomSprite GetIdlePickSprite()
        {
            PhantomSprite pSprite = new PhantomSprite();

            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.ABorder, ORANGE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.APointsTopandBottom, ORANGE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.AGlowyGuts, ORANGE_HEART);

            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.BBorder, RED_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.BPointsTopandBottom, RED_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.BGlowyGuts, RED_HEART);

            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.CBorder, PURPLE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.CPointsTopandBottom, PURPLE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.CGlowyGuts, PURPLE_HEART);

            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.DBorder, BLUE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.DPointsTopandBottom, BLUE_HEART);
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.DGlowyGuts, BLUE_HEART);

            for (int i = 0; i < 4; i++)
            {

                // Each sparkle group is four consecutive layers starting at its xIdleSparkle
                // value, so for i = 2 the A group colors AIdleSparkle + 2. The enum must keep
                // these four layers adjacent.
                pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.AIdleSparkle + i, ORANGE_HEART);
                pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.BIdleSparkle + i, RED_HEART);
                pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.CIdleSparkle + i, PURPLE_HEART);
                pAEComp_PickEm_PickAnimsIdle_AECompData.SetColorForLayer((int)SnowMaidenAEComposition.LayersPickemIdle.DIdleSparkle + i, BLUE_HEART);
            }

            // The loop flag is set on the stored composition, so it stays set for later calls.
            pAEComp_PickEm_PickAnimsIdle_AECompData.SetLoopFlag(true);

            pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_PickEm_PickAnimsIdle_AECompData, GetCenterScreen(), 0);

            return pSprite;
        }

        /// <summary>
        /// Builds the reveal sprite for pick 0 to 3. It colors the first seven layers from
        /// SetLayersEnums with the pick's heart color and attaches that pick's sparkle sprite to
        /// the eighth. SetUpParticles must have run, and the method edits the stored composition in
        /// pAeComps_Picked rather than a Clone().
        /// </summary>
        public PhantomSprite GetPickedSprite(int iPicked)
        {
            // Refreshes pList_PickLayers before the loop reads it.
            SetLayersEnums(iPicked);

            PhantomSprite pSprite = new PhantomSprite();

            // An iPicked outside 0 to 3 throws here when it indexes the four-entry array.
            AnimatingAEComposition pComp = pAeComps_Picked[iPicked];

            for (int i = 0; i < pList_PickLayers.Length; i++)
            {
                // For example, for pick 2 (red) the loop colors layers 22, 29, 30, 31, 32, 34 and
                // 35 with RED_HEART and replaces layer 41 with pSprites_PickemSparkles[2].
                if (i < (pList_PickLayers.Length - 1))
                {
                    pComp.SetColorForLayer(pList_PickLayers[i], GetColorForPick(iPicked));
                }
                else
                {
                    pComp.ReplaceLayerWithPhantomSprite(pList_PickLayers[i], pSprites_PickemSparkles[iPicked], false);
                    pComp.SetAttachedLayersToAnimateSimultaneously(true);
                }
            }

            pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pComp, GetCenterScreen(), 0);

            return pSprite;
        }

        /// <summary>
        /// Clones the BS or FS small close composition and attaches the close sprite for slot
        /// iNumberOfSymbols (0 to 4). The result is returned at a default point.
        /// </summary>
        public PhantomSprite GetWildTriggerSmallShrink(bool bIsMain, int iNumberOfSymbols)
        {
            AnimatingAEComposition pSmallTriggerComp =
                                    bIsMain ? (AnimatingAEComposition)pAEComp_BSWildClose.Clone() : (AnimatingAEComposition)pAEComp_FSWildClose.Clone();
            pSmallTriggerComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildClose.SParticles, bIsMain ? pSprites_WildSmallCloseBS[iNumberOfSymbols] : pSprites_WildSmallCloseFS[iNumberOfSymbols], false);
            pSmallTriggerComp.SetAttachedLayersToAnimateSimultaneously(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pSmallTriggerComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Openers/Closers
        /// </summary>
        /// <returns></returns>
        public PhantomSprite GetExpandingWildSprite(int iNumberOfConsecutiveReels, bool bIsMain, int iNumberOfSymbols)
        {
            // Chooses an opener by run length: 5 gives the big hit, 4 the mid hit, and any other
            // value (3, 0 or 6 alike) the small open. Only the small open uses iNumberOfSymbols.
            if (iNumberOfConsecutiveReels == 5)
            {
                return GetWildBigHitShrink(bIsMain);
            }
            else if (iNumberOfConsecutiveReels == 4)
            {
                return GetWildMidHitShirnk(bIsMain);
            }
            else
            {
                return GetWildTriggerSmallOpen(bIsMain, iNumberOfSymbols);
            }
        }

        /// <summary>
        /// Same pattern as GetWildTriggerSmallShrink, using the open composition and open sprites.
        /// </summary>
        public PhantomSprite GetWildTriggerSmallOpen(bool bIsMain, int iNumberOfSymbols)
        {
            AnimatingAEComposition pSmallTriggerComp = 
                bIsMain ? (AnimatingAEComposition)pAEComp_BSWildOpen.Clone() : (AnimatingAEComposition)pAEComp_FSWildOpen.Clone();

            pSmallTriggerComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildOpen.SParticles, bIsMain ? pSprites_WildSmallOpenBS[iNumberOfSymbols] : pSprites_WildSmallOpenFS[iNumberOfSymbols], false);
            pSmallTriggerComp.SetAttachedLayersToAnimateSimultaneously(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pSmallTriggerComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Clones the mid hit composition and attaches the set's single mid hit sprite, so every
        /// mid hit built for a set shares that sprite.
        /// </summary>
        public PhantomSprite GetWildMidHitShirnk(bool bIsMain)
        {
            AnimatingAEComposition pMidHitComp =
                                    bIsMain ? (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildMidHit_AECompData.Clone() : (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildMidHit_AECompData.Clone();
            pMidHitComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildMidHit.WildMidTriggerParticle, bIsMain ? pSprite_WildMidHitBS : pSprite_WildMidHitFS, false); 
            pMidHitComp.SetAttachedLayersToAnimateSimultaneously(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pMidHitComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Big hit counterpart of GetWildMidHitShirnk, sharing the set's single big hit sprite.
        /// </summary>
        public PhantomSprite GetWildBigHitShrink(bool bIsMain)
        {
            AnimatingAEComposition pBigHitComp =
                                    bIsMain ? (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildBigHit_AECompData.Clone() : (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildBigHit_AECompData.Clone();

            pBigHitComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildBigHit.BigWildSparklePs, bIsMain ? pSprite_WildBigHitBS : pSprite_WildBigHitFS, false);
            pBigHitComp.SetAttachedLayersToAnimateSimultaneously(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pBigHitComp, new PhantomPoint(), 1);
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // Wild Triggers
        /// <summary>
        /// Triggers
        /// </summary>
        /// <returns></returns>
        /// 
        public PhantomSprite GetWildTriggerSprite(int iNumberOfConsecutiveReels, bool bIsMain, int iNumberOfSymbols)
        {
            // Same run-length choice as GetExpandingWildSprite, but for the looping trigger
            // animations: 5 gives big, 4 gives mid, and anything else gives small.
            if (iNumberOfConsecutiveReels == 5)
            {
                return GetWildBigSTrigger(bIsMain);
            }
            else if (iNumberOfConsecutiveReels == 4)
            {
                return GetWildMidTrigger(bIsMain);
            }
            else
            {
                return GetWildTriggerSmallTrigger(bIsMain, iNumberOfSymbols);
            }
        }

        /// <summary>
        /// Clones the small trigger composition, attaches the trigger sprite for slot
        /// iNumberOfSymbols (0 to 4) and sets the clone to loop.
        /// </summary>
        public PhantomSprite GetWildTriggerSmallTrigger(bool bIsMain, int iNumberOfSymbols)
        {
            AnimatingAEComposition pSmallTriggerComp =
                                                        bIsMain ? (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildSmallTrigger_AECompData.Clone() : (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildSmallTrigger_AECompData.Clone();

            pSmallTriggerComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildSmallTrigger.BnsBigWildBorderParticle, bIsMain ? pSprites_WildSmallTriggerBS[iNumberOfSymbols] : pSprites_WildSmallTriggerFS[iNumberOfSymbols], false);
            pSmallTriggerComp.SetAttachedLayersToAnimateSimultaneously(true);
            // The three trigger methods loop, while the open, close and hit methods do not set the
            // loop flag.
            pSmallTriggerComp.SetLoopFlag(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pSmallTriggerComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Mid trigger with the set's single mid trigger sprite, looping.
        /// </summary>
        public PhantomSprite GetWildMidTrigger(bool bIsMain)
        {
            AnimatingAEComposition pMidTriggerComp =
                                                        bIsMain ? (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildMidTrigger_AECompData.Clone() : (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildMidTrigger_AECompData.Clone();
            pMidTriggerComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildMidTrigger.WildMidTriggerParticle, bIsMain ? pSprite_WildMidTriggerBS : pSprite_WildMidTriggerFS, false);
            pMidTriggerComp.SetAttachedLayersToAnimateSimultaneously(true);
            pMidTriggerComp.SetLoopFlag(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pMidTriggerComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Big trigger with the set's single big trigger sprite, looping.
        /// </summary>
        public PhantomSprite GetWildBigSTrigger(bool bIsMain)
        {
            AnimatingAEComposition pBigTriggerComp =
                                    bIsMain ? (AnimatingAEComposition)pAEComp_BSWildAnims_BSWildBigTrigger_AECompData.Clone() : (AnimatingAEComposition)pAEComp_FSWildAnims_FSWildBigTrigger_AECompData.Clone();
            pBigTriggerComp.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersWildBigTrigger.BigWildSparkleParticle, bIsMain ? pSprite_WildBigTriggerBS : pSprite_WildBigTriggerFS, false);
            pBigTriggerComp.SetAttachedLayersToAnimateSimultaneously(true);
            pBigTriggerComp.SetLoopFlag(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pBigTriggerComp, new PhantomPoint(), 1);
        }

        /// <summary>
        /// Maps picks 0 to 3 to their heart colors; any other value yields a default-constructed
        /// PhantomColor.
        /// </summary>
        private PhantomColor GetColorForPick(int iPicked)
        {
            switch (iPicked)
            {
                case 0: //pick_blue
                    return BLUE_HEART;
                case 1: //pick_purple
                    return PURPLE_HEART;
                case 2: //pick_red
                    return RED_HEART;
                case 3: //pick_orange
                    return ORANGE_HEART;
                default:
                    return new PhantomColor();
            }
        }

        /// <summary>
        /// Fills pList_PickLayers with eight layer indices for a pick. Picks 0 (blue) and 3
        /// (orange) share one list, and picks 1 (purple) and 2 (red) use the other, in which every
        /// entry is one higher.
        /// </summary>
        private void SetLayersEnums(int iPicked)
        {
            // A new array is made on each call, so the previous pick's list is never reused.
            pList_PickLayers = new int[8];


            if (iPicked == 3 || iPicked == 0)
            {
                pList_PickLayers[0] = 21;
                pList_PickLayers[1] = 28;
                pList_PickLayers[2] = 29;
                pList_PickLayers[3] = 30;
                pList_PickLayers[4] = 31;
                pList_PickLayers[5] = 33;
                pList_PickLayers[6] = 34;
                pList_PickLayers[7] = 40;
            }
            else
            {
                pList_PickLayers[0] = 22;
                pList_PickLayers[1] = 29;
                pList_PickLayers[2] = 30;
                pList_PickLayers[3] = 31;
                pList_PickLayers[4] = 32;
                pList_PickLayers[5] = 34;
                pList_PickLayers[6] = 35;
                pList_PickLayers[7] = 41;
            }

        }
        /// <summary>
        /// Anticipation particle sprite from the stored system, placed at a default point.
        /// </summary>
        public PhantomSprite GetAnticipationSprite()
        {
            PhantomSprite pSprite = PhantomSpriteFactory.CreateParticleSprite(pParticle_Anticipation, new PhantomPoint(), 1, true);

            return pSprite;
        }

        /// <summary>
        /// Sets simultaneous animation, then attaches a fresh sprite from the stored Retrigger
        /// system to the stored retrigger composition and centers it. Like the five-of-a-kind
        /// sprite, it edits the stored composition on every call.
        /// </summary>
        public PhantomSprite GetRetriggerSprite()
        {
            pAEComp_Retrigger_Retrigger_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            pAEComp_Retrigger_Retrigger_AECompData.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersRetrigger.RetriggerSparklePs, PhantomSpriteFactory.CreateParticleSprite(pParticle_Retrigger,  new PhantomPoint(), 1, true),false);

            PhantomSprite pRetriggerSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_Retrigger_Retrigger_AECompData, GetCenterScreen(), 0);

            return pRetriggerSprite;
        }

        /// <summary>
        /// Centers the stored big win composition without changing it.
        /// </summary>
        public PhantomSprite GetBigwinSprite()
        {
            PhantomSprite pBigWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_BigWin_AECompData, GetCenterScreen(), 0);
            return pBigWin;
        }

        /// <summary>
        /// Tally font sprite with empty text, centered on the TallyFont rectangle and as wide as
        /// it.
        /// </summary>
        public PhantomSprite GetTallyFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(pFont_TallyFont, pCoordLoader_.GetRect((int)AssetIndices.TallyFont).Center(), 0, string.Empty, pCoordLoader_.GetRect((int)AssetIndices.TallyFont).w);
        }

        public PhantomSprite GetTallyScreen()
        {
            // Attaches new sprites from the stored TallySparklers and TallySnow systems to the
            // stored tally composition, then centers it.
            pAEComp_TallyAnim_Tally_AECompData.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersTally.TallySpar, PhantomSpriteFactory.CreateParticleSprite(pParticle_TallySparklers,  new PhantomPoint(), 1, true), false);
            pAEComp_TallyAnim_Tally_AECompData.ReplaceLayerWithPhantomSprite((int)SnowMaidenAEComposition.LayersTally.TallySnow,  PhantomSpriteFactory.CreateParticleSprite(pParticle_TallySnow,  new PhantomPoint(), 1, true), false);
            pAEComp_TallyAnim_Tally_AECompData.SetAttachedLayersToAnimateSimultaneously(true);

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_TallyAnim_Tally_AECompData, GetCenterScreen(), 0);
        }

        /// <summary>
        /// Fetches the same Fonts1 TallyFont_ font as pFont_TallyFont again and places it by the
        /// bigTallyFont rectangle.
        /// </summary>
        public PhantomSprite GetBigTallySprite()
        {
            return PhantomSpriteFactory.CreateFontSprite(GetPhantomFont("Fonts1", "TallyFont_"), pCoordLoader_.GetRect((int)AssetIndices.bigTallyFont).Center(), 0, string.Empty, pCoordLoader_.GetRect((int)AssetIndices.bigTallyFont).w);
        }

        /// <summary>
        /// Returns FreeSpinWildClipRect when bIsFree is true and WildClipRect otherwise.
        /// </summary>
        public PhantomRect GetClipRectForWildSymbols(bool bIsFree)
        {
            PhantomRect r = pCoordLoader_.GetRect(bIsFree ? (int)AssetIndices.FreeSpinWildClipRect : (int)AssetIndices.WildClipRect);
            return r;
        }
    }
}
