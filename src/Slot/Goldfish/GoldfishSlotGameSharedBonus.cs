/*
 * Builds and drives the bonus layer of the goldfish slot. It lays out screen-fraction rectangles
 * and points, creates hidden sprites, tile maps, sounds and button palettes for each fish round,
 * and queues timed moves, fades and animations against PhantomGetTimeMS. pList_SharedBonusCoords
 * is the shared state that ties the parts together: InitSharedBonusCoords must fill it before
 * InitGoldFishBonusCoords and the gold, green and red graphics setup read fixed indices from it.
 * Nearly every sprite starts at fade 0 and is revealed later by a queued fade. The fish food and
 * turtle pick handlers check the fish food state, turn a click into credits through mathModel and
 * the line bet, and move the state on so later clicks are ignored.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    /// <summary>
    /// The bonus graphics, coordinates, sounds and pick handlers that the other pieces of the game
    /// call: the shared fish bowl, the gold, green and red fish rounds, the cheat buttons, and the
    /// fish food and purple fish helpers. The positions and frame counts are made for this build.
    /// </summary>
    public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Last tile of the bubble drop and pick-a-bubble animations, at 16 fps.
        /// </summary>
        protected const int GOLDFISH_DROP_BUBBLES_LAST_TILE = 15;
        /// <summary>
        /// Milliseconds. MoveFishBowlOffScreen passes it as the length of all three of its
        /// QueueMove calls, so the bowl, ripple and table finish together.
        /// </summary>
        protected const float GOLDFISH_BOWL_SLIDE_TIME = 938f;

        ////////////////////////////////
        //////// COORDS ////////////////
        ////////////////////////////////

        /// <summary>
        /// One rect per SharedBonusCoordsTypes entry, in that order. Values are made for this
        /// build: screen fractions on the 1280x720 layout, moved by the mobile offset like the
        /// other bonus coordinates.
        /// </summary>
        private void InitSharedBonusCoords()
        {
            // Turns the mobile pixel offset into a fraction of the 720-pixel height, so an offset
            // of 36 pixels adds 0.05 to every centre y below.
            float yOff = mobileYPixelOffset / 720f;
            // The list is rebuilt from empty on each call, so calling this again replaces the
            // rects instead of appending them. Later code reads fixed indices (1, 6, 7, 8 onwards,
            // 19, 20 to 24, 34 to 36 and 38). These hold only while the green grid adds nine
            // rects: the gold rects then land on 20 to 24, the red bubbles on 34 to 36 and
            // RedFish2ndScreenAwardRect on 38.
            pList_SharedBonusCoords.Clear();
            // Blue, gold, green, purple and red bubble drops all fall into the bowl's middle.
            for (int i = 0; i < 5; i++)
                AddSharedBonusCoord(0.5f, 0.3f + yOff, 0.1f, 0.25f);
            AddSharedBonusCoord(0.5f, 0.15f + yOff, 0.3f, 0.08f); // GreenFishPickABubble
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.3f, 0.15f); // GreenFishBonus_Credits_Anim
            AddSharedBonusCoord(0.5f, 0.56f + yOff, 0.25f, 0.08f); // GreenFishBonusCreditsAwardedFontRect
            // The nine green bubbles sit on a 3 by 3 grid.
            for (int i = 0; i < NUM_OF_GREEN_FISH_BUTTONS; i++)
                AddSharedBonusCoord(0.38f + (i % 3) * 0.12f, 0.3f + (i / 3) * 0.15f + yOff, 0.1f, 0.14f);
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.3f, 0.15f); // GoldFishBonus_Credits_Anim
            AddSharedBonusCoord(0.5f, 0.56f + yOff, 0.25f, 0.08f); // GoldFishBonusCreditsAwardedFontRect
            AddSharedBonusCoord(0.5f, 0.15f + yOff, 0.3f, 0.08f); // GoldFishPickABubble
            // The five gold bubbles stand in one row.
            for (int i = 0; i < 5; i++)
                AddSharedBonusCoord(0.3f + i * 0.1f, 0.45f + yOff, 0.09f, 0.16f);
            // With nine green rects, the three digit places are indices 25, 26 and 27, at x 0.4,
            // 0.5 and 0.6.
            AddSharedBonusCoord(0.4f, 0.3f + yOff, 0.08f, 0.12f); // PurpleFishDigit1End
            AddSharedBonusCoord(0.5f, 0.3f + yOff, 0.08f, 0.12f); // PurpleFishDigit2End
            AddSharedBonusCoord(0.6f, 0.3f + yOff, 0.08f, 0.12f); // PurpleFishDigit3End
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.08f, 0.12f); // PurpleFishDigitStart
            AddSharedBonusCoord(0.5f, 0.42f + yOff, 0.3f, 0.08f); // PurpleFishTimesLineBetDraw
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.3f, 0.15f); // PurpleFishBonus_Credits_Anim
            AddSharedBonusCoord(0.5f, 0.56f + yOff, 0.25f, 0.08f); // PurpleFishBonusCreditsAwardedFontRect
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.3f, 0.15f); // RedFishBonus_Credits_Anim
            AddSharedBonusCoord(0.5f, 0.56f + yOff, 0.25f, 0.08f); // RedFishBonusCreditsAwardedFontRect
            // With nine green rects, the three red bubbles are indices 34 to 36. They sit 0.15
            // apart at centre x 0.35, 0.5 and 0.65, the same spacing as GetTurtlePickemMidPos.
            for (int i = 0; i < 3; i++)
                AddSharedBonusCoord(0.35f + i * 0.15f, 0.45f + yOff, 0.12f, 0.2f);
            AddSharedBonusCoord(0.5f, 0.15f + yOff, 0.3f, 0.08f); // RedFishPickABubble
            AddSharedBonusCoord(0.5f, 0.5f + yOff, 0.3f, 0.1f); // RedFish2ndScreenAwardRect
            // This is the last rect, index 39 with nine green rects, so the list holds 40 entries.
            AddSharedBonusCoord(0.5f, 0.55f + yOff, 0.35f, 0.1f); // TallyScreenTotalWinFontRect
        }

        /// <summary>
        /// Converts a centre and size into a rect with CreateRectFromCenterCoord and appends it, so
        /// the order of calls in InitSharedBonusCoords is the index order.
        /// </summary>
        private void AddSharedBonusCoord(float centerX, float centerY, float width, float height)
        {
            pList_SharedBonusCoords.Add(PhantomUtil.CreateRectFromCenterCoord(centerX, centerY, width, height));
        }

        /// <summary>
        /// Must run after InitSharedBonusCoords, because the drop point is the centre of rect 1 and
        /// the pick text point is the centre of rect 19. The three transition points share y 0.45
        /// with the middle point and differ only in x; 1.4 and -0.4 lie outside the 0-to-1 width on
        /// the right and left.
        /// </summary>
        private void InitGoldFishBonusCoords()
        {
            float yOff = mobileYPixelOffset / 720f;
            pPoint_GoldFish_Mid = new PhantomPoint(0.5f, 0.45f + yOff);
            pPoint_GoldFish_OffScreen = new PhantomPoint(0.5f, -0.3f + yOff);
            pPoint_GoldFish_Idle = new PhantomPoint(0.5f, 0.62f + yOff);
            pPoint_GoldFish_DropInBubbles = pList_SharedBonusCoords[1].Center();
            pPoint_GoldFish_MultiBubble = new PhantomPoint(0.5f, 0.28f + yOff);
            pPoint_GoldFish_PickABubText = pList_SharedBonusCoords[19].Center();
            pPoint_GoldFish_WinsMultiByOverlay = new PhantomPoint(0.5f, 0.2f + yOff);
            pPoint_GoldFish_TransGF_Right = new PhantomPoint(1.4f, 0.45f + yOff);
            pPoint_GoldFish_TransGF_Mid = new PhantomPoint(0.5f, 0.45f + yOff);
            pPoint_GoldFish_TransGF_Left = new PhantomPoint(-0.4f, 0.45f + yOff);
        }

        /// <summary>
        /// The fish food grid is 5 by 5, to the right of the side bar.
        /// </summary>
        private PhantomPoint GetFishFoodPickemMidPos(int index)
        {
            // Index runs 0 to 24 row by row. Index 12 gives column 12 % 5 = 2 and row 12 / 5 = 2,
            // so x = 0.4 + 2 * 0.075 = 0.55 and y = 0.22 + 2 * 0.1 = 0.42 before the mobile
            // offset.
            return new PhantomPoint(0.4f + (index % 5) * 0.075f, 0.22f + (index / 5) * 0.1f + mobileYPixelOffset / 720f);
        }

        /// <summary>
        /// The side bar holds one row per character: the five fish, then the turtle (index 5).
        /// </summary>
        private PhantomPoint GetFishFoodAvatarMidPos(int character)
        {
            // Shares its row y with the highlighter, the pick icons and the prize text, so one
            // side bar row lines up across all four.
            return new PhantomPoint(0.12f, GetSideBarRowY(character));
        }

        /// <summary>
        /// Same row as the avatar, 0.07 further right at x 0.19.
        /// </summary>
        private PhantomPoint GetSideBarHighlighterMidPos(int character)
        {
            return new PhantomPoint(0.19f, GetSideBarRowY(character));
        }

        /// <summary>
        /// Column 0 to 3 of a side bar row: one icon per food picked for that character.
        /// </summary>
        private PhantomPoint GetFishFoodSuccessfulPickIndicatorMidPos(int character, int column)
        {
            // Columns step 0.035 from x 0.17, so column 3 sits at 0.275.
            return new PhantomPoint(0.17f + column * 0.035f, GetSideBarRowY(character));
        }

        private PhantomPoint GetFishFoodPrizeTextMidPos(int character)
        {
            return new PhantomPoint(0.33f, GetSideBarRowY(character));
        }

        /// <summary>
        /// Rows are 0.09 apart, starting from 0.2 plus the mobile offset. Row 5, the turtle, lands
        /// at 0.2 + 5 * 0.09 = 0.65.
        /// </summary>
        private float GetSideBarRowY(int row)
        {
            return 0.2f + row * 0.09f + mobileYPixelOffset / 720f;
        }

        /// <summary>
        /// The texts sit on the two meters placed in InitFishFoodBonusSprites.
        /// </summary>
        private PhantomPoint GetFishFoodMeterTextMidPos(int meter)
        {
            // Meter 0 takes the first x and any other value takes the second. The y is fixed and,
            // unlike the side bar and pick positions, gets no mobile offset.
            return new PhantomPoint(meter == 0 ? 0.49609375f : 0.6683594f, 0.765f);
        }

        private PhantomPoint GetTurtlePickemMidPos(int turtle)
        {
            // Turtles 0, 1 and 2 sit in one row at x 0.35, 0.5 and 0.65.
            return new PhantomPoint(0.35f + turtle * 0.15f, 0.45f + mobileYPixelOffset / 720f);
        }

        private PhantomPoint GetTurtleSpinMidPos(int turtle)
        {
            // The spinning turtle is drawn exactly where its pick sits, so the spin takes the
            // pick's place.
            return GetTurtlePickemMidPos(turtle);
        }

        private PhantomPoint GetTurtlePrizeTextMidPos(int turtle)
        {
            // GetTurtlePickemMidPos builds a new point on each call, so shifting p by 0.1 in y
            // changes only this returned point.
            PhantomPoint p = GetTurtlePickemMidPos(turtle);
            p.y += 0.1f;
            return p;
        }

        private static PhantomPoint AddPoint(PhantomPoint a, PhantomPoint b)
        {
            // Adds the two points coordinate by coordinate into a new point; neither argument is
            // changed.
            return new PhantomPoint(a.x + b.x, a.y + b.y);
        }

        private static PhantomPoint AveragePoint(PhantomPoint a, PhantomPoint b)
        {
            // Returns the midpoint: (0.2, 0.4) and (0.6, 0.8) give (0.4, 0.6).
            return new PhantomPoint((a.x + b.x) / 2f, (a.y + b.y) / 2f);
        }

        ////////////////////////////////
        //////// SHARED ////////////////
        ////////////////////////////////

        private void InitSharedBonusGraphics()
        {
            // Textures and tile maps are sized against the 1280 by 720 layout that the rect
            // fractions assume.
            int screenWidth = 1280;
            int screenHeight = 720;

            psBowl = new PhantomSprite(new PhantomTexture(jsonData, "FishBowl", screenWidth, screenHeight));
            // The bowl and ripple start at their right-hand places and the table at its lower
            // place. MoveFishBowlOffScreen later moves them from wherever they stand.
            psBowl.SetMidPosition(BowlRight);
            pTilemapRipple = new PhantomTileMap(jsonData, "Ripple_", screenWidth, screenHeight);
            psRipple = new PhantomSprite(new AnimatingTileMap(pTilemapRipple, pTilemapRipple, 0, 0, 15, 16f));
            psRipple.SetMidPosition(RippleRight);
            psTable = new PhantomSprite(new PhantomTexture(jsonData, "Table", screenWidth, screenHeight));
            psTable.SetMidPosition(TableDown);

            pTileMap_DropBubbles = new PhantomTileMap(jsonData, "DropBubbles_", screenWidth, screenHeight);
            pSprite_DropBubbles = new PhantomSprite(pTileMap_DropBubbles);
            // The drop bubbles and pick-a-bubble start fully faded, so they draw nothing until a
            // fade in is queued on them.
            pSprite_DropBubbles.SetFadeLevel(0f);
            pTileMap_PickABubble = new PhantomTileMap(jsonData, "PickABubble_", screenWidth, screenHeight);
            pSprPickABubble = new PhantomSprite(pTileMap_PickABubble);
            pSprPickABubble.SetFadeLevel(0f);

            // The timer draws nothing: bonus states queue waits on it and poll ActionsComplete.
            pSprTimer = new PhantomSprite(string.Empty, pFontCreditMeter);
            // The triggered banner and the tally screen are placed once here and start hidden at
            // fade 0.
            pSprFishBonusTriggeredBanner = new PhantomSprite(new PhantomTexture(jsonData, "FishBonusTriggered", screenWidth, screenHeight));
            pSprFishBonusTriggeredBanner.SetMidPositionXY(0.5f, 0.083333336f);
            pSprFishBonusTriggeredBanner.SetFadeLevel(0f);
            pSprFishFeatureTallyScreen = new PhantomSprite(new PhantomTexture(jsonData, "TallyScreen", screenWidth, screenHeight));
            pSprFishFeatureTallyScreen.SetMidPositionXY(0.5f, 0.5f);
            pSprFishFeatureTallyScreen.SetFadeLevel(0f);
        }

        private void InitSharedBonusSounds()
        {
            // Each sound is loaded into its own PhantomSample through LoadGoldfishSample, looking
            // the name up in bundle.
            pSample_CymRoll = LoadGoldfishSample("CYMBAL_ROLL");
            pSample_BonusBrass = LoadGoldfishSample("BONUS_BRASS");
            pSample_TimpRoll = LoadGoldfishSample("TIMP_ROLL");
            pSample_TimpHit = LoadGoldfishSample("TIMP_HIT");
            pSample_FishDive = LoadGoldfishSample("FISH_DIVE");
            pSample_BowlSlideIn = LoadGoldfishSample("BOWL_SLIDE_IN");
            pSample_BowlSlideOut = LoadGoldfishSample("BOWL_SLIDE_OUT");
            pSample_RedGreenIntro = LoadGoldfishSample("REDGREEN_INTRO");
            pSample_RedGreenMusic = LoadGoldfishSample("REDGREEN_MUSIC");
            pSample_BubblePop = LoadGoldfishSample("BUBBLE_POP");
        }

        /// <summary>
        /// Makes a fresh PhantomSample on each call and loads the named sound from bundle into it.
        /// Nothing is cached, so loading one name twice gives two samples.
        /// </summary>
        private PhantomSample LoadGoldfishSample(string name)
        {
            PhantomSample sample = new PhantomSample();
            sample.LoadSound(bundle, name);
            return sample;
        }

        /// <summary>
        /// Bubbles fall from the arrow at pPoint: the drop plays once and fades away.
        /// </summary>
        private void AnimateDropBubbles(float fTime, PhantomPoint pPoint)
        {
            // The sprite is placed and rewound to tile 0 before anything is queued, so each call
            // replays the drop from its first frame at the new point.
            pSprite_DropBubbles.SetMidPosition(pPoint);
            pSprite_DropBubbles.SetCurrentTile(0);
            pSprite_DropBubbles.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_DropBubbles.QueueTileMapAnimation(fTime, 0, GOLDFISH_DROP_BUBBLES_LAST_TILE, 16f);
            pSprite_DropBubbles.QueuePlaySound(fTime, pSample_GoldFishBubbleRise);
            // Tiles 0 to 15 are 16 frames at 16 fps, so 1000 * 16 / 16 = 1000 ms. The fade out is
            // therefore queued for fTime + 1000, as the last frame ends.
            float dropTime = 1000f * (GOLDFISH_DROP_BUBBLES_LAST_TILE + 1) / 16f;
            pSprite_DropBubbles.QueueFade(fTime + dropTime, 1f, 0f, 0f);
        }

        /// <summary>
        /// The bowl, its ripple and the table leave to the left and down, over the
        /// GOLDFISH_BOWL_SLIDE_TIME that the bonus states wait for.
        /// </summary>
        private void MoveFishBowlOffScreen(float fTime)
        {
            // Each move starts from the sprite's position at the time of this call, so a bowl
            // already moved elsewhere still slides from where it stands.
            psBowl.QueueMove(fTime, psBowl.GetMidPosition(), BowlLeft, GOLDFISH_BOWL_SLIDE_TIME);
            psBowl.QueuePlaySound(fTime, pSample_BowlSlideOut);
            psRipple.QueueMove(fTime, psRipple.GetMidPosition(), RippleLeft, GOLDFISH_BOWL_SLIDE_TIME);
            psTable.QueueMove(fTime, psTable.GetMidPosition(), TableDown, GOLDFISH_BOWL_SLIDE_TIME);
            // Records the end places in the shared bowlPosition and tablePosition fields when the
            // moves are queued, not when they finish.
            bowlPosition = (int)TransitionBowlDirections.LEFT;
            tablePosition = (int)TransitionTableDirections.DOWN;
        }

        ////////////////////////////////
        //////// GOLD FISH /////////////
        ////////////////////////////////

        private void InitGoldFishBonusGraphics()
        {
            // InitGoldFishBonusCoords must run first, because the enter, idle and celebration
            // sprites are placed at pPoint_GoldFish_Mid and pPoint_GoldFish_Idle.
            int screenWidth = 1280;
            int screenHeight = 720;

            pTilemap_GoldFish_Enters = new PhantomTileMap(jsonData, "GoldFishEnters_", screenWidth, screenHeight);
            pSprite_GoldFish_Enters = new PhantomSprite(pTilemap_GoldFish_Enters);
            pSprite_GoldFish_Enters.SetMidPosition(pPoint_GoldFish_Mid);
            pSprite_GoldFish_Enters.SetFadeLevel(0f);
            pTilemap_GoldFish_Idle = new PhantomTileMap(jsonData, "GoldFishIdleLoop_", screenWidth, screenHeight);
            pAnimTilemap_GoldFish_Idle = new AnimatingTileMap(pTilemap_GoldFish_Idle, pTilemap_GoldFish_Idle, 0, 0, 10, 16f);
            pSprite_GoldFish_Idle = new PhantomSprite(pAnimTilemap_GoldFish_Idle);
            pSprite_GoldFish_Idle.SetMidPosition(pPoint_GoldFish_Idle);
            pSprite_GoldFish_Idle.SetFadeLevel(0f);
            pTilemap_GoldFish_Celeb = new PhantomTileMap(jsonData, "GoldFishCeleb_", screenWidth, screenHeight);
            pSprite_GoldFish_Celeb = new PhantomSprite(pTilemap_GoldFish_Celeb);
            pSprite_GoldFish_Celeb.SetMidPosition(pPoint_GoldFish_Idle);
            pSprite_GoldFish_Celeb.SetFadeLevel(0f);
            // Text sprites start with an empty string and a hidden fade; the multiplier bubble
            // uses the large award font.
            pSprite_GoldFish_MultiBubble = new PhantomSprite(string.Empty, pFontAwardLarge);
            pSprite_GoldFish_MultiBubble.SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_MultiBubble.SetFadeLevel(0f);
            pSprite_GoldFish_WinsMultiByText = new PhantomSprite(new PhantomTexture(jsonData, "WinsMultipliedBy", screenWidth, screenHeight));
            pSprite_GoldFish_WinsMultiByText.SetMidPosition(pPoint_GoldFish_WinsMultiByOverlay);
            pSprite_GoldFish_WinsMultiByText.SetFadeLevel(0f);
            pSprite_GoldFish_Dummy = new PhantomSprite(string.Empty, pFontAwardSmall);

            pTilemap_GoldFish_PopMyBubbles = new PhantomTileMap(jsonData, "GoldBubblePop_", screenWidth, screenHeight);
            pPalette_GoldFish = new PhantomButtonPalette();
            for (int i = 0; i < 5; i++)
            {
                // Gold bubble i uses rect 20 + i, so the five bubbles read indices 20 to 24 from
                // the shared list.
                PhantomRect rect = pList_SharedBonusCoords[20 + i];
                pSprite_GoldFish_PopMyBubbles[i] = new PhantomSprite(pTilemap_GoldFish_PopMyBubbles);
                pSprite_GoldFish_PopMyBubbles[i].SetMidPosition(rect.Center());
                pSprite_GoldFish_PopMyBubbles[i].SetFadeLevel(0f);
                // The pop animation, glow, multiplier text and the coloured and grey free spin
                // texts are all stacked hidden on the same bubble centre. Whichever layer applies
                // is revealed by fading it in.
                pSprite_GoldFish_Overlay[i] = new PhantomSprite(new PhantomTexture(jsonData, "BubbleGlowForFading", screenWidth, screenHeight));
                pSprite_GoldFish_Overlay[i].SetMidPosition(rect.Center());
                pSprite_GoldFish_Overlay[i].SetFadeLevel(0f);
                pSprite_GoldFish_MultiplierAwarded[i] = new PhantomSprite(string.Empty, pFontAwardMedium);
                pSprite_GoldFish_MultiplierAwarded[i].SetMidPosition(rect.Center());
                pSprite_GoldFish_MultiplierAwarded[i].SetFadeLevel(0f);
                pSprite_GoldFish_MyFreeSpins[i] = new PhantomSprite(string.Empty, pFontAwardMedium);
                pSprite_GoldFish_MyFreeSpins[i].SetMidPosition(rect.Center());
                pSprite_GoldFish_MyFreeSpins[i].SetFadeLevel(0f);
                pSprite_GoldFish_MyFreeSpinsGrey[i] = new PhantomSprite(string.Empty, pFontAwardMediumGray);
                pSprite_GoldFish_MyFreeSpinsGrey[i].SetMidPosition(rect.Center());
                pSprite_GoldFish_MyFreeSpinsGrey[i].SetFadeLevel(0f);
                // The button covers the same rect as its bubble, passed for both of its rect
                // arguments.
                pButtons_Gold_Pickem[i] = new PhantomButton(rect, rect);
                pPalette_GoldFish.AddButton(pButtons_Gold_Pickem[i]);
            }
            // The palette starts inactive and hidden, so the bubbles take no clicks until
            // something sets it active again.
            pPalette_GoldFish.SetActive(false);
            pPalette_GoldFish.SetVisible(false);
        }

        ////////////////////////////////
        //////// GREEN FISH ////////////
        ////////////////////////////////

        private void InitGreenFishBonusGraphics()
        {
            // These setup calls run first so that the green textures and tile maps read by the
            // sprites below exist.
            InitGreenFishBonusTextures();
            InitGreenFishBonusTileMaps();
            InitGreenFishBonusAnimatingTileMaps();

            pSpr_GreenFishEnters = new PhantomSprite(pTileMap_GreenFishEnters);
            pSpr_GreenFishEnters.SetMidPosition(pPoint_GreenFishEntersPosition);
            pSpr_GreenFishEnters.SetFadeLevel(0f);
            pSpr_GreenFishIdles = new PhantomSprite(pAnimTileMap_GreenFishIdles);
            pSpr_GreenFishIdles.SetMidPosition(pPoint_GreenFishStartIdlePosition);
            pSpr_GreenFishIdles.SetFadeLevel(0f);
            pSpr_GreenFishBonusCreditsAwarded = new PhantomSprite(pTileMap_GreenFishBonusCreditsAwarded);
            // The credits animation and credits font use shared rects 6 and 7, and the font text
            // is kept within the width of rect 7.
            pSpr_GreenFishBonusCreditsAwarded.SetMidPosition(pList_SharedBonusCoords[6].Center());
            pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0f);
            pSpr_GreenFishBonusCreditsFont = new PhantomSprite(string.Empty, pFontBowlDigits);
            pSpr_GreenFishBonusCreditsFont.SetMidPosition(pList_SharedBonusCoords[7].Center());
            pSpr_GreenFishBonusCreditsFont.SetDrawWithinWidth(pList_SharedBonusCoords[7].w);
            pSpr_GreenFishBonusCreditsFont.SetFadeLevel(0f);
            // The award-all sprites get no position here, only a hidden fade.
            pSpr_GreenFishAwardAll = new PhantomSprite(pTexture_AwardAll);
            pSpr_GreenFishAwardAll.SetFadeLevel(0f);
            pSpr_GreenFishAwardAllGray = new PhantomSprite(pTexture_AwardAllGray);
            pSpr_GreenFishAwardAllGray.SetFadeLevel(0f);

            pPalette_GreenFishGame = new PhantomButtonPalette();
            for (int i = 0; i < NUM_OF_GREEN_FISH_BUTTONS; i++)
            {
                // Green bubble i uses rect 8 + i. On the 3 by 3 grid, bubble 4 is the middle one
                // at x 0.38 + 0.12 = 0.5 and y 0.3 + 0.15 = 0.45 before the offset.
                PhantomRect rect = pList_SharedBonusCoords[8 + i];
                pSpr_GreenFishBubblePop[i] = new PhantomSprite(pTileMap_GreenFishBubblePop);
                pSpr_GreenFishBubblePop[i].SetMidPosition(rect.Center());
                pSpr_GreenFishBubblePop[i].SetFadeLevel(0f);
                pSpr_GreenFishAwardFont[i] = new PhantomSprite(string.Empty, pFontAwardMedium);
                pSpr_GreenFishAwardFont[i].SetMidPosition(rect.Center());
                pSpr_GreenFishAwardFont[i].SetDrawWithinWidth(rect.w);
                pSpr_GreenFishAwardFont[i].SetFadeLevel(0f);
                pSpr_GreenFishAwardFontGray[i] = new PhantomSprite(string.Empty, pFontAwardMediumGray);
                pSpr_GreenFishAwardFontGray[i].SetMidPosition(rect.Center());
                pSpr_GreenFishAwardFontGray[i].SetDrawWithinWidth(rect.w);
                pSpr_GreenFishAwardFontGray[i].SetFadeLevel(0f);
                pButton_GreenFishButton[i] = new PhantomButton(rect, rect);
                // Every green button shares one handler, HandleGreenFishPick, so the handler has
                // to find the clicked button itself.
                pButton_GreenFishButton[i].buttonEventHandler = this.HandleGreenFishPick;
                pPalette_GreenFishGame.AddButton(pButton_GreenFishButton[i]);
            }
            // HandleGreenFishPick opens the palette only in the pick state.
            pPalette_GreenFishGame.SetActive(false);
            pPalette_GreenFishGame.SetVisible(false);
        }

        ////////////////////////////////
        //////// RED FISH //////////////
        ////////////////////////////////

        private void InitRedFishBonusGraphics()
        {
            int screenWidth = 1280;
            int screenHeight = 720;
            // The red round uses its own redFishYPixelOffset, not the mobile offset used by the
            // shared rects.
            float yOff = redFishYPixelOffset / 720f;

            pTilemapKissHeart = new PhantomTileMap(jsonData, "KissHeart_", screenWidth, screenHeight);
            pSprKissHeart = new PhantomSprite(pTilemapKissHeart);
            pSprKissHeart.SetFadeLevel(0f);
            for (int i = 0; i < 2; i++)
            {
                // Builds the names RedFishIdle1_ and RedFishIdle2_. The two red fish stand at x
                // 0.3 and 0.7.
                pTilemapRedFishIdle[i] = new PhantomTileMap(jsonData, "RedFishIdle" + (i + 1) + "_", screenWidth, screenHeight);
                pAnimRedFishIdle[i] = new AnimatingTileMap(pTilemapRedFishIdle[i], pTilemapRedFishIdle[i], 0, 0, 10, 16f);
                pSprRedFish[i] = new PhantomSprite(pAnimRedFishIdle[i]);
                pSprRedFish[i].SetMidPositionXY(0.3f + i * 0.4f, 0.5f + yOff);
                pSprRedFish[i].SetFadeLevel(0f);
            }
            // Each guest fish gets a kiss sprite and an idle sprite, both centred at x 0.5 at the
            // red round's height. The helpers hand their tile maps back through out parameters so
            // the fields still hold them.
            pSprBlueFish = NewRedFishGuest("BlueFishKiss_", out pTilemapBlueFishKiss, 0.5f + yOff);
            pSprBlueFishIdle = NewRedFishGuestIdle("BlueFishIdle_", out pTilemapBlueFishIdle, out pAnimBlueFishIdle, 0.5f + yOff);
            pSprGoldFish = NewRedFishGuest("GoldFishKiss_", out pTilemapGoldFishKiss, 0.5f + yOff);
            pSprGoldFishIdle = NewRedFishGuestIdle("GoldFishIdle_", out pTilemapGoldFishIdle, out pAnimGoldFishIdle, 0.5f + yOff);
            pSprGreenFish = NewRedFishGuest("GreenFishKiss_", out pTilemapGreenFishKiss, 0.5f + yOff);
            pSprGreenFishIdle = NewRedFishGuestIdle("GreenFishIdle_", out pTilemapGreenFishIdle, out pAnimGreenFishIdle, 0.5f + yOff);
            pSprPurpleFish = NewRedFishGuest("PurpleFishKiss_", out pTilemapPurpleFishKiss, 0.5f + yOff);
            pSprPurpleFishIdle = NewRedFishGuestIdle("PurpleFishIdle_", out pTilemapPurpleFishIdle, out pAnimPurpleFishIdle, 0.5f + yOff);
            // The chest, pearl and castle tile maps are loaded here with no sprites built on them.
            pTilemapTreasureChest = new PhantomTileMap(jsonData, "TreasureChest_", screenWidth, screenHeight);
            pTilemapPearl = new PhantomTileMap(jsonData, "Pearl_", screenWidth, screenHeight);
            pTilemapCastle = new PhantomTileMap(jsonData, "Castle_", screenWidth, screenHeight);
            pTilemapRedBubblePop = new PhantomTileMap(jsonData, "RedBubblePop_", screenWidth, screenHeight);

            pSprSecondScreenBackground = new PhantomSprite(new PhantomTexture(jsonData, "RedFishBackground", screenWidth, screenHeight));
            pSprSecondScreenBackground.SetMidPositionXY(0.5f, 0.5f);
            pSprSecondScreenBackground.SetFadeLevel(0f);
            pSprRedFishFont = new PhantomSprite(string.Empty, pFontRedFish);
            // The red prize text uses shared rect 38, which is RedFish2ndScreenAwardRect when the
            // green grid has nine rects.
            pSprRedFishFont.SetMidPosition(pList_SharedBonusCoords[38].Center());
            pSprRedFishFont.SetFadeLevel(0f);
            pSprRedTimer = new PhantomSprite(string.Empty, pFontCreditMeter);
            // The accumulator is built on pSprRedFishFont, the sprite placed just above.
            pRedFishCreditAccumulator = new CreditAccumulator(pSprRedFishFont);

            pPalette_RedFishGame = new PhantomButtonPalette();
            // One RedBubble texture is loaded once and shared by all three button image sprites.
            PhantomTexture buttonImage = new PhantomTexture(jsonData, "RedBubble", screenWidth, screenHeight);
            for (int i = 0; i < 3; i++)
            {
                // Red bubble i uses rect 34 + i.
                PhantomRect rect = pList_SharedBonusCoords[34 + i];
                pSprRedFishButtonImage[i] = new PhantomSprite(buttonImage);
                pSprRedFishButtonImage[i].SetMidPosition(rect.Center());
                pSprRedFishButtonImage[i].SetFadeLevel(0f);
                pSprRedFishBubblePop[i] = new PhantomSprite(pTilemapRedBubblePop);
                pSprRedFishBubblePop[i].SetMidPosition(rect.Center());
                pSprRedFishBubblePop[i].SetFadeLevel(0f);
                pSprRedFishAwardFont[i] = new PhantomSprite(string.Empty, pFontAwardMedium);
                pSprRedFishAwardFont[i].SetMidPosition(rect.Center());
                pSprRedFishAwardFont[i].SetFadeLevel(0f);
                pSprRedFishAwardFontGray[i] = new PhantomSprite(string.Empty, pFontAwardMediumGray);
                pSprRedFishAwardFontGray[i].SetMidPosition(rect.Center());
                pSprRedFishAwardFontGray[i].SetFadeLevel(0f);
                pButton_RedFishButton[i] = new PhantomButton(rect, rect);
                pPalette_RedFishGame.AddButton(pButton_RedFishButton[i]);
            }
            pPalette_RedFishGame.SetActive(false);
            pPalette_RedFishGame.SetVisible(false);
        }

        private PhantomSprite NewRedFishGuest(string tileMapName, out PhantomTileMap tileMap, float y)
        {
            // Loads the tile map at 1280 by 720 and returns it through tileMap. The sprite built
            // on it is placed at x 0.5 at height y and hidden.
            tileMap = new PhantomTileMap(jsonData, tileMapName, 1280, 720);
            PhantomSprite sprite = new PhantomSprite(tileMap);
            sprite.SetMidPositionXY(0.5f, y);
            sprite.SetFadeLevel(0f);
            return sprite;
        }

        private PhantomSprite NewRedFishGuestIdle(string tileMapName, out PhantomTileMap tileMap, out AnimatingTileMap anim, float y)
        {
            tileMap = new PhantomTileMap(jsonData, tileMapName, 1280, 720);
            // Works like NewRedFishGuest, but wraps the tile map in an AnimatingTileMap with the
            // same arguments as the red fish idles. Both the tile map and the animation are
            // returned through the out parameters.
            anim = new AnimatingTileMap(tileMap, tileMap, 0, 0, 10, 16f);
            PhantomSprite sprite = new PhantomSprite(anim);
            sprite.SetMidPositionXY(0.5f, y);
            sprite.SetFadeLevel(0f);
            return sprite;
        }

        ////////////////////////////////
        //////// PURPLE FISH ///////////
        ////////////////////////////////

        /// <summary>
        /// The fish blows three digits of one drawn value, iPurpleWin, which pays that many times
        /// the line bet. Number 0 lands on the middle digit (coord 26: tens), number 1 on the first
        /// (hundreds) and number 2 on the last (units), as pPoint_NumEnd orders them.
        /// </summary>
        private void InitializeAndMoveFirstPurpleNum()
        {
            // One time base is read here and shared by the blow animation, the first number's fade
            // and InitializeAndMovePurpleNum, so these stay in step.
            float curTime = PhantomUtil.PhantomGetTimeMS();
            // The value is drawn first because all three digits and the win come from it. A value
            // of 345 gives the tens digit 4 to number 0, the hundreds digit 3 to number 1 and the
            // units digit 5 to number 2.
            iPurpleWin = mathModel.GetPurpleFishBonusValue(true);
            // The win is set here, not added to: with iPurpleWin 345 and a line bet of 5, the
            // bonus win is 1725.
            m_i64BonusWinAmount = iPurpleWin * m_iBetPerLine;
            InitializeAndMovePurpleNum(0, (iPurpleWin / 10) % 10, curTime);
            m_iPurpleBonusSubGameState = 4;
            pSpr_PurpleFishEnters.SetFadeLevel(0f);
            pSpr_PurpleFishNumberBlow.SetFadeLevel(1f);
            pSpr_PurpleFishNumberBlow.SetCurrentTile(0);
            // Tiles 0 to 52 are 53 frames at 12 fps, about 4.4 s of blowing.
            pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(curTime, 0, 52, 12.0f);
            // From here on, curTime is 750 ms after the start. The first number fades in over 50
            // ms with its appear sound and cymbal roll, 1300 ms before its move begins.
            curTime += 750.0f;
            pSpr_PurpleFishNum[0].QueueFade(curTime, 0.0f, 1.0f, 50.0f);
            pSpr_PurpleFishNum[0].QueuePlaySound(curTime, pSample_PurpleFishBubbleAppear[0]);
            pSpr_PurpleFishNum[0].QueuePlaySound(curTime, pSample_CymRoll);
            // Keeps the moment the first number appears.
            fPurpleNumYScaleTime[0] = curTime;
        }

        private void InitializeAndMoveSecondPurpleNum()
        {
            // Timed from the current time, not from the blow start, so this number's move begins
            // 2050 ms after this call. It takes the hundreds digit, 3 of 345.
            InitializeAndMovePurpleNum(1, (iPurpleWin / 100) % 10, PhantomUtil.PhantomGetTimeMS());
        }

        private void InitializeAndMoveThirdPurpleNum()
        {
            // Takes the units digit, 5 of 345, again timed from this call.
            InitializeAndMovePurpleNum(2, iPurpleWin % 10, PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// The number appears at the fish's mouth 750 ms into the blow and grows there for 1300
        /// ms; then it floats by pPoint_PurpleFishSecondPoint to its digit place. The dummy sprite
        /// carries the same path and a fade of 1, which UpdatePurpleFishBonus reads as the Y scale.
        /// </summary>
        private void InitializeAndMovePurpleNum(int index, int digit, float curTime)
        {
            // The move starts 750 + 1300 = 2050 ms after curTime. The two 500 ms legs bring the
            // number to pPoint_NumEnd[index] at curTime + 3050.
            float moveStart = curTime + 750.0f + 1300.0f;
            pSpr_PurpleFishNum[index].SetText(digit.ToString());
            // The number is reset to hidden, to scale 0.1 and to the start point, so a reused
            // sprite starts from the same place, scale and fade each time.
            pSpr_PurpleFishNum[index].SetFadeLevel(0.0f);
            pSpr_PurpleFishNum[index].SetScale(0.1f);
            pSpr_PurpleFishNum[index].SetMidPosition(pPoint_PurpleFishNumStart);
            pSpr_PurpleFishNum[index].QueueMove(moveStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500.0f);
            pSpr_PurpleFishNum[index].QueueMove(moveStart + 500.0f, pPoint_PurpleFishSecondPoint, pPoint_NumEnd[index], 500.0f);
            // The dummy repeats both moves at the same times, so it stays on the number's position
            // throughout.
            pSpr_PurpleFishDummyNumber[index].SetFadeLevel(1.0f);
            pSpr_PurpleFishDummyNumber[index].SetMidPosition(pPoint_PurpleFishNumStart);
            pSpr_PurpleFishDummyNumber[index].QueueMove(moveStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500.0f);
            pSpr_PurpleFishDummyNumber[index].QueueMove(moveStart + 500.0f, pPoint_PurpleFishSecondPoint, pPoint_NumEnd[index], 500.0f);
        }

        ////////////////////////////////
        //////// FISH FOOD /////////////
        ////////////////////////////////

        /// <summary>
        /// A food of the 25 is opened: it shows its character, adds one to that character's
        /// count and lights the next side bar icon. A fish pays its food value times the line bet
        /// at its third food and again at its fourth (the 1x and 2x columns); the fourth turtle
        /// leads to the turtle pick.
        /// </summary>
        public void HandleFishFoodPick(ButtonEvent e)
        {
            // Clicks outside the wait-for-pick state are dropped, including any that arrive after
            // the fourth turtle moves the state on.
            if (m_eFishFoodState != FishFoodStates.FF_Wait_For_FF_Pick)
                return;
            float now = PhantomUtil.PhantomGetTimeMS();
            // Scans the buttons for the one that was clicked.
            for (int i = 0; i < pButtonsFishFoodPicks.Length; i++)
            {
                if (!pButtonsFishFoodPicks[i].WasClicked())
                    continue;
                // Disabling the button stops the same food from being opened twice.
                pButtonsFishFoodPicks[i].SetEnabled(false);
                // The character behind food i comes from mathModel and indexes
                // iNumberOfPrizesPicked. Because of the post-increment, picked is the count before
                // this pick.
                int character = mathModel.GetFishFoodPickAt(i);
                int picked = iNumberOfPrizesPicked[character]++;
                pSprPickemAnimations[i].SetCurrentTile(0);
                pSprPickemAnimations[i].SetFadeLevel(1.0f);
                pSprPickemAnimations[i].QueueTileMapAnimation(now, 0, GOLDFISH_DROP_BUBBLES_LAST_TILE, 16.0f);
                // Only picks 0 to 3 light a side bar icon. A fifth food of the same character
                // changes only the count.
                if (picked < 4)
                    pSprPickedPrizeHighlights[character, picked].QueueFade(now, 0.0f, 1.0f, 250.0f);
                // The sound is chosen from the new count, which is 1 for the first food.
                PlayPickSound(character, picked + 1, now);
                if (character == (int)GoldfishMathClass.FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Turtle)
                {
                    // Only the fourth turtle, when picked is 3, prepares the turtle prizes and
                    // starts the move to the turtle pick. Other turtles pay nothing.
                    if (picked + 1 == 4)
                    {
                        mathModel.InitTurtlePickPrizes(false);
                        m_eFishFoodState = FishFoodStates.FF_Trans_To_Turtle;
                    }
                }
                else if (picked + 1 == 3 || picked + 1 == 4)
                {
                    // A fish pays on its third and fourth food. With a food value of 10 and a line
                    // bet of 5, each pays 50, 100 in all; a fifth food pays nothing.
                    long prize = mathModel.GetFishFoodValueFor(character) * m_iBetPerLine;
                    m_i64BonusWinAmount += prize;
                    // The prize is added to the bonus total at once, while the accumulator counts
                    // it up on screen over 500 ms.
                    pCredAccPickemWinnings.Add(prize, 500.0f, now);
                    // picked - 2 maps the third food (picked 2) to column 0, the 1x mark, and the
                    // fourth food (picked 3) to column 1, the 2x mark.
                    pSpr1xOr2x[character, picked - 2].QueueFade(now, 0.0f, 1.0f, 250.0f);
                }
                break;
            }
        }

        /// <summary>
        /// One of three turtles is picked: its prize times the line bet is won and the other two
        /// show theirs in grey.
        /// </summary>
        public void HandleTurtlePick(ButtonEvent e)
        {
            // Only one turtle can be taken, because the state leaves the wait state below and
            // later clicks stop here.
            if (m_eFishFoodState != FishFoodStates.FF_Wait_For_Turtle_Pick)
                return;
            float now = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < pButtonsTurtlePicks.Length; i++)
            {
                if (!pButtonsTurtlePicks[i].WasClicked())
                    continue;
                // Every turtle is disabled and its prize shown, so the two turtles not taken
                // reveal what they held, greyed out.
                for (int j = 0; j < pButtonsTurtlePicks.Length; j++)
                {
                    pButtonsTurtlePicks[j].SetEnabled(false);
                    // Each prize is the math model's value for that turtle times the line bet,
                    // formatted with the current denomination and cash setting.
                    long value = mathModel.GetTurtlePickValueFor(j) * m_iBetPerLine;
                    pSprTurtlePrizeTexts[j].SetText(PhantomSlotUtil.GetCreditsString(value, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                    pSprTurtlePrizeTexts[j].QueueFade(now, 0.0f, 1.0f, 250.0f);
                    if (j != i)
                        pSprGrayTurtles[j].QueueFade(now, 0.0f, 1.0f, 250.0f);
                }
                // The prize of the turtle taken is added to the bonus total and counted up over
                // 500 ms. For example, a value of 20 with a line bet of 5 adds 100.
                long prize = mathModel.GetTurtlePickValueFor(i) * m_iBetPerLine;
                m_i64BonusWinAmount += prize;
                pCredAccPickemWinnings.Add(prize, 500.0f, now);
                pSprPickemSpinTurtles[i].SetFadeLevel(1.0f);
                pSprPickemSpinTurtles[i].QueueStartAnimation(now);
                pSprPickemSpinTurtles[i].QueuePlaySound(now, pSampleTurtleSpin);
                // Setting FF_Trans_Out ends the pick, and the break then skips any other clicked
                // turtle.
                m_eFishFoodState = FishFoodStates.FF_Trans_Out;
                break;
            }
        }

        ////////////////////////////////
        //////// CHEATS ////////////////
        ////////////////////////////////

        /// <summary>
        /// One button per GOLDFISH_TEST id down the right edge; a press queues that bonus as
        /// iNextCheat. The buttons show only when cheating is enabled.
        /// </summary>
        private void InitCheatGraphics()
        {
            pPalette_CheatButtons = new PhantomButtonPalette();
            for (int i = 0; i < GOLDFISH_TEST_COUNT; i++)
            {
                // The buttons stack downward at x 0.96, 0.07 apart starting from y 0.2, so button
                // 5 sits at y 0.55.
                PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(0.96f, 0.2f + i * 0.07f, 0.06f, 0.06f);
                pCheatButtons[i] = new PhantomButton(rect, rect);
                pCheatButtons[i].buttonEventHandler = this.HandleCheatButton;
                pPalette_CheatButtons.AddButton(pCheatButtons[i]);
            }
            // Active and visible follow the same config flag, so with cheating off the buttons
            // neither draw nor take clicks.
            pPalette_CheatButtons.SetActive(PhantomGame.CONFIG_IsCheatingEnabled);
            pPalette_CheatButtons.SetVisible(PhantomGame.CONFIG_IsCheatingEnabled);
        }

        private void HandleCheatButton(ButtonEvent e)
        {
            // Every button is checked with no break. If several report a click, each one is
            // flagged in bTestBonusRoundPayouts and the highest index ends up in iNextCheat.
            for (int i = 0; i < GOLDFISH_TEST_COUNT; i++)
            {
                if (pCheatButtons[i].WasClicked())
                {
                    iNextCheat = i;
                    bTestBonusRoundPayouts[i] = true;
                }
            }
        }
    }
}
