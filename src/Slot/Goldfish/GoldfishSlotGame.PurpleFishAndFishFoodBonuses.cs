/*
 * Runs the purple fish bonus presentation and builds the graphics for the fish food pick bonus.
 * UpdatePurpleFishBonus is a small state machine on m_iPurpleBonusSubGameState (0, 4, 5, 6, 7).
 * Each step waits for one sprite's queued actions to finish, then queues the next batch of timed
 * fades, tile map animations, moves and sounds. The last step writes the win onto the newest bonus
 * stack entry and sets the state back to 0. RenderPurpleFishBonus updates and draws the same
 * sprites every frame, and that is what moves their queues forward. The Init methods depend on
 * their call order because each builds sprites from textures, tile maps and coordinates made
 * before it.
 */
using System;
using UnityEngine;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Goldfish {
    public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame {

        public void UpdatePurpleFishBonus() {
            // curTime starts at the current clock, and each branch pushes it forward to schedule
            // later steps, so every Queue call below is keyed to an absolute time in milliseconds.
            float curTime = PhantomUtil.PhantomGetTimeMS();

            //reposition these every frame out of convenience since some readjust positions during play, etc.
            pSpr_PurpleCreditsAnim.SetMidPosition(psBowl.GetMidPosition().x - 0.0390625f, pList_SharedBonusCoords[32].Center().y);
            // X follows the bowl's current midpoint while Y stays on fixed spots, so these three
            // stay with the bowl as it moves, including during MoveFishBowlOffScreen.
            pSpr_PurpleFishTallyLoop.SetMidPosition(psBowl.GetMidPosition().x, pPoint_PurpleFishLanding.y);
            pSpr_PurpleTallyText.SetMidPosition(psBowl.GetMidPosition().x - 0.0390625f, pList_SharedBonusCoords[31].Center().y);

            // State 0 starts the first number once the entering fish has played out, but this
            // branch does not change the state itself. The checks are separate ifs, so a branch
            // that sets the next state is followed in the same call by that state's check, which
            // fires only if its ActionsComplete condition already holds.
            if (m_iPurpleBonusSubGameState == 0 && pSpr_PurpleFishEnters.ActionsComplete()) {
                InitializeAndMoveFirstPurpleNum();
            }
            // Second number: blow frames 0 to 52 start at once at 12.0, then number 1 fades in and
            // plays its two sounds 750 ms later.
            if (m_iPurpleBonusSubGameState == 4 && pSpr_PurpleFishNumberBlow.ActionsComplete()) { //complete with the fish finishing the blowing up animation; move this animation off screen and the bowl out
                InitializeAndMoveSecondPurpleNum();
                m_iPurpleBonusSubGameState = 5;
                pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(curTime, 0, 52, 12.0f);
                curTime += 750.0f;
                pSpr_PurpleFishNum[1].QueueFade(curTime, 0.0f, 1.0f, 50.0f);
                pSpr_PurpleFishNum[1].QueuePlaySound(curTime, pSample_PurpleFishBubbleAppear[1]);
                pSpr_PurpleFishNum[1].QueuePlaySound(curTime, pSample_CymRoll);
                // Stores when number 1 starts to appear. The scale ramp near the end of this
                // method measures from this time, so the ramp lines up with the fade-in and not
                // with the moment of queueing.
                fPurpleNumYScaleTime[1] = curTime;
            }
            if (m_iPurpleBonusSubGameState == 5 && pSpr_PurpleFishNumberBlow.ActionsComplete()) { //complete with the fish finishing the blowing up animation; move this animation off screen and the bowl out
                InitializeAndMoveThirdPurpleNum();
                m_iPurpleBonusSubGameState = 6;
                // The third blow is split into two segments: frames 0 to 34 now, and frames 35 to
                // 52 starting 13000/3 ms (about 4333 ms) later. Both are keyed to curTime before
                // the 750 ms is added.
                pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(curTime, 0, 34, 12.0f);
                pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(curTime + (13000.0f/3.0f), 35, 52, 12.0f);
                curTime += 750.0f;
                pSpr_PurpleFishNum[2].QueueFade(curTime, 0.0f, 1.0f, 50.0f);
                pSpr_PurpleFishNum[2].QueuePlaySound(curTime, pSample_PurpleFishBubbleAppear[2]);
                pSpr_PurpleFishNum[2].QueuePlaySound(curTime, pSample_CymRoll);
                fPurpleNumYScaleTime[2] = curTime;
            }
            // This waits on number 2, whose fade is the last action the previous step queued.
            // Timeline from entry time T: at T+1698 the bowl and numbers fade out and the to-tally
            // animation starts; at T+3531 the loop and credit animation take over; at T+4031 the
            // tally text fades in; at T+6281 the bowl leaves; at T+7219 everything slides left and
            // hides.
            if (m_iPurpleBonusSubGameState == 6 && pSpr_PurpleFishNum[2].ActionsComplete()) { //beginning the bowl days; begin the credit reveal
                // Rewinds the credit tile map to its first frame, so the frames 0 to 10 queued
                // below start from the beginning on every bonus.
                pSpr_PurpleCreditsAnim.SetCurrentTile(0);
                pSpr_PurpleCreditsAnim.SetMidPosition(pList_SharedBonusCoords[30].Center());
                pSpr_PurpleFishTallyLoop.SetMidPosition(pPoint_PurpleFishLanding);
                pSpr_PurpleTallyText.SetMidPosition(pList_SharedBonusCoords[31].Center());
                curTime += 1698.0f;
                pSpr_PurpleTallyText.QueueFade(curTime, 0.0f, 250.0f);
                pSpr_PurpleMultipliesLineBet.QueueFade(curTime, 0.0f, 1.0f, 250.0f); //reveal a X Line Bet
                for (int i = 0; i < 3; i++)
                    pSpr_PurpleFishNum[i].QueueFade(curTime, 1.0f, 0.0f, 250.0f); //right as the points section goes away, make the overlay numbers disappear too
                pSpr_PurpleFishNumberBlow.QueueFade(curTime, 1.0f, 0.0f, 50.0f); //bowl leaves
                pSpr_PurpleFishToTally.QueueFade(curTime, 0.0f, 1.0f, 50.0f); //finish the animation that adds the bowl and the overlay numbers to the character
                pSpr_PurpleFishToTally.QueueTileMapAnimation(curTime, 0, 22, 12.0f);
                // Waits the length of the 22-frame run at 12.0 queued just above: 22 / 12 * 1000 ≈
                // 1833 ms. The hand-off to the tally loop therefore happens as the to-tally
                // animation ends.
                curTime += (22.0f / 12.0f) * 1000.0f;
                pSpr_PurpleFishToTally.QueueFade(curTime, 1.0f, 0.0f, 50.0f); //transition quickly to the tally and bowl only loop
                pSpr_PurpleFishTallyLoop.QueueFade(curTime, 0.0f, 1.0f, 50.0f);
                pSpr_PurpleFishTallyLoop.QueueStartAnimation(curTime);
                pSpr_PurpleMultipliesLineBet.QueueFade(curTime, 1.0f, 0.0f, 250.0f); //reveal a credit total
                pSpr_PurpleCreditsAnim.QueueFade(curTime, 0.0f, 1.0f, 250.0f);
                pSpr_PurpleCreditsAnim.QueueTileMapAnimation(curTime, 0, 10, 12.0f);
                pSpr_PurpleCreditsAnim.QueuePlaySound(curTime, pSample_PurpleFishCreditAwards);
                // The text is set now, while the sprite is faded out, and becomes visible only
                // with the fade queued 500 ms later. It shows m_i64BonusWinAmount as
                // GetCreditsString formats it for the current denomination and bet per line.
                pSpr_PurpleTallyText.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                curTime += 500.0f;
                pSpr_PurpleTallyText.QueueFade(curTime, 0.0f, 1.0f, 250.0f);
                pSpr_PurpleTallyText.QueuePlaySound(curTime, pSample_CymRoll);
                curTime += 2250.0f;
                MoveFishBowlOffScreen(curTime);
                curTime += 938.0f; //the precise amount of time it takes for the bowl to go off
                // GetMidPosition is read now, at queue time. The target is therefore 0.85 left of
                // where each sprite sits when state 6 is entered, not where it is when the move
                // runs. The zero-length fade hides each sprite at the same moment.
                pSpr_PurpleCreditsAnim.QueueMove(curTime, AddPoint(pSpr_PurpleCreditsAnim.GetMidPosition(), new PhantomPoint(-0.85f, 0.0f)), new PhantomPoint(0.39f, 0.5f), 50.0f);
                pSpr_PurpleCreditsAnim.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
                pSpr_PurpleFishTallyLoop.QueueMove(curTime, AddPoint(pSpr_PurpleFishTallyLoop.GetMidPosition(), new PhantomPoint(-0.85f, 0.0f)), pPoint_PurpleFishLanding, 50.0f);
                pSpr_PurpleFishTallyLoop.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
                pSpr_PurpleFishTallyLoop.QueueStopAnimation(curTime);
                pSpr_PurpleTallyText.QueueMove(curTime, AddPoint(pSpr_PurpleTallyText.GetMidPosition(), new PhantomPoint(-0.85f, 0.0f)), new PhantomPoint(0.39f, 0.38f), 50.0f);
                pSpr_PurpleTallyText.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
                // The music fade-out is queued on the tally text sprite, so it fires at the same
                // time as the last move.
                pSpr_PurpleTallyText.QueueFadeOutSound(curTime, 250.0f, pSample_PurpleFishMusic, false);
                // State 7 waits on the credit animation, whose move and fade are among the last
                // actions queued here.
                m_iPurpleBonusSubGameState = 7;
            }
            if (m_iPurpleBonusSubGameState == 7 && pSpr_PurpleCreditsAnim.ActionsComplete()) {
                // Setting the state back to 0 lets the next purple fish bonus run the sequence
                // again from the start.
                m_iPurpleBonusSubGameState = 0;
                ResetInfoTexts();
                // The win is written onto the last entry of m_CurrentBonusStack before
                // CheckPayoutStatus runs, so the payout sees the bonus amount on that line.
                // Paylines cycle only when insta spins are off.
                m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
                WinningLineInfo line = m_CurrentBonusStack.Last().line;
                CheckPayoutStatus();
                if (!bInstaSpinsEnabled) {
                    SetPaylinesToCycle(line);
                }
            }

            // curTime goes back to the real clock because the branches above moved it into the
            // future, and the scale ramps below need the time elapsed now.
            curTime = PhantomUtil.PhantomGetTimeMS();

            // Once an overlay number is more than 10% visible, SetScale grows it linearly from 0
            // to 1 over its ramp time, measured from fPurpleNumYScaleTime; for example, 650 ms
            // into a 1300 ms ramp gives 0.5. After the ramp, its Y scale follows the fade level of
            // the matching dummy sprite, which here is read only as an animated value.
            if (pSpr_PurpleFishNum[0].GetFadeLevel() > 0.1f) {
                if (curTime - fPurpleNumYScaleTime[0] > 1300.0f) {
                    pSpr_PurpleFishNum[0].SetYScale(pSpr_PurpleFishDummyNumber[0].GetFadeLevel());
                    // The Y offset is 0.1 - fade/10. A dummy fade of 1 puts the number exactly on
                    // the dummy's midpoint, 0.5 puts it 0.05 lower in y, and 0 puts it 0.1 lower.
                    pSpr_PurpleFishNum[0].SetMidPosition(new PhantomPoint(pSpr_PurpleFishDummyNumber[0].GetMidPosition().x, pSpr_PurpleFishDummyNumber[0].GetMidPosition().y - (0.1f - (pSpr_PurpleFishDummyNumber[0].GetFadeLevel() / 10.0f))));
                }
                else {
                    pSpr_PurpleFishNum[0].SetScale(Math.Min(1.0f, ((curTime - fPurpleNumYScaleTime[0]) / 1300.0f)));
                }
            }

            // Number 1 uses a 1200 ms ramp instead of 1300. It snaps to its dummy's position only
            // after its own queued actions are done and the state is 6.
            if (pSpr_PurpleFishNum[1].GetFadeLevel() > 0.1f) {
                if (curTime - fPurpleNumYScaleTime[1] > 1200.0f) {
                    pSpr_PurpleFishNum[1].SetYScale(pSpr_PurpleFishDummyNumber[1].GetFadeLevel());
                    if (pSpr_PurpleFishNum[1].ActionsComplete() && m_iPurpleBonusSubGameState == 6) {
                        pSpr_PurpleFishNum[1].SetMidPosition(new PhantomPoint(pSpr_PurpleFishDummyNumber[1].GetMidPosition().x, pSpr_PurpleFishDummyNumber[1].GetMidPosition().y - (0.1f - (pSpr_PurpleFishDummyNumber[1].GetFadeLevel() / 10.0f))));
                    }
                }
                else {
                    pSpr_PurpleFishNum[1].SetScale(Math.Min(1.0f, ((curTime - fPurpleNumYScaleTime[1]) / 1200.0f)));
                }
            }

            // Number 2 takes only its Y scale from its dummy; its position is left to its own
            // queued actions.
            if (pSpr_PurpleFishNum[2].GetFadeLevel() > 0.1f) {
                if (curTime - fPurpleNumYScaleTime[2] > 1300.0f) {
                    pSpr_PurpleFishNum[2].SetYScale(pSpr_PurpleFishDummyNumber[2].GetFadeLevel());
                }
                else {
                    pSpr_PurpleFishNum[2].SetScale(Math.Min(1.0f, ((curTime - fPurpleNumYScaleTime[2]) / 1300.0f)));
                }
            }
        }
        
        /// <summary>
        /// Builds one BONUS task with ID 9 and zero triggered and transition-out times. It pays
        /// through a bonus-only payout event instead of the payout task queue, and it shows payline
        /// info. Its line is a SPECIFIC_SYMBOLS win holding the single symbol -1, and
        /// AddBonusToQueue places it in the queue passed in.
        /// </summary>
        private void AddPurpleFishBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
            BonusInformation info = new BonusInformation();
            info.eTaskType = BonusRoundTasks.BONUS;
            info.iUniqueID = 9;
            info.fTimeToShowTriggered = 0.0f;
            info.fTimeToTransitionOutOf = 0.0f;
            info.m_bUsePayoutTaskQueue = false;
            info.bNeedsToShowPaylineInfo = true;
            info.bAddBonusOnlyPayoutEvent = true;
            info.line.AddWinningSymbol(-1);
            info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(info, theQueue);
        }

        /// <summary>
        /// Initializes the global coordinates used by the SHARED BONUS information coordinate RECT LIST as well as some locals
        /// </summary>
        private void InitPurpleFishBonusCoords() {
            // mobileYPixelOffset is divided by 720, the screen height used throughout these Init
            // methods, to turn it into a normalized Y shift. That shift is added to every point
            // built here from fixed fractions.
            pPoint_PurpleFishOffScreen = new PhantomPoint(0.5f, -0.1f + GoldfishSlotGame.mobileYPixelOffset / 720.0f);
            pPoint_PurpleFishLanding = new PhantomPoint(0.5f, 0.45f + GoldfishSlotGame.mobileYPixelOffset / 720.0f);
            // The remaining points come from pList_SharedBonusCoords entries 25 to 31, so that
            // list must be filled before this runs. The end points map indices 0, 1 and 2 to
            // entries 26, 25 and 27.
            pPoint_PurpleFishTally = pList_SharedBonusCoords[31].Center();
            pPoint_PurpleFishNumStart = pList_SharedBonusCoords[28].Center();
            pPoint_NumEnd[0] = pList_SharedBonusCoords[26].Center();
            pPoint_NumEnd[1] = pList_SharedBonusCoords[25].Center();
            pPoint_NumEnd[2] = pList_SharedBonusCoords[27].Center();
            // The second point is the midpoint between the numbers' start point and (0.75, 0.65
            // plus the mobile shift).
            pPoint_PurpleFishSecondPoint = AveragePoint(pPoint_PurpleFishNumStart, new PhantomPoint(0.75f, 0.65f + GoldfishSlotGame.mobileYPixelOffset / 720.0f));
        }

        private void InitPurpleFishBonusTextures() {
            // Assets are looked up in jsonData against a 1280 by 720 reference screen size, the
            // same one every Init method here repeats.
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            pTexture_PurpleMultipliesLineBet = new PhantomTexture(jsonData, "TimesLineBet", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        private void InitPurpleFishBonusTileMaps() {
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            pTilemap_PurpleFishEnters = new PhantomTileMap(jsonData, "PurpleFishEnters_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemap_PurpleFishNumberBlow = new PhantomTileMap(jsonData, "PurpleFishNumberBlow_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemap_PurpleFishToTally = new PhantomTileMap(jsonData, "PurpleFishToTally_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemap_PurpleFishTallyLoop = new PhantomTileMap(jsonData, "PurpleFishTallyLoop_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemap_PurpleCreditsTally = new PhantomTileMap(jsonData, "BonusCredits_", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        private void InitPurpleFishBonusAnimatingTileMaps() {
            // The tally loop sprite is built from this animating wrapper instead of the raw tile
            // map. It is the sprite that state 6 starts and stops with QueueStartAnimation and
            // QueueStopAnimation.
            pAnimTileMap_PurplefishTallyLoop = new AnimatingTileMap(pTilemap_PurpleFishTallyLoop, pTilemap_PurpleFishTallyLoop, 0, 0, 10, 16.0f);
        }

        private void InitPurpleFishBonusSprites() {
            pSpr_PurpleFishEnters = new PhantomSprite(pTilemap_PurpleFishEnters);
            // Only the entering fish starts fully visible, parked at the off-screen point. The
            // other tile map animations start hidden on the landing point.
            pSpr_PurpleFishEnters.SetMidPosition(pPoint_PurpleFishOffScreen);
            pSpr_PurpleFishEnters.SetFadeLevel(1.0f);
            pSpr_PurpleFishNumberBlow = new PhantomSprite(pTilemap_PurpleFishNumberBlow);
            pSpr_PurpleFishNumberBlow.SetMidPosition(pPoint_PurpleFishLanding);
            pSpr_PurpleFishNumberBlow.SetFadeLevel(0.0f);
            pSpr_PurpleFishToTally = new PhantomSprite(pTilemap_PurpleFishToTally);
            pSpr_PurpleFishToTally.SetMidPosition(pPoint_PurpleFishLanding);
            pSpr_PurpleFishToTally.SetFadeLevel(0.0f);
            pSpr_PurpleFishTallyLoop = new PhantomSprite(pAnimTileMap_PurplefishTallyLoop);
            pSpr_PurpleFishTallyLoop.SetMidPosition(pPoint_PurpleFishLanding);
            pSpr_PurpleFishTallyLoop.SetFadeLevel(0.0f);
            for (int i = 0; i < 3; i++) {
                // The numbers start invisible at 0.1 scale on the start point. The dummy sprites
                // get no position or fade here; UpdatePurpleFishBonus reads only their fade level
                // and midpoint.
                pSpr_PurpleFishNum[i] = new PhantomSprite(String.Empty, pFontPurpleFish);
                pSpr_PurpleFishNum[i].SetMidPosition(pPoint_PurpleFishNumStart);
                pSpr_PurpleFishNum[i].SetFadeLevel(0.0f);
                pSpr_PurpleFishNum[i].SetScale(0.1f);
                pSpr_PurpleFishDummyNumber[i] = new PhantomSprite(String.Empty, pFontLargeTallyNumbers);
            }
            pSpr_PurpleTallyText = new PhantomSprite(String.Empty, pFontBowlDigits);
            pSpr_PurpleTallyText.SetFadeLevel(0.0f);
            pSpr_PurpleTallyText.SetMidPosition(pList_SharedBonusCoords[31].Center());
            // The tally text is clipped to the width of shared rect 30, the same rect the credit
            // animation is centered on in state 6.
            pSpr_PurpleTallyText.SetDrawWithinWidth(pList_SharedBonusCoords[30].w);
            pSpr_PurpleMultipliesLineBet = new PhantomSprite(pTexture_PurpleMultipliesLineBet);
            pSpr_PurpleMultipliesLineBet.SetFadeLevel(0.0f);
            pSpr_PurpleMultipliesLineBet.SetMidPosition(pList_SharedBonusCoords[29].Center());
            pSpr_PurpleCreditsAnim = new PhantomSprite(pTilemap_PurpleCreditsTally);
            pSpr_PurpleCreditsAnim.SetFadeLevel(0.0f);
            pSpr_PurpleCreditsAnim.SetMidPosition(pList_SharedBonusCoords[32].Center());
            // The credits animation is drawn at 0.85 scale. UpdatePurpleFishBonus overwrites its
            // position every frame.
            pSpr_PurpleCreditsAnim.SetScale(0.85f);
        }

        /// <summary>
        /// Textures and tile maps must exist before the animating tile map that wraps them and
        /// before the sprites built on both, hence this order.
        /// </summary>
        private void InitPurpleFishBonusGraphics() {
            InitPurpleFishBonusTextures();
            InitPurpleFishBonusTileMaps();
            InitPurpleFishBonusAnimatingTileMaps();
            InitPurpleFishBonusSprites();
        }

        /// <summary>
        /// Each sprite's Update advances its queued actions before Draw, so the queues filled in
        /// UpdatePurpleFishBonus move forward only while this runs. The order of the Draw calls
        /// decides which sprite is painted over which.
        /// </summary>
        public void RenderPurpleFishBonus() {
            pSpr_PurpleFishEnters.Update();
            pSpr_PurpleFishEnters.Draw();
            for (int i = 0; i < 3; i++) {
                pSpr_PurpleFishNum[i].Update();
                pSpr_PurpleFishNum[i].Draw();
                // Dummies are updated but never drawn. Their queued fades still advance, so they
                // can drive the overlay numbers' Y scale and offset.
                pSpr_PurpleFishDummyNumber[i].Update();
            }
            pSpr_PurpleFishNumberBlow.Update();
            pSpr_PurpleFishNumberBlow.Draw();
            pSpr_PurpleFishTallyLoop.Update();
            pSpr_PurpleFishTallyLoop.Draw();
            pSpr_PurpleFishToTally.Update();
            pSpr_PurpleFishToTally.Draw();
            pSpr_PurpleCreditsAnim.Update();
            pSpr_PurpleCreditsAnim.Draw();
            pSpr_PurpleMultipliesLineBet.Update();
            pSpr_PurpleMultipliesLineBet.Draw();
            pSpr_PurpleTallyText.Update();
            pSpr_PurpleTallyText.Draw();
        }

        private void InitFishFoodBonusTextures() {
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            // Indices 0 to 5 follow the same asset key order as pTilemapPickemAnims 0 to 5.
            pTextureUnpickedFoods[0] = new PhantomTexture(jsonData, "GoldGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureUnpickedFoods[1] = new PhantomTexture(jsonData, "RedGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureUnpickedFoods[2] = new PhantomTexture(jsonData, "PurpleGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureUnpickedFoods[3] = new PhantomTexture(jsonData, "BlueGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureUnpickedFoods[4] = new PhantomTexture(jsonData, "GreenGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureUnpickedFoods[5] = new PhantomTexture(jsonData, "TurtleGray", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureFishFoodIcon = new PhantomTexture(jsonData, "FishFoodIcon", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureFishFoodShadow = new PhantomTexture(jsonData, "FishFoodIconShadow", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureCharacterHighlighter = new PhantomTexture(jsonData, "SidebarHighlight", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureFishFoodMeters[0] = new PhantomTexture(jsonData, "TotalBetMeter", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureFishFoodMeters[1] = new PhantomTexture(jsonData, "BonusWonMeter", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexturePickATurtle = new PhantomTexture(jsonData, "PickATurtleOverlay", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTextureTurtleGray = new PhantomTexture(jsonData, "TurtleGrayed", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        private void InitFishFoodBonusTileMaps() {
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            pTileMap_FishFoodBonusTriggerAnims = new PhantomTileMap(jsonData, "Scatter_", SCREEN_WIDTH, SCREEN_HEIGHT);
            // The first index picks the fish (0 to 4); the second picks the first pay animation
            // (0) or the pay-again animation (1), by asset key.
            pTilemapCharacters[0, 0] = new PhantomTileMap(jsonData, "GoldPay_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[1, 0] = new PhantomTileMap(jsonData, "RedPay_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[2, 0] = new PhantomTileMap(jsonData, "PurplePay_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[3, 0] = new PhantomTileMap(jsonData, "BluePay_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[4, 0] = new PhantomTileMap(jsonData, "GreenPay_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[0, 1] = new PhantomTileMap(jsonData, "GoldPayAgain_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[1, 1] = new PhantomTileMap(jsonData, "RedPayAgain_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[2, 1] = new PhantomTileMap(jsonData, "PurplePayAgain_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[3, 1] = new PhantomTileMap(jsonData, "BluePayAgain_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapCharacters[4, 1] = new PhantomTileMap(jsonData, "GreenPayAgain_", SCREEN_WIDTH, SCREEN_HEIGHT);
            // Each character gets an animating wrapper whose fifth argument is
            // GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED plus j, so the pay-again column passes one
            // more than the first column.
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 2; j++)
                    pAnimCharacters[i, j] = new AnimatingTileMap(pTilemapCharacters[i, j], pTilemapCharacters[i, j], 0, 0, GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED + j, 16.0f);
            pTilemapPickemAnims[0] = new PhantomTileMap(jsonData, "Gold_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapPickemAnims[1] = new PhantomTileMap(jsonData, "Red_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapPickemAnims[2] = new PhantomTileMap(jsonData, "Purple_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapPickemAnims[3] = new PhantomTileMap(jsonData, "Blue_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapPickemAnims[4] = new PhantomTileMap(jsonData, "Green_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapPickemAnims[5] = new PhantomTileMap(jsonData, "Turtle_", SCREEN_WIDTH, SCREEN_HEIGHT);
            // Index 6 is the shared animation that every pickem sprite starts with in
            // InitFishFoodBonusSprites.
            pTilemapPickemAnims[6] = new PhantomTileMap(jsonData, "Windup_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapTurtle[0] = new PhantomTileMap(jsonData, "TurtleIdleLoop_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapTurtle[1] = new PhantomTileMap(jsonData, "TurtleSpin_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapTurtle[2] = new PhantomTileMap(jsonData, "GoldTurtleIdle_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTilemapTurtle[3] = new PhantomTileMap(jsonData, "GoldTurtleSpin_", SCREEN_WIDTH, SCREEN_HEIGHT);
            // By asset key, turtles 0 and 2 are idle loops and 1 and 3 are spins. The spins use
            // the longer constructor form with extra arguments.
            pAnimTurtles[0] = new AnimatingTileMap(pTilemapTurtle[0], pTilemapTurtle[0], 0, 0, 7, 16.0f);
            pAnimTurtles[1] = new AnimatingTileMap(pTilemapTurtle[1], pTilemapTurtle[1], 0, 0, 27, 16.0f, false, 0.0f, 0, 0);
            pAnimTurtles[2] = new AnimatingTileMap(pTilemapTurtle[2], pTilemapTurtle[2], 0, 0, 7, 16.0f);
            pAnimTurtles[3] = new AnimatingTileMap(pTilemapTurtle[3], pTilemapTurtle[3], 0, 0, 27, 16.0f, false, 0.0f, 0, 0);
        }

        private void InitFishFoodBonusSprites() {
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            pSprFFSoundDummy = new PhantomSprite(String.Empty, pFontArialBoldYellow);
            int i = 0;
            for (; i < 5; i++) {
                // Five trigger animation sprites share one scatter tile map and start hidden.
                pSprBonusTriggerAnimations[i] = new PhantomSprite(pTileMap_FishFoodBonusTriggerAnims);
                pSprBonusTriggerAnimations[i].SetFadeLevel(0.0f);
            }
            pSprFishFoodParticle = new PhantomSprite(psFishFoodParticle);
            pSprFishFoodParticle.SetMidPositionXY(0.5f, 0.25f);
            pSprFishFoodBackground = new PhantomSprite(new PhantomTexture(jsonData, "FishFoodBackground", SCREEN_WIDTH, SCREEN_HEIGHT));
            pSprFishFoodBackground.SetMidPositionXY(0.5f, 57.0f / 132.0f);
            pSprFishFoodBackground.SetFadeLevel(0.0f);
            for (i = 0; i < 5; i++) {
                pSprCharacters[i] = new PhantomSprite(pAnimCharacters[i, 0]);
                pSprCharacters[i].SetMidPosition(GetFishFoodAvatarMidPos(i));
                pSprCharacters[i].SetFadeLevel(0.0f);
            }
            pSprCharacters[5] = new PhantomSprite(pTilemapTurtle[0]);
            // The loop above leaves i at 5, so the turtle takes avatar slot 5, after the five
            // fish. It is drawn at half scale from the idle tile map rather than from an animating
            // wrapper.
            pSprCharacters[5].SetMidPosition(GetFishFoodAvatarMidPos(i)); //note is we're not inside of the for loop...
            pSprCharacters[5].SetFadeLevel(0.0f);
            pSprCharacters[5].SetScale(0.5f);

            // Builds a 6 by 4 grid of pick indicators, one row per character including the turtle.
            // Every cell gets an icon, but shadows are appended in row order for only 23 cells, so
            // the shadow for cell (i, j) sits at list index i * 4 + j; for example, (2, 1) is at
            // 9.
            for (i = 0; i < 6; i++) {
                for (int j = 0; j < 4; j++) { //nested because size
                    pSprPickedPrizeHighlights[i, j] = new PhantomSprite(pTextureFishFoodIcon);
                    pSprPickedPrizeHighlights[i, j].SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j));
                    pSprPickedPrizeHighlights[i, j].SetFadeLevel(0.0f);
                    if (i == 5 && j == 3) { //there is no shadow for a turtle with 5 symbols on it; don't draw that shadow
                        continue;
                    }
                    PhantomSprite tempShadow = new PhantomSprite(pTextureFishFoodShadow);
                    tempShadow.SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j));
                    tempShadow.SetFadeLevel(0.0f);
                    pListSprUnpickedPrizeHighlights.Add(tempShadow);
                }

            }

            for (i = 0; i < 25; i++) {
                // All 25 pick spots start hidden on the shared pickem animation, index 6.
                pSprPickemAnimations[i] = new PhantomSprite(pTilemapPickemAnims[6]);
                pSprPickemAnimations[i].SetMidPosition(GetFishFoodPickemMidPos(i));
                pSprPickemAnimations[i].SetFadeLevel(0.0f);
                PhantomPoint tmpPnt = GetFishFoodPickemMidPos(i);
                tmpPnt.x -= 7.5f / 640.0f; //not sure why such an offset needs to occur for these buttons to be placed in the correct location; just overling with a note in hopes this comes up in later work
                tmpPnt.y += 25.0f / 720.0f;
                // The hit rect is centered 7.5/640 left of the pickem midpoint with y raised by
                // 25/720, and it is 35/640 wide and 75/720 tall. Each button starts disabled and
                // sends presses to HandleFishFoodPick.
                PhantomRect pickRect = PhantomUtil.CreateRectFromCenterCoord(tmpPnt.x, tmpPnt.y, (35.0f / 640.0f), (75.0f / 720.0f));
                pButtonsFishFoodPicks[i] = new PhantomButton(pickRect, pickRect, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null);
                pButtonsFishFoodPicks[i].SetEnabled(false);
                pButtonsFishFoodPicks[i].buttonEventHandler = this.HandleFishFoodPick;
            }
            for (i = 0; i < 5; i++) {
                pSprCharacterHighlighter[i] = new PhantomSprite(pTextureCharacterHighlighter);
                pSprCharacterHighlighter[i].SetMidPosition(GetSideBarHighlighterMidPos(i));
                pSprCharacterHighlighter[i].SetFadeLevel(0.0f);
            }
            for (i = 0; i < 5; i++) {
                for (int j = 0; j < 2; j++) { //nested just cause's size
                    // j + 1 gives the labels "1x" and "2x". They are placed on indicator columns 2
                    // and 3 of fish row i, the same spots as pSprPickedPrizeHighlights[i, 2] and
                    // [i, 3].
                    pSpr1xOr2x[i, j] = new PhantomSprite(((j + 1) + "x"), pFontArialBoldYellow);
                    pSpr1xOr2x[i, j].SetFadeLevel(0.0f);
                    pSpr1xOr2x[i, j].SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j + 2));
                }
                pSprFishPrizeTexts[i] = new PhantomSprite(String.Empty, pFontDigitsTeal);
                pSprFishPrizeTexts[i].SetFadeLevel(0.0f);
                pSprFishPrizeTexts[i].SetMidPosition(GetFishFoodPrizeTextMidPos(i));
                pSprFishPrizeTexts[i].SetDrawWithinWidth(50.0f / 640.0f);
            }
            pSprFishFoodMeters[0] = new PhantomSprite(pTextureFishFoodMeters[0]);
            pSprFishFoodMeters[0].SetMidPositionXY(0.49609375f, 0.7465278f);
            pSprFishFoodMeters[0].SetFadeLevel(0.0f);
            pSprFishFoodMeters[1] = new PhantomSprite(pTextureFishFoodMeters[1]);
            pSprFishFoodMeters[1].SetMidPositionXY(0.6683594f, 0.74722224f);
            pSprFishFoodMeters[1].SetFadeLevel(0.0f);
            for (i = 0; i < 2; i++) {
                // Both meter texts start at "0". The second is handed to pCredAccPickemWinnings,
                // so it must exist before InitFishFoodBonusCreditAccumulators runs.
                pSprMeterTexts[i] = new PhantomSprite("0", pFontCreditMeter);
                pSprMeterTexts[i].SetFadeLevel(0.0f);
                pSprMeterTexts[i].SetMidPosition(GetFishFoodMeterTextMidPos(i));
            }
            for (i = 0; i < 3; i++) {
                // Each of the three turtle choices gets an idle sprite, a spin sprite at its own
                // position, a gray overlay on the idle position, and a prize text. It also gets a
                // disabled pick button centered on the idle position, 50/320 wide and 65/360 tall,
                // which sends presses to HandleTurtlePick. All idle sprites are built on the same
                // pAnimTurtles[0] object, and all spin sprites on pAnimTurtles[1].
                pSprPickemTurtles[i] = new PhantomSprite(pAnimTurtles[0]);
                pSprPickemTurtles[i].SetMidPosition(GetTurtlePickemMidPos(i));
                pSprPickemTurtles[i].SetFadeLevel(0.0f);
                pSprPickemSpinTurtles[i] = new PhantomSprite(pAnimTurtles[1]);
                pSprPickemSpinTurtles[i].SetMidPosition(GetTurtleSpinMidPos(i));
                pSprPickemSpinTurtles[i].SetFadeLevel(0.0f);
                pSprGrayTurtles[i] = new PhantomSprite(pTextureTurtleGray);
                pSprGrayTurtles[i].SetMidPosition(GetTurtlePickemMidPos(i));
                pSprGrayTurtles[i].SetFadeLevel(0.0f);
                pSprTurtlePrizeTexts[i] = new PhantomSprite(String.Empty, pFontDigitsGold);
                pSprTurtlePrizeTexts[i].SetFadeLevel(0.0f);
                pSprTurtlePrizeTexts[i].SetMidPosition(GetTurtlePrizeTextMidPos(i));
                pSprTurtlePrizeTexts[i].SetDrawWithinWidth(50.0f / 320.0f);
                PhantomPoint tmpPnt = GetTurtlePickemMidPos(i);
                PhantomRect pickRect = PhantomUtil.CreateRectFromCenterCoord(tmpPnt.x, tmpPnt.y, (50.0f / 320.0f), (65.0f / 360.0f));
                pButtonsTurtlePicks[i] = new PhantomButton(pickRect, pickRect, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null);
                pButtonsTurtlePicks[i].SetEnabled(false);
                pButtonsTurtlePicks[i].buttonEventHandler = this.HandleTurtlePick;
            }
            pSprPickATurtle = new PhantomSprite(pTexturePickATurtle);
            pSprPickATurtle.SetMidPositionXY(0.57773435f, 0.14305556f);
            pSprPickATurtle.SetFadeLevel(0.0f);
        }

        private void InitFishFoodBonusButtons() {

        }

        private void InitFishFoodBonusCreditAccumulators() {
            // The accumulator writes into meter text 1, so the sprites must already be built.
            pCredAccPickemWinnings = new CreditAccumulator(pSprMeterTexts[1]);
        }

        //coords
        private void InitFishFoodBonusCoords() {

        }

        //entry function
        private void InitFishFoodBonusGraphics() {
            // Sprites need the textures and tile maps loaded first, and the accumulator needs the
            // meter text sprites, so these calls must stay in this order.
            InitFishFoodBonusTextures();
            InitFishFoodBonusTileMaps();
            InitFishFoodBonusSprites();
            InitFishFoodBonusButtons();
            InitFishFoodBonusCreditAccumulators();
        }

        /// <summary>
        /// Reshuffles the fish food grid through the math model, sets all six pick counters to
        /// zero, empties the unpicked food and cheat sprite lists, and resets the winnings
        /// accumulator. The shadow list filled at init is left as it is.
        /// </summary>
        public void ResetFishFoodBonusVariables() {
            mathModel.ShuffleFishFoodGrid();
            for (int i = 0; i < 6; i++)
                iNumberOfPrizesPicked[i] = 0;
            pListSprUnpickedFishFoods.Clear();
            pListSprCheat.Clear();
            pCredAccPickemWinnings.Reset();
        }
    }
}
