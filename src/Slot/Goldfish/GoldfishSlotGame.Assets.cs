/*
 * Loads every asset the goldfish slot game draws or plays, and sets its reel layout and paylines.
 * InitAssetBundles is a coroutine: it waits for the bundle, then loads the font atlas and fonts,
 * the texture atlases with their JSON layout data, a particle effect and all sound samples,
 * yielding one frame after each step and bumping InitCoroutineQueue once per step. It unloads the
 * bundle and ends the queue only at the very end. The texture, tile-map, sprite and button
 * overrides build their objects from the jsonData the coroutine fills, so they must run after it
 * has finished. SetCustomGameSettings hands reel-plate dimensions, payline shapes and payline
 * colors to SlotUtilityFunctions.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Coroutine that fills the asset fields in a fixed order: font texture, fonts, bonus
        /// coordinates, texture atlases and jsonData, particle effect, bonus graphics, then sounds.
        /// Each heavy step is followed by InitCoroutineQueue.Increment and a one-frame yield, so
        /// loading is spread over many frames instead of stalling one. Later steps depend on
        /// earlier ones, so reordering the blocks can hand a constructor an unset field.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            // Shared loop counter, reset to 0 before each of the while loops below.
            var i = 0;

            bundle = new PhantomAssetBundle();
            bundle.Init("Goldfish.unity3d", GoldfishPPlusSlotGameBundleVersion);

            // Bundle loads are only attempted once the bundle reports it is ready; until then the
            // coroutine yields one frame per check.
            while (!bundle.ReadyForLoad())
                yield return null;

            // The font atlas texture must exist before any PhantomFont below is built, because
            // every font takes it as an argument.
            t2dGoldfishFont = bundle.Load<Texture2D>("GoldfishFonts", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;

            // Pixel size of the layout that every font, texture and tile map in this file is built
            // against.
            var SCREEN_WIDTH = 1280;
            var SCREEN_HEIGHT = 720;

            // Each font is cut from the same "GoldfishFonts" atlas and is told apart only by its
            // prefix string, such as "AwardFontLarge_". A new font needs only a new prefix and
            // field, and no extra yield.
            pFontArialBoldYellow = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "ArialBoldYellow_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontAwardLarge = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontLarge_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontAwardMediumGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontMediumGray_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontAwardMedium = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontMedium_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontAwardSmall = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontSmall_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontBonusFontGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BonusFontGray_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontBonus = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BonusFont_", t2dGoldfishFont,
                SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontBowlDigits = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BowlDigits_", t2dGoldfishFont,
                SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontCreditMeter = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "CreditMeterFont_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontDigitsGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsGoldGray_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontDigitsGold = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsGold_", t2dGoldfishFont,
                SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontDigitsTeal = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsTeal_", t2dGoldfishFont,
                SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontDigitsYellow = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsYellow_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontLargeTallyNumbers = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "LargeTallyNumbers_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontPurpleFish = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "PurpleFishFont_",
                t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
            pFontRedFish = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "RedFishFont_", t2dGoldfishFont,
                SCREEN_WIDTH, SCREEN_HEIGHT);

            // Bonus coordinates are set before any bonus graphics are created further down.
            InitBonusCoords();

            // Builds the list of atlas names that jsonData loads. Slots 0 to 22 hold
            // "GoldfishAlpha1" to "GoldfishAlpha23". The next block of slots holds
            // "GoldfishNonAlpha1" upward, and its count comes from GOLDFISH_BONUS_FISHFOOD_PICKEM.
            // The final extra slot holds "GoldfishFonts".
            var alphaCount = 23;
            var nonAlphaCount = GOLDFISH_BONUS_FISHFOOD_PICKEM;
            var jsonFilenameArray = new string[alphaCount + nonAlphaCount + 1];
            i = 0;
            while (i < alphaCount)
            {
                jsonFilenameArray[i] = "GoldfishAlpha" + (i + 1);
                ++i;
            }

            i = 0;
            while (i < nonAlphaCount)
            {
                // The offset by alphaCount puts the first non-alpha name at index 23, right after
                // the last alpha name, so the two runs never overlap.
                jsonFilenameArray[i + alphaCount] = "GoldfishNonAlpha" + (i + 1);
                ++i;
            }

            // The last index is alphaCount + nonAlphaCount, which is the single extra slot added
            // to the array length above.
            jsonFilenameArray[nonAlphaCount + alphaCount] = "GoldfishFonts";

            // textureArray runs parallel to jsonFilenameArray: the texture at index i is the one
            // named at index i. jsonData.Load receives both arrays and depends on that pairing.
            var textureArray = new Texture2D[jsonFilenameArray.Length];
            i = 0;
            while (i < jsonFilenameArray.Length)
            {
                // One atlas is loaded per frame, and the queue counter rises once per atlas.
                textureArray[i] = bundle.Load<Texture2D>(jsonFilenameArray[i], string.Empty);
                InitCoroutineQueue.Increment();
                yield return null;

                ++i;
            }

            // jsonData is the source every later PhantomTexture and PhantomTileMap in this file
            // reads from. It is loaded only after every atlas texture is in textureArray.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
            InitCoroutineQueue.Increment();
            yield return null;


            // The fish-flake particle effect is read from its own effect file in the bundle,
            // separate from the JSON atlases.
            psFishFoodParticle = new PhantomParticleSystem();
            psFishFoodParticle.LoadFromEFXFile(bundle, "FishFlakesTransition_UNITY");
            InitCoroutineQueue.Increment();
            yield return null;

            // Graphics for each bonus are created here, after jsonData and the particle system
            // exist. None of these calls yields, so they all run within a single frame.
            InitBlueFishBonusGraphics();
            InitFishFoodBonusGraphics();
            InitGoldFishBonusGraphics();
            InitGreenFishBonusGraphics();
            InitPurpleFishBonusGraphics();
            InitRedFishBonusGraphics();
            InitSharedBonusGraphics();

            InitCheatGraphics();

            // Each sample follows the same three steps: construct, load by its bundle name, then
            // increment the queue and yield one frame.
            pSampleReelStop = new PhantomSample();
            pSampleReelStop.LoadSound(bundle, "REELSTOP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleWild1 = new PhantomSample();
            pSampleWild1.LoadSound(bundle, "WILD_01");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleWild2 = new PhantomSample();
            pSampleWild2.LoadSound(bundle, "WILD_02");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleWild3 = new PhantomSample();
            pSampleWild3.LoadSound(bundle, "WILD_03");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleRsClown = new PhantomSample();
            pSampleRsClown.LoadSound(bundle, "RS_CLOWN");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleRsDiscus = new PhantomSample();
            pSampleRsDiscus.LoadSound(bundle, "RS_DISCUS");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleRsChiclide = new PhantomSample();
            pSampleRsChiclide.LoadSound(bundle, "RS_CHICLIDE");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleRsAngelFish = new PhantomSample();
            pSampleRsAngelFish.LoadSound(bundle, "RS_ANGELFISH");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup1 = new PhantomSample();
            pSampleBangup1.LoadSound(bundle, "BANGUP01");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup3 = new PhantomSample();
            pSampleBangup3.LoadSound(bundle, "BANGUP03");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup4 = new PhantomSample();
            pSampleBangup4.LoadSound(bundle, "BANGUP04");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup5 = new PhantomSample();
            pSampleBangup5.LoadSound(bundle, "BANGUP05");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup6 = new PhantomSample();
            pSampleBangup6.LoadSound(bundle, "BANGUP06");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBlueBangup = new PhantomSample();
            pSampleBlueBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleGoldfishBangup = new PhantomSample();
            pSampleGoldfishBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup1End = new PhantomSample();
            pSampleBangup1End.LoadSound(bundle, "BANGUP01_END");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup2End = new PhantomSample();
            pSampleBangup2End.LoadSound(bundle, "BANGUP02_END");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup5End = new PhantomSample();
            pSampleBangup5End.LoadSound(bundle, "BANGUP05_END");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBangup6End = new PhantomSample();
            pSampleBangup6End.LoadSound(bundle, "BANGUP06_END");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleBlueBangupEnd = new PhantomSample();
            pSampleBlueBangupEnd.LoadSound(bundle, "BLUE_BANGUP_END");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleGoldFishBangupEnd = new PhantomSample();
            pSampleGoldFishBangupEnd.LoadSound(bundle, "GOLDFISH_BANGUPEND");
            InitCoroutineQueue.Increment();
            yield return null;

            // Shared bonus sounds are loaded here, between the base-game samples and the fish-food
            // and turtle samples.
            InitSharedBonusSounds();

            // These twelve samples are all constructed first and loaded one per frame further
            // down. The split between constructing and loading has no effect on the order of
            // loading.
            pSamplePickATurtle = new PhantomSample();
            pSampleFishFoodMusic = new PhantomSample();
            pSampleTurtleSpin = new PhantomSample();
            pSampleTurtleAward = new PhantomSample();
            pSampleFishFoodExplosion = new PhantomSample();
            pSampleFishFoodIntro = new PhantomSample();
            pSampleffBlueFishTally = new PhantomSample();
            pSampleTurtleTally = new PhantomSample();
            pSampleFishFoodPick = new PhantomSample();
            pSampleTurtlePooper = new PhantomSample();
            pSampleFishFoodBangup = new PhantomSample();
            pSampleFishFoodStinger = new PhantomSample();

            // Fills the four tally-sample arrays at indices 0 to 3 and pSampleFishFoodTrigs at 0
            // to 2. The arrays must already be allocated with at least those lengths, because this
            // loop assigns only their elements.
            i = 0;
            while (i < 4)
            {
                pSampleFFGreenFishTally[i] = new PhantomSample();
                pSampleFFGoldFishTally[i] = new PhantomSample();
                pSampleFFRedFishTally[i] = new PhantomSample();
                pSampleFFPurpleFishTally[i] = new PhantomSample();

                if (i < 3)
                    pSampleFishFoodTrigs[i] = new PhantomSample();

                ++i;
            }

            pSamplePickATurtle.LoadSound(bundle, "PICKATURTLE");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodMusic.LoadSound(bundle, "FISHFOOD_MUSIC");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleTurtleSpin.LoadSound(bundle, "TURTLE_SPIN");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleTurtleAward.LoadSound(bundle, "TURTLE_AWARD");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodExplosion.LoadSound(bundle, "FISHFOOD_EXPLOSION");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodIntro.LoadSound(bundle, "FISHFOOD_INTRO");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleffBlueFishTally.LoadSound(bundle, "BLUE_FISH_TALLY");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleTurtleTally.LoadSound(bundle, "TURTLE_TALLY");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodPick.LoadSound(bundle, "FISHFOODPICK");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleTurtlePooper.LoadSound(bundle, "TURTLE_POOPER_PICK");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodBangup.LoadSound(bundle, "FISHFOOD_BANGUP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishFoodStinger.LoadSound(bundle, "FISHFOOD_BANGUPEND");
            InitCoroutineQueue.Increment();
            yield return null;

            // Loads the numbered tally sounds, suffixes 1 to 4, for each fish colour, plus
            // "FISHFOOD_TRIG1" to "FISHFOOD_TRIG3" on the first three passes. The queue is
            // incremented once per pass, so four times here for nineteen sounds.
            i = 0;
            while (i < 4)
            {
                pSampleFFGreenFishTally[i].LoadSound(bundle, "GREEN_FISH_TALLY_" + (i + 1));
                pSampleFFGoldFishTally[i].LoadSound(bundle, "YELLOW_FISH_TALLY_" + (i + 1));
                pSampleFFRedFishTally[i].LoadSound(bundle, "CLOWN_FISH_TALLY_" + (i + 1));
                pSampleFFPurpleFishTally[i].LoadSound(bundle, "PURPLE_FISH_TALLY_" + (i + 1));

                if (i < 3)
                    pSampleFishFoodTrigs[i].LoadSound(bundle, "FISHFOOD_TRIG" + (i + 1));

                InitCoroutineQueue.Increment();
                yield return null;

                ++i;
            }

            // The pick'em winnings accumulator receives its bangup and stinger samples only after
            // both have been loaded above.
            pCredAccPickemWinnings.AttachBangupAndStinger(pSampleFishFoodBangup, pSampleFishFoodStinger);

            pSample_GoldFishMusicLoop = new PhantomSample();
            pSample_GoldFishMusicLoop.LoadSound(bundle, "GOLDFISH_MUSIC_LOOP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_GoldFishMusicIntro = new PhantomSample();
            pSample_GoldFishMusicIntro.LoadSound(bundle, "GOLDFISH_MUSIC_INTRO");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_GoldFishStretchPop = new PhantomSample();
            pSample_GoldFishStretchPop.LoadSound(bundle, "STRETCH_POP1");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_GoldFishBubbleRise = new PhantomSample();
            pSample_GoldFishBubbleRise.LoadSound(bundle, "BUBBLE_RISE1");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishKiss = new PhantomSample();
            pSampleFishKiss.LoadSound(bundle, "FISH_KISS");
            InitCoroutineQueue.Increment();
            yield return null;

            // Both samples are constructed before either is loaded; each load then gets its own
            // frame.
            pSampleFishBangup = new PhantomSample();
            pSampleFishBangupEnd = new PhantomSample();

            pSampleFishBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
            InitCoroutineQueue.Increment();
            yield return null;

            pSampleFishBangupEnd.LoadSound(bundle, "GOLDFISH_BANGUPEND");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_PurpleFishIntro = new PhantomSample();
            pSample_PurpleFishIntro.LoadSound(bundle, "PURPLEFISH_INTRO");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_PurpleFishMusic = new PhantomSample();
            pSample_PurpleFishMusic.LoadSound(bundle, "PURPLEFISH_MUSIC");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_PurpleFishCreditAwards = new PhantomSample();
            pSample_PurpleFishCreditAwards.LoadSound(bundle, "CREDIT_AWARDS");
            InitCoroutineQueue.Increment();
            yield return null;

            // Three bubble samples, "BUBBLE_APPEAR1" to "BUBBLE_APPEAR3", go into indices 0 to 2.
            // pSample_PurpleFishBubbleAppear must already be allocated with at least three slots.
            i = 0;
            while (i < 3)
            {
                pSample_PurpleFishBubbleAppear[i] = new PhantomSample();
                pSample_PurpleFishBubbleAppear[i].LoadSound(bundle, "BUBBLE_APPEAR" + (i + 1));
                InitCoroutineQueue.Increment();
                yield return null;

                ++i;
            }

            pSampleSalsaLoop = new PhantomSample();
            pSampleSalsaLoop.LoadSound(bundle, "SALSA_LOOP");
            InitCoroutineQueue.Increment();
            yield return null;

            // Every bundle load in this file happens before this point. Any new asset read from
            // the bundle must be loaded above Unload, and the queue must be ended after it.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Hands the reel-plate geometry, payline shapes and payline colors to
        /// SlotUtilityFunctions.
        /// </summary>
        public override void SetCustomGameSettings()
        {
            // Read as fractions of the 1280x720 layout used elsewhere in this file, these values
            // give an 800x600 reel plate with 140 px between reels. Symbols are 124x112 and
            // payboxes 127x115, and the top-left symbol is centred at (360, 162).
            SlotUtilityFunctions.SetCustomClassicReelPlateWidth(0.625f);
            SlotUtilityFunctions.SetCustomClassicReelPlateHeight(0.8333333f);
            SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(0.109375f);
            SlotUtilityFunctions.SetCustomClassicReelCount(5);
            SlotUtilityFunctions.SetCustomClassicRowCount(3);
            SlotUtilityFunctions.SetCustomClassicSymbolHeight(0.15555556f);
            SlotUtilityFunctions.SetCustomClassicSymbolWidth(0.096875f);
            SlotUtilityFunctions.SetCustomClassicPayboxHeight(0.15972222f);
            SlotUtilityFunctions.SetCustomClassicPayboxWidth(0.09921875f);
            SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(0.28125f, 0.225f));
            // Runs after every dimension setter, so the recalibration works from the final plate,
            // symbol and paybox values.
            SlotUtilityFunctions.RecalibrateCustomClassicClipRect();

            // One shape per payline. Each PaylineShape lists one value from 1 to 3 for each of the
            // five reels, naming the row the line crosses on that reel. For example, (1, 2, 3, 2,
            // 1) steps one row per reel out to the middle reel and back. The literal indices reach
            // 24, so m_iNumberOfPaylines must be at least 25, or the stores throw.
            var arrayOfPaylineShapes = new PaylineShape[m_iNumberOfPaylines];
            arrayOfPaylineShapes[0] = new PaylineShape(2, 2, 2, 2, 2);
            arrayOfPaylineShapes[1] = new PaylineShape(1, 1, 1, 1, 1);
            arrayOfPaylineShapes[2] = new PaylineShape(3, 3, 3, 3, 3);
            arrayOfPaylineShapes[3] = new PaylineShape(1, 2, 3, 2, 1);
            arrayOfPaylineShapes[4] = new PaylineShape(3, 2, 1, 2, 3);
            arrayOfPaylineShapes[5] = new PaylineShape(2, 1, 2, 3, 2);
            arrayOfPaylineShapes[6] = new PaylineShape(2, 3, 2, 1, 2);
            arrayOfPaylineShapes[7] = new PaylineShape(1, 1, 2, 3, 3);
            arrayOfPaylineShapes[8] = new PaylineShape(3, 3, 2, 1, 1);
            arrayOfPaylineShapes[9] = new PaylineShape(1, 2, 1, 2, 1);
            arrayOfPaylineShapes[10] = new PaylineShape(3, 2, 3, 2, 3);
            arrayOfPaylineShapes[11] = new PaylineShape(2, 1, 1, 1, 2);
            // Named constants serve as the indices for the middle entries. Each must be a distinct
            // index inside the array, or one shape overwrites another and a slot stays null.
            arrayOfPaylineShapes[GOLDFISH_BONUS_BLUE_SUPERSCATTER] = new PaylineShape(2, 3, 3, 3, 2);
            arrayOfPaylineShapes[GOLDFISH_BONUS_BLUE_TRANS_OUT] = new PaylineShape(1, 2, 2, 2, 1);
            arrayOfPaylineShapes[GOLDFISH_BONUS_GREEN_PICKEM] = new PaylineShape(3, 2, 2, 2, 3);
            arrayOfPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_IN] = new PaylineShape(2, 2, 1, 2, 2);
            arrayOfPaylineShapes[GOLDFISH_BONUS_FISHFOOD_PICKEM] = new PaylineShape(2, 2, 3, 2, 2);
            arrayOfPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT] = new PaylineShape(1, 3, 1, 3, 1);
            arrayOfPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE] = new PaylineShape(3, 1, 3, 1, 3);
            arrayOfPaylineShapes[GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED] = new PaylineShape(3, 1, 2, 1, 3);
            arrayOfPaylineShapes[20] = new PaylineShape(1, 3, 2, 3, 1);
            arrayOfPaylineShapes[21] = new PaylineShape(1, 3, 3, 3, 1);
            arrayOfPaylineShapes[22] = new PaylineShape(3, 1, 1, 1, 3);
            arrayOfPaylineShapes[23] = new PaylineShape(2, 1, 3, 1, 2);
            arrayOfPaylineShapes[24] = new PaylineShape(2, 3, 1, 3, 2);
            SlotUtilityFunctions.SetCustomClassicPaylineShapes(arrayOfPaylineShapes);

            // Colors are indexed the same way as the shapes above, so payline n gets color n.
            // Components are red, green, blue and alpha from 0 to 1, and every line is fully
            // opaque.
            var arrayOfPaylineColors = new PhantomColor[m_iNumberOfPaylines];
            arrayOfPaylineColors[0] = new PhantomColor(0.9764706f, 0.62352943f, 0.02745098f, 1f);
            arrayOfPaylineColors[1] = new PhantomColor(0.92156863f, 0.34117648f, 0f, 1f);
            arrayOfPaylineColors[2] = new PhantomColor(0.98039216f, 0.90588236f, 0.05490196f, 1f);
            arrayOfPaylineColors[3] = new PhantomColor(1f, 0.06666667f, 0.06666667f, 1f);
            arrayOfPaylineColors[4] = new PhantomColor(0.99607843f, 0.972549f, 0.011764706f, 1f);
            arrayOfPaylineColors[5] = new PhantomColor(0.99607843f, 0.48235294f, 0f, 1f);
            arrayOfPaylineColors[6] = new PhantomColor(0.99607843f, 0.78431374f, 0.15686275f, 1f);
            arrayOfPaylineColors[7] = new PhantomColor(0.8666667f, 0.13333334f, 0.08235294f, 1f);
            arrayOfPaylineColors[8] = new PhantomColor(0.8352941f, 0.88235295f, 0.02745098f, 1f);
            arrayOfPaylineColors[9] = new PhantomColor(0.67058825f, 0.011764706f, 0f, 1f);
            arrayOfPaylineColors[10] = new PhantomColor(0.76862746f, 0.98039216f, 0.03529412f, 1f);
            arrayOfPaylineColors[11] = new PhantomColor(0.9843137f, 0.5529412f, 0f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_BLUE_SUPERSCATTER] = new PhantomColor(0.9882353f, 0.68235296f, 0f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_BLUE_TRANS_OUT] = new PhantomColor(0.9882353f, 0.41960785f, 0f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_GREEN_PICKEM] = new PhantomColor(0.972549f, 0.8117647f, 0f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_IN] = new PhantomColor(0.011764706f, 0.9137255f, 0.93333334f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_FISHFOOD_PICKEM] = new PhantomColor(0.6862745f, 0.05882353f, 0.99215686f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT] = new PhantomColor(0.6901961f, 1f, 0.03529412f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE] = new PhantomColor(0.81960785f, 0.12941177f, 0.43529412f, 1f);
            arrayOfPaylineColors[GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED] = new PhantomColor(0.80784315f, 0.14901961f, 0.6039216f, 1f);
            arrayOfPaylineColors[20] = new PhantomColor(0.5647059f, 0.99607843f, 0.03529412f, 1f);
            arrayOfPaylineColors[21] = new PhantomColor(0.11372549f, 0.84705883f, 0.003921569f, 1f);
            arrayOfPaylineColors[22] = new PhantomColor(0.8039216f, 0.1254902f, 0.79607844f, 1f);
            arrayOfPaylineColors[23] = new PhantomColor(0.03137255f, 0.7294118f, 0.8745098f, 1f);
            arrayOfPaylineColors[24] = new PhantomColor(0f, 0.2901961f, 0.60784316f, 1f);
            SlotUtilityFunctions.SetCustomClassicPaylineColors(arrayOfPaylineColors);
        }

        /// <summary>
        /// Builds the background, help-page and info-text textures from jsonData, then the three
        /// paychart navigation buttons. It runs after jsonData has been loaded.
        /// </summary>
        public override void InitPhantomTextures()
        {
            // The base textures are set up first, and the game-specific textures follow.
            base.InitPhantomTextures();

            var SCREEN_WIDTH = 1280;
            var SCREEN_HEIGHT = 720;
            var plateDrawDimension = new PhantomPoint();
            plateDrawDimension.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            plateDrawDimension.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            // The normal and free-spin reel plates both use the "Background" image, but each is a
            // separate PhantomTexture object.
            reelPlateDrawable = new PhantomTexture(jsonData, "Background", SCREEN_WIDTH, SCREEN_HEIGHT);
            freeSpinReelPlateDrawable = new PhantomTexture(jsonData, "Background", SCREEN_WIDTH, SCREEN_HEIGHT);
            // Eleven help pages, "Help01" to "Help11". The names are zero-padded to two digits,
            // unlike the info texts below.
            payglass1Drawable = new PhantomTexture(jsonData, "Help01", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass2Drawable = new PhantomTexture(jsonData, "Help02", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass3Drawable = new PhantomTexture(jsonData, "Help03", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass4Drawable = new PhantomTexture(jsonData, "Help04", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass5Drawable = new PhantomTexture(jsonData, "Help05", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass6Drawable = new PhantomTexture(jsonData, "Help06", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass7Drawable = new PhantomTexture(jsonData, "Help07", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass8Drawable = new PhantomTexture(jsonData, "Help08", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass9Drawable = new PhantomTexture(jsonData, "Help09", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass10Drawable = new PhantomTexture(jsonData, "Help10", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass11Drawable = new PhantomTexture(jsonData, "Help11", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Info text images "Infotext1" to "Infotext4" fill pTextureInfoTexts at indices 0 to
            // 3. The array must hold at least four entries.
            for (var i = 0; i < 4; ++i)
                pTextureInfoTexts[i] = new PhantomTexture(jsonData, "Infotext" + (i + 1), SCREEN_WIDTH, SCREEN_HEIGHT);


            // All three rects share their second and fourth values, so the buttons sit in one row
            // at the same height. The return button is the only one with a smaller third value.
            paychartPrevButtonRect = new PhantomRect(0.69140625f, 0.7152778f, 0.0734375f, 0.09861111f); // previous
            paychartReturnButtonRect = new PhantomRect(0.15625f, 0.7152778f, 0.0640625f, 0.09861111f); // return
            paychartNextButtonRect = new PhantomRect(0.790625f, 0.7152778f, 0.0734375f, 0.09861111f); // next

            pTexturePreviousDraw =
                new PhantomTexture(jsonData, "HelpButtonsPreviousDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexturePreviousMO =
                new PhantomTexture(jsonData, "HelpButtonsPreviousMO", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureNextDraw =
                new PhantomTexture(jsonData, "HelpButtonsNextDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureNextMO =
                new PhantomTexture(jsonData, "HelpButtonsNextMO", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureReturnDraw =
                new PhantomTexture(jsonData, "HelpButtonsReturnDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureReturnMO =
                new PhantomTexture(jsonData, "HelpButtonsReturnMO", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Each button is given its rect twice and its draw texture twice, with the MO texture
            // as the fifth argument.
            pButtonPrevious = new PhantomButton(paychartPrevButtonRect, paychartPrevButtonRect, pTexturePreviousDraw, pTexturePreviousDraw,
                pTexturePreviousMO, null);
            pButtonNext =
                new PhantomButton(paychartNextButtonRect, paychartNextButtonRect, pTextureNextDraw, pTextureNextDraw, pTextureNextMO, null);
            pButtonReturn =
                new PhantomButton(paychartReturnButtonRect, paychartReturnButtonRect, pTextureReturnDraw, pTextureReturnDraw, pTextureReturnMO, null);

            // When the config flag is set, all three buttons are scaled horizontally by the same
            // 1.175 factor, so their relative layout stays the same.
            if (CONFIG_useButtonScale)
            {
                pButtonPrevious.SetXScale(1.175f);
                pButtonNext.SetXScale(1.175f);
                pButtonReturn.SetXScale(1.175f);
            }
        }

        /// <summary>
        /// Creates the static tile map for each of the eleven reel symbols, plus animation tile
        /// maps for the first five. Index order here decides which symbol InitAnimatingTileMaps
        /// pairs at each slot.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            var SCREEN_WIDTH = 1280;
            var SCREEN_HEIGHT = 720;

            tileMapSymbols[0] = new PhantomTileMap(jsonData, "GoldFish", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[1] = new PhantomTileMap(jsonData, "RedFish", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[2] = new PhantomTileMap(jsonData, "PurpleFish", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[3] = new PhantomTileMap(jsonData, "BlueFish", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[4] = new PhantomTileMap(jsonData, "GreenFish", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[5] = new PhantomTileMap(jsonData, "Turtle", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[6] = new PhantomTileMap(jsonData, "Crab", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[7] = new PhantomTileMap(jsonData, "Coral", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[8] = new PhantomTileMap(jsonData, "Net", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[9] = new PhantomTileMap(jsonData, "Plant", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols[10] = new PhantomTileMap(jsonData, "Scatter", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Animation maps use the symbol name with a trailing underscore and exist only for
            // indices 0 to 4, the five fish. Slots 5 to 10 get no animation map.
            tileMapSymbolAnimations[0] = new PhantomTileMap(jsonData, "GoldFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbolAnimations[1] = new PhantomTileMap(jsonData, "RedFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbolAnimations[2] = new PhantomTileMap(jsonData, "PurpleFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbolAnimations[3] = new PhantomTileMap(jsonData, "BlueFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbolAnimations[4] = new PhantomTileMap(jsonData, "GreenFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        /// <summary>
        /// Pairs each symbol tile map with its animation map by index, so it must run after
        /// InitPhantomTileMaps has filled both arrays.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            animatingSymbols = new AnimatingTileMap[11];
            // The five fish symbols, indices 0 to 4, use the longer constructor with their
            // animation map and identical remaining arguments.
            animatingSymbols[0] = new AnimatingTileMap(tileMapSymbols[0], tileMapSymbolAnimations[0], 0, 0, 54, 16f, false, 0f, 0, 0);
            animatingSymbols[1] = new AnimatingTileMap(tileMapSymbols[1], tileMapSymbolAnimations[1], 0, 0, 54, 16f, false, 0f, 0, 0);
            animatingSymbols[2] = new AnimatingTileMap(tileMapSymbols[2], tileMapSymbolAnimations[2], 0, 0, 54, 16f, false, 0f, 0, 0);
            animatingSymbols[3] = new AnimatingTileMap(tileMapSymbols[3], tileMapSymbolAnimations[3], 0, 0, 54, 16f, false, 0f, 0, 0);
            animatingSymbols[4] = new AnimatingTileMap(tileMapSymbols[4], tileMapSymbolAnimations[4], 0, 0, 54, 16f, false, 0f, 0, 0);
            // The other six symbols pass null as the animation map and use the shorter
            // constructor.
            animatingSymbols[5] = new AnimatingTileMap(tileMapSymbols[5], null, 0, 0, 0, 16f);
            animatingSymbols[6] = new AnimatingTileMap(tileMapSymbols[6], null, 0, 0, 0, 16f);
            animatingSymbols[7] = new AnimatingTileMap(tileMapSymbols[7], null, 0, 0, 0, 16f);
            animatingSymbols[8] = new AnimatingTileMap(tileMapSymbols[8], null, 0, 0, 0, 16f);
            animatingSymbols[9] = new AnimatingTileMap(tileMapSymbols[9], null, 0, 0, 0, 16f);
            animatingSymbols[10] = new AnimatingTileMap(tileMapSymbols[10], null, 0, 0, 0, 16f);
        }

        /// <summary>
        /// Adds nothing to the base step; this game's fonts are created in InitAssetBundles
        /// instead.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        /// <summary>
        /// Creates one sprite per info-text texture, so InitPhantomTextures must already have
        /// filled pTextureInfoTexts.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            for (var i = 0; i < 4; ++i)
            {
                pSprInfoTexts[i] = new PhantomSprite(pTextureInfoTexts[i]);
                // Every info text is centred horizontally at the same spot; 0.083333336 of the 720
                // px height is 60 px.
                pSprInfoTexts[i].SetMidPositionXY(0.5f, 0.083333336f);
                // All four start fully faded out.
                pSprInfoTexts[i].SetFadeLevel(0f);
            }

            // Only the first info text is shown at start; the other three stay at fade level 0
            // until changed.
            pSprInfoTexts[0].SetFadeLevel(1f);
        }

        public override void InitButtons()
        {
            base.InitButtons();
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        /// <summary>
        /// Both random pickers are created before the base step runs.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            rworWinningWild = new RandomWithoutRepeat(0, 3);
            rworSpinMusic = new RandomWithoutRepeat(0, 8);

            base.InitPostAssetVariables();
        }

        /// <summary>
        /// After base initialisation, sets up in turn the payline renderer, symbol pays, reels and
        /// reel probabilities. SetSavedReels comes last, once the reel data it works on has been
        /// built.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
        }


        /// <summary>
        /// Sets the coordinates for the shared, fish-food, gold, green and purple fish bonuses; no
        /// blue or red fish coordinates are set here. InitAssetBundles calls this before it creates
        /// any bonus graphics.
        /// </summary>
        public override void InitBonusCoords()
        {
            InitSharedBonusCoords();
            InitFishFoodBonusCoords();
            InitGoldFishBonusCoords();
            InitGreenFishBonusCoords();
            InitPurpleFishBonusCoords();
        }
    }
}
