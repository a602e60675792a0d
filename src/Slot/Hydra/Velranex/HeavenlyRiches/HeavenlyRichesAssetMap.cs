/*
 * Loads and prepares the resources one slot game draws from: animated compositions, particle
 * systems, fonts, tile maps, audio samples, a coordinate table and a math table. InitAssetConfigs
 * registers each file under a string key, and InitializeAssets later fetches each one by that same
 * key into public fields. It then builds per-position clones of the scatter, wild and bonus
 * compositions and fills the symbol and sound tables. Its final step, SetupRedEnvelopeSprites,
 * needs those fonts, compositions, particles and coordinates already present. That step assembles
 * the red envelope sprites and one queued action chain, exposed through read-only properties. The
 * Get helpers hand out new sprites, several of them altering shared compositions in place.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope;

#pragma warning disable 618

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches
{
    /// <summary>
    /// Keeps all loaded resources in fields that game code reads directly. None of them hold loaded
    /// data until InitializeAssets has run. The red envelope properties return null until that
    /// method's last call, SetupRedEnvelopeSprites, has filled the private fields behind them.
    /// </summary>
    public class HeavenlyRichesAssetMap : AssetMap, IRedEnvelopeAssets
    {

        #region Tagline: Append all custom asset variables here
        /// <summary>
        /// Fourteen static symbol tile maps in symbol order: slot 0 is wild, 1 to 7 are SymA to
        /// SymG, 8 to 11 are four separate maps built from the same SymAFrame art, 12 is scatter
        /// and 13 is bonus. Each entry is a distinct AnimatingTileMap even where the art repeats,
        /// and its third constructor argument equals its slot. Adding or moving a symbol therefore
        /// means changing both the slot and that argument.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;  
        /// <summary>
        /// Nine swoosh particle sprites, one per scatter copy. Element i is placed into layer 10 of
        /// pAEComps_ScatterSymbolAnims[i], so a sprite and its composition share an index.
        /// </summary>
        public PhantomSprite[] pSprites_ScatterSymbol_Swoosh;  
        /// <summary>
        /// Nine sparkle particle sprites; element i fills layer 9 of the scatter copy with the same
        /// index.
        /// </summary>
        public PhantomSprite[] pSprites_ScatterSymbol_Sparkles; 
        /// <summary>
        /// Nine background particle sprites; element i fills layer 3 of the scatter copy with the
        /// same index.
        /// </summary>
        public PhantomSprite[] pSprites_ScatterSymbol_Bkg; 
        /// <summary>
        /// Five sparkle sprites for the wild copies; element i fills layer 14 of
        /// pAEComps_WildSymbolAnims[i].
        /// </summary>
        public PhantomSprite[] pSprites_WildSymbol_Sparkles;
        /// <summary>
        /// Five wild particle sprites; element i fills layer 9 of the wild copy with the same
        /// index.
        /// </summary>
        public PhantomSprite[] pSprites_WildSymbol_Wild; 
        /// <summary>
        /// Ten bonus background particle sprites; element i fills layer 0 of
        /// pAEComps_BonusSymbolAnims[i].
        /// </summary>
        public PhantomSprite[] pSprites_BonusSymbol_BnsBkg;  
        /// <summary>
        /// Ten bonus foreground particle sprites; element i fills layer 14 of the bonus copy with
        /// the same index.
        /// </summary>
        public PhantomSprite[] pSprites_BonusSymbol_BnsFront;  
          
        /// <summary>
        /// Five help compositions in order Help01 to Help05. The entries are the same objects as
        /// the five pAEComp_Help fields, not clones, so a change made through either name shows
        /// through the other.
        /// </summary>
        public AnimatingAEComposition[] pAEComp_PayCharts; 
        /// <summary>
        /// Nine clones of Scatter_AECompData with particle sprites swapped into layers 3, 9 and 10
        /// and attached layers set to animate together. Each index has its own composition and
        /// particle copies, so one can play without touching the others.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_ScatterSymbolAnims; 
        /// <summary>
        /// Nine further clones of Scatter_AECompData, left with their own layers and without the
        /// simultaneous animation flag.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_ScatterSymbolBlank; 
        /// <summary>
        /// Five clones of SymAnim_SymWild_AECompData with particle sprites in layers 9 and 14 and
        /// the simultaneous animation flag set.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_WildSymbolAnims; 
        /// <summary>
        /// Five plain clones of the same wild composition, with neither layer swaps nor the
        /// simultaneous animation flag.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_WildSymbolAnimsBlank;  
        /// <summary>
        /// Ten clones of Bonus_AECompData with particle sprites in layers 0 and 14. Unlike scatter
        /// and wild, no unaltered companion set is built for bonus.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_BonusSymbolAnims;  
        /// <summary>
        /// Each single-instance composition below is fetched once by key. Several Get helpers swap
        /// layers, set the simultaneous or loop flag on these very objects instead of on clones.
        /// Those settings stay on the field after the call, and every later user of the field sees
        /// them.
        /// </summary>
        public AnimatingAEComposition pAEComp_BigWin_AECompData;  
        public AnimatingAEComposition pAEComp_Bkgs_BSReelPlate_AECompData;  
        public AnimatingAEComposition pAEComp_Bkgs_FGReelPlate_AECompData;  
        public AnimatingAEComposition pAEComp_BnsSymLand_AECompData;  
        public AnimatingAEComposition pAEComp_BnsTrigger_AECompData;  
        public AnimatingAEComposition pAEComp_Bonus_AECompData;  
        public AnimatingAEComposition pAEComp_FiveOfAKind_FiveOfAKind_AECompData;  
        public AnimatingAEComposition pAEComp_Help_Help01_AECompData;  
        public AnimatingAEComposition pAEComp_Help_Help02_AECompData;  
        public AnimatingAEComposition pAEComp_Help_Help03_AECompData;  
        public AnimatingAEComposition pAEComp_Help_Help04_AECompData;  
        public AnimatingAEComposition pAEComp_Help_Help05_AECompData;  
        public AnimatingAEComposition pAEComp_JackpotWin_AECompData;  
        public AnimatingAEComposition pAEComp_PressToStart_AECompData;  
        public AnimatingAEComposition pAEComp_PressToStart_PresstoStartIdle_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonLeft_Nine_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_Jack_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_Nine_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_Ten_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData;  
        public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData;  
        public AnimatingAEComposition pAEComp_Retrigger_OneRetrigger_AECompData;  
        public AnimatingAEComposition pAEComp_Retrigger_ThreeRetrigger_AECompData;  
        public AnimatingAEComposition pAEComp_Retrigger_TwoRetrigger_AECompData;  
        public AnimatingAEComposition pAEComp_Scatter_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_FSSymBonus_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymA_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymB_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymC_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymD_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymE_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymF_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymG_AECompData;  
        public AnimatingAEComposition pAEComp_SymAnim_SymWild_AECompData;  
        public AnimatingAEComposition pAEComp_TallyINOUT_TallyIn_AECompData;  
        public AnimatingAEComposition pAEComp_TallyINOUT_TallyOut_AECompData;  
        public AnimatingAEComposition pAEComp_Tally_FiveFreeGamesTran_AECompData;  
        public AnimatingAEComposition pAEComp_Tally_TallyCountUp_AECompData; 
        public AnimatingAEComposition pAEComp_FiveFreeTransIn_AECompData; 
        public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketIntro_AECompData; 
        public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketOut_AECompData; 
        public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketWait_AECompData;
        
        /// <summary>
        /// Particle systems loaded once from the bundle. Every use of them in this class goes
        /// through Clone(), so each sprite receives its own copy and the loaded instances serve
        /// only as templates.
        /// </summary>
        public NewPhantomParticleSystem pParticleSystem_BeginningSwoosh;
        public NewPhantomParticleSystem pParticleSystem_BnsBkg; 
        public NewPhantomParticleSystem pParticleSystem_BnsFront; 
        public NewPhantomParticleSystem pParticleSystem_BnsTrigger; 
        public NewPhantomParticleSystem pParticleSystem_CrownSwoosh; 
        public NewPhantomParticleSystem pParticleSystem_Five; 
        public NewPhantomParticleSystem pParticleSystem_FiveFreeTran; 
        public NewPhantomParticleSystem pParticleSystem_LeftFirework; 
        public NewPhantomParticleSystem pParticleSystem_PetalParticles; 
        public NewPhantomParticleSystem pParticleSystem_RetriggerFrame; 
        public NewPhantomParticleSystem pParticleSystem_RightFirework; 
        public NewPhantomParticleSystem pParticleSystem_ScatterBkg; 
        public NewPhantomParticleSystem pParticleSystem_ScatterSparkles; 
        public NewPhantomParticleSystem pParticleSystem_Start; 
        public NewPhantomParticleSystem pParticleSystem_StartBack; 
        public NewPhantomParticleSystem pParticleSystem_StartFront; 
        public NewPhantomParticleSystem pParticleSystem_Wild; 
        public NewPhantomParticleSystem pParticleSystem_WildSparkles; 
        public NewPhantomParticleSystem pParticleSystem_BigWin; 
        public NewPhantomParticleSystem pParticleSystem_Jackpot; 
        public NewPhantomParticleSystem pParticleSystem_RedTrail; 
        public NewPhantomParticleSystem pParticleSystem_YellowSparks; 
        public NewPhantomParticleSystem pParticleSystem_GreenFireWorks;
        public NewPhantomParticleSystem pParticleSystem_EnvelopeShower; 
        public NewPhantomParticleSystem pParticleSystem_EnvelopeOutro; 
        
        /// <summary>
        /// Both fonts come out of the one Font1 file, told apart by the prefix given to
        /// GetPhantomFont.
        /// </summary>
        public PhantomFont pFont_TallyFont;
        public PhantomFont pFont_RedPacketFont; 
        
        /// <summary>
        /// Left dragon sprite for the red envelope feature, built from the DragonSymbolStartLeft
        /// composition and pushed to sprite manager layer 0.
        /// </summary>
        private PhantomSprite leftDragon;    
        /// <summary>
        /// Right dragon sprite, built like the left one. It is also the sprite passed to the
        /// progressive sound action that opens the red envelope chain.
        /// </summary>
        private PhantomSprite rightDragon;   
        /// <summary>
        /// Red packet tally text, placed at coordinate midpoint 6 and limited to the width of rect
        /// 6. It starts with empty text and is the target of the chain's SetTextQueuedAction.
        /// </summary>
        private PhantomSprite tallyText;   
        
        /// <summary>
        /// A single setter instance held both by the RedTallyTextSetter property and by the
        /// SetTextQueuedAction in the chain, so outside callers and that action work on the same
        /// object.
        /// </summary>
        private TextStringSetter redTallyTextSetter;
        
        /// <summary>
        /// Start of the red envelope sequence. It holds the ConsecutiveAction built at the end of
        /// SetupRedEnvelopeSprites and is returned by RedEnvelopeBonusActions.
        /// </summary>
        private IQueuedAction introAction;
        
        /// <summary>
        /// Sprite manager holding the dragon layer and the red packet layers that the red envelope
        /// sprites are pushed into.
        /// </summary>
        private SpriteManager spriteManager;
        
        /// <summary>
        /// Nine bang-up samples, where index n holds Asian_BG_CR(n+1): index 0 is CR1 and index 8
        /// is CR9. The array size fixes the valid range at 0 to 8.
        /// </summary>
        public PhantomSample[] pSamples_BangUps = new PhantomSample[9];
        /// <summary>
        /// Nine stinger samples on the same 0 to 8 range, holding only four distinct sounds.
        /// Indices 0 to 4 share CR5_Stinger, 5 is CR6, 6 is CR7, and 7 and 8 share CR9.
        /// </summary>
        public PhantomSample[] pSamples_Stingers = new PhantomSample[9];
        
        /// <summary>
        /// Each sample field starts with a new PhantomSample and is overwritten in InitializeAssets
        /// by the sample fetched under its SND_ key. The bang-up and stinger tables copy their
        /// references from these fields afterwards.
        /// </summary>
        public PhantomSample pSample_Asian_BG_CR1 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR2 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR3 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR4 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR5 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR6 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR7 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR8 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR9 = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR5_Stinger = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR6_Stinger = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR7_Stinger = new PhantomSample(); 
        public PhantomSample pSample_Asian_BG_CR9_Stinger = new PhantomSample(); 
        public PhantomSample pSample_FL_JPHandPay = new PhantomSample(); 
        public PhantomSample pSample_HR_5oaK = new PhantomSample(); 
        public PhantomSample pSample_HR_Ant1 = new PhantomSample(); 
        public PhantomSample pSample_HR_Ant2 = new PhantomSample(); 
        public PhantomSample pSample_HR_Ant3 = new PhantomSample(); 
        public PhantomSample pSample_HR_BigWin = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_CR_stop = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_CR_Sync = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_Loop = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_ProgWin = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_Retrig_Antic = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_Retrig_Banner = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_Retrig_RackDing = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_Touch = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_TransIn = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_TransOut = new PhantomSample(); 
        public PhantomSample pSample_HR_Gong = new PhantomSample(); 
        public PhantomSample pSample_HR_Precog = new PhantomSample(); 
        public PhantomSample pSample_HR_ProgWin = new PhantomSample(); 
        public PhantomSample pSample_RedEnvelope_Ant_01 = new PhantomSample(); 
        public PhantomSample pSample_RedEnvelope_Ant_02 = new PhantomSample(); 
        public PhantomSample pSample_RedEnvelope_ProgressiveSFX = new PhantomSample(); 
        public PhantomSample pSample_Set3_AlarmBell = new PhantomSample(); 
        public PhantomSample pSample_Set3_CoinsAndGems = new PhantomSample(); 
        public PhantomSample pSample_Set3_Coins = new PhantomSample(); 
        public PhantomSample pSample_ST_BG_ReelStop1_4 = new PhantomSample(); 
        public PhantomSample pSample_HR_SLOT_INTRO = new PhantomSample(); 
        public PhantomSample pSample_HR_FG_WaitLoop = new PhantomSample(); 
        
        /// <summary>
        /// Coordinate table read from the HeavenlyRichesUNITY text asset. This class uses midpoint
        /// 0 for centred message sprites, midpoint and rect 6 for the red packet tally, and rect 9
        /// for the TallyFont text sprite.
        /// </summary>
        public CoordLoader pSlotCoords;
        /// <summary>
        /// Math table read from the HeavenlyRiches96 text asset, with both boolean arguments of
        /// GetMathLoader passed as false.
        /// </summary>
        public MathLoader pMaths;
        
        #endregion Tagline: Append all custom asset variables here

        #region Constructor + Initialize

        /// <summary>
        /// Only hands the atlas to the base class; all registration and loading happen in the two
        /// overrides below.
        /// </summary>
        public HeavenlyRichesAssetMap (Atlas atlas) : base (atlas)
        {
        }

        //Used to initialize standard AssetConfigs for every game
        protected override void InitAssetConfigs ()
        {
            base.InitAssetConfigs(); //Optional if AssetConfigs are not being used
            // One config covers the whole HeavenlyRiches.unity3d bundle. Every key given below is
            // the one InitializeAssets later asks for, so a key renamed on one side must be
            // renamed on the other.
            AssetConfig presets = new AssetConfig("HeavenlyRiches.unity3d");

            // JSON files are added through the shared helper in two groups, Alpha and NonAlpha,
            // each with its own numeric argument passed straight through.
            AssetMapHelper.AddJsonFilesToAssetConfig(presets, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(presets, "NonAlpha", 3);

            // Font1 is the single font file; both pFont fields are taken from it later by name
            // prefix.
            presets.AddFileToLoad(new JsonAssetData ("Font1")); 
            // Each composition is registered as wrapped data of type AnimatingAEComposition, sized
            // to the inherited view width and height. The key string here is the exact one passed
            // to GetAeComposition, so both sides must change together.
            presets.AddFileToLoad(new WrappedAssetData ("BigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Bkgs_BSReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Bkgs_FGReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("BnsSymLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("BnsTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Bonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("FiveOfAKind_FiveOfAKind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Help_Help01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Help_Help02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Help_Help03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Help_Help04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Help_Help05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("JackpotWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("PressToStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("PressToStart_PresstoStartIdle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonLeft_NineStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonLeft_Nine_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_JackStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_Jack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_NineStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_Nine_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_TenStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonRight_Ten_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonSymbolStartLeft_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_DragonSymbolStartRight_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Retrigger_OneRetrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Retrigger_ThreeRetrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Retrigger_TwoRetrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Scatter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_FSSymBonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymF_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("SymAnim_SymWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("TallyINOUT_TallyIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("TallyINOUT_TallyOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Tally_FiveFreeGamesTran_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("Tally_TallyCountUp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("FiveFreeTransIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_RedPacketIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_RedPacketOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            presets.AddFileToLoad(new WrappedAssetData ("RedEnvelope_RedPacketWait_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight)); 
            
            // Particle systems are registered without a view size. Their keys must match those
            // passed to GetNewParticleSystem letter for letter. For example, GreenFireworks is
            // registered and fetched with that spelling even though its field is named
            // GreenFireWorks.
            presets.AddFileToLoad(new WrappedAssetData ("BeginningSwoosh", typeof(NewPhantomParticleSystem)));
            presets.AddFileToLoad(new WrappedAssetData ("BnsBkg", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("BnsFront", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("BnsTrigger", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("CrownSwoosh", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("Five", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("FiveFreeTran", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("LeftFirework", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("PetalParticles", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("RetriggerFrame", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("RightFirework", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("ScatterBkg", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("ScatterSparkles", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("Start", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("StartBack", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("StartFront", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("Wild", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("WildSparkles", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("BigWin", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("Jackpot", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("RedTrail", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("YellowSparks", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("GreenFireworks", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("EnvelopeShower", typeof(NewPhantomParticleSystem))); 
            presets.AddFileToLoad(new WrappedAssetData ("EnvelopeOutro", typeof(NewPhantomParticleSystem))); 
            
            // Each audio entry takes a lookup key and an asset name. SND_HR_Gong, for example, is
            // the key later given to GetPhantomSample, and HR_Gong is the asset in the bundle. All
            // forty-one keys here have a matching fetch in InitializeAssets.
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR1", "Asian_BG_CR1", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR2", "Asian_BG_CR2", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR3", "Asian_BG_CR3", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR4", "Asian_BG_CR4", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR5", "Asian_BG_CR5", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR6", "Asian_BG_CR6", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR7", "Asian_BG_CR7", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR8", "Asian_BG_CR8", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR9", "Asian_BG_CR9", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR5_Stinger", "Asian_BG_CR5_Stinger", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR6_Stinger", "Asian_BG_CR6_Stinger", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR7_Stinger", "Asian_BG_CR7_Stinger", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Asian_BG_CR9_Stinger", "Asian_BG_CR9_Stinger", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_FL_JPHandPay", "FL_JPHandPay", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_5oaK", "HR_5oaK", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_Ant1", "HR_Ant1", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_Ant2", "HR_Ant2", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_Ant3", "HR_Ant3", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_BigWin", "HR_BigWin", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_CR_stop", "HR_FG_CR_stop", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_CR_Sync", "HR_FG_CR_Sync", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_Loop", "HR_FG_Loop", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_ProgWin", "HR_FG_ProgWin", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_Retrig_Antic", "HR_FG_Retrig_Antic", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_Retrig_Banner", "HR_FG_Retrig_Banner", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_Retrig_RackDing", "HR_FG_Retrig_RackDing", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_Touch", "HR_FG_Touch", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_TransIn", "HR_FG_TransIn", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_TransOut", "HR_FG_TransOut", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_Gong", "HR_Gong", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_Precog", "HR_Precog", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_ProgWin", "HR_ProgWin", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_01", "RedEnvelope_Ant_01", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_02", "RedEnvelope_Ant_02", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_RedEnvelope_ProgressiveSFX", "RedEnvelope_ProgressiveSFX", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Set3_AlarmBell", "Set3_AlarmBell", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_Set3_Coins", "Set3_Coins", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1_4", "ST_BG_ReelStop1_4", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_SLOT_INTRO", "HR_SLOT_INTRO", AssetType.Audio) );
            presets.AddFileToLoad(new AssetData("SND_HR_FG_WaitLoop", "HR_FG_WaitLoop", AssetType.Audio) );
                        
            // Plain text assets. HeavenlyRichesUNITY feeds GetCoordLoader and HeavenlyRiches96
            // feeds GetMathLoader near the end of InitializeAssets.
            presets.AddFileToLoad(new AssetData ("HeavenlyRichesUNITY", AssetType.Text));
            presets.AddFileToLoad(new AssetData ("HeavenlyRiches96", AssetType.Text));
            presets.AddFileToLoad(new AssetData ("PaylineConfiguration_40_Lines_HR", AssetType.Text));

            // The config is appended after base.InitAssetConfigs has run, so it follows whatever
            // the base class put in assetConfigs.
            assetConfigs.Add(presets);
        }

        #region Tagline: Append all custom asset initialization here
        /// <summary>
        /// Initializes assets within this container.
        /// </summary>
        protected override void InitializeAssets ()
        {
            base.InitializeAssets(); //Optional if AssetConfigs are not being used

            //Load Fonts
            pFont_TallyFont = GetPhantomFont("Font1", "TallyFont_");
            // Both fonts come from the Font1 file registered above; the second argument picks
            // which font inside it by name prefix, TallyFont_ or RedPacketFont_.
            pFont_RedPacketFont = GetPhantomFont("Font1", "RedPacketFont_");

            // Every composition field is filled here from its registered key before anything below
            // clones it or swaps its layers. The symbol loops, the Get helpers and
            // SetupRedEnvelopeSprites all dereference these fields.
            pAEComp_BigWin_AECompData = GetAeComposition("BigWin_AECompData"); 
            pAEComp_Bkgs_BSReelPlate_AECompData = GetAeComposition("Bkgs_BSReelPlate_AECompData"); 
            pAEComp_Bkgs_FGReelPlate_AECompData = GetAeComposition("Bkgs_FGReelPlate_AECompData"); 
            pAEComp_BnsSymLand_AECompData = GetAeComposition("BnsSymLand_AECompData"); 
            pAEComp_BnsTrigger_AECompData = GetAeComposition("BnsTrigger_AECompData"); 
            pAEComp_Bonus_AECompData = GetAeComposition("Bonus_AECompData"); 
            pAEComp_FiveOfAKind_FiveOfAKind_AECompData = GetAeComposition("FiveOfAKind_FiveOfAKind_AECompData"); 
            pAEComp_Help_Help01_AECompData = GetAeComposition("Help_Help01_AECompData"); 
            pAEComp_Help_Help02_AECompData = GetAeComposition("Help_Help02_AECompData"); 
            pAEComp_Help_Help03_AECompData = GetAeComposition("Help_Help03_AECompData"); 
            pAEComp_Help_Help04_AECompData = GetAeComposition("Help_Help04_AECompData"); 
            pAEComp_Help_Help05_AECompData = GetAeComposition("Help_Help05_AECompData"); 
            pAEComp_JackpotWin_AECompData = GetAeComposition("JackpotWin_AECompData"); 
            pAEComp_PressToStart_AECompData = GetAeComposition("PressToStart_AECompData"); 
            pAEComp_PressToStart_PresstoStartIdle_AECompData = GetAeComposition("PressToStart_PresstoStartIdle_AECompData"); 
            pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData = GetAeComposition("RedEnvelope_DragonLeft_NineStatic_AECompData"); 
            pAEComp_RedEnvelope_DragonLeft_Nine_AECompData = GetAeComposition("RedEnvelope_DragonLeft_Nine_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_JackStatic_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_Jack_AECompData = GetAeComposition("RedEnvelope_DragonRight_Jack_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_NineStatic_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_Nine_AECompData = GetAeComposition("RedEnvelope_DragonRight_Nine_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_TenStatic_AECompData"); 
            pAEComp_RedEnvelope_DragonRight_Ten_AECompData = GetAeComposition("RedEnvelope_DragonRight_Ten_AECompData"); 
            pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData = GetAeComposition("RedEnvelope_DragonSymbolStartLeft_AECompData"); 
            pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData = GetAeComposition("RedEnvelope_DragonSymbolStartRight_AECompData"); 
            pAEComp_Retrigger_OneRetrigger_AECompData = GetAeComposition("Retrigger_OneRetrigger_AECompData"); 
            pAEComp_Retrigger_ThreeRetrigger_AECompData = GetAeComposition("Retrigger_ThreeRetrigger_AECompData"); 
            pAEComp_Retrigger_TwoRetrigger_AECompData = GetAeComposition("Retrigger_TwoRetrigger_AECompData"); 
            pAEComp_Scatter_AECompData = GetAeComposition("Scatter_AECompData"); 
            pAEComp_SymAnim_FSSymBonus_AECompData = GetAeComposition("SymAnim_FSSymBonus_AECompData"); 
            pAEComp_SymAnim_SymA_AECompData = GetAeComposition("SymAnim_SymA_AECompData"); 
            pAEComp_SymAnim_SymB_AECompData = GetAeComposition("SymAnim_SymB_AECompData"); 
            pAEComp_SymAnim_SymC_AECompData = GetAeComposition("SymAnim_SymC_AECompData"); 
            pAEComp_SymAnim_SymD_AECompData = GetAeComposition("SymAnim_SymD_AECompData"); 
            pAEComp_SymAnim_SymE_AECompData = GetAeComposition("SymAnim_SymE_AECompData"); 
            pAEComp_SymAnim_SymF_AECompData = GetAeComposition("SymAnim_SymF_AECompData"); 
            pAEComp_SymAnim_SymG_AECompData = GetAeComposition("SymAnim_SymG_AECompData"); 
            pAEComp_SymAnim_SymWild_AECompData = GetAeComposition("SymAnim_SymWild_AECompData"); 
            pAEComp_TallyINOUT_TallyIn_AECompData = GetAeComposition("TallyINOUT_TallyIn_AECompData"); 
            pAEComp_TallyINOUT_TallyOut_AECompData = GetAeComposition("TallyINOUT_TallyOut_AECompData"); 
            pAEComp_Tally_FiveFreeGamesTran_AECompData = GetAeComposition("Tally_FiveFreeGamesTran_AECompData"); 
            pAEComp_Tally_TallyCountUp_AECompData = GetAeComposition("Tally_TallyCountUp_AECompData"); 
            pAEComp_FiveFreeTransIn_AECompData = GetAeComposition("FiveFreeTransIn_AECompData"); 
            pAEComp_RedEnvelope_RedPacketIntro_AECompData = GetAeComposition("RedEnvelope_RedPacketIntro_AECompData"); 
            pAEComp_RedEnvelope_RedPacketOut_AECompData = GetAeComposition("RedEnvelope_RedPacketOut_AECompData"); 
            pAEComp_RedEnvelope_RedPacketWait_AECompData = GetAeComposition("RedEnvelope_RedPacketWait_AECompData"); 
            
            //Build pay chart list
            pAEComp_PayCharts = new AnimatingAEComposition[5]; 
            // The chart at index i is Help0(i+1); for example, index 4 is Help05. The entries
            // share identity with the Help fields.
            pAEComp_PayCharts[0] = pAEComp_Help_Help01_AECompData; 
            pAEComp_PayCharts[1] = pAEComp_Help_Help02_AECompData; 
            pAEComp_PayCharts[2] = pAEComp_Help_Help03_AECompData; 
            pAEComp_PayCharts[3] = pAEComp_Help_Help04_AECompData; 
            pAEComp_PayCharts[4] = pAEComp_Help_Help05_AECompData; 
            
            //Load Particle Systems
            pParticleSystem_BeginningSwoosh = GetNewParticleSystem("BeginningSwoosh"); 
            // Particle systems must be loaded before the three symbol loops below, each of which
            // clones one or more of them per copy.
            pParticleSystem_BnsBkg = GetNewParticleSystem("BnsBkg"); 
            pParticleSystem_BnsFront = GetNewParticleSystem("BnsFront"); 
            pParticleSystem_BnsTrigger = GetNewParticleSystem("BnsTrigger"); 
            pParticleSystem_CrownSwoosh = GetNewParticleSystem("CrownSwoosh"); 
            pParticleSystem_Five = GetNewParticleSystem("Five"); 
            pParticleSystem_FiveFreeTran = GetNewParticleSystem("FiveFreeTran"); 
            pParticleSystem_LeftFirework = GetNewParticleSystem("LeftFirework"); 
            pParticleSystem_PetalParticles = GetNewParticleSystem("PetalParticles"); 
            pParticleSystem_RetriggerFrame = GetNewParticleSystem("RetriggerFrame"); 
            pParticleSystem_RightFirework = GetNewParticleSystem("RightFirework"); 
            pParticleSystem_ScatterBkg = GetNewParticleSystem("ScatterBkg"); 
            pParticleSystem_ScatterSparkles = GetNewParticleSystem("ScatterSparkles"); 
            pParticleSystem_Start = GetNewParticleSystem("Start"); 
            pParticleSystem_StartBack = GetNewParticleSystem("StartBack"); 
            pParticleSystem_StartFront = GetNewParticleSystem("StartFront"); 
            pParticleSystem_Wild = GetNewParticleSystem("Wild"); 
            pParticleSystem_WildSparkles = GetNewParticleSystem("WildSparkles"); 
            pParticleSystem_BigWin = GetNewParticleSystem("BigWin"); 
            pParticleSystem_Jackpot = GetNewParticleSystem("Jackpot"); 
            pParticleSystem_RedTrail = GetNewParticleSystem("RedTrail"); 
            pParticleSystem_YellowSparks = GetNewParticleSystem("YellowSparks"); 
            pParticleSystem_GreenFireWorks = GetNewParticleSystem("GreenFireworks");
            pParticleSystem_EnvelopeShower = GetNewParticleSystem("EnvelopeShower"); 
            pParticleSystem_EnvelopeOutro = GetNewParticleSystem("EnvelopeOutro"); 
           
            //AECompositions
            pAEComps_ScatterSymbolAnims = new AnimatingAEComposition[9]; 
            // Both scatter arrays are sized to nine, the loop bound below. If the sizes and the
            // bound drift apart, the loop either throws on an index past the end or leaves null
            // slots.
            pAEComps_ScatterSymbolBlank = new AnimatingAEComposition[9]; 
            
            //Sprites
            pSprites_ScatterSymbol_Swoosh = new PhantomSprite[9]; 
            // One sprite array per particle layer, each also nine long to line up with the scatter
            // copies.
            pSprites_ScatterSymbol_Sparkles = new PhantomSprite[9]; 
            pSprites_ScatterSymbol_Bkg = new PhantomSprite[9]; 
            
            //Build individual symbol sprites/AECOMps
            for(int i = 0; i < 9; ++i)
            {    
                //Sprites
                pSprites_ScatterSymbol_Swoosh[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CrownSwoosh.Clone(), new PhantomPoint(), 1f); 
                // Each iteration wraps fresh clones of the CrownSwoosh, ScatterSparkles and
                // ScatterBkg systems at a default PhantomPoint, so no two scatter copies share a
                // particle instance.
                pSprites_ScatterSymbol_Sparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_ScatterSparkles.Clone(), new PhantomPoint(), 1f); 
                pSprites_ScatterSymbol_Bkg[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_ScatterBkg.Clone(), new PhantomPoint(), 1f); 
                
                //Create Symbol AECOMps
                pAEComps_ScatterSymbolAnims[i] = pAEComp_Scatter_AECompData.Clone() as AnimatingAEComposition; 
                // The blank copy is cloned from the same source but receives no layer swaps and no
                // simultaneous flag, so it keeps the composition's own layers.
                pAEComps_ScatterSymbolBlank[i] = pAEComp_Scatter_AECompData.Clone() as AnimatingAEComposition; 
                // Only the animated copy gets this flag, and it is set before the particle sprites
                // are attached in the following steps.
                pAEComps_ScatterSymbolAnims[i].SetAttachedLayersToAnimateSimultaneously(true); 
                
                //Replace Layers in AEComps with PhantomSprites
                pAEComps_ScatterSymbolAnims[i].ReplaceLayerWithPhantomSprite(3, pSprites_ScatterSymbol_Bkg[i]); 
                // Layers 3, 9 and 10 of Scatter_AECompData are replaced by the background, sparkle
                // and swoosh sprites of the same index. These numbers are positions inside that
                // composition and must follow it if its layer order changes.
                pAEComps_ScatterSymbolAnims[i].ReplaceLayerWithPhantomSprite(9, pSprites_ScatterSymbol_Sparkles[i]);
                pAEComps_ScatterSymbolAnims[i].ReplaceLayerWithPhantomSprite(10, pSprites_ScatterSymbol_Swoosh[i]);   
            }
            
            //AECompositions
            pAEComps_WildSymbolAnims = new AnimatingAEComposition[5]; 
            // Wild arrays are five long and the loop below runs i from 0 to 4, giving one animated
            // and one plain copy per index.
            pAEComps_WildSymbolAnimsBlank = new AnimatingAEComposition[5];  
            
            //Sprites
            pSprites_WildSymbol_Sparkles = new PhantomSprite[5]; 
            pSprites_WildSymbol_Wild = new PhantomSprite[5]; 
            
            //Build individual symbol sprites/AECOMps
            for(int i = 0; i < 5; ++i)
            {     
                //Sprites
                pSprites_WildSymbol_Wild[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_Wild.Clone(), new PhantomPoint(), 1f, true, true); 
                // The wild and sparkle sprites pass two extra true arguments to
                // CreateParticleSprite that the scatter sprites do not, so the two symbol kinds
                // are built with different particle sprite settings.
                pSprites_WildSymbol_Sparkles[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_WildSparkles.Clone(), new PhantomPoint(), 1f, true, true); 
                
                //Create Symbol AECOMps
                pAEComps_WildSymbolAnims[i] = pAEComp_SymAnim_SymWild_AECompData.Clone() as AnimatingAEComposition; 
                // The plain wild copy is cloned from the same composition and left untouched.
                pAEComps_WildSymbolAnimsBlank[i] = pAEComp_SymAnim_SymWild_AECompData.Clone() as AnimatingAEComposition; 
                // The simultaneous flag goes only on the animated wild copy.
                pAEComps_WildSymbolAnims[i].SetAttachedLayersToAnimateSimultaneously(true); 
               
                //Replace Layers in AEComps with PhantomSprites
                pAEComps_WildSymbolAnims[i].ReplaceLayerWithPhantomSprite(9, pSprites_WildSymbol_Wild[i]); 
                // Layer 9 receives the wild particle sprite and layer 14 the sparkle sprite, both
                // taken at the same index as the composition.
                pAEComps_WildSymbolAnims[i].ReplaceLayerWithPhantomSprite(14, pSprites_WildSymbol_Sparkles[i]);
            }
            
            //AECOMps
            pAEComps_BonusSymbolAnims = new AnimatingAEComposition[10]; 
            
            //Sprites
            pSprites_BonusSymbol_BnsBkg = new PhantomSprite[10]; 
            // Bonus arrays hold ten entries to match the loop bound of ten below.
            pSprites_BonusSymbol_BnsFront = new PhantomSprite[10]; 
            
            //Build individual symbol sprites/AECOMps
            for(int i = 0; i < 10; ++i)
            {     
                //Sprites
                pSprites_BonusSymbol_BnsBkg[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_BnsBkg.Clone(), new PhantomPoint(), 1f, true, true); 
                // The bonus background and foreground sprites use the same extra true arguments as
                // the wild sprites, each built from its own clone of BnsBkg or BnsFront.
                pSprites_BonusSymbol_BnsFront[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_BnsFront.Clone(), new PhantomPoint(), 1f, true, true); 
                
                //Create Symbol AECOMps
                pAEComps_BonusSymbolAnims[i] = pAEComp_Bonus_AECompData.Clone() as AnimatingAEComposition; 
                // Each of the ten bonus copies animates its attached layers together; there is no
                // blank bonus set to keep in step.
                pAEComps_BonusSymbolAnims[i].SetAttachedLayersToAnimateSimultaneously(true); 
               
                //Replace Layers in AEComps with PhantomSprites
                pAEComps_BonusSymbolAnims[i].ReplaceLayerWithPhantomSprite(0, pSprites_BonusSymbol_BnsBkg[i]); 
                // Layer 0 takes the BnsBkg sprite and layer 14 the BnsFront sprite of the same
                // index.
                pAEComps_BonusSymbolAnims[i].ReplaceLayerWithPhantomSprite(14, pSprites_BonusSymbol_BnsFront[i]);
            }
            
           //Build Tile maps from string list - needs to be done here if reorgnaizing symbols without loading more assets into the unity file!!   
           string[] tmSymA = new string[] {"SymA"}; 
           // Each tile map source is a single-name array passed to GetPhantomTileMap. The arrays
           // are built once here and reused below, tmSymAFrame four times.
           string[] tmSymB = new string[] {"SymB"}; 
           string[] tmSymC = new string[] {"SymC"}; 
           string[] tmSymD = new string[] {"SymD"}; 
           string[] tmSymE = new string[] {"SymE"}; 
           string[] tmSymF = new string[] {"SymF"}; 
           string[] tmSymG = new string[] {"SymG"}; 
           string[] tmSymWild = new string[] {"SymWild"}; 
           string[] tmSymScatter = new string[] {"SymScatter"}; 
           string[] tmSymBns = new string[] {"SymBns"};            
           // tmSymAFrame serves slots 8 to 11. Each of those slots wraps a separate
           // AnimatingTileMap around a lookup of the same name list.
           string[] tmSymAFrame = new string[] {"SymAFrame"};           
        
            //List of anim tilemaps ordered by the symbol arrangement
            //Wild, A, B, C, D, E, F, G, AFRAME, AFRAME, AFRAME, AFRAME, SCATTER, BNS
            pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[14];
            // The third constructor argument equals the slot number in every entry, from 0 for
            // wild to 13 for bonus, and the second argument is null for all fourteen.
            pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(tmSymWild), null, 0); 
            pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(tmSymA), null, 1); 
            pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(tmSymB), null, 2); 
            pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(tmSymC), null, 3); 
            pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(tmSymD), null, 4); 
            pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(tmSymE), null, 5); 
            pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(tmSymF), null, 6); 
            pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(tmSymG), null, 7); 
            // Slots 8, 9, 10 and 11 all draw SymAFrame but are distinct entries with distinct slot
            // numbers, so each of the four indices yields a different object.
            pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(tmSymAFrame), null, 8); 
            pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(tmSymAFrame), null, 9); 
            pAnimTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(tmSymAFrame), null, 10); 
            pAnimTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(tmSymAFrame), null, 11); 
            pAnimTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(tmSymScatter), null, 12); 
            // Slot 13, the last, holds the bonus art. The array length of fourteen must grow with
            // any added symbol.
            pAnimTileMap_MainStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(tmSymBns), null, 13); 
            
            //Load Sounds
            pSample_Asian_BG_CR1 = GetPhantomSample("SND_Asian_BG_CR1"); 
            // Each sample field is replaced by the sample fetched under the SND_ key registered in
            // InitAssetConfigs. All of these must run before the bang-up and stinger tables below
            // copy the references.
            pSample_Asian_BG_CR2 = GetPhantomSample("SND_Asian_BG_CR2"); 
            pSample_Asian_BG_CR3 = GetPhantomSample("SND_Asian_BG_CR3"); 
            pSample_Asian_BG_CR4 = GetPhantomSample("SND_Asian_BG_CR4"); 
            pSample_Asian_BG_CR5 = GetPhantomSample("SND_Asian_BG_CR5"); 
            pSample_Asian_BG_CR6 = GetPhantomSample("SND_Asian_BG_CR6"); 
            pSample_Asian_BG_CR7 = GetPhantomSample("SND_Asian_BG_CR7"); 
            pSample_Asian_BG_CR8 = GetPhantomSample("SND_Asian_BG_CR8"); 
            pSample_Asian_BG_CR9 = GetPhantomSample("SND_Asian_BG_CR9"); 
            pSample_Asian_BG_CR5_Stinger = GetPhantomSample("SND_Asian_BG_CR5_Stinger"); 
            pSample_Asian_BG_CR6_Stinger = GetPhantomSample("SND_Asian_BG_CR6_Stinger"); 
            pSample_Asian_BG_CR7_Stinger = GetPhantomSample("SND_Asian_BG_CR7_Stinger"); 
            pSample_Asian_BG_CR9_Stinger = GetPhantomSample("SND_Asian_BG_CR9_Stinger"); 
            pSample_FL_JPHandPay = GetPhantomSample("SND_FL_JPHandPay"); 
            pSample_HR_5oaK = GetPhantomSample("SND_HR_5oaK"); 
            pSample_HR_Ant1 = GetPhantomSample("SND_HR_Ant1"); 
            pSample_HR_Ant2 = GetPhantomSample("SND_HR_Ant2"); 
            pSample_HR_Ant3 = GetPhantomSample("SND_HR_Ant3"); 
            pSample_HR_BigWin = GetPhantomSample("SND_HR_BigWin"); 
            pSample_HR_FG_CR_stop = GetPhantomSample("SND_HR_FG_CR_stop"); 
            pSample_HR_FG_CR_Sync = GetPhantomSample("SND_HR_FG_CR_Sync"); 
            pSample_HR_FG_Loop = GetPhantomSample("SND_HR_FG_Loop"); 
            pSample_HR_FG_ProgWin = GetPhantomSample("SND_HR_FG_ProgWin"); 
            pSample_HR_FG_Retrig_Antic = GetPhantomSample("SND_HR_FG_Retrig_Antic"); 
            pSample_HR_FG_Retrig_Banner = GetPhantomSample("SND_HR_FG_Retrig_Banner"); 
            pSample_HR_FG_Retrig_RackDing = GetPhantomSample("SND_HR_FG_Retrig_RackDing"); 
            pSample_HR_FG_Touch = GetPhantomSample("SND_HR_FG_Touch"); 
            pSample_HR_FG_TransIn = GetPhantomSample("SND_HR_FG_TransIn"); 
            pSample_HR_FG_TransOut = GetPhantomSample("SND_HR_FG_TransOut"); 
            pSample_HR_Gong = GetPhantomSample("SND_HR_Gong"); 
            pSample_HR_Precog = GetPhantomSample("SND_HR_Precog"); 
            pSample_HR_ProgWin = GetPhantomSample("SND_HR_ProgWin"); 
            pSample_RedEnvelope_Ant_01 = GetPhantomSample("SND_RedEnvelope_Ant_01"); 
            pSample_RedEnvelope_Ant_02 = GetPhantomSample("SND_RedEnvelope_Ant_02"); 
            pSample_RedEnvelope_ProgressiveSFX = GetPhantomSample("SND_RedEnvelope_ProgressiveSFX"); 
            pSample_Set3_AlarmBell = GetPhantomSample("SND_Set3_AlarmBell"); 
            pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems"); 
            pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins"); 
            pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1_4"); 
            pSample_HR_SLOT_INTRO = GetPhantomSample("SND_HR_SLOT_INTRO"); 
            pSample_HR_FG_WaitLoop = GetPhantomSample("SND_HR_FG_WaitLoop"); 
            
            // Bang-ups map straight across, index n to CR(n+1); for example, index 3 holds
            // pSample_Asian_BG_CR4.
            pSamples_BangUps[0] = pSample_Asian_BG_CR1; 
            pSamples_BangUps[1] = pSample_Asian_BG_CR2; 
            pSamples_BangUps[2] = pSample_Asian_BG_CR3; 
            pSamples_BangUps[3] = pSample_Asian_BG_CR4; 
            pSamples_BangUps[4] = pSample_Asian_BG_CR5; 
            pSamples_BangUps[5] = pSample_Asian_BG_CR6; 
            pSamples_BangUps[6] = pSample_Asian_BG_CR7; 
            pSamples_BangUps[7] = pSample_Asian_BG_CR8; 
            pSamples_BangUps[8] = pSample_Asian_BG_CR9; 
            
            // Stingers repeat sounds: indices 0 to 4 all hold CR5_Stinger, 5 holds CR6 and 6 holds
            // CR7. There is no CR8 stinger field, and indices 7 and 8 both hold CR9_Stinger. So
            // index 2 and index 4 play the same sound.
            pSamples_Stingers[0] = pSample_Asian_BG_CR5_Stinger; 
            pSamples_Stingers[1] = pSample_Asian_BG_CR5_Stinger; 
            pSamples_Stingers[2] = pSample_Asian_BG_CR5_Stinger; 
            pSamples_Stingers[3] = pSample_Asian_BG_CR5_Stinger; 
            pSamples_Stingers[4] = pSample_Asian_BG_CR5_Stinger; 
            pSamples_Stingers[5] = pSample_Asian_BG_CR6_Stinger; 
            pSamples_Stingers[6] = pSample_Asian_BG_CR7_Stinger; 
            pSamples_Stingers[7] = pSample_Asian_BG_CR9_Stinger; 
            pSamples_Stingers[8] = pSample_Asian_BG_CR9_Stinger; 

            //Initialize determined coords, positions, and mathLoaders.
            this.pSlotCoords = GetCoordLoader("HeavenlyRichesUNITY"); 
            // The coordinate and math loaders come from the text assets registered last in
            // InitAssetConfigs. pSlotCoords must be set before the next line, which reads midpoint
            // and rect 6 from it.
            this.pMaths = GetMathLoader("HeavenlyRiches96", false, false); 
            
            // Runs last because it uses pFont_RedPacketFont, pSlotCoords, the red envelope
            // compositions, and the YellowSparks, RedTrail, EnvelopeShower, GreenFireworks and
            // EnvelopeOutro particle systems, all loaded above.
            SetupRedEnvelopeSprites(); 
            
            
        }
        #endregion Tagline: Append all custom asset initialization here   
        #endregion Constructor + Initialize

        #region Tagline: Helper methods to access assets via animations/sprites/etc.
        
        /// <summary>
        /// Builds a new petal particle sprite centred at coordinate midpoint 0. Each call clones
        /// the particle system, so sprites from separate calls run independently.
        /// </summary>
        public PhantomSprite GetPrecogParticleAnimation()
        {
            PhantomSprite spritePrecog = new PhantomSprite(); 
            spritePrecog.CreateFromParticleSystem(this.pParticleSystem_PetalParticles.Clone()); 
            spritePrecog.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            // Starts at fade level 0, the starting value the fade-in actions in this class use.
            spritePrecog.SetFadeLevel(0f); 
             
            return spritePrecog; 
        }
        
        /// <summary>
        /// Wraps the big win composition in a new sprite at midpoint 0, with a fresh BigWin
        /// particle clone put into layer 0. The layer swap and flag are applied to
        /// pAEComp_BigWin_AECompData itself, not a clone, so each call replaces layer 0 of that one
        /// shared composition again.
        /// </summary>
        public PhantomSprite GetBigWinAnimation()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite partSprite = new PhantomSprite(); 
            
            //Particle sprite
            partSprite.CreateFromParticleSystem(this.pParticleSystem_BigWin.Clone()); 
            
            // Layer 0 of the shared composition receives this call's particle sprite; sprites
            // returned by earlier calls were built from this same composition object.
            this.pAEComp_BigWin_AECompData.ReplaceLayerWithPhantomSprite(0, partSprite); 
            
            this.pAEComp_BigWin_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            // Centring on midpoint 0 places this message the same way as the other full-view
            // message helpers.
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_BigWin_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Same pattern as GetBigWinAnimation, for the five of a kind composition. A fresh Five
        /// particle clone goes into layer 18 of the shared composition, and unlike the big win
        /// helper, no simultaneous flag is set here.
        /// </summary>
        public PhantomSprite GetFOAKAnimation()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite partSprite = new PhantomSprite(); 
            
            //Particle sprite
            partSprite.CreateFromParticleSystem(this.pParticleSystem_Five.Clone()); 
            
            this.pAEComp_FiveOfAKind_FiveOfAKind_AECompData.ReplaceLayerWithPhantomSprite(18, partSprite); 
            spriteMessage.CreateFromAnimatingTileMap(pAEComp_FiveOfAKind_FiveOfAKind_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        
        
        /// <summary>
        /// Returns a sprite over its own clone of the bonus landing composition, so several landing
        /// sprites can exist at once. It starts at tile 0 and fade level 0, and no position is set
        /// here.
        /// </summary>
        public PhantomSprite GetBonusLandingAnim()
        {
            //Create message sprite
            PhantomSprite spriteMessage = new PhantomSprite();
            
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_BnsSymLand_AECompData.Clone() as AnimatingAEComposition);  
            spriteMessage.SetFadeLevel(0f); 
            // Rewinds to the first tile so the new sprite starts from the beginning of the landing
            // animation.
            spriteMessage.SetCurrentTile(0); 
            
            return spriteMessage;
        }
        
        
        /// <summary>
        /// Same as GetBonusLandingAnim but cloned from SymAnim_FSSymBonus, so each returned sprite
        /// is independent of the others and of the stored field.
        /// </summary>
        public PhantomSprite GetBonusRetrigAnim()
        {
            //Create message sprite
            PhantomSprite spriteMessage = new PhantomSprite();
            
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_SymAnim_FSSymBonus_AECompData.Clone() as AnimatingAEComposition);  
            spriteMessage.SetFadeLevel(0f); 
            spriteMessage.SetCurrentTile(0); 
            
            return spriteMessage;
        }
        
        #region Red Envelope Methods
        
        /// <summary>
        /// The dragon sprites are created once in SetupRedEnvelopeSprites. Every read returns the
        /// same object, and the value is null before InitializeAssets reaches that call.
        /// </summary>
        public PhantomSprite LeftEnvelopeSprite
        {
            get { return leftDragon; }
        }
        
        public PhantomSprite RightEnvelopeSprite
        {
            get { return rightDragon; }
        }
        
        /// <summary>
        /// Returns the single action chain built in SetupRedEnvelopeSprites. Every read returns the
        /// same instance, and it acts on the same sprites each time, so a second run starts from
        /// the state the first run left them in.
        /// </summary>
        public IQueuedAction RedEnvelopeBonusActions
        {
            get { return introAction; }
        }
        
        /// <summary>
        /// Gives callers the manager holding the dragon and red packet layers; setup has already
        /// pushed the sprites into it.
        /// </summary>
        public SpriteManager RedEnvelopeSpriteManager
        {
            get { return spriteManager; }
        }
        
        
        
       
        
        /// <summary>
        /// Builds every red envelope sprite, registers them with a layered sprite manager, and
        /// assembles one ConsecutiveAction that plays the whole sequence, stored in introAction. It
        /// needs the fonts, compositions, particle systems and pSlotCoords already loaded, and
        /// InitializeAssets calls it after all of those.
        /// </summary>
        private void SetupRedEnvelopeSprites()
        {
            //Initialize sprite manager layers
            const int DRAGON_MANAGER_LAYER = 0;     
            // Shares the value 0 with DRAGON_MANAGER_LAYER, so either constant names the same
            // layer number.
            const int RED_PACKET_ANIM_LAYER = 0;    
            const int RED_PACKET_FADE_LAYER = 1;    
            
            // The manager starts with layer 0, adds layer 1, then calls InsertLayer with 0 and 1.
            // Every sprite below is pushed to layer 1 or layer 0.
            spriteManager = new SpriteManager(DRAGON_MANAGER_LAYER); 
            spriteManager.PushLayer(RED_PACKET_FADE_LAYER); 
            spriteManager.InsertLayer(RED_PACKET_ANIM_LAYER, RED_PACKET_FADE_LAYER); 
            
            //Create Dragon Sprites
            leftDragon = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData, new PhantomPoint(0f, 0f), 0f);
            // Both dragons wrap the stored start compositions directly rather than clones, placed
            // at position (0, 0).
            rightDragon = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData, new PhantomPoint(0f, 0f), 0f); 
            
            //Create Tally font sprite
            tallyText = PhantomSpriteFactory.CreateFontSprite(pFont_RedPacketFont, pSlotCoords.GetMidPoint(6), 0f, string.Empty, pSlotCoords.GetRect(6).w);  
            // The tally sprite above starts with empty text at midpoint 6, limited to the width of
            // rect 6. This setter starts empty, and callers reach it through RedTallyTextSetter.
            redTallyTextSetter = new TextStringSetter(); 
            
            //Red Packet In sprites
            AnimatingAEComposition redPacketInSprite = this.pAEComp_RedEnvelope_RedPacketIntro_AECompData.Clone() as AnimatingAEComposition; 
            // Layer indices inside the red packet intro composition: 0 to 3 take yellow spark
            // sprites and 4 to 5 take red trail sprites. The sprite arrays are sized from these
            // lists, so adding an index here adds a sprite.
            int[] topParticleLayers = {0, 1, 2, 3}; 
            int[] trailParticleLayers = {4, 5}; 
            PhantomSprite[] topParticles = new PhantomSprite[topParticleLayers.Length]; 
            PhantomSprite[] trailParticles = new PhantomSprite[trailParticleLayers.Length]; 
            
           
            //Top Particles
            for(int i = 0; i < topParticles.Length; ++i)
            {
                // Each top layer gets its own YellowSparks clone centred at (0.5, 0.5) and
                // starting at fade 0. Sprite i replaces layer topParticleLayers[i] of the cloned
                // intro composition.
                topParticles[i] = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_YellowSparks.Clone(), new PhantomPoint(0.5f, 0.5f), 0f);
                redPacketInSprite.ReplaceLayerWithPhantomSprite(topParticleLayers[i], topParticles[i]);   
            }
            
            //Trail Particles
            for(int i = 0; i < trailParticles.Length; ++i)
            {
                // Trail layers 4 and 5 are filled the same way from RedTrail clones.
                trailParticles[i] = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_RedTrail.Clone(), new PhantomPoint(0.5f, 0.5f), 0f); 
                redPacketInSprite.ReplaceLayerWithPhantomSprite(trailParticleLayers[i], trailParticles[i]); 
            }
            
            PhantomSprite showerParticles = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_EnvelopeShower.Clone(), new PhantomPoint(0.5f, 0.5f), 0f);
            // Layer 14 receives the envelope shower particles and layer 15 the green fireworks.
            // Both sprites stay in locals because later actions fade and start them by reference.
            redPacketInSprite.ReplaceLayerWithPhantomSprite(14, showerParticles);
            PhantomSprite fireworkParticles = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_GreenFireWorks.Clone(), new PhantomPoint(0.5f, 0.5f), 0f); 
            redPacketInSprite.ReplaceLayerWithPhantomSprite(15, fireworkParticles); 
            
            // The intro sprite wraps the clone carrying all eight replaced layers (0 to 5, 14 and
            // 15), so the stored intro composition itself keeps its own layers.
            PhantomSprite introSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(redPacketInSprite, new PhantomPoint(0.5f, 0.5f), 0f);
            
            //Red Packet Loop Sprite
            PhantomSprite loopSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_RedEnvelope_RedPacketWait_AECompData, new PhantomPoint(0.5f, 0.5f), 0f); 
            
            
            //Red Packet Out sprites
            PhantomSprite outroParticles = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_EnvelopeOutro.Clone(), new PhantomPoint(0.5f, 0.5f), 0f);
            AnimatingAEComposition redPacketOutSprite = this.pAEComp_RedEnvelope_RedPacketOut_AECompData.Clone() as AnimatingAEComposition;
            // The outro clone gets the EnvelopeOutro particles in layer 6, while the loop sprite
            // above wraps the stored wait composition directly.
            redPacketOutSprite.ReplaceLayerWithPhantomSprite(6, outroParticles);
           
            
            PhantomSprite outroSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(redPacketOutSprite, new PhantomPoint(0.5f, 0.5f), 0f);
            
            //Add everything to the sprite manager
            spriteManager.PushNewSpriteToLayer(loopSprite, RED_PACKET_FADE_LAYER);
            // Layer 1 receives, in order, the loop, intro, outro and tally sprites; the two
            // dragons go to layer 0 below.
            spriteManager.PushNewSpriteToLayer(introSprite, RED_PACKET_FADE_LAYER);
            spriteManager.PushNewSpriteToLayer(outroSprite, RED_PACKET_FADE_LAYER);
            spriteManager.PushNewSpriteToLayer(tallyText, RED_PACKET_FADE_LAYER); 

            spriteManager.PushNewSpriteToLayer(leftDragon, DRAGON_MANAGER_LAYER);
            spriteManager.PushNewSpriteToLayer(rightDragon, DRAGON_MANAGER_LAYER);
            
            
            
            
            //Initialize queued actions
            PlaySoundViaSpriteAction pktShakerAction = new PlaySoundViaSpriteAction(this.rightDragon, this.pSample_RedEnvelope_ProgressiveSFX, 500f); 

            // Fades both dragons in from 0 to 1 with a fade length of 0 and starts both
            // animations. Each start action is passed its composition's full animation duration.
            SimultaneousAction fadeInAction = new SimultaneousAction(); 
            fadeInAction.AddAction(new FadeSpriteQueuedAction(leftDragon, 0f, 1f, 0f)); 
            fadeInAction.AddAction(new FadeSpriteQueuedAction(rightDragon, 0f, 1f, 0f)); 
            fadeInAction.AddAction(new StartAnimationAction(leftDragon, leftDragon.GetAnimatingTileMap().GetAnimationDuration()), true); 
            fadeInAction.AddAction(new StartAnimationAction(rightDragon, rightDragon.GetAnimatingTileMap().GetAnimationDuration()), true); 
            
            // Fades both dragons back out from 1 to 0. It runs inside firstFadeBackAction, not on
            // its own.
            SimultaneousAction fadeOutAction = new SimultaneousAction(); 
            fadeOutAction.AddAction(new FadeSpriteQueuedAction(leftDragon, 1f, 0f, 0f)); 
            fadeOutAction.AddAction(new FadeSpriteQueuedAction(rightDragon, 1f, 0f, 0f)); 
            
            //Red Packet In Actions 
            SimultaneousAction showTrailAnimation = new SimultaneousAction(); 
            // Every trail and top particle sprite gets a fade from 0 to 1 and a start action
            // passed 0, all gathered in showTrailAnimation to run together.
            for(int i = 0; i < trailParticles.Length; ++i)
            {
                IQueuedAction action = new FadeSpriteQueuedAction(trailParticles[i], 0f, 1f, 0f); 
                showTrailAnimation.AddAction(action); 
                action = new StartAnimationAction(trailParticles[i], 0f); 
                showTrailAnimation.AddAction(action); 
            }    
            
            for(int i = 0; i < topParticles.Length; ++i)
            {
                IQueuedAction action = new FadeSpriteQueuedAction(topParticles[i], 0f, 1f, 0f); 
                showTrailAnimation.AddAction(action); 
                action = new StartAnimationAction(topParticles[i], 0f); 
                showTrailAnimation.AddAction(action); 
            } 
            
            // shakerToPacketDelay is the wait before the shower particles appear. It is measured
            // from the start of firstMoveAction, since firstFadeInAction runs inside it.
            float shakerToPacketDelay = 500f; 
            //Note: match this delay with animation frame of when red packet intro appears        
            float packetInToTallyDelay = 1700f;  

            // firstFadeInAction waits 500, then fades in and starts the shower particles. The same
            // instance is added again to outroAction, so the shower steps are triggered a second
            // time during the outro.
            ConsecutiveAction firstFadeInAction = new ConsecutiveAction(); 
            firstFadeInAction.Enqueue(new WaitAction(shakerToPacketDelay), shakerToPacketDelay); 
            firstFadeInAction.Enqueue(new FadeSpriteQueuedAction(showerParticles, 0f, 1f, 0f), 0f); 
            firstFadeInAction.Enqueue(new StartAnimationAction(showerParticles, 0f), 0f); 
            
            // showTally fades the tally text in over 500 and runs the text action on the tally
            // sprite with the shared setter, both started together.
            SimultaneousAction showTally = new SimultaneousAction(); 
            showTally.AddAction(new FadeSpriteQueuedAction(tallyText, 0f, 1f, 500f)); 
            showTally.AddAction(new SetTextQueuedAction(this.TallyTextSprite, RedTallyTextSetter), true); 
            
            // loopExitAction waits 3000 and then fades the intro sprite out. It is the last step
            // of packetInAction and is enqueued there with a length of 0.
            ConsecutiveAction loopExitAction = new ConsecutiveAction(); 
            loopExitAction.Enqueue(new WaitAction(3000f), 3000f); 
            loopExitAction.Enqueue(new FadeSpriteQueuedAction(introSprite, 1f, 0f , 0f), 0f); 
            
            // The lengths passed to Enqueue here add up as a 1700 wait, a 0 firework fade, 2000
            // for the firework start, then showTally's own duration, then 0 for loopExitAction.
            ConsecutiveAction packetInAction = new ConsecutiveAction(); 
            packetInAction.Enqueue(new WaitAction(packetInToTallyDelay), packetInToTallyDelay); 
            packetInAction.Enqueue(new FadeSpriteQueuedAction(fireworkParticles, 0f, 1f, 0f), 0f); 
            packetInAction.Enqueue(new StartAnimationAction(fireworkParticles, 2000f), 2000f); 
            packetInAction.Enqueue(showTally, showTally.TimeInfo.Duration);
            packetInAction.Enqueue(loopExitAction, 0f); 
            
            // firstMoveAction starts the intro sprite, the spark and trail particles, the shower
            // branch and the firework and tally branch together; only the intro animation is added
            // with true.
            SimultaneousAction firstMoveAction = new SimultaneousAction(); 
            firstMoveAction.AddAction(new FadeSpriteQueuedAction(introSprite, 0f, 1f, 0f)); 
            firstMoveAction.AddAction(new StartAnimationAction(introSprite, introSprite.GetAnimatingTileMap().GetAnimationDuration()), true);
            firstMoveAction.AddAction(showTrailAnimation); 
            firstMoveAction.AddAction(firstFadeInAction); 
            firstMoveAction.AddAction(packetInAction); 
            
            // After the intro, the looping wait sprite fades in and animates for its composition's
            // length while both dragons fade out.
            SimultaneousAction firstFadeBackAction = new SimultaneousAction(); 
            firstFadeBackAction.AddAction(new FadeSpriteQueuedAction(loopSprite, 0f, 1f, 0f)); 
            firstFadeBackAction.AddAction(new StartAnimationAction(loopSprite, loopSprite.GetAnimatingTileMap().GetAnimationDuration()), true);
            firstFadeBackAction.AddAction(fadeOutAction); 
           
         
            
            
            //Red Packet Out Actions
            SimultaneousAction outroBlackoutAction = new SimultaneousAction(); 
            // The blackout fades the loop sprite out at once and fades the tally text out over
            // 500.
            outroBlackoutAction.AddAction(new FadeSpriteQueuedAction(loopSprite, 1f, 0f, 0f), true); 
            outroBlackoutAction.AddAction(new FadeSpriteQueuedAction(tallyText, 1f, 0f, 500f)); 
            
            // Rewinds the outro sprite to tile 0 before it is shown, so it plays from its first
            // frame each time the chain reaches this step.
            SetCurrentTileAction moveToStartFrameAction = new SetCurrentTileAction(outroSprite, 0); 
            
            SimultaneousAction showOutroParticles = new SimultaneousAction(); 
            showOutroParticles.AddAction(new FadeSpriteQueuedAction(outroParticles, 0f, 1f, 0f), true); 
            showOutroParticles.AddAction(new StartAnimationAction(outroParticles, 0f), false); 
            
            // outroAction shows the rewound outro sprite, starts its animation for the
            // composition's length, starts the outro particles and runs firstFadeInAction again.
            // Only the animation start is added with true.
            SimultaneousAction outroAction = new SimultaneousAction(); 
            outroAction.AddAction(moveToStartFrameAction, false); 
            outroAction.AddAction(new FadeSpriteQueuedAction(outroSprite, 0f, 1f, 0f), false); 
            outroAction.AddAction(new StartAnimationAction(outroSprite, outroSprite.GetAnimatingTileMap().GetAnimationDuration()), true);
            outroAction.AddAction(showOutroParticles, false); 
            outroAction.AddAction(firstFadeInAction, false); 
        
            
            //Consecative Actions to play in-sequence
            ConsecutiveAction firstAction = new ConsecutiveAction(); 
            // The whole sequence in order: the progressive sound on the right dragon with length
            // 500, dragon fade-in, intro move, fade back to the loop, a 2000 wait, blackout,
            // outro, a 1000 wait, and a final instant fade of the outro sprite. Each step is
            // enqueued with its TimeInfo.Duration or its wait value.
            firstAction.Enqueue(pktShakerAction, pktShakerAction.TimeInfo.Duration); 
            firstAction.Enqueue(fadeInAction, fadeInAction.TimeInfo.Duration); 
            firstAction.Enqueue(firstMoveAction, firstMoveAction.TimeInfo.Duration); 
            firstAction.Enqueue(firstFadeBackAction, firstFadeBackAction.TimeInfo.Duration); 
            firstAction.Enqueue(new WaitAction(2000f), 2000f); 
            firstAction.Enqueue(outroBlackoutAction, outroBlackoutAction.TimeInfo.Duration); 
            firstAction.Enqueue(outroAction, outroAction.TimeInfo.Duration); 
            firstAction.Enqueue(new WaitAction(1000f), 1000f); 
            // The final fade hides the outro sprite; the intro, loop, tally and dragon sprites are
            // each faded out by an earlier step.
            firstAction.Enqueue(new FadeSpriteQueuedAction(outroSprite, 1f, 0f, 0f), 0f); 
         
            
            // The chain is built only here and handed out by RedEnvelopeBonusActions.
            introAction = firstAction; 
        }
        
        /// <summary>
        /// Returns the tally text sprite, the same object that showTally fades in and
        /// outroBlackoutAction fades out.
        /// </summary>
        public PhantomSprite TallyTextSprite
        {
            get { return tallyText; }
        }
        
        /// <summary>
        /// Returns the setter held by the chain's SetTextQueuedAction, so anything a caller does to
        /// it is seen by that action.
        /// </summary>
        public TextStringSetter RedTallyTextSetter
        {
            get { return redTallyTextSetter; }
        }
        
        #endregion
            
        
        /// <summary>
        /// Puts a fresh FiveFreeTran particle clone into layer 117 of the shared five free games
        /// transition composition and sets its simultaneous flag. It then wraps that composition in
        /// a sprite at midpoint 0, and repeated calls act on the same composition object.
        /// </summary>
        public PhantomSprite GetFiveFreeGamesTransInAnim()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite partSprite = new PhantomSprite(); 
            
            //Particle sprite
            partSprite.CreateFromParticleSystem(this.pParticleSystem_FiveFreeTran.Clone()); 
            
            this.pAEComp_Tally_FiveFreeGamesTran_AECompData.ReplaceLayerWithPhantomSprite(117, partSprite); 
            
            this.pAEComp_Tally_FiveFreeGamesTran_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_Tally_FiveFreeGamesTran_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Same pattern for the press to start idle composition, with Start particles in layer 19.
        /// It also sets the loop flag on the shared composition, so the flag stays set for every
        /// later user of that field.
        /// </summary>
        public PhantomSprite GetPressToStartLoopAnim()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite partSprite = new PhantomSprite(); 
            
            //Particle sprite
            partSprite.CreateFromParticleSystem(this.pParticleSystem_Start.Clone()); 
            
            this.pAEComp_PressToStart_PresstoStartIdle_AECompData.ReplaceLayerWithPhantomSprite(19, partSprite); 
            
            this.pAEComp_PressToStart_PresstoStartIdle_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            this.pAEComp_PressToStart_PresstoStartIdle_AECompData.SetLoopFlag(true); 
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_PressToStart_PresstoStartIdle_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Fills two layers of the shared press to start composition, 17 with StartBack and 21 with
        /// StartFront particle clones. It then wraps the composition in a sprite centred at
        /// midpoint 0.
        /// </summary>
        public PhantomSprite GetPressToStartClickedAnim()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite backSprite = new PhantomSprite();
            PhantomSprite frontSprite = new PhantomSprite(); 
            
            //Particle sprite
            backSprite.CreateFromParticleSystem(this.pParticleSystem_StartBack.Clone()); 
            frontSprite.CreateFromParticleSystem(this.pParticleSystem_StartFront.Clone()); 
            
            this.pAEComp_PressToStart_AECompData.ReplaceLayerWithPhantomSprite(17, backSprite); 
            this.pAEComp_PressToStart_AECompData.ReplaceLayerWithPhantomSprite(21, frontSprite); 
            
            this.pAEComp_PressToStart_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_PressToStart_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Puts BeginningSwoosh, RightFirework and LeftFirework clones into layers 9, 10 and 11 of
        /// the shared tally in composition, in that order, then wraps it like the other message
        /// helpers.
        /// </summary>
        public PhantomSprite GetTallyTransIn()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite beginningSprite = new PhantomSprite();
            PhantomSprite rightFireSprite = new PhantomSprite(); 
            PhantomSprite leftFireSprite = new PhantomSprite(); 
            
            //Particle sprite
            beginningSprite.CreateFromParticleSystem(this.pParticleSystem_BeginningSwoosh.Clone()); 
            rightFireSprite.CreateFromParticleSystem(this.pParticleSystem_RightFirework.Clone()); 
            leftFireSprite.CreateFromParticleSystem(this.pParticleSystem_LeftFirework.Clone()); 
            
            this.pAEComp_TallyINOUT_TallyIn_AECompData.ReplaceLayerWithPhantomSprite(9, beginningSprite); 
            this.pAEComp_TallyINOUT_TallyIn_AECompData.ReplaceLayerWithPhantomSprite(10, rightFireSprite); 
            this.pAEComp_TallyINOUT_TallyIn_AECompData.ReplaceLayerWithPhantomSprite(11, leftFireSprite); 
            
            this.pAEComp_TallyINOUT_TallyIn_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_TallyINOUT_TallyIn_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Wraps the shared tally out composition with no layer changes, centred at midpoint 0 and
        /// starting at fade level 0.
        /// </summary>
        public PhantomSprite GetTallyTransOut()
        {
            //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_TallyINOUT_TallyOut_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Same as GetTallyTransOut for the count up composition; sprites from repeated calls are
        /// built from the one stored composition.
        /// </summary>
        public PhantomSprite GetTallyCountupAnim()
        {
             //Create message sprite 
            PhantomSprite spriteMessage = new PhantomSprite(); 
            
            spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_Tally_TallyCountUp_AECompData); 
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        /// <summary>
        /// Builds a fresh empty text sprite in the tally font, centred on rect 9, kept within that
        /// rect's width and starting at fade level 0. Unlike the other helpers, it is positioned by
        /// rect rather than by midpoint.
        /// </summary>
        public PhantomSprite GetTallyFontSprite()
        {
            PhantomSprite spriteMessage = new PhantomSprite(); 
            spriteMessage.CreateFromText(string.Empty, pFont_TallyFont); 
            spriteMessage.SetMidPosition(pSlotCoords.GetRect(9).Center()); 
            spriteMessage.SetDrawWithinWidth(pSlotCoords.GetRect(9).w); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
        }
        
        
        /// <summary>
        /// Chooses one of three retrigger compositions by the awarded count: 1, 2 or 3 selects
        /// OneRetrigger, TwoRetrigger or ThreeRetrigger, and layer 1 of the chosen composition gets
        /// a fresh RetriggerFrame particle clone. For any other count, no composition is attached
        /// to the returned sprite, though it is still positioned and faded.
        /// </summary>
        public PhantomSprite GetRetriggerAnimation( int iNumberOfFSAwarded)
        {
            PhantomSprite spriteMessage = new PhantomSprite(); 
            PhantomSprite partSprite = new PhantomSprite(); 
            
            partSprite.CreateFromParticleSystem(this.pParticleSystem_RetriggerFrame.Clone()); 
            
            // The layer swap and the sprite creation use separate but matching if chains. For a
            // count of 2, only TwoRetrigger has layer 1 replaced, and the sprite is built from
            // that same composition.
            if(iNumberOfFSAwarded == 1)
                pAEComp_Retrigger_OneRetrigger_AECompData.ReplaceLayerWithPhantomSprite(1, partSprite); 
            if(iNumberOfFSAwarded == 2)
                pAEComp_Retrigger_TwoRetrigger_AECompData.ReplaceLayerWithPhantomSprite(1, partSprite); 
            if(iNumberOfFSAwarded == 3)
                pAEComp_Retrigger_ThreeRetrigger_AECompData.ReplaceLayerWithPhantomSprite(1, partSprite); 
            
            if(iNumberOfFSAwarded == 1)
                spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_Retrigger_OneRetrigger_AECompData); 
            if(iNumberOfFSAwarded == 2)
                spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_Retrigger_TwoRetrigger_AECompData); 
            if(iNumberOfFSAwarded == 3)
                spriteMessage.CreateFromAnimatingTileMap(this.pAEComp_Retrigger_ThreeRetrigger_AECompData); 
              
            // The simultaneous flag is set on all three compositions on every call, whatever the
            // count, and only after the sprite has been created from one of them.
            pAEComp_Retrigger_OneRetrigger_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            pAEComp_Retrigger_TwoRetrigger_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            pAEComp_Retrigger_ThreeRetrigger_AECompData.SetAttachedLayersToAnimateSimultaneously(true); 
            
            spriteMessage.SetMidPosition(pSlotCoords.GetMidPoint(0)); 
            spriteMessage.SetFadeLevel(0f); 
            
            return spriteMessage; 
            
        }
       
        #endregion Tagline: Helper methods to access assets via animations/sprites/etc.
    }
}
