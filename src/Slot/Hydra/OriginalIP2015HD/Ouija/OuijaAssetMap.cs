/*
 * Declares the Ouija slot's textures, tile maps, fonts, particle systems, AE compositions,
 * coordinate and math loaders and audio samples, and loads them in two phases through AssetMap
 * overrides. InitAssetConfigs lists each file under a lookup key in a single AssetConfig for the
 * OuijaIteration3.unity3d bundle. It also sizes the inner rows of the jagged particle arrays.
 * InitializeAssets then fetches each loaded asset by the same key and stores it in a public field
 * for other code to read. The keys built in the two methods must match character for character,
 * and InitializeAssets depends on the rows InitAssetConfigs allocated.
 */
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Ouija
{
	/// <summary>
	/// Holds public fields that InitializeAssets fills once. Most fields start as empty instances
	/// or as arrays of nulls, so reading them before that method has run gives placeholders instead
	/// of loaded assets.
	/// </summary>
	public class OuijaAssetMap : AssetMap
	{
		/// <summary>
		/// Indexed by symbol slot 0 to 18 in the order of the symName list in InitializeAssets: 0
		/// is SymWild, 11 to 15 are SpecSym O, U, I, J, A, 16 is SymBonusCandle, 17 is SymBonus and
		/// 18 is SymReveal. The length 19 must equal that list's length.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Main		= new PhantomTileMap[19];
		/// <summary>
		/// Free-game counterpart in the same slot order. Slots 16 and 17 load the same
		/// SymBonusCandle and SymBonus names as the main set, and the other slots use FG-suffixed
		/// names.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Free		= new PhantomTileMap[19];
		/// <summary>
		/// Holds one AnimatingTileMap per slot, built from the tile map at the same index in
		/// pTileMaps_Main. The build loop uses a literal 19, so this length and that loop bound
		/// must change together.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main		= new AnimatingTileMap[19];
		/// <summary>
		/// Built from pTileMaps_Free at the same index. Its build loop also uses a literal 19.
		/// </summary>
		public AnimatingTileMap[] pAnims_Free		= new AnimatingTileMap[19];
		/// <summary>
		/// Indices 0 to 2 hold Payglass1BKG to Payglass3BKG.
		/// </summary>
		public PhantomTexture[] pTextures_PayglassBKG = new PhantomTexture[3];
		
		public PhantomTexture pTexture_CandlesYes1;
		public PhantomTexture pTexture_CandlesYes2;
		public PhantomTexture pTexture_CandlesNo1;
		public PhantomTexture pTexture_CandlesNo2;
		public PhantomTexture pTexture_CandleMeterYes;
		public PhantomTexture pTexture_CandleMeterNo;
		public PhantomTexture pTexture_Planchette;
		public PhantomTexture pTexture_PlanchetteGlow;
		public PhantomTexture pTexture_BaseGameBKG;
		public PhantomTexture pTexture_IntroYesPop;
		public PhantomTexture pTexture_IntroNoPop;
		public PhantomTexture pTexture_FGAwardTallyPop;
		public PhantomTexture pTexture_F2SpinsRemainingMeter;
        public PhantomTexture pTexture_NoBonusSymRemovedPrompt;
		public PhantomTexture pTexture_Spec5PayOUIJAMeter;
		
		/// <summary>
		/// Kept in O, U, I, J, A order, the same order as pParticles_SYM_SpecOUIJA_Pay and tile map
		/// slots 11 to 15.
		/// </summary>
		public PhantomTexture[] pTextures_SpecMeter = new PhantomTexture[5];
		/// <summary>
		/// The plain and blurred plaque maps are built from parallel five-name lists. A plaque's
		/// blurred version therefore sits at the same index in pTileMap_PlaquesBlurred.
		/// </summary>
		public PhantomTileMap pTileMap_Plaques;
		public PhantomTileMap pTileMap_PlaquesBlurred;
		/// <summary>
		/// Each font is looked up by prefix in the OUIJAGameFontsFINAL JSON.
		/// pFont_F2SpinsRemainingMeter is given the same FGMultiMeterFont_ prefix as
		/// pFont_FGMultiMeter.
		/// </summary>
		public PhantomFont pFont_BGCandleMeter;
		public PhantomFont pFont_F2PlaqueAward;
		public PhantomFont pFont_FGMultiMeter;
		public PhantomFont pFont_F2SpinsRemainingMeter;
		public PhantomFont pFont_FGTransTally;
		public PhantomFont pFont_5PayAward;
		
		/// <summary>
		/// Only the outer length of 2 is set here. Each inner array of 15 is created in
		/// InitAssetConfigs; until that runs the outer entries are null, and the indexing loops in
		/// InitializeAssets would throw.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_BG_CandleFlame = new NewPhantomParticleSystem[2][];
		/// <summary>
		/// Uses the same two-level layout as pParticles_BG_CandleFlame: 2 rows, each inner row of
		/// 15 created in InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_SYM_BonusFlameTransfer = new NewPhantomParticleSystem[2][];
		/// <summary>
		/// Five entries, read from keys 0SYM_BonusAttract through 4SYM_BonusAttract.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_SYM_BonusAttract = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pParticles_SYM_BonusCandleAttract = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pParticles_SYM_BonusWildPay = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Single systems start as fresh instances so the field is non-null before loading.
		/// InitializeAssets replaces each one with the system it fetches by name.
		/// </summary>
		public NewPhantomParticleSystem pParticle_SYM_BonusCandleFlame = new NewPhantomParticleSystem();
		/// <summary>
		/// 5 rows by 5 columns. The inner rows are created in InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_F2_WildSymAttract = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[] pParticles_F2_WildSymPay = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem pParticle_F2_ReelBackwards = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_F2_MysticalSmokeyVeil = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_F2_PlanchetteViewer = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_F2_PlaquePulseFlameTransfer = new NewPhantomParticleSystem();
		/// <summary>
		/// Only indices 3 and 4 are ever assigned, from F3_Reel4Antic and F3_Reel5Antic. Indices 0
		/// to 2 stay null, so callers must check before use.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_F3_ReelAntic = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem pParticle_FG_NoBonusAmbient = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_NoBonusTransition_Intro = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_NoBonusTransition_Outro = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_Transition = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_YesBonusAmbient = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_Yes_MultiMeter = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_YesBonusTransition_Intro = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_YesBonusTransition_Outro = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem pParticle_FG_YesTransition = new NewPhantomParticleSystem();
		/// <summary>
		/// 5 rows by 5 columns, inner rows created in InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_SYM_RevealAttract = new NewPhantomParticleSystem[5][];
		/// <summary>
		/// 13 rows of 20 gives 260 systems, keyed from 0F2_AddedWildsTransfer_Proto0 to
		/// 12F2_AddedWildsTransfer_Proto19.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_F2_AddedWildsTransfer_Proto = new NewPhantomParticleSystem[13][];
		/// <summary>
		/// 13 rows of 12 gives 156 systems, keyed the same row-name-column way.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_F2_RevealSymsTransfer_Proto = new NewPhantomParticleSystem[13][];
		public NewPhantomParticleSystem pParticle_SYM_SpecSymAntic = new NewPhantomParticleSystem();
		/// <summary>
		/// Filled in the same O, U, I, J, A order as pTextures_SpecMeter.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_SYM_SpecOUIJA_Pay	= new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem pParticle_F1_5PayOUIJA_Pay = new NewPhantomParticleSystem();
		public NewPhantomParticleSystem[] pParticles_F1_SpecOUIJAMeterAttr	= new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem pParticle_BG_AmbientOrb = new NewPhantomParticleSystem();
		
        /// <summary>
        /// Indexed in the five-slot O, U, I, J, A order. Slots 0 and 1 are set to null, and slots 2
        /// to 4 hold the I, J and A landing systems.
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_SYM_SymLanding = new NewPhantomParticleSystem[5];
		
		/// <summary>
		/// AE compositions start as empty instances. InitializeAssets swaps in the ones it fetches
		/// by key.
		/// </summary>
		public AnimatingAEComposition aeComp_Instant5FreeSpinsPrompt	= new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_YesBonusMultiMeter	= new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_SpinsRemainingMeter = new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_BG_BlueReels_Exit 	= new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_FG_RedReels_Exit 	= new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_SymReveal = new AnimatingAEComposition();
		public AnimatingAEComposition aeComp_SymRevealFG = new AnimatingAEComposition();
		
		/// <summary>
		/// Built in InitializeAssets from the OUIJA_HD_Coords and Ouija96 text assets respectively.
		/// </summary>
		public CoordLoader cl_Ouija;
		public MathLoader ml_Ouija;
		
        /// <summary>
        /// Celebration bundles assembled at the end of the sound loading in InitializeAssets from
        /// the loop and stinger arrays below.
        /// </summary>
        public OriginalIPSlotCelebrationsSample celSample_MicroPay, celSample_SmallPay, celSample_CounterLoop, celSample_SmallJack, celSample_LargeJack;

        /// <summary>
        /// Loop sample arrays handed to the celebration bundles. Each length sets how many files
        /// are fetched; for example, pSamples_SmallPays with length 3 loads SND_OJSmallPay1 to
        /// SND_OJSmallPay3.
        /// </summary>
        public PhantomSample[] pSamples_MicroPay = new PhantomSample[1];
        public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
        public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        public PhantomSample[] pSamples_SmallJack = new PhantomSample[1];
        public PhantomSample[] pSamples_LargeJack = new PhantomSample[1];

        /// <summary>
        /// One-element stinger arrays passed with the loop arrays for the CounterLoop, SmallJack
        /// and LargeJack bundles.
        /// </summary>
        public PhantomSample[] pSamples_CounterLoopStinger = new PhantomSample[1];
        public PhantomSample[] pSamples_SmallJackStinger = new PhantomSample[1];
        public PhantomSample[] pSamples_LargeJackStinger = new PhantomSample[1];

        /// <summary>
        /// Variant sets filled by index. BoardTrig, LightCandle and ShootFire hold files 1 to 3 at
        /// indices 0 to 2, and pSamples_OJAnswer holds Yes at 0 and No at 1.
        /// </summary>
        public PhantomSample[] pSamples_OJBoardTrig = new PhantomSample[3];
        public PhantomSample[] pSamples_OJLightCandle = new PhantomSample[3];
        public PhantomSample[] pSamples_OJShootFire = new PhantomSample[3];
        public PhantomSample[] pSamples_OJAnswer = new PhantomSample[2];

        public PhantomSample pSample_OJBonus = new PhantomSample();
        public PhantomSample pSample_OJBonusCounterLoop = new PhantomSample();
        public PhantomSample pSample_OJBonusCounterStinger = new PhantomSample();
        public PhantomSample pSample_OJFreeSpinsMusicIntro = new PhantomSample();
        public PhantomSample pSample_OJFreeSpinsMusicLoop = new PhantomSample();
        public PhantomSample pSample_OJFreeSpinsMusicOutro = new PhantomSample();
        public PhantomSample pSample_OJIntro = new PhantomSample();
        public PhantomSample pSample_OJPlanchetteLand = new PhantomSample();
        public PhantomSample pSample_OJPlanchetteMove = new PhantomSample();
        public PhantomSample pSample_OJReveal = new PhantomSample();
        public PhantomSample pSample_OJReverseStoryboard = new PhantomSample();
        public PhantomSample pSample_OJScatterAnticipation = new PhantomSample();
        public PhantomSample pSample_OJScatterFullOuija = new PhantomSample();
        public PhantomSample pSample_OJScatterTrig1 = new PhantomSample();
        public PhantomSample pSample_OJScreenShakeLoop = new PhantomSample();
        public PhantomSample pSample_OJStoryboard = new PhantomSample();
        public PhantomSample pSample_OJStoryboardAmb = new PhantomSample();
        public PhantomSample pSample_OJWild = new PhantomSample();
        public PhantomSample pSample_OJAddWilds = new PhantomSample();
        public PhantomSample pSample_OJAddStacks = new PhantomSample();

		/// <summary>
		/// Only forwards the atlas to AssetMap; all loading happens in the two overrides.
		/// </summary>
		public OuijaAssetMap( Atlas atlas ) : base( atlas ) {}

		/// <summary>
		/// Describes what to load rather than loading it: every file goes into one AssetConfig,
		/// which is appended to assetConfigs at the end. This method also sizes the inner rows of
		/// the jagged particle arrays that InitializeAssets walks, so it must run first.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			// A single config for the whole game. Every entry below is added to it, and it is
			// registered only once all are in.
			AssetConfig c = new AssetConfig( "OuijaIteration3.unity3d" );
			
			// Registers two JSON groups through AssetMapHelper, passing 1 and 3 to it as given.
			AssetMapHelper.AddJsonFilesToAssetConfig(c, "OUIJAAlphaFINAL", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(c, "OuijaNonAlphaFINAL", 3);
            // The font JSON name registered here is repeated as the first argument of every
            // GetPhantomFont call in InitializeAssets.
            c.AddFileToLoad(new JsonAssetData("OUIJAGameFontsFINAL"));
			
			// AE compositions are registered with the map's viewWidth and viewHeight. Their names
			// must match the GetAeComposition keys used later.
			c.AddFileToLoad(new WrappedAssetData("BG_BlueReels_Exit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			c.AddFileToLoad(new WrappedAssetData("FG_RedReels_Exit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
            c.AddFileToLoad(new WrappedAssetData("SymReveal", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            c.AddFileToLoad(new WrappedAssetData("SymRevealFG", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			c.AddFileToLoad(new WrappedAssetData("YesBonusMultiMeter", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            c.AddFileToLoad(new WrappedAssetData("SpinsRemainingMeter", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Each inner row is sized before its keys are registered. The key joins row, name and
            // column, so row 1 column 14 becomes 1BG_CandleFlame14. All 30 entries share
            // BG_CandleFlame as the second argument, so only the composed key tells them apart.
            for( int i = 0; i < pParticles_BG_CandleFlame.Length; i++ )
            {
                // This is the only place the inner length 15 is set; the retrieval loop reads it
                // back through Length.
                pParticles_BG_CandleFlame[i] = new NewPhantomParticleSystem[15];
                for( int j = 0; j < pParticles_BG_CandleFlame[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "BG_CandleFlame" + j, "BG_CandleFlame", typeof(NewPhantomParticleSystem)));
                }
            }
            // 13 rows of 20 gives 260 registrations, from 0F2_AddedWildsTransfer_Proto0 through
            // 12F2_AddedWildsTransfer_Proto19.
            for( int i = 0; i < pParticles_F2_AddedWildsTransfer_Proto.Length; i++ )
            {
                pParticles_F2_AddedWildsTransfer_Proto[i] = new NewPhantomParticleSystem[20];
                for( int j = 0; j < pParticles_F2_AddedWildsTransfer_Proto[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "F2_AddedWildsTransfer_Proto" + j, "F2_AddedWildsTransfer_Proto", typeof(NewPhantomParticleSystem)));
                }
            }
            c.AddFileToLoad(new WrappedAssetData("F2_MysticalSmokeyVeil", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("F2_PlanchetteViewer", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("F2_PlaquePulseFlameTransfer", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("F1_5PayOUIJA_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("BG_AmbientOrb", typeof(NewPhantomParticleSystem)));
            // 13 rows of 12 gives 156 registrations. The row size must be set here, because the
            // retrieval loop relies on it.
            for( int i = 0; i < pParticles_F2_RevealSymsTransfer_Proto.Length; i++ )
            {
                pParticles_F2_RevealSymsTransfer_Proto[i] = new NewPhantomParticleSystem[12];
                for( int j = 0; j < pParticles_F2_RevealSymsTransfer_Proto[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "F2_RevealSymsTransfer_Proto" + j, "F2_RevealSymsTransfer_Proto", typeof(NewPhantomParticleSystem)));
                }
            }
            // 5 rows of 5 gives 25 keys, such as 4F2_WildSymAttract4.
            for( int i = 0; i < pParticles_F2_WildSymAttract.Length; i++ )
            {
                pParticles_F2_WildSymAttract[i] = new NewPhantomParticleSystem[5];
                for( int j = 0; j < pParticles_F2_WildSymAttract[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "F2_WildSymAttract" + j, "F2_WildSymAttract", typeof(NewPhantomParticleSystem)));
                }
            }
            // Flat arrays use only a row prefix, for example 0F2_WildSymPay to 4F2_WildSymPay,
            // sized by the field's length of 5.
            for( int i = 0; i < pParticles_F2_WildSymPay.Length; i++ )
            {
                c.AddFileToLoad(new WrappedAssetData( i + "F2_WildSymPay", "F2_WildSymPay", typeof(NewPhantomParticleSystem)));
            }
            c.AddFileToLoad(new WrappedAssetData("F2_ReelBackwards", "F2_ReelBackwards", typeof(NewPhantomParticleSystem)));
            // Antic systems are registered only for reels 4 and 5; they later fill indices 3 and 4
            // of pParticles_F3_ReelAntic.
            c.AddFileToLoad(new WrappedAssetData("F3_Reel4Antic", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("F3_Reel5Antic", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_NoBonusAmbient", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_NoBonusTransition_Intro", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_NoBonusTransition_Outro", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_Transition", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_Yes_MultiApplied", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_Yes_MultiMeter", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_YesBonusAmbient", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_YesBonusTransition_Intro", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_YesBonusTransition_Outro", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("FG_YesTransition", typeof(NewPhantomParticleSystem)));
            // Rows of 5 are allocated here before the 25 composed keys are added.
            for( int i = 0; i < pParticles_SYM_RevealAttract.Length; i++ )
            {
                pParticles_SYM_RevealAttract[i] = new NewPhantomParticleSystem[5];
                for( int j = 0; j < pParticles_SYM_RevealAttract[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "SYM_RevealAttract" + j, "SYM_RevealAttract", typeof(NewPhantomParticleSystem)));
                }
            }
            for( int i = 0; i < pParticles_F1_SpecOUIJAMeterAttr.Length; i++ )
            {
                c.AddFileToLoad(new WrappedAssetData( i + "F1_SpecOUIJAMeterAttr", "F1_SpecOUIJAMeterAttr", typeof(NewPhantomParticleSystem)));
            }
            for( int i = 0; i < pParticles_SYM_BonusAttract.Length; i++ )
            {
                c.AddFileToLoad(new WrappedAssetData( i + "SYM_BonusAttract", "SYM_BonusAttract", typeof(NewPhantomParticleSystem)));
            }
            for( int i = 0; i < pParticles_SYM_BonusCandleAttract.Length; i++ )
            {
                c.AddFileToLoad(new WrappedAssetData( i + "SYM_BonusCandleAttract", "SYM_BonusCandleAttract", typeof(NewPhantomParticleSystem)));
            }
            c.AddFileToLoad(new WrappedAssetData("SYM_BonusCandleFlame", typeof(NewPhantomParticleSystem)));
            // 2 rows of 15, sized here in the same way as BG_CandleFlame.
            for( int i = 0; i < pParticles_SYM_BonusFlameTransfer.Length; i++ )
            {
                pParticles_SYM_BonusFlameTransfer[i] = new NewPhantomParticleSystem[15];
                for( int j = 0; j < pParticles_SYM_BonusFlameTransfer[i].Length; j++ )
                {
                    c.AddFileToLoad(new WrappedAssetData( i + "SYM_BonusFlameTransfer" + j, "SYM_BonusFlameTransfer", typeof(NewPhantomParticleSystem)));
                }
            }
            for( int i = 0; i < pParticles_SYM_BonusWildPay.Length; i++ )
            {
                c.AddFileToLoad(new WrappedAssetData( i + "SYM_BonusWildPay", "SYM_BonusWildPay", typeof(NewPhantomParticleSystem)));
            }
            c.AddFileToLoad(new WrappedAssetData("SYM_RevealAttract", typeof(NewPhantomParticleSystem)));
            // Spec pay systems use the same string for the key and the second argument. They are
            // read back into pParticles_SYM_SpecOUIJA_Pay in O, U, I, J, A order.
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecO_Pay", "SYM_SpecO_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecU_Pay", "SYM_SpecU_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecI_Pay", "SYM_SpecI_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecJ_Pay", "SYM_SpecJ_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecA_Pay", "SYM_SpecA_Pay", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SpecSymAntic", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SymALanding", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SymILanding", typeof(NewPhantomParticleSystem)));
            c.AddFileToLoad(new WrappedAssetData("SYM_SymJLanding", typeof(NewPhantomParticleSystem)));
			
			// Plain text assets: coordinates for the CoordLoader and the Ouija96 data for the
			// MathLoader.
			c.AddFileToLoad(new AssetData("OUIJA_HD_Coords", AssetType.Text));
			c.AddFileToLoad(new AssetData("Ouija96", AssetType.Text));

            // The SND_ string is the key that GetPhantomSample uses in InitializeAssets.
            c.AddFileToLoad(new AssetData("SND_OJBoardTrig1", "OJBoardTrig1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJBoardTrig2", "OJBoardTrig2", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJBoardTrig3", "OJBoardTrig3", AssetType.Audio));

            c.AddFileToLoad(new AssetData("SND_OJBonus", "OJBonus", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJBonusCounterLoop", "OJBonusCounterLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJBonusCounterStinger", "OJBonusCounterStinger", AssetType.Audio));
            // Files numbered 1 to 3 match the (i + 1) suffixes built in InitializeAssets for the
            // counter loop and small pay arrays.
            c.AddFileToLoad(new AssetData("SND_OJCounterLoop1", "OJCounterLoop1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJCounterLoop2", "OJCounterLoop2", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJCounterLoop3", "OJCounterLoop3", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJFreeSpinsMusicIntro", "OJFreeSpinsMusicIntro", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJFreeSpinsMusicLoop", "OJFreeSpinsMusicLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJFreeSpinsMusicOutro", "OJFreeSpinsMusicOutro", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJIntro", "OJIntro", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJReveal", "OJReveal", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJReverseStoryboard", "OJReverseStoryboard", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJLargeJackLoop", "OJLargeJackLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJLargeJackStinger", "OJLargeJackStinger", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJMicroPay", "OJMicroPay", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJScatterAnticipation", "OJScatterAnticipation", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJScatterFullOuija", "OJScatterFullOuija", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJScatterTrig1", "OJScatterTrig1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJSmallJackLoop", "OJSmallJackLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJSmallJackStinger", "OJSmallJackStinger", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJSmallPay1", "OJSmallPay1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJSmallPay2", "OJSmallPay2", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJSmallPay3", "OJSmallPay3", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJStinger", "OJStinger", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJStoryboard", "OJStoryboard", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJStoryboardAmb", "OJStoryboardAmb", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJWild", "OJWild", AssetType.Audio));

            c.AddFileToLoad(new AssetData("SND_OJPlanchetteMoveLoop", "OJPlanchetteMoveLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJPlanchetteLand", "OJPlanchetteLand", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJScreenShakeLoop", "OJScreenShakeLoop", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJLightCandle1", "OJLightCandle1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJLightCandle2", "OJLightCandle2", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJLightCandle3", "OJLightCandle3", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJShootFire1", "OJShootFire1", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJShootFire2", "OJShootFire2", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJShootFire3", "OJShootFire3", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJAnswerNo", "OJAnswerNo", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJAnswerYes", "OJAnswerYes", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJAddWilds", "OJAddWilds", AssetType.Audio));
            c.AddFileToLoad(new AssetData("SND_OJAddStacks", "OJAddStacks", AssetType.Audio));
			// Appended only after every file has been added to the config.
			assetConfigs.Add( c );
		}
		
		/// <summary>
		/// Reads back each asset by the key registered in InitAssetConfigs and fills the fields; a
		/// key spelled differently here would not match the registered one. Expects
		/// InitAssetConfigs to have already sized the jagged particle rows.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			for( int i = 0; i < pTileMaps_Main.Length; i++ )
			{
				// The name table is rebuilt on each pass and only entry i is used. The loop runs
				// to pTileMaps_Main.Length, so that length must not exceed the 19 names. The
				// single name is wrapped in an array because GetPhantomTileMap takes a string
				// array.
				string[] symName = { "SymWild", "SymA",  "SymB", "SymC", "SymD", "SymE", "SymF", "SymG", "SymH", "SymI", "SymJ", "SpecSymO", "SpecSymU", "SpecSymI", "SpecSymJ", "SpecSymA",  "SymBonusCandle", "SymBonus", "SymReveal" };
				string[] _symName = { symName[i] };
				pTileMaps_Main[i] = GetPhantomTileMap( _symName );
			}
			
			for( int i = 0; i < 19; i++ )
			{
				// Passes 0 and the map's last frame index, GetNumFrames() - 1; a map with 12
				// frames gives 11. The literal 19 must stay equal to the tile map array length.
				pAnims_Main[i] = new AnimatingTileMap( pTileMaps_Main[i], pTileMaps_Main[i], 0, 0, pTileMaps_Main[i].GetNumFrames() - 1 , 16.0f );
			}
			
			for( int i = 0; i < pTileMaps_Free.Length; i++ )
			{
				// Same slot order as the main table. Slots 16 and 17 reuse the non-FG bonus names.
				string[] symName = { "SymWildFG", "SymAFG",  "SymBFG", "SymCFG", "SymDFG", "SymEFG", "SymFFG", "SymGFG", "SymHFG", "SymIFG", "SymJFG", "SpecSymOFG", "SpecSymUFG", "SpecSymIFG", "SpecSymJFG", "SpecSymAFG",  "SymBonusCandle", "SymBonus", "SymRevealFG" };
				string[] _symName = { symName[i] };
				pTileMaps_Free[i] = GetPhantomTileMap( _symName );
			}
			
			for( int i = 0; i < 19; i++ )
			{
				pAnims_Free[i] = new AnimatingTileMap( pTileMaps_Free[i], pTileMaps_Free[i], 0, 0, pTileMaps_Free[i].GetNumFrames() - 1, 16.0f );
			}
			
			for( int i = 0; i < pTextures_PayglassBKG.Length; i++ )
			{
                // The parentheses make the addition happen before concatenation: i = 0 gives
                // Payglass1BKG, whereas without them the result would be Payglass01BKG.
                pTextures_PayglassBKG[i] = GetPhantomTextureFromJSON("Payglass" + (i + 1) + "BKG");
			}
			
			pTexture_CandlesYes1 = GetPhantomTextureFromJSON("CandlesYes1");
			pTexture_CandlesNo1 = GetPhantomTextureFromJSON("CandlesNo1");
			pTexture_CandlesYes2 = GetPhantomTextureFromJSON("CandlesYes2");
			pTexture_CandlesNo2 = GetPhantomTextureFromJSON("CandlesNo2");
			pTexture_CandleMeterYes = GetPhantomTextureFromJSON("CandleMeterYes");
			pTexture_CandleMeterNo = GetPhantomTextureFromJSON("CandleMeterNo");
			pTexture_Planchette	= GetPhantomTextureFromJSON("F2Planchette");
			pTexture_PlanchetteGlow	= GetPhantomTextureFromJSON("F2PlanchetteGlow");
			pTexture_BaseGameBKG = GetPhantomTextureFromJSON("BaseGameBKG");
			pTexture_IntroYesPop = GetPhantomTextureFromJSON("IntroYesPop");
			pTexture_IntroNoPop = GetPhantomTextureFromJSON("IntroNoPop");
			pTexture_FGAwardTallyPop = GetPhantomTextureFromJSON("FGAwardTallyPop");
			pTexture_F2SpinsRemainingMeter = GetPhantomTextureFromJSON("F2SpinsRemainingMeter");
			pTexture_NoBonusSymRemovedPrompt = GetPhantomTextureFromJSON("NoBonusSymRemovedPrompt");
			pTexture_Spec5PayOUIJAMeter = GetPhantomTextureFromJSON("Spec5PayOUIJAMeter");
			
			// Fixed O, U, I, J, A order, shared with the spec pay particles and symbol slots 11 to
			// 15.
			pTextures_SpecMeter[0] = GetPhantomTextureFromJSON("SpecMeterO");
			pTextures_SpecMeter[1] = GetPhantomTextureFromJSON("SpecMeterU");
			pTextures_SpecMeter[2] = GetPhantomTextureFromJSON("SpecMeterI");
			pTextures_SpecMeter[3] = GetPhantomTextureFromJSON("SpecMeterJ");
			pTextures_SpecMeter[4] = GetPhantomTextureFromJSON("SpecMeterA");
			
			// The two lists are parallel: index k in the blurred list names the blurred form of
			// index k in the plain list.
			string[] PlaqueMapNames = { "F2PlaqueLightYesBlur", "F2PlaqueLightNoBlur", "F2Plaque3FullReelStacksBlur", "F2Plaque3WildsBlur", "F2Plaque5FreeSpinsBlur" };
			string[] Plaques = { "F2PlaqueLightYes", "F2PlaqueLightNo", "F2Plaque3FullReelStacks", "F2Plaque3Wilds", "F2Plaque5FreeSpins" };
			
			pTileMap_Plaques = GetPhantomTileMap( Plaques );
			pTileMap_PlaquesBlurred = GetPhantomTileMap( PlaqueMapNames );
			
			// Every font comes from the one registered JSON file and is chosen by prefix.
			pFont_BGCandleMeter	= GetPhantomFont("OUIJAGameFontsFINAL", "BGCandleMeterFont_");
			pFont_F2PlaqueAward	= GetPhantomFont("OUIJAGameFontsFINAL", "F2PlaqueAwardFont_");
			pFont_FGMultiMeter	= GetPhantomFont("OUIJAGameFontsFINAL", "FGMultiMeterFont_");
			pFont_F2SpinsRemainingMeter = GetPhantomFont("OUIJAGameFontsFINAL", "FGMultiMeterFont_");
			pFont_FGTransTally	= GetPhantomFont("OUIJAGameFontsFINAL", "FGAwardTallyFont_");
			pFont_5PayAward = GetPhantomFont("OUIJAGameFontsFINAL", "5PayAward_");
			
			// These keys repeat the WrappedAssetData names registered for the AE compositions.
			aeComp_YesBonusMultiMeter = GetAeComposition("YesBonusMultiMeter");
            aeComp_SpinsRemainingMeter = GetAeComposition("SpinsRemainingMeter");
			aeComp_BG_BlueReels_Exit = GetAeComposition("BG_BlueReels_Exit");
			aeComp_FG_RedReels_Exit = GetAeComposition("FG_RedReels_Exit");
			aeComp_SymReveal = GetAeComposition("SymReveal");
            aeComp_SymRevealFG = GetAeComposition("SymRevealFG");
            
            // Walks the rows created in InitAssetConfigs and rebuilds each key the same way, row
            // then name then column.
            for( int i = 0; i < pParticles_BG_CandleFlame.Length; i++ )
            {
                for( int j = 0; j < pParticles_BG_CandleFlame[i].Length; j++ )
                {
                    pParticles_BG_CandleFlame[i][j] = GetNewParticleSystem( i + "BG_CandleFlame" + j );
                }
            }
            for( int i = 0; i < pParticles_SYM_BonusFlameTransfer.Length; i++ )
            {
                for( int j = 0; j < pParticles_SYM_BonusFlameTransfer[i].Length; j++ )
                {
                    pParticles_SYM_BonusFlameTransfer[i][j] = GetNewParticleSystem( i + "SYM_BonusFlameTransfer" + j );
                }
            }
            for( int i = 0; i < pParticles_F2_AddedWildsTransfer_Proto.Length; i++ )
            {
                for( int j = 0; j < pParticles_F2_AddedWildsTransfer_Proto[i].Length; j++ )
                {
                    pParticles_F2_AddedWildsTransfer_Proto[i][j] = GetNewParticleSystem( i + "F2_AddedWildsTransfer_Proto" + j );
                }
            }
            for( int i = 0; i < pParticles_F2_RevealSymsTransfer_Proto.Length; i++ )
            {
                for( int j = 0; j < pParticles_F2_RevealSymsTransfer_Proto[i].Length; j++ )
                {
                    pParticles_F2_RevealSymsTransfer_Proto[i][j] = GetNewParticleSystem( i + "F2_RevealSymsTransfer_Proto" + j );
                }
            }
            // Flat five-entry arrays rebuild their keys with only a row prefix, 0 to 4.
            for( int i = 0; i < pParticles_F1_SpecOUIJAMeterAttr.Length; i++ )
            {
                pParticles_F1_SpecOUIJAMeterAttr[i] = GetNewParticleSystem( i + "F1_SpecOUIJAMeterAttr" );
            }
            for( int i = 0; i < pParticles_SYM_BonusAttract.Length; i++ )
            {
                pParticles_SYM_BonusAttract[i] = GetNewParticleSystem( i + "SYM_BonusAttract" );
            }
            for( int i = 0; i < pParticles_SYM_BonusCandleAttract.Length; i++ )
            {
                pParticles_SYM_BonusCandleAttract[i] = GetNewParticleSystem( i + "SYM_BonusCandleAttract" );
            }
            for( int i = 0; i < pParticles_SYM_BonusWildPay.Length; i++ )
            {
                pParticles_SYM_BonusWildPay[i] = GetNewParticleSystem( i + "SYM_BonusWildPay" );
            }
            
            // Filled by hand in O, U, I, J, A order from the keys registered under identical
            // strings.
            pParticles_SYM_SpecOUIJA_Pay[0] = GetNewParticleSystem( "SYM_SpecO_Pay" );
            pParticles_SYM_SpecOUIJA_Pay[1] = GetNewParticleSystem( "SYM_SpecU_Pay" );
            pParticles_SYM_SpecOUIJA_Pay[2] = GetNewParticleSystem( "SYM_SpecI_Pay" );
            pParticles_SYM_SpecOUIJA_Pay[3] = GetNewParticleSystem( "SYM_SpecJ_Pay" );
            pParticles_SYM_SpecOUIJA_Pay[4] = GetNewParticleSystem( "SYM_SpecA_Pay" );
            
            for( int i = 0; i < pParticles_F2_WildSymAttract.Length; i++ )
            {
                for( int j = 0; j < pParticles_F2_WildSymAttract[i].Length; j++ )
                {
                    pParticles_F2_WildSymAttract[i][j] = GetNewParticleSystem( i + "F2_WildSymAttract" + j );
                }
            }
            for( int i = 0; i < pParticles_F2_WildSymPay.Length; i++ )
            {
                pParticles_F2_WildSymPay[i] = GetNewParticleSystem( i + "F2_WildSymPay" );
            }
            pParticle_F2_ReelBackwards = GetNewParticleSystem( "F2_ReelBackwards" );
            for( int i = 0; i < pParticles_SYM_RevealAttract.Length; i++ )
            {
                for( int j = 0; j < pParticles_SYM_RevealAttract[i].Length; j++ )
                {
                    pParticles_SYM_RevealAttract[i][j] = GetNewParticleSystem( i + "SYM_RevealAttract" + j );
                }
            }
            pParticle_F2_MysticalSmokeyVeil = GetNewParticleSystem( "F2_MysticalSmokeyVeil" );
            pParticle_F2_PlanchetteViewer = GetNewParticleSystem( "F2_PlanchetteViewer" );
            pParticle_F2_PlaquePulseFlameTransfer = GetNewParticleSystem( "F2_PlaquePulseFlameTransfer" );
            // Indices 0 to 2 are left untouched and stay null.
            pParticles_F3_ReelAntic[3] = GetNewParticleSystem( "F3_Reel4Antic" );
            pParticles_F3_ReelAntic[4] = GetNewParticleSystem( "F3_Reel5Antic" );
            pParticle_FG_NoBonusAmbient = GetNewParticleSystem( "FG_NoBonusAmbient" );
            pParticle_FG_NoBonusTransition_Intro = GetNewParticleSystem( "FG_NoBonusTransition_Intro" );
            pParticle_FG_NoBonusTransition_Outro = GetNewParticleSystem( "FG_NoBonusTransition_Outro" );
            pParticle_FG_Transition = GetNewParticleSystem( "FG_Transition" );
            pParticle_FG_YesBonusAmbient = GetNewParticleSystem( "FG_YesBonusAmbient" );
            pParticle_FG_Yes_MultiMeter = GetNewParticleSystem( "FG_Yes_MultiMeter" );
            pParticle_FG_YesBonusTransition_Intro = GetNewParticleSystem( "FG_YesBonusTransition_Intro" );
            pParticle_FG_YesBonusTransition_Outro = GetNewParticleSystem( "FG_YesBonusTransition_Outro" );
            pParticle_FG_YesTransition = GetNewParticleSystem( "FG_YesTransition" );
            pParticle_SYM_BonusCandleFlame = GetNewParticleSystem( "SYM_BonusCandleFlame" );
            pParticle_SYM_SpecSymAntic = GetNewParticleSystem( "SYM_SpecSymAntic" );
            pParticle_F1_5PayOUIJA_Pay = GetNewParticleSystem( "F1_5PayOUIJA_Pay" );
            pParticle_BG_AmbientOrb = GetNewParticleSystem( "BG_AmbientOrb" );
            
            // Slots 0 and 1 are set to null explicitly. Slots 2 to 4 take the I, J and A systems,
            // so the index lines up with the O, U, I, J, A order.
            pParticles_SYM_SymLanding[0] = null;
            pParticles_SYM_SymLanding[1] = null;
            pParticles_SYM_SymLanding[2] = GetNewParticleSystem( "SYM_SymILanding" );
            pParticles_SYM_SymLanding[3] = GetNewParticleSystem( "SYM_SymJLanding" );
            pParticles_SYM_SymLanding[4] = GetNewParticleSystem( "SYM_SymALanding" );

			
			// Builds the loaders from the text assets. Ouija96 is passed with two false arguments
			// to GetMathLoader.
			cl_Ouija = GetCoordLoader( "OUIJA_HD_Coords" );
			ml_Ouija = GetMathLoader( "Ouija96", false, false );
			
			// MicroPay, SmallJack and LargeJack each loop over a single slot and load one file.
			// The plural arrays use (i + 1) to reach files numbered 1 to 3.
			for( int i = 0; i < pSamples_MicroPay.Length; i++ )
			{
				pSamples_MicroPay[i] = GetPhantomSample ( "SND_OJMicroPay", true );
			}
			
			for( int i = 0; i < pSamples_SmallPays.Length; i++ )
			{
				// For example, i = 2 yields the key SND_OJSmallPay3.
				pSamples_SmallPays[i] = GetPhantomSample ( "SND_OJSmallPay" + ( i + 1 ), true );
			}
			for( int i = 0; i < pSamples_CounterLoops.Length; i++ )
			{
				pSamples_CounterLoops[i] = GetPhantomSample ( "SND_OJCounterLoop" + ( i + 1 ), true );
			}
			
			for( int i = 0; i < pSamples_SmallJack.Length; i++ )
			{
				pSamples_SmallJack[i] = GetPhantomSample( "SND_OJSmallJackLoop" , true );
			}
			
			for( int i = 0; i < pSamples_LargeJack.Length; i++ )
			{
				pSamples_LargeJack[i] = GetPhantomSample( "SND_OJLargeJackLoop", true );
			}
			
			// Stingers are filled by index. The counter loop stinger comes from the SND_OJStinger
			// key, not SND_OJBonusCounterStinger.
			pSamples_LargeJackStinger[0] = GetPhantomSample( "SND_OJLargeJackStinger", true );

			pSamples_CounterLoopStinger[0] = GetPhantomSample( "SND_OJStinger", true );
            pSamples_SmallJackStinger[0] = GetPhantomSample( "SND_OJSmallJackStinger", true );
			 
			// Built after every loop and stinger array is filled, so the arrays handed in already
			// hold the fetched samples. MicroPay and SmallPay pass null and false; the other three
			// pass their stinger array and true.
			celSample_MicroPay = new OriginalIPSlotCelebrationsSample( pSamples_MicroPay, null, false );
			celSample_SmallPay = new OriginalIPSlotCelebrationsSample( pSamples_SmallPays, null, false );
			celSample_CounterLoop = new OriginalIPSlotCelebrationsSample( pSamples_CounterLoops, pSamples_CounterLoopStinger, true );
            celSample_SmallJack = new OriginalIPSlotCelebrationsSample( pSamples_SmallJack, pSamples_SmallJackStinger, true );
			celSample_LargeJack = new OriginalIPSlotCelebrationsSample( pSamples_LargeJack, pSamples_LargeJackStinger, true );
			
			// Files numbered 1 to 3 go to indices 0 to 2.
			pSamples_OJBoardTrig[0] = GetPhantomSample( "SND_OJBoardTrig1" , true );
			pSamples_OJBoardTrig[1] = GetPhantomSample( "SND_OJBoardTrig2" , true );
			pSamples_OJBoardTrig[2] = GetPhantomSample( "SND_OJBoardTrig3" , true );
			
			// Every sample in this block is fetched with true as the second argument, as in the
			// arrays above.
			pSample_OJBonus = GetPhantomSample( "SND_OJBonus" , true );
			pSample_OJBonusCounterLoop = GetPhantomSample( "SND_OJBonusCounterLoop" , true );
			pSample_OJBonusCounterStinger = GetPhantomSample( "SND_OJBonusCounterStinger" , true );
			pSample_OJFreeSpinsMusicIntro = GetPhantomSample( "SND_OJFreeSpinsMusicIntro" , true );
			pSample_OJFreeSpinsMusicLoop = GetPhantomSample( "SND_OJFreeSpinsMusicLoop" , true );
			pSample_OJFreeSpinsMusicOutro = GetPhantomSample( "SND_OJFreeSpinsMusicOutro" , true );
			pSample_OJIntro = GetPhantomSample( "SND_OJIntro" , true );
			pSample_OJReveal = GetPhantomSample( "SND_OJReveal" , true );
			pSample_OJReverseStoryboard = GetPhantomSample( "SND_OJReverseStoryboard" , true );
			pSample_OJScatterAnticipation = GetPhantomSample( "SND_OJScatterAnticipation" , true );
			pSample_OJScatterFullOuija = GetPhantomSample( "SND_OJScatterFullOuija" , true );
			pSample_OJScatterTrig1 = GetPhantomSample( "SND_OJScatterTrig1" , true );
			pSample_OJStoryboard = GetPhantomSample( "SND_OJStoryboard" , true );
			pSample_OJStoryboardAmb = GetPhantomSample( "SND_OJStoryboardAmb" , true );
			pSample_OJWild = GetPhantomSample( "SND_OJWild" , true );
			
			// The field named PlanchetteMove takes the SND_OJPlanchetteMoveLoop key.
			pSample_OJPlanchetteMove = GetPhantomSample( "SND_OJPlanchetteMoveLoop" , true );
			pSample_OJPlanchetteLand = GetPhantomSample( "SND_OJPlanchetteLand" , true );
			pSample_OJScreenShakeLoop = GetPhantomSample( "SND_OJScreenShakeLoop" , true );
			
			// Answer index 0 is Yes and index 1 is No, the reverse of the order in which they were
			// registered.
			pSamples_OJAnswer[0] = GetPhantomSample( "SND_OJAnswerYes" , true );
			pSamples_OJAnswer[1] = GetPhantomSample( "SND_OJAnswerNo" , true );
			pSamples_OJLightCandle[0] = GetPhantomSample( "SND_OJLightCandle1" , true );
			pSamples_OJLightCandle[1] = GetPhantomSample( "SND_OJLightCandle2" , true );
			pSamples_OJLightCandle[2] = GetPhantomSample( "SND_OJLightCandle3" , true );
			pSamples_OJShootFire[0] = GetPhantomSample( "SND_OJShootFire1" , true );
			pSamples_OJShootFire[1] = GetPhantomSample( "SND_OJShootFire2" , true );
			pSamples_OJShootFire[2] = GetPhantomSample( "SND_OJShootFire3" , true );
			pSample_OJAddWilds = GetPhantomSample( "SND_OJAddWilds" , true ); 
			pSample_OJAddStacks = GetPhantomSample( "SND_OJAddStacks" , true ); 
		}
	}
}
