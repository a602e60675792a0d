/*
 * Builds the lookup tables and preallocated sprites for the gig feature, keyed by gig ids 0 to 3,
 * whose tables have 4, 6, 9 and 4 reelset positions. DoSetupGigCoordIndexDictionary fills the
 * reel-rect coordinate tables, and DoGigInitPhantomSprites fills the tally, text, payline and
 * multiplier coordinate tables, then walks each gig's reelsets and turns those indices into
 * midpoints for per-reelset sprites. The small selector methods pick an asset per gig id, and
 * DoSetupAeCompForGigIntro and DoSetupAeCompForGigIntroSymbolTransition replace placeholder layers
 * of intro compositions. With a null set they blank those layers, which is how they are used at
 * load here. DoSetupGigReelsetAppearTimes turns fixed numerators into per-reelset and
 * per-multiplier times by dividing by each intro composition's frame rate.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
    {
        #region GIG
        /// <summary>
        /// Fills two dictionaries that map a gig id to a jagged array of coordinate indices, one
        /// row of three indices per reelset position. Both dictionaries are created fresh, so a
        /// repeat call replaces the earlier tables instead of failing on duplicate keys. Ids 0, 2
        /// and 3 store the same array object as both start and end table, so writing into one also
        /// changes the other; only id 1 gets a separate end table.
        /// </summary>
        private void DoSetupGigCoordIndexDictionary()
        {
            pDict_GigReelRectCoordIndices = new System.Collections.Generic.Dictionary<int, int[][]>();
            pDict_GigReelRectCoordEndIndices = new System.Collections.Generic.Dictionary<int, int[][]>();

            // Four rows for id 0. Each row holds three descending consecutive indices, e.g. row 0
            // is 189, 188, 187, and each following row starts six lower: 189, 183, 177, 171.
            int[][] arrReelRectCoordIndices_FourGig = new int[4][];

            arrReelRectCoordIndices_FourGig[0] = new int[3];
            arrReelRectCoordIndices_FourGig[0][0] = 189;
            arrReelRectCoordIndices_FourGig[0][1] = 188;
            arrReelRectCoordIndices_FourGig[0][2] = 187;

            arrReelRectCoordIndices_FourGig[1] = new int[3];
            arrReelRectCoordIndices_FourGig[1][0] = 183;
            arrReelRectCoordIndices_FourGig[1][1] = 182;
            arrReelRectCoordIndices_FourGig[1][2] = 181;

            arrReelRectCoordIndices_FourGig[2] = new int[3];
            arrReelRectCoordIndices_FourGig[2][0] = 177;
            arrReelRectCoordIndices_FourGig[2][1] = 176;
            arrReelRectCoordIndices_FourGig[2][2] = 175;

            arrReelRectCoordIndices_FourGig[3] = new int[3];
            arrReelRectCoordIndices_FourGig[3][0] = 171;
            arrReelRectCoordIndices_FourGig[3][1] = 170;
            arrReelRectCoordIndices_FourGig[3][2] = 169;

            pDict_GigReelRectCoordIndices.Add(0, arrReelRectCoordIndices_FourGig);
            pDict_GigReelRectCoordEndIndices.Add(0, arrReelRectCoordIndices_FourGig);

            // Six rows for id 1's start table, keeping the same step of six between row starts,
            // from 163 down to 133.
            int[][] arrReelRectCoordIndices_SixGig = new int[6][];

            arrReelRectCoordIndices_SixGig[0] = new int[3];
            arrReelRectCoordIndices_SixGig[0][0] = 163;
            arrReelRectCoordIndices_SixGig[0][1] = 162;
            arrReelRectCoordIndices_SixGig[0][2] = 161;

            arrReelRectCoordIndices_SixGig[1] = new int[3];
            arrReelRectCoordIndices_SixGig[1][0] = 157;
            arrReelRectCoordIndices_SixGig[1][1] = 156;
            arrReelRectCoordIndices_SixGig[1][2] = 155;

            arrReelRectCoordIndices_SixGig[2] = new int[3];
            arrReelRectCoordIndices_SixGig[2][0] = 151;
            arrReelRectCoordIndices_SixGig[2][1] = 150;
            arrReelRectCoordIndices_SixGig[2][2] = 149;

            arrReelRectCoordIndices_SixGig[3] = new int[3];
            arrReelRectCoordIndices_SixGig[3][0] = 145;
            arrReelRectCoordIndices_SixGig[3][1] = 144;
            arrReelRectCoordIndices_SixGig[3][2] = 143;

            arrReelRectCoordIndices_SixGig[4] = new int[3];
            arrReelRectCoordIndices_SixGig[4][0] = 139;
            arrReelRectCoordIndices_SixGig[4][1] = 138;
            arrReelRectCoordIndices_SixGig[4][2] = 137;

            arrReelRectCoordIndices_SixGig[5] = new int[3];
            arrReelRectCoordIndices_SixGig[5][0] = 133;
            arrReelRectCoordIndices_SixGig[5][1] = 132;
            arrReelRectCoordIndices_SixGig[5][2] = 131;

            pDict_GigReelRectCoordIndices.Add(1, arrReelRectCoordIndices_SixGig);

            // Assigning a new array to the local leaves the start table already stored under key 1
            // untouched, so key 1's end table (rows starting 127 down to 97) differs from its
            // start table.
            arrReelRectCoordIndices_SixGig = new int[6][];

            arrReelRectCoordIndices_SixGig[0] = new int[3];
            arrReelRectCoordIndices_SixGig[0][0] = 127;
            arrReelRectCoordIndices_SixGig[0][1] = 126;
            arrReelRectCoordIndices_SixGig[0][2] = 125;

            arrReelRectCoordIndices_SixGig[1] = new int[3];
            arrReelRectCoordIndices_SixGig[1][0] = 121;
            arrReelRectCoordIndices_SixGig[1][1] = 120;
            arrReelRectCoordIndices_SixGig[1][2] = 119;

            arrReelRectCoordIndices_SixGig[2] = new int[3];
            arrReelRectCoordIndices_SixGig[2][0] = 115;
            arrReelRectCoordIndices_SixGig[2][1] = 114;
            arrReelRectCoordIndices_SixGig[2][2] = 113;

            arrReelRectCoordIndices_SixGig[3] = new int[3];
            arrReelRectCoordIndices_SixGig[3][0] = 109;
            arrReelRectCoordIndices_SixGig[3][1] = 108;
            arrReelRectCoordIndices_SixGig[3][2] = 107;

            arrReelRectCoordIndices_SixGig[4] = new int[3];
            arrReelRectCoordIndices_SixGig[4][0] = 105;
            arrReelRectCoordIndices_SixGig[4][1] = 104;
            arrReelRectCoordIndices_SixGig[4][2] = 103;

            arrReelRectCoordIndices_SixGig[5] = new int[3];
            arrReelRectCoordIndices_SixGig[5][0] = 97;
            arrReelRectCoordIndices_SixGig[5][1] = 96;
            arrReelRectCoordIndices_SixGig[5][2] = 95;

            pDict_GigReelRectCoordEndIndices.Add(1, arrReelRectCoordIndices_SixGig);

            // Nine rows for id 2. The gaps between row starts are not all six (71 is followed by
            // 67, then 59), so rows cannot be produced by a formula and each row is edited on its
            // own.
            int[][] arrReelRectCoordIndices_NineGig = new int[9][];

            arrReelRectCoordIndices_NineGig[0] = new int[3];
            arrReelRectCoordIndices_NineGig[0][0] = 89;
            arrReelRectCoordIndices_NineGig[0][1] = 88;
            arrReelRectCoordIndices_NineGig[0][2] = 87;

            arrReelRectCoordIndices_NineGig[1] = new int[3];
            arrReelRectCoordIndices_NineGig[1][0] = 83;
            arrReelRectCoordIndices_NineGig[1][1] = 82;
            arrReelRectCoordIndices_NineGig[1][2] = 81;

            arrReelRectCoordIndices_NineGig[2] = new int[3];
            arrReelRectCoordIndices_NineGig[2][0] = 77;
            arrReelRectCoordIndices_NineGig[2][1] = 76;
            arrReelRectCoordIndices_NineGig[2][2] = 75;

            arrReelRectCoordIndices_NineGig[3] = new int[3];
            arrReelRectCoordIndices_NineGig[3][0] = 71;
            arrReelRectCoordIndices_NineGig[3][1] = 70;
            arrReelRectCoordIndices_NineGig[3][2] = 69;

            arrReelRectCoordIndices_NineGig[4] = new int[3];
            arrReelRectCoordIndices_NineGig[4][0] = 67;
            arrReelRectCoordIndices_NineGig[4][1] = 66;
            arrReelRectCoordIndices_NineGig[4][2] = 65;

            arrReelRectCoordIndices_NineGig[5] = new int[3];
            arrReelRectCoordIndices_NineGig[5][0] = 59;
            arrReelRectCoordIndices_NineGig[5][1] = 58;
            arrReelRectCoordIndices_NineGig[5][2] = 57;

            arrReelRectCoordIndices_NineGig[6] = new int[3];
            arrReelRectCoordIndices_NineGig[6][0] = 53;
            arrReelRectCoordIndices_NineGig[6][1] = 52;
            arrReelRectCoordIndices_NineGig[6][2] = 51;

            arrReelRectCoordIndices_NineGig[7] = new int[3];
            arrReelRectCoordIndices_NineGig[7][0] = 47;
            arrReelRectCoordIndices_NineGig[7][1] = 46;
            arrReelRectCoordIndices_NineGig[7][2] = 45;

            arrReelRectCoordIndices_NineGig[8] = new int[3];
            arrReelRectCoordIndices_NineGig[8][0] = 41;
            arrReelRectCoordIndices_NineGig[8][1] = 40;
            arrReelRectCoordIndices_NineGig[8][2] = 39;

            pDict_GigReelRectCoordIndices.Add(2, arrReelRectCoordIndices_NineGig);
            pDict_GigReelRectCoordEndIndices.Add(2, arrReelRectCoordIndices_NineGig);

            // Four rows for id 3. Row 0 is 19, 18, 17, the same three indices the super gig lock
            // sprites and nSuperGigPayCycleOutlineCoords use at the end of
            // DoGigInitPhantomSprites.
            int[][] arrReelRectCoordIndices_SuperGig = new int[4][];

            arrReelRectCoordIndices_SuperGig[0] = new int[3];
            arrReelRectCoordIndices_SuperGig[0][0] = 19;
            arrReelRectCoordIndices_SuperGig[0][1] = 18;
            arrReelRectCoordIndices_SuperGig[0][2] = 17;

            arrReelRectCoordIndices_SuperGig[1] = new int[3];
            arrReelRectCoordIndices_SuperGig[1][0] = 33;
            arrReelRectCoordIndices_SuperGig[1][1] = PAYCODE_FULL_ONE_BAR;
            arrReelRectCoordIndices_SuperGig[1][2] = 31;

            arrReelRectCoordIndices_SuperGig[2] = new int[3];
            arrReelRectCoordIndices_SuperGig[2][0] = 29;
            arrReelRectCoordIndices_SuperGig[2][1] = 28;
            arrReelRectCoordIndices_SuperGig[2][2] = 27;

            arrReelRectCoordIndices_SuperGig[3] = new int[3];
            arrReelRectCoordIndices_SuperGig[3][0] = 25;
            arrReelRectCoordIndices_SuperGig[3][1] = 24;
            arrReelRectCoordIndices_SuperGig[3][2] = 23;

            pDict_GigReelRectCoordIndices.Add(3, arrReelRectCoordIndices_SuperGig);
            pDict_GigReelRectCoordEndIndices.Add(3, arrReelRectCoordIndices_SuperGig);
        }

        /// <summary>
        /// Creates every gig sprite in one pass and fills the per-gig coordinate tables it reads
        /// while doing so. Only the five coordinate dictionaries are created here. The landing,
        /// intro and per-reelset sprite dictionaries are filled with Add without being recreated,
        /// so a second call throws ArgumentException on the first duplicate key.
        /// </summary>
        private void DoGigInitPhantomSprites()
        {
            // Runs first. The pDict_GigIntroSymbolLayers, pDict_GigIntroMultiplierLayers and
            // pDict_GigIntroSetLayers entries read below are not assigned anywhere in this method.
            DoSetupLayersForGig();

            pDict_GigIdsToGigTallyCoordIndices = new System.Collections.Generic.Dictionary<int, int[]>();
            pDict_GigIdsToGigTallyTextCoordIndices = new System.Collections.Generic.Dictionary<int, int[]>();
            pDict_GigIdsToGigPaylineCoordIndices = new System.Collections.Generic.Dictionary<int, int[]>();
            pDict_GigIdsToGigMultiplierCoordIndices = new System.Collections.Generic.Dictionary<int, int[]>();
            pDict_GigIdsToGigMultiplierEndCoordIndices = new System.Collections.Generic.Dictionary<int, int[]>();

            pSprite_GigBackgroundReelsetOverlay = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_Background_ReelFrameOverlay_AECompData
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f );

            // Keys 1 to 3 each get a sprite built from a separate Clone of the landing
            // composition, so the three sprites do not hold the same composition instance. Their
            // position is left at default(PhantomPoint).
            pDict_GigLandingSprites.Add(1
                , PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition
                , default(PhantomPoint)
                , 0f));

            pDict_GigLandingSprites.Add(2
                , PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition
                , default(PhantomPoint)
                , 0f));

            pDict_GigLandingSprites.Add(3
                , PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition
                , default(PhantomPoint)
                , 0f));

            #region Help Page
            pSprite_GigHelpPage_LargeHighlight = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData
                , default(PhantomPoint)
                , 0f);

            pSprite_GigHelpPage_SmallHighlight = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData
                , default(PhantomPoint)
                , 0f);
            #endregion

            // These per-gig arrays are indexed by reelset position i in the loop below. Their
            // lengths (4, 6, 9, 4) must be at least pDict_GigReelsetIds[id].Count, or the loop
            // throws IndexOutOfRangeException. For the four-, six- and nine-gig tables, the tally,
            // tally text and payline indices at one position are consecutive, e.g. 376, 377 and
            // 378 for four-gig position 0.
            int[] arrGigIdsToGigTallyCoordIndices_FourGig = new int[] { 376, 373, 370, 367 };
            int[] arrGigIdsToGigTallyCoordIndices_SixGig = new int[] { 346, 343, 340, 337, 334, 331 };
            int[] arrGigIdsToGigTallyCoordIndices_NineGig = new int[] { 328, 325, 322, 319, 316, 313, 310, 307, 304 };
            int[] arrGigIdsToGigTallyCoordIndices_SuperGig = new int[] { 302, 299, 296, 293 };

            pDict_GigIdsToGigTallyCoordIndices.Add(0, arrGigIdsToGigTallyCoordIndices_FourGig);
            pDict_GigIdsToGigTallyCoordIndices.Add(1, arrGigIdsToGigTallyCoordIndices_SixGig);
            pDict_GigIdsToGigTallyCoordIndices.Add(2, arrGigIdsToGigTallyCoordIndices_NineGig);
            pDict_GigIdsToGigTallyCoordIndices.Add(3, arrGigIdsToGigTallyCoordIndices_SuperGig);

            // Reassigning the locals creates new arrays, so the tally arrays already added under
            // keys 0 to 3 keep their values.
            arrGigIdsToGigTallyCoordIndices_FourGig = new int[] { 377, 374, 371, 368 };
            arrGigIdsToGigTallyCoordIndices_SixGig = new int[] { 347, 344, 341, 338, 335, 332 };
            arrGigIdsToGigTallyCoordIndices_NineGig = new int[] { 329, 326, 323, 320, 317, 314, 311, 308, 305 };
            arrGigIdsToGigTallyCoordIndices_SuperGig = new int[] { PAYCODE_FULL_TWO_BAR, 300, 297, 294 };

            pDict_GigIdsToGigTallyTextCoordIndices.Add(0, arrGigIdsToGigTallyCoordIndices_FourGig);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(1, arrGigIdsToGigTallyCoordIndices_SixGig);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(2, arrGigIdsToGigTallyCoordIndices_NineGig);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(3, arrGigIdsToGigTallyCoordIndices_SuperGig);

            arrGigIdsToGigTallyCoordIndices_FourGig = new int[] { 378, 375, 372, 369 };
            arrGigIdsToGigTallyCoordIndices_SixGig = new int[] { 348, 345, 342, 339, 336, 333 };
            arrGigIdsToGigTallyCoordIndices_NineGig = new int[] { 330, 327, 324, 321, 318, 315, 312, 309, 306 };
            arrGigIdsToGigTallyCoordIndices_SuperGig = new int[] { 303, 301, 298, 295 };

            pDict_GigIdsToGigPaylineCoordIndices.Add(0, arrGigIdsToGigTallyCoordIndices_FourGig);
            pDict_GigIdsToGigPaylineCoordIndices.Add(1, arrGigIdsToGigTallyCoordIndices_SixGig);
            pDict_GigIdsToGigPaylineCoordIndices.Add(2, arrGigIdsToGigTallyCoordIndices_NineGig);
            pDict_GigIdsToGigPaylineCoordIndices.Add(3, arrGigIdsToGigTallyCoordIndices_SuperGig);

            // Multiplier background positions. Id 3 has a single entry because the loop below
            // creates multiplier sprites for id 3 only at position 0, so only index [3][0] is ever
            // read.
            arrGigIdsToGigTallyCoordIndices_FourGig = new int[] { 191, 185, 179, 173 };
            arrGigIdsToGigTallyCoordIndices_SixGig = new int[] { 165, 159, 153, 147, 141, 135 };
            arrGigIdsToGigTallyCoordIndices_NineGig = new int[] { 91, 85, 79, 73, 63, 61, 55, 49, 43 };
            arrGigIdsToGigTallyCoordIndices_SuperGig = new int[] { 0 };

            pDict_GigIdsToGigMultiplierCoordIndices.Add(0, arrGigIdsToGigTallyCoordIndices_FourGig);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(1, arrGigIdsToGigTallyCoordIndices_SixGig);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(2, arrGigIdsToGigTallyCoordIndices_NineGig);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(3, arrGigIdsToGigTallyCoordIndices_SuperGig);

            // Only key 1 has an end multiplier table. Reading another id from
            // pDict_GigIdsToGigMultiplierEndCoordIndices with the indexer would throw
            // KeyNotFoundException.
            arrGigIdsToGigTallyCoordIndices_SixGig = new int[] { 129, 123, 117, 111, 101, 99 };
            pDict_GigIdsToGigMultiplierEndCoordIndices.Add(1, arrGigIdsToGigTallyCoordIndices_SixGig);

            pSprite_GigSymbolTrans = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigAnims_GigSymbolTrans_AECompData
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);
            // With a null set, every listed symbol layer from column 1 on is replaced by one
            // shared empty sprite, blanking those layers of the transition composition at load.
            DoSetupAeCompForGigIntroSymbolTransition(pSprite_GigSymbolTrans.GetAEComp(), pDict_GigIntroSymbolLayers[0], null);

            // Each intro sprite is built from a Clone of its asset composition. With a null set
            // and null multipliers, DoSetupAeCompForGigIntro blanks that gig's multiplier and set
            // layers before the sprite is created.
            AnimatingAEComposition aeComp = pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.Clone() as AnimatingAEComposition;

            DoSetupAeCompForGigIntro(aeComp, null, null, pDict_GigIntroMultiplierLayers[1], pDict_GigIntroSetLayers[1]);

            PhantomSprite spriteSix = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            aeComp = pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.Clone() as AnimatingAEComposition;

            DoSetupAeCompForGigIntro(aeComp, null, null, pDict_GigIntroMultiplierLayers[0], pDict_GigIntroSetLayers[0]);

            PhantomSprite spriteFour = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            aeComp = pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.Clone() as AnimatingAEComposition;

            DoSetupAeCompForGigIntro(aeComp, null, null, pDict_GigIntroMultiplierLayers[2], pDict_GigIntroSetLayers[2]);

            PhantomSprite spriteNine = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            aeComp = pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.Clone() as AnimatingAEComposition;

            DoSetupAeCompForGigIntro(aeComp, null, null, pDict_GigIntroMultiplierLayers[3], pDict_GigIntroSetLayers[3]);

            PhantomSprite spriteSuper = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            // Keys match the gig ids used by the coordinate tables: 0 four, 1 six, 2 nine, 3
            // super. Adding key 1 first changes only insertion order, not lookup.
            pDict_GigIntroSprites.Add(1, spriteSix);
            pDict_GigIntroSprites.Add(0, spriteFour);
            pDict_GigIntroSprites.Add(2, spriteNine);
            pDict_GigIntroSprites.Add(3, spriteSuper);

            pSprite_GigMovingHelpPage = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGLayout_MovingHelpPage_AECompData
                , new PhantomPoint(0.5f, 0.5f)
                , 0f);

            pSprite_GigReelFrameFill = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGLayout_ReelFrameFill_AECompData
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            // For each gig id, this builds five dictionaries keyed by reelset id and stores them
            // under the gig id. Every id must also be a key in pDict_GigReelsetIds and in the four
            // coordinate tables, or the indexer throws KeyNotFoundException.
            foreach (int nGigId in pDict_GigIdsToGigSetCount.Keys)
            {
                System.Collections.Generic.Dictionary<int, PhantomSprite> dictSetTallySprites = new System.Collections.Generic.Dictionary<int, PhantomSprite>();
                System.Collections.Generic.Dictionary<int, PhantomSprite> dictSetTallyTextSprites = new System.Collections.Generic.Dictionary<int, PhantomSprite>();
                System.Collections.Generic.Dictionary<int, PhantomSprite> dictSetPaylineSprites = new System.Collections.Generic.Dictionary<int, PhantomSprite>();
                System.Collections.Generic.Dictionary<int, PhantomSprite> dictSetMultiplierBackgroundBGSprites = new System.Collections.Generic.Dictionary<int, PhantomSprite>();
                System.Collections.Generic.Dictionary<int, PhantomSprite> dictSetMultiplierTextSprites = new System.Collections.Generic.Dictionary<int, PhantomSprite>();

                // i is the position inside the gig and indexes the coordinate arrays, while
                // nReelsetId is the key of the sprite dictionaries. For example, position 2 of gig
                // 0 places its tally at coordinate 370, whatever reelset id sits there.
                for (int i = 0; i < pDict_GigReelsetIds[nGigId].Count; ++i)
                {
                    int nReelsetId = pDict_GigReelsetIds[nGigId][i];

                    // Tally and payline sprites get the composition returned by the selector
                    // directly, with no Clone call, unlike the multiplier background below.
                    dictSetTallySprites.Add(nReelsetId
                        , PhantomSpriteFactory.CreateAnimatingAECompSprite(DoGigGetTallyTexture(nGigId)
                        , pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigTallyCoordIndices[nGigId][i])
                        , 0f));

                    // The font sprite's width comes from the width of the same coordinate rect
                    // whose midpoint positions it.
                    dictSetTallyTextSprites.Add(nReelsetId
                        , PhantomSpriteFactory.CreateFontSprite(DoGigGetTallyFont(nGigId)
                        , pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigTallyTextCoordIndices[nGigId][i])
                        , 0f
                        , "$5.55"
                        , pAssetMap_PB.pCoords.GetRect(pDict_GigIdsToGigTallyTextCoordIndices[nGigId][i]).w));

                    dictSetPaylineSprites.Add(nReelsetId
                        , PhantomSpriteFactory.CreateAnimatingAECompSprite(DoGigGetPaylineAEComp(nGigId)
                        , pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigPaylineCoordIndices[nGigId][i])
                        , 0f));

                    // Passes at every position for ids 0 to 2, but only at position 0 for id 3.
                    // The super gig therefore ends up with one multiplier value sprite and one
                    // background, matching its one-entry multiplier coordinate table.
                    if (nGigId != 3 || i <= 0)
                    {
                        aeComp = DoGigGetMultiplierBackgroundAEComp(nGigId).Clone() as AnimatingAEComposition;

                        // The local spriteFour is reused. The intro sprite already stored under
                        // key 0 keeps its own reference, because only the local variable is
                        // reassigned.
                        spriteFour = new PhantomSprite();
                        // The tile map comes from pDict_MultiplierTileMaps by gig id, so that
                        // dictionary needs keys 0 to 3. The sprite starts at fade level 1.
                        spriteFour.CreateFromTileMap(pAssetMap_PB.pDict_MultiplierTileMaps[nGigId]);
                        spriteFour.SetFadeLevel(1f);
                        dictSetMultiplierTextSprites.Add(nReelsetId, spriteFour);

                        // The same sprite instance is kept in dictSetMultiplierTextSprites and
                        // handed to the cloned background composition as its layer 1.
                        aeComp.ReplaceLayerWithPhantomSprite(1, spriteFour, false);

                        dictSetMultiplierBackgroundBGSprites.Add(nReelsetId
                            , PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp
                            , pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierCoordIndices[nGigId][i])
                            , 0f));
                    }
                }

                // Each of the five result dictionaries gets the gig id as key. Add throws
                // ArgumentException if that id is already present.
                pDict_GigReelsetTallySprites.Add(nGigId, dictSetTallySprites);
                pDict_GigReelsetTallyTexts.Add(nGigId, dictSetTallyTextSprites);
                pDict_GigReelsetPaylines.Add(nGigId, dictSetPaylineSprites);
                pDict_GigReelsetMultiplierValues.Add(nGigId, dictSetMultiplierTextSprites);
                pDict_GigReelsetMultiplierBackgrounds.Add(nGigId, dictSetMultiplierBackgroundBGSprites);
            }

            pSprite_GigIntroConfetti = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_GigIntroConfetti
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 1f
                , false
                , false);

            #region trans_out

            // The transition composition is cloned, and its layer sizes are read before the clone
            // is handed to the sprite factory.
            AnimatingAEComposition aeComp1 = pAssetMap_PB.pAEComp_Transition_Transition_AECompData.Clone() as AnimatingAEComposition;

            // Each rect starts at 0, 0 and takes a layer's width and height multiplied by that
            // layer's first-frame scale. For example, width 400 with xScale 0.5 gives 200. Layers
            // 0, 6, 10, 14, 19 and 23 are read, so the composition needs at least 24 layers.
            pRect_TrioClipRect = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(0).GetWidth() * aeComp1.GetLayer(0).GetFrame(0).xScale
                , aeComp1.GetLayer(0).GetHeight() * aeComp1.GetLayer(0).GetFrame(0).yScale);

            pRect_PitbullSiverRect = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(6).GetWidth() * aeComp1.GetLayer(6).GetFrame(0).xScale
                , aeComp1.GetLayer(6).GetHeight() * aeComp1.GetLayer(6).GetFrame(0).yScale);

            pRect_TranStairsRect = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(10).GetWidth() * aeComp1.GetLayer(10).GetFrame(0).xScale
                , aeComp1.GetLayer(10).GetHeight() * aeComp1.GetLayer(10).GetFrame(0).yScale);

            pRect_TranBunny = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(14).GetWidth() * aeComp1.GetLayer(14).GetFrame(0).xScale
                , aeComp1.GetLayer(14).GetHeight() * aeComp1.GetLayer(14).GetFrame(0).yScale);

            pRect_TranBull = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(19).GetWidth() * aeComp1.GetLayer(19).GetFrame(0).xScale
                , aeComp1.GetLayer(19).GetHeight() * aeComp1.GetLayer(19).GetFrame(0).yScale);

            pRect_TranBunnySilver = new PhantomRect(0f
                , 0f
                , aeComp1.GetLayer(23).GetWidth() * aeComp1.GetLayer(23).GetFrame(0).xScale
                , aeComp1.GetLayer(23).GetHeight() * aeComp1.GetLayer(23).GetFrame(0).yScale);

            pSprite_BonusTransOut = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp1
                , pAssetMap_PB.pCoords.GetMidPoint(0)
                , 0f);

            // Runs only after all six rects and pSprite_BonusTransOut have been assigned.
            DoSetRelativeClipRectsForOutro();

            #endregion

            #region super gig

            // Built from an animating tile map rather than the factory. It is placed at the
            // midpoint of super gig payline coordinate [3][0] (303) and starts fully faded.
            pSprite_SuperGigPayline = new PhantomSprite();
            pSprite_SuperGigPayline.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData);
            pSprite_SuperGigPayline.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigPaylineCoordIndices[3][0]));
            pSprite_SuperGigPayline.SetFadeLevel(0f);

            // One sprite per entry of pParticles_SuperGigMultiplier, which must hold at least
            // three systems. Each sprite is placed at the midpoint of coordinate 0 and starts
            // faded out.
            pSprites_SuperGigExplodeParticles = new PhantomSprite[3];

            for (int i = 0; i < 3; ++i)
            {
                PhantomSprite sprite = new PhantomSprite();
                sprite.CreateFromParticleSystem(pAssetMap_PB.pParticles_SuperGigMultiplier[i]);
                sprite.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
                sprite.SetFadeLevel(0f);

                pSprites_SuperGigExplodeParticles[i] = sprite;
            }

            pSprite_SuperGigMaxMultiplierReached = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData
                , pAssetMap_PB.pCoords.GetMidPoint(PAYCODE_FULL_TWO_BAR)
                , 0f);

            // Three lock sprites at coordinates 19, 18 and 17, each built from its own Clone of
            // the lock composition. The particle sprites below use the same three coordinates in
            // the same order, each with a cloned particle asset.
            pSprites_SuperGigReelLocked = new PhantomSprite[3];
            pSprites_SuperGigReelLocked[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition)
                , pAssetMap_PB.pCoords.GetMidPoint(19)
                , 0f);
            pSprites_SuperGigReelLocked[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition)
                , pAssetMap_PB.pCoords.GetMidPoint(18)
                , 0f);
            pSprites_SuperGigReelLocked[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition)
                , pAssetMap_PB.pCoords.GetMidPoint(17)
                , 0f);

            pSprites_SuperGigReelLockedParticles = new PhantomSprite[3];
            pSprites_SuperGigReelLockedParticles[0] = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()
                , pAssetMap_PB.pCoords.GetMidPoint(19)
                , 0f
                , true
                , true);
            pSprites_SuperGigReelLockedParticles[1] = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()
                , pAssetMap_PB.pCoords.GetMidPoint(18)
                , 0f
                , true
                , true);
            pSprites_SuperGigReelLockedParticles[2] = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()
                , pAssetMap_PB.pCoords.GetMidPoint(17)
                , 0f
                , true
                , true);

            // Starts faded, and no position is set here.
            pSprite_SuperGigMiniReelPayCycleOutline = new PhantomSprite();
            pSprite_SuperGigMiniReelPayCycleOutline.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData);
            pSprite_SuperGigMiniReelPayCycleOutline.SetFadeLevel(0f);

            // The order 19, 18, 17 matches the lock sprite and lock particle arrays, so index k
            // names the same spot in all three.
            nSuperGigPayCycleOutlineCoords = new int[3];
            nSuperGigPayCycleOutlineCoords[0] = 19;
            nSuperGigPayCycleOutlineCoords[1] = 18;
            nSuperGigPayCycleOutlineCoords[2] = 17;

            #endregion
        }

        /// <summary>
        /// Ids 1 and 2 share the six/nine payline asset and id 0 gets the four-gig asset. Id 3 and
        /// any unexpected id fall through to the mini-reel asset.
        /// </summary>
        private AnimatingAEComposition DoGigGetPaylineAEComp(int nGigId)
        {
            switch (nGigId)
            {
                case 1:
                case 2:
                    return pAssetMap_PB.pAEComp_GigLayout_PaylineSixNineGigOn_AECompData;
                case 0:
                    return pAssetMap_PB.pAEComp_GigLayout_PaylineFourGigOn_AECompData;
                default:
                    return pAssetMap_PB.pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData;
            }
        }

        /// <summary>
        /// Follows the same mapping as the payline selector, with the super gig reveal as the
        /// default for id 3 and any other id.
        /// </summary>
        private AnimatingAEComposition DoGigGetMultiplierBackgroundAEComp(int nGigId)
        {
            switch (nGigId)
            {
                case 1:
                case 2:
                    return pAssetMap_PB.pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData;
                case 0:
                    return pAssetMap_PB.pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData;
                default:
                    return pAssetMap_PB.pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData;
            }
        }

        /// <summary>
        /// Id 3 gets the small-win composition and id 0 the four-gig one. Every other value,
        /// including ids outside 0 to 3, gets the six/nine composition.
        /// </summary>
        private AnimatingAEComposition DoGigGetTallyTexture(int nGigId)
        {
            if( nGigId == 3 )
            {
                return pAssetMap_PB.pAEComp_GIGLayout_SmallGigWin_AECompData;
            }

            return nGigId == 0 ? pAssetMap_PB.pAEComp_GIGLayout_FourGigWin_AECompData
                    : pAssetMap_PB.pAEComp_GIGLayout_SixNineGigWin_AECompData;
        }

        /// <summary>
        /// There is no separate case for id 3, so the super gig tally text uses the six/nine font.
        /// </summary>
        private PhantomFont DoGigGetTallyFont(int nGigId)
        {
            return nGigId == 0 ? pAssetMap_PB.pFont_FourGigWinFont
                    : pAssetMap_PB.pFont_SixNineGigWinFont;
        }

        /// <summary>
        /// These are the symbols within the extended ae anims that have symbols for which we
        /// need to replace them for deal win result.
        /// </summary>
        private void DoSetupAeCompForGigIntroSymbolTransition( AnimatingAEComposition gigIntroSymbolAEComp
            , int[][] symbolLayersToReplace
            , HydraReelSet set)
        {
            // With a set, each layer symbolLayersToReplace[i][j] for j of 1 or more gets a sprite
            // of the symbol at (i, j) in that set. Column 0 of each row is never replaced, and i
            // and j are passed to the set unchanged, so the table's shape must fit the set's grid.
            if( set != null )
            {
                for( int i = 0; i < symbolLayersToReplace.Length; ++i )
                {
                    for( int j = 1; j <symbolLayersToReplace[i].Length; ++j )
                    {
                        PhantomSprite sprite = new PhantomSprite();

                        // The image index selects from pAEComps_Symbols. A null entry there falls
                        // back to pAnims_SymbolsBase at the same index.
                        int nImageIndex = set.GetSymbolImageIndex( i, j );

                        AnimatingTileMap tileMap = pAssetMap_PB.pAEComps_Symbols[nImageIndex];

                        if( tileMap == null )
                        {
                            tileMap = pAssetMap_PB.pAnims_SymbolsBase[nImageIndex].Clone();
                        }
                        else
                        {
                            tileMap = pAssetMap_PB.pAEComps_Symbols[nImageIndex].Clone();
                        }

                        // The sprite is created from a Clone of the chosen tile map and placed at
                        // the set's midpoint for (i, j).
                        sprite.CreateFromAnimatingTileMap(tileMap.Clone());

                        sprite.SetMidPosition(set.GetSymbolMidPosition(i, j));

                        gigIntroSymbolAEComp.ReplaceLayerWithPhantomSprite(symbolLayersToReplace[i][j], sprite, false);
                    }
                }
            }
            else
            {
                // Without a set, a single empty sprite is created and handed to every listed
                // layer, so all those layers receive the same instance.
                PhantomSprite sprite = new PhantomSprite();

                for( int i = 0; i < symbolLayersToReplace.Length; ++i )
                {
                    for( int j = 1; j < symbolLayersToReplace[i].Length; ++j )
                    {
                        gigIntroSymbolAEComp.ReplaceLayerWithPhantomSprite(symbolLayersToReplace[i][j], sprite, false);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces placeholder layers of an intro composition. With a set, multiplier layers get
        /// textures keyed by multiplier value unless bIsSuperGigBigNorvaTixning is true, and each
        /// set layer gets its own new empty sprite. Without a set, all multiplier and set layers
        /// share one empty sprite. In the set branch the multiplier loop runs over
        /// multipliersOnSets.Length, so multipliersOnSets must be non-null and
        /// multiplierLayersToReplace at least as long. nSetLayersToReplace may be null in either
        /// branch.
        /// </summary>
        private void DoSetupAeCompForGigIntro( AnimatingAEComposition gigIntroAEComp
            , HydraReelSet set
            , int[] multipliersOnSets
            , int[] multiplierLayersToReplace
            , int[] nSetLayersToReplace )
        {
            if( set != null )
            {
                if( !bIsSuperGigBigNorvaTixning )
                {
                    for( int i=0;i<multipliersOnSets.Length;++i)
                    {
                        PhantomSprite sprite = new PhantomSprite();

                        // For example, a value of 3 at position 0 puts the texture
                        // pDict_MultiplierTextures[3] on layer multiplierLayersToReplace[0]. A
                        // value missing from the dictionary throws KeyNotFoundException.
                        sprite.CreateFromPhantomTexture(pAssetMap_PB.pDict_MultiplierTextures[multipliersOnSets[i]]);

                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(multiplierLayersToReplace[i], sprite, false);
                    }
                }

                if( nSetLayersToReplace != null )
                {
                    for( int i=0;i<nSetLayersToReplace.Length;++i )
                    {
                        PhantomSprite sprite = new PhantomSprite();

                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(nSetLayersToReplace[i],sprite,false);
                    }
                }
            }
            else
            {
                // This loop runs over multiplierLayersToReplace's own length, so that array must
                // be non-null when set is null.
                PhantomSprite sprite = new PhantomSprite();

                for( int i = 0; i < multiplierLayersToReplace.Length; ++i )
                {
                    gigIntroAEComp.ReplaceLayerWithPhantomSprite(multiplierLayersToReplace[i], sprite, false);
                }

                if( nSetLayersToReplace != null )
                {
                    for( int i = 0; i < nSetLayersToReplace.Length; ++i )
                    {
                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(nSetLayersToReplace[i], sprite, false);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the reel and multiplier appear-time dictionaries with one float array per gig id,
        /// of lengths 4, 6, 9 and 1. Each entry is a constant divided by the frame rate of that
        /// gig's intro composition; a frame rate of 1000 would turn 25000 into 25, and a rate of 0
        /// gives infinity under float division. The dictionaries are not created here, so a second
        /// call throws ArgumentException from Add.
        /// </summary>
        private void DoSetupGigReelsetAppearTimes()
        {
            pDict_GigReelAppearTimes.Add(0
                , new float[]
                {
                    25000f/pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 36000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 4000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 63000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                });
            pDict_GigReelAppearTimes.Add(1
                , new float[]
                {
                    54000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 24000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 39000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 59000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 73000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 3000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                });            
            pDict_GigReelAppearTimes.Add(2
                , new float[]
                {
                    30000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 9000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 28000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 45000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 48000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 33000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 24000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 14000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 34000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                });
            pDict_GigReelAppearTimes.Add(3
                , new float[]
                {
                    17000f/pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.GetFrameRate()
                });

            // At each position, the multiplier numerator is 21000 or 22000 above the reel
            // numerator for ids 0 to 2, e.g. 25000 to 47000 and 3000 to 25000. For the super gig
            // it is 1000 above (17000 to 18000), so each multiplier time follows its reel's time.
            pDict_GigMultiplierAppearTimes.Add(0
                , new float[]
                {
                    47000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 58000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 26000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                    , 84000f /pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate()
                });
            pDict_GigMultiplierAppearTimes.Add(1
                , new float[]
                {
                    75000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 45000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 60000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 80000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 94000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                    , 25000f /pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate()
                });
            pDict_GigMultiplierAppearTimes.Add(2
                , new float[]
                {
                    51000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 30000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 49000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 66000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 69000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 54000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 45000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 35000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                    , 55000f /pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate()
                });
            pDict_GigMultiplierAppearTimes.Add(3
                , new float[]
                {
                    18000f/pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.GetFrameRate()
                });
        }
        #endregion
    }
}
