/*
 * Runs a pick-a-present bonus over four party zones of 30 presents each, as a state machine that
 * the caller steps once per frame through Update. Update dispatches on iBlockPartyState either to
 * the pick'em loop or to one of three nested bonuses: plunger, private party and punch-a-pooper. A
 * nested bonus saves the pick sub-state and reveal position, so the pick'em loop resumes where it
 * stopped once the bonus ends. Click callbacks from the zones only record the chosen slot;
 * revealing, queueing and awarding happen in later Update passes, timed by actions queued on
 * pSprite_Timer and gated on ActionsComplete. The constructor runs once, then InitBlockParty and
 * StartBlockParty begin each session, and GetBlockPartyWinnings reads the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
    public class BlockParty
    {
        /// <summary>
        /// Base for every credit award: each payout is lTotalBet multiplied by the revealed prize
        /// value.
        /// </summary>
        protected long            lTotalBet;

        /// <summary>
        /// Zones counted as unlocked, set to 1 for the first zone by InitBlockParty and raised by
        /// the normal plunger; PlayOpenPartySound picks its voice line from this count.
        /// </summary>
        protected int             iNumberOfUnlockedParties;
        /// <summary>
        /// Order in which the four zones are revealed for the current pick, rebuilt by
        /// ReSequencePartyOrder; the reveal loop counter and bDisablePresentForParty index slots of
        /// this array, not zone ids.
        /// </summary>
        protected int[]           iPartyRevealSequence                  = new int[4];

        /// <summary>
        /// Reset to zero in InitBlockParty and printed by debug logs; the amounts actually paid go
        /// to the celebration manager's win meter.
        /// </summary>
        protected long            lBlockPartyWinnings;

        /// <summary>
        /// Present slot (0 to 29) the player clicked; the same slot index is revealed in every
        /// zone, so one pick opens the matching present in each open zone.
        /// </summary>
        protected int             iSelectedPrizeID;
        /// <summary>
        /// Zone that received the click; it chooses the reveal rotation, and only a punch-a-pooper
        /// or private party revealed in this zone starts straight from the reveal loop.
        /// </summary>
        protected int             iSelectedPartyID;

        /// <summary>
        /// Top-level state that Update dispatches on: init, pick'em, one of the nested bonuses, or
        /// tally.
        /// </summary>
        protected int             iBlockPartyState;
        /// <summary>
        /// Sub-state of the pick'em loop; nested bonuses overwrite it, and it is restored from
        /// iSavedBlockPartyPickState when they finish.
        /// </summary>
        protected int             iBlockPartyPickState;
        /// <summary>
        /// Pick sub-state to return to after a nested bonus, kept together with
        /// iSavedPrizeRevealPosition so the reveal loop skips positions it has already handled.
        /// </summary>
        protected int             iSavedBlockPartyPickState;
        /// <summary>
        /// Reveal position at which the reveal loop starts; a new pick sets it to 0 and an
        /// interrupting bonus sets it to the position after the one that triggered it.
        /// </summary>
        protected int             iSavedPrizeRevealPosition;

        /// <summary>
        /// Private party button chosen by the player, written by the click callback and consumed
        /// when UpdatePrivatePartyBonus sees the reveal sub-state.
        /// </summary>
        protected int             iPrivatePartyPrizeID;
        protected int             iPrivatePartyPickState;

        /// <summary>
        /// Punch-a-pooper button chosen by the player, written by the click callback and consumed
        /// when UpdatePunchAPooperBonus sees the reveal sub-state.
        /// </summary>
        protected int             iPunchAPooperPrizeID;
        protected int             iPunchAPooperPickState;
        /// <summary>
        /// Main pick'em picks this session; the first changes the info text, the second is where
        /// the consolation and full buzz kill rules apply, and the tally shows the total.
        /// </summary>
        protected int             iNumberOfPicks;
        /// <summary>
        /// Shields that absorb a pooper or buzz kill. They are earned from plungers with nothing to
        /// open, super plungers and zero-value punch-a-pooper results, and pSprite_PartySaverFont
        /// displays them.
        /// </summary>
        protected int             iNumberOfPartySavers;
        /// <summary>
        /// Zone id chosen by CreateRandomBouncePositions as the normal plunger's landing zone; -1
        /// means no target is pending, and UpdatePlungerBonus sets it back to -1 after opening the
        /// zone.
        /// </summary>
        protected int             iTargetPartyForPlunger                = -1;

        /// <summary>
        /// Becomes true once the tally's queued sequence has finished; the caller polls it through
        /// ShouldWeEndBlockPartyBonus.
        /// </summary>
        protected bool            bShouldEndBlockPartyBonus;

        /// <summary>
        /// Limits the consolation punch-a-pooper to one award per session.
        /// </summary>
        protected bool            bHasPlayedConsolationPAP;

        /// <summary>
        /// After a full buzz kill, ActivatePooper does nothing for the rest of the session except
        /// its instaspin pause.
        /// </summary>
        protected bool            bBuzzKillWasActivated;

        protected PhantomSprite   pSprite_BlockPartyBackground;
        protected PhantomSprite   pSprite_PartySaverFont;

        protected PhantomSprite   pSprite_TallyScreen;
        protected PhantomSprite   pSprite_TallyText_Congratulations;
        protected PhantomSprite   pSprite_TallyText_YouveWon;
        protected PhantomSprite   pSprite_TallyText_InPicks;
        protected PhantomSprite   pSprite_TallySparkle;
        protected PhantomSprite   pSprite_TallyFont_Credits;
        protected PhantomSprite   pSprite_TallyFont_InPicks;

        protected PhantomSprite   pSprite_PickemInfoText;

        /// <summary>
        /// Invisible sprite used as the bonus clock: sounds and dummy actions are queued on it, and
        /// ActionsComplete gates most state changes, so a dummy action queued at a future time
        /// works as a wait until then.
        /// </summary>
        protected PhantomSprite   pSprite_Timer                         = new PhantomSprite();

        protected PlungerBonus    pPlunger;

        protected PrivateParty    pPrivateParty;

        protected PunchAPooper    pPunchAPooperBonus;

        /// <summary>
        /// The four zones. Index 0 is unlocked at start, and it alone decides whether the pick'em
        /// continues.
        /// </summary>
        protected Party[]         pParties                              = new Party[4];
        protected int[]           pPrizeListByParty;

        /// <summary>
        /// Colors handed to every zone in InitBlockParty after shuffling; the constructor fills it
        /// with 30 entries, one per present.
        /// </summary>
        protected PhantomArrayList<int>   iPresentColorList             = new PhantomArrayList<int>();
        /// <summary>
        /// Non-credit prizes revealed by the current pick that still wait to be awarded, one per
        /// Update pass, after sorting.
        /// </summary>
        protected PhantomArrayList<int>   iPrizeQueue                   = new PhantomArrayList<int>();

        /// <summary>
        /// Indexed by reveal position: marks positions whose zone was not open during the reveal,
        /// so LOOKPICKEMBACK disables the picked present there.
        /// </summary>
        protected bool[]          bDisablePresentForParty               = new bool[4];

        /// <summary>
        /// Indexed by zone id: marks zones a plunger opened whose picked slot holds a pooper or
        /// buzz kill, so ActivatePooper dissolves that pooper without spending a party saver.
        /// </summary>
        protected bool[]          bQueuePooperOrBuzzkilForDisolve       = new bool[4];

        protected bool[]          bPartyWasOpenBeforeBuzzKill           = new bool[4];

        protected bool            bIsCheating;

        /// <summary>
        /// Source of zone indices for the plunger bounce path, constructed with the arguments 1 and
        /// 4.
        /// </summary>
        protected RandomWithoutRepeat             rworBounceSelector;

        protected JackpotBlockPartyAssetMap       pAssetMap;
        protected JackpotBlockPartyMathClass      pMathModel;
        protected JackpotBlockPartyCelebrations   pSlotCelebrationManager;

        /// <summary>
        /// When set, most sounds, fades and timed waits are skipped and picks are made
        /// automatically. The zones receive its value in InitBlockParty and every later step reads
        /// it again, so it has to stay the same for a whole session.
        /// </summary>
        public bool                                          bInstaSpinsEnabled;

        /// <summary>
        /// Shape of the callback a zone calls when one of its presents is clicked;
        /// GetBlockPartyPickemPrizeInformation has this signature.
        /// </summary>
        public delegate void  DelegateGetBlockPartyPickemPrizeInformation(int partyID, int buttonPickedID);

        /// <summary>
        /// Shape of the private party click callback; GetPrivatePartyPrizeInfo has this signature.
        /// </summary>
        public delegate void  DelegateGetPrivatePartyPrizeInformation(int buttonPickedID);

        /// <summary>
        /// Shape of the punch-a-pooper click callback; GetPunchAPooperPrizeInformation has this
        /// signature.
        /// </summary>
        public delegate void  DelegateGetPunchAPooperPrizeInformation(int buttonPickedID);

        /// <summary>
        /// Created anew in InitBlockParty and used by HandleAutomatedPick, so automated picks need
        /// at least one InitBlockParty first.
        /// </summary>
        protected System.Random                      rand;

        /// <summary>
        /// Builds everything that lasts across sessions: the 30-entry color list, the four zones
        /// with their present rectangles and click callback, the nested bonus objects, and every
        /// sprite, each centered on a named rectangle from the coordinate loader. Per-session
        /// values stay unset until InitBlockParty runs.
        /// </summary>
        public BlockParty(JackpotBlockPartyAssetMap assetMap, JackpotBlockPartyCelebrations slotCelebrationManager)
        {
            pAssetMap = assetMap;
            pSlotCelebrationManager = slotCelebrationManager;

            iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_INIT;
            iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PARTY1PICK;

            // Supplies the random zone indices for plunger bounces in CreateRandomBouncePositions.
            this.rworBounceSelector = new RandomWithoutRepeat(1, 4);

            #region Create Present Color List

            int ctr;

            // Eight passes add yellow and green every time and blue and red only in the first
            // seven, giving 7 blue, 7 red, 8 yellow and 8 green: 30 colors for 30 presents.
            for (ctr = 0; ctr < 8; ctr++)
            {
                if (ctr < 7)
                {
                    iPresentColorList.Add((int)(BlockPartyPresentColors.BLOCKPARTY_PRESENTCOLORS_BLUE));
                    iPresentColorList.Add((int)(BlockPartyPresentColors.BLOCKPARTY_PRESENTCOLORS_RED));
                }

                iPresentColorList.Add((int)(BlockPartyPresentColors.BLOCKPARTY_PRESENTCOLORS_YELLOW));
                iPresentColorList.Add((int)(BlockPartyPresentColors.BLOCKPARTY_PRESENTCOLORS_GREEN));
            }
            #endregion

            for (ctr = 0; ctr < 4; ctr++)
            {
                // Each zone gets its own 30 present rectangles and reports clicks to
                // GetBlockPartyPickemPrizeInformation, which ignores them outside the pick'em
                // state.
                pParties[ctr] = new Party(assetMap, ctr, GetCoordListForParty(ctr));  
                pParties[ctr].AttachGetPrizeInfoDelegate(GetBlockPartyPickemPrizeInformation);
            }

            pPlunger = new PlungerBonus(pAssetMap);

            pPrivateParty = new PrivateParty(pAssetMap);
            // Private party clicks come back through GetPrivatePartyPrizeInfo, which only records
            // them while that bonus is the active state.
            pPrivateParty.AttachGetPrivatePartyPrizeInfoDelegate(GetPrivatePartyPrizeInfo);

            pPunchAPooperBonus = new PunchAPooper(pAssetMap);
            // Punch-a-pooper clicks come back through GetPunchAPooperPrizeInformation, which only
            // records them while that bonus is the active state.
            pPunchAPooperBonus.AttachGetPunchAPooperPrizeInfoDelegate(GetPunchAPooperPrizeInformation);

            pSprite_BlockPartyBackground = new PhantomSprite();
            pSprite_BlockPartyBackground.CreateFromPhantomTexture(pAssetMap.pTexture_BonusReelPlate);
            pSprite_BlockPartyBackground.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("BonusBackground").Center());

            pSprite_PartySaverFont = new PhantomSprite();
            // iNumberOfPartySavers still holds its default of zero here, so the meter starts at
            // "0".
            pSprite_PartySaverFont.CreateFromText(iNumberOfPartySavers.ToString(), pAssetMap.pFont_BonusMeterFont);
            pSprite_PartySaverFont.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Bonus_PartySaver_FontRect").Center());

            pSprite_TallyScreen = new PhantomSprite();
            pSprite_TallyScreen.CreateFromPhantomTexture(pAssetMap.pTexture_TallyBackground);
            pSprite_TallyScreen.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyBackground").Center());

            pSprite_TallyText_Congratulations = new PhantomSprite();
            pSprite_TallyText_Congratulations.CreateFromPhantomTexture(pAssetMap.pTexture_TallyGfx[(int)TallyGrafImageLocs.TALLYGRAF_CONGRATULATIONS]);
            pSprite_TallyText_Congratulations.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyText").Center());

            pSprite_TallyText_YouveWon = new PhantomSprite();
            pSprite_TallyText_YouveWon.CreateFromPhantomTexture(pAssetMap.pTexture_TallyGfx[(int)TallyGrafImageLocs.TALLYGRAF_YOUWON]);
            pSprite_TallyText_YouveWon.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyText").Center());

            pSprite_TallyText_InPicks = new PhantomSprite();
            pSprite_TallyText_InPicks.CreateFromPhantomTexture(pAssetMap.pTexture_TallyGfx[(int)TallyGrafImageLocs.TALLYGRAF_INPICKS]);
            pSprite_TallyText_InPicks.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyText").Center());

            pSprite_TallyFont_Credits = new PhantomSprite();
            // Both tally number texts start empty; ActivateTally fills them in at their timed
            // reveal.
            pSprite_TallyFont_Credits.CreateFromText(String.Empty, pAssetMap.pFont_TallyFont);
            pSprite_TallyFont_Credits.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyCredits_FontRect").Center());

            pSprite_TallyFont_InPicks = new PhantomSprite();
            pSprite_TallyFont_InPicks.CreateFromText(String.Empty, pAssetMap.pFont_TallyFont);
            pSprite_TallyFont_InPicks.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallyPicks_FontRect").Center());

            pSprite_TallySparkle = new PhantomSprite();
            pSprite_TallySparkle.CreateFromPhantomTexture(pAssetMap.pTexture_TallyGfx[(int)TallyGrafImageLocs.TALLYGRAF_SPARKLE]);
            pSprite_TallySparkle.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("TallySparkle").Center());

            pSprite_PickemInfoText = new PhantomSprite();
            pSprite_PickemInfoText.CreateFromTileMap(pAssetMap.pTileMap_BlockParty_Texts);
            pSprite_PickemInfoText.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("BonusInfotext").Center());
        }

        /// <summary>
        /// Resets the per-session state and gives each zone the shared color list, its own prize
        /// list from the math model, the bet, the start time and the instaspin flag. It has to run
        /// before StartBlockParty and Update in each session, and only the first zone counts as
        /// unlocked afterwards.
        /// </summary>
        public void InitBlockParty(long totalBet, JackpotBlockPartyMathClass mathModel, float fTime)
        {
            rand                      = new System.Random();
            iNumberOfPicks            = 0;
            iNumberOfUnlockedParties  = 1;
            bHasPlayedConsolationPAP  = false;
            bShouldEndBlockPartyBonus = false;
            bBuzzKillWasActivated     = false;

            int ctr;

            // Stored before the zone loop because GetPrizeListForParty reads it.
            pMathModel               = mathModel;

            iBlockPartyState         = (int)BlockPartyStates.BLOCKPARTYSTATE_INIT;
            iBlockPartyPickState     = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PARTY1PICK;

            lTotalBet                = totalBet;
            lBlockPartyWinnings      = 0;

            iNumberOfPartySavers = 0;

            // The list is shuffled ten times, and every zone then receives this same list object.
            for (ctr = 0; ctr < 10; ctr++)
                iPresentColorList.Shuffle();

            for (ctr = 0; ctr < 4; ctr++)
            {
                pParties[ctr].InitParty(iPresentColorList, GetPrizeListForParty(ctr), lTotalBet, fTime, bInstaSpinsEnabled);
                // Clears all three per-zone flag arrays so nothing from an earlier session carries
                // into the first pick.
                bDisablePresentForParty[ctr] = false;
                bQueuePooperOrBuzzkilForDisolve[ctr] = false;
                bPartyWasOpenBeforeBuzzKill[ctr] = false;
            }

            pSprite_PartySaverFont.SetText(iNumberOfPartySavers.ToString());

            // Empties any prizes still queued from an earlier session.
            ResetPrizeQueue();
            InitTallyGraphics();
            InitInfoText();
        }

        /// <summary>
        /// Queues the background fade and music, skipped under instaspins, and queues one of two DJ
        /// intro lines on the timer at fTime. Update's INIT step waits until the timer is idle, so
        /// the first zone unlocks only after the queued actions finish.
        /// </summary>
        public void StartBlockParty(float fTime)
        {
            FadeInFirstGraphics(fTime);
            // UnityEngine.Random.Range with two ints excludes the maximum, so index 0 or 1 is
            // chosen.
            pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_BonusInstructionIntro[UnityEngine.Random.Range(0, 2)]);
        }

        /// <summary>
        /// Shows the first-pick instruction tile at full opacity;
        /// GetBlockPartyPickemPrizeInformation switches it after the first pick.
        /// </summary>
        protected void InitInfoText()
        {
            pSprite_PickemInfoText.SetCurrentTile((int)(BlockPartyInfoTextTilesInArrayNumbers.BLOCKPARTYINFOTILE_GETPICKSFIRST));
            pSprite_PickemInfoText.SetFadeLevel(1.0f);
        }

        /// <summary>
        /// Hides every tally sprite and clears its text so ActivateTally can fade them in later;
        /// the pick count text is drawn at half scale.
        /// </summary>
        protected void InitTallyGraphics()
        {
            pSprite_TallyScreen.SetFadeLevel(0.0f);
            pSprite_TallyText_Congratulations.SetFadeLevel(0.0f);
            pSprite_TallyText_InPicks.SetFadeLevel(0.0f);
            pSprite_TallyText_YouveWon.SetFadeLevel(0.0f);

            pSprite_TallyFont_Credits.SetText(String.Empty);
            pSprite_TallyFont_Credits.SetFadeLevel(0.0f);

            pSprite_TallyFont_InPicks.SetText(String.Empty);
            pSprite_TallyFont_InPicks.SetFadeLevel(0.0f);
            pSprite_TallyFont_InPicks.SetScale(0.5f);
        }

        protected void ResetPrizeQueue()
        {
            iPrizeQueue.Clear();
        }

        /// <summary>
        /// Under normal play, the background fades in 375 after fTime with zero duration, and the
        /// looping bonus music starts at the same moment; under instaspins nothing is queued.
        /// </summary>
        protected void FadeInFirstGraphics(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                fTime += 375.0f;
                pSprite_BlockPartyBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                pSprite_BlockPartyBackground.QueuePlaySound(fTime, pAssetMap.pSample_NewBonusMusic, true);
            }
        }

        /// <summary>
        /// Reads the zone's prize layout from the math model stored by InitBlockParty, so it cannot
        /// run before that.
        /// </summary>
        protected PhantomArrayList<int> GetPrizeListForParty(int partyID)
        {
            return pMathModel.GetPrizeListByPartyID(partyID);
        }

        /// <summary>
        /// Looks up 30 rectangles named with one-based numbers; zone 0 gets "Party1Present1"
        /// through "Party1Present30".
        /// </summary>
        protected PhantomArrayList<PhantomRect> GetCoordListForParty(int partyID)
        {
            int ctr;

            PhantomArrayList<PhantomRect> coordList = new PhantomArrayList<PhantomRect>();

            for (ctr = 0; ctr < 30; ctr++)
            {
                coordList.Add(pAssetMap.coordLoader_JPBP.GetRect("Party" + (partyID + 1).ToString() + "Present" + (ctr + 1).ToString()));
            }

            return coordList;
        }

        /// <summary>
        /// Records a main pick only in the pick'em state, and only while the timer is idle or
        /// instaspins are on, so clicks made during an animation are dropped. It moves the
        /// sub-state to REVEALPRIZE with the reveal position reset to 0, and the next Update pass
        /// performs the reveal.
        /// </summary>
        protected void GetBlockPartyPickemPrizeInformation(int iPartyID, int iButtonClickedID)
        {
            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING)
            {
                if (pSprite_Timer.ActionsComplete() || bInstaSpinsEnabled)
                {
                    iSelectedPrizeID = iButtonClickedID;
                    iSelectedPartyID = iPartyID;

                    iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_REVEALPRIZE;
                    iSavedPrizeRevealPosition = 0;

                    // Counted before the rotation and the info text change; the consolation buzz
                    // kill rule and the tally read this count later.
                    iNumberOfPicks++;

                    if (!bInstaSpinsEnabled)
                        pSprite_Timer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pAssetMap.pSample_PICK_SFX);

                    if (iNumberOfPicks == 1)
                        pSprite_PickemInfoText.SetCurrentTile((int)(BlockPartyInfoTextTilesInArrayNumbers.BLOCKPARTYINFOTILE_GETPICKSSECOND));

                    // Rebuilds the reveal order from the zone that was clicked.
                    ReSequencePartyOrder();
                }
            }
        }

        /// <summary>
        /// Accepts a private party click only while that bonus is active; UpdatePrivatePartyBonus
        /// reveals it on its next pass.
        /// </summary>
        protected void GetPrivatePartyPrizeInfo(int iButtonClickedID)
        {
            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPRIVATEPARTY)
            {
                iPrivatePartyPrizeID = iButtonClickedID;
                iPrivatePartyPickState = (int)PrivateTimeStates.PRIVATETIME_REVEALPRIZE;
            }
        }

        /// <summary>
        /// Accepts a punch-a-pooper click only while that bonus is active; UpdatePunchAPooperBonus
        /// reveals it on its next pass.
        /// </summary>
        protected void GetPunchAPooperPrizeInformation(int iButtonClickedID)
        {
            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER)
            {
                iPunchAPooperPrizeID = iButtonClickedID;
                iPunchAPooperPickState = (int)PunchAPooperStates.PUNCHAPOOPER_REVEAL;
            }
        }

        /// <summary>
        /// Rotates the reveal order by iSelectedPartyID: 0 gives PARTY1 to PARTY4, 1 starts at
        /// PARTY2, and 2 gives PARTY3, PARTY4, PARTY1, PARTY2. Any other value keeps whatever order
        /// was set before.
        /// </summary>
        protected void ReSequencePartyOrder()
        {
            switch(iSelectedPartyID)
            {
                case 1:     iPartyRevealSequence = new int[4] { 
                                                                (int)partyIDs.PARTYID_PARTY2,
                                                                (int)partyIDs.PARTYID_PARTY3,
                                                                (int)partyIDs.PARTYID_PARTY4,
                                                                (int)partyIDs.PARTYID_PARTY1
                                                              };   
                            break;
                case 2:     iPartyRevealSequence = new int[4] {
                                                                (int)partyIDs.PARTYID_PARTY3,
                                                                (int)partyIDs.PARTYID_PARTY4,
                                                                (int)partyIDs.PARTYID_PARTY1,
                                                                (int)partyIDs.PARTYID_PARTY2
                                                              };   
                            break;
                case 3:     iPartyRevealSequence = new int[4] { 
                                                                (int)partyIDs.PARTYID_PARTY4,
                                                                (int)partyIDs.PARTYID_PARTY1,
                                                                (int)partyIDs.PARTYID_PARTY2,
                                                                (int)partyIDs.PARTYID_PARTY3 
                                                              };   
                            break;
                case 0:     iPartyRevealSequence = new int[4] { 
                                                                (int)partyIDs.PARTYID_PARTY1,
                                                                (int)partyIDs.PARTYID_PARTY2,
                                                                (int)partyIDs.PARTYID_PARTY3,
                                                                (int)partyIDs.PARTYID_PARTY4
                                                              };   
                            break;
                default:    break;
            }
        }

        protected void EndPartyPickem()
        { 
        }

        /// <summary>
        /// Instaspin pick: rand chooses a slot from 0 to 29, and the first zone's instaspin handler
        /// receives it as a button event.
        /// </summary>
        protected void HandleAutomatedPick()
        {
            ButtonEvent _tempEvent = new ButtonEvent();
            _tempEvent.eventID     = rand.Next(0, 30);

            pParties[0].HandleInstaspinPick(_tempEvent);
        }

        /// <summary>
        /// One pass of the pick'em sub-state machine. WAITING checks whether play should end and
        /// makes instaspin picks. REVEALPRIZE opens the picked slot in each zone in reveal order
        /// and may hand control to a nested bonus. PRIZEWAIT awards queued prizes one per pass,
        /// LOOKPICKEMBACK disables the slot in closed zones and pauses, and WAITFORFINISHREVEAL
        /// leads into the tally. Credit prizes found during the pass add up in lPrizeTotal and are
        /// paid once at the end.
        /// </summary>
        protected void UpdateBlockPartyPickemStates()
        {
            float fTime             = PhantomUtil.PhantomGetTimeMS();
            bool  bShouldBreak      = false;
            int   ctr;
            long  lPrizeTotal       = 0;

            // Acts only while the timer is idle, so reveal and award animations finish before the
            // end-of-play check.
            if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITING && pSprite_Timer.ActionsComplete())
            {
                if (!CalculateIfBlockPartyShouldContinue())
                {
                    // Play ends here; without instaspins a 2000 pause is queued before the tally
                    // starts.
                    iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITFORFINISHREVEAL;

                    if (!bInstaSpinsEnabled)
                    {
                        fTime += 2000.0f;
                        pSprite_Timer.QueueDummyAction(fTime, 0.0f);
                    }
                }

                // Under instaspins an automated pick is issued on this pass whether or not play is
                // ending.
                if (bInstaSpinsEnabled)
                    HandleAutomatedPick();
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_REVEALPRIZE)
            {
                //Starting from iSavedPrizeRevealPosition, tell each uncompleted party to reveal its prize

                for (ctr = iSavedPrizeRevealPosition; ctr < (int)(partyIDs.PARTYID_TOTALPARTIES) && !bShouldBreak; ctr++)
                {
                    // A position is handled when its zone is open or when the position index
                    // equals iTargetPartyForPlunger. The loop starts at iSavedPrizeRevealPosition,
                    // so positions revealed before a nested bonus interrupted it are not revealed
                    // again.
                    if (pParties[iPartyRevealSequence[ctr]].GetState() == (int)PartyZoneStates.PARTYZONES_OPEN || ctr == iTargetPartyForPlunger)
                    {
                        UnityEngine.Debug.Log("Telling Party: " + iPartyRevealSequence[ctr] + " to reveal its prize");

                        if (pParties[iPartyRevealSequence[ctr]].GetPrizeValueFromList(iSelectedPrizeID) == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PLUNGER) ||
                            pParties[iPartyRevealSequence[ctr]].GetPrizeValueFromList(iSelectedPrizeID) == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_SUPERPLUNGER))
                        {
                            // Before the reveal, a plunger can be turned into a party saver
                            // according to GetShouldPrizeTurnIntoPartySaver, which is why the
                            // prize value is read again after the reveal.
                            if (GetShouldPrizeTurnIntoPartySaver(pParties[iPartyRevealSequence[ctr]].GetPrizeValueFromList(iSelectedPrizeID)))
                            {
                                pParties[iPartyRevealSequence[ctr]].ChangePrizeToPartySaver(iSelectedPrizeID);
                            }
                        }
                        
                        if (!bInstaSpinsEnabled)
                        {
                            // Under normal play each reveal returns the time the next one may
                            // start, so the zones reveal one after another.
                            fTime = pParties[iPartyRevealSequence[ctr]].RevealPresent(iSelectedPrizeID, fTime);
                        }
                        else if (bInstaSpinsEnabled)
                        {
                            pParties[iPartyRevealSequence[ctr]].RevealPresent(iSelectedPrizeID, fTime);
                        }

                        // The picked button is disabled in every handled zone so the same slot
                        // cannot be picked again.
                        pParties[iPartyRevealSequence[ctr]].DisableButtonBecausePick(iSelectedPrizeID);

                        int PrizeValue = pParties[iPartyRevealSequence[ctr]].GetPrizeValueFromList(iSelectedPrizeID);

                        if (PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PLUNGER) ||
                            PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_SUPERPLUNGER))
                        {
                            // A plunger starts the plunger bonus only if some zone from zone 2 on
                            // is locked or disabled; otherwise it counts as a party saver.
                            if (GetNumberOfDisabledParties() + GetNumberOfLockedParties() > 0)
                            {
                                //There is a plunger, stop revealing presents and activate plunger bonus

                                if (PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_SUPERPLUNGER))
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        // Super plunger voice: one of two lines, queued at the end
                                        // of the reveal chain.
                                        pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_SuperPlungerReveal[UnityEngine.Random.Range(0, 2)]);
                                    }
                                }
                                else
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        // Plunger voice: one of three lines, since Random.Range(0,
                                        // 3) yields 0, 1 or 2.
                                        pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_Plungers[UnityEngine.Random.Range(0, 3)]);
                                    }
                                }

                                // Saves REVEALPRIZE and the next position, so after the plunger
                                // bonus hands back to pick'em the loop continues with the
                                // following zone.
                                this.iSavedBlockPartyPickState = iBlockPartyPickState;
                                this.iSavedPrizeRevealPosition = ctr + 1;

                                iBlockPartyState = (int)(BlockPartyStates.BLOCKPARTYSTATE_BONUSPLUNGER);
                                iBlockPartyPickState = (int)(BlockPartyPickStates.BLOCKPARTYPICKSTATE_PLUNGER);

                                // Runs while the state is already BONUSPLUNGER; the normal plunger
                                // also picks iTargetPartyForPlunger here.
                                ActivatePlungerBonus(PrizeValue);

                                bShouldBreak = true;
                            }
                            else
                            {
                                //No locked or disabled parties -> Plunger becomes party saver
                                iNumberOfPartySavers++;
                                // The meter text changes at once here, not on the timer.
                                pSprite_PartySaverFont.SetText(iNumberOfPartySavers.ToString());
                            }
                        }
                        else if(PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PUNCHAPOOPER) && iPartyRevealSequence[ctr] == iSelectedPartyID)
                        {
                            // Punch-a-pooper starts at once only when it was revealed in the
                            // clicked zone; the same prize from another zone falls through to the
                            // queue.
                            this.iSavedBlockPartyPickState = iBlockPartyPickState;
                            this.iSavedPrizeRevealPosition = ctr + 1;

                            ActivatePunchAPooperBonus(false, fTime);

                            iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER;

                            bShouldBreak = true;
                        }
                        else if(PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PRIVATEPARTY) && iPartyRevealSequence[ctr] == iSelectedPartyID)
                        {
                            // Private party starts at once only when it was revealed in the
                            // clicked zone; the same prize from another zone falls through to the
                            // queue.
                            this.iSavedBlockPartyPickState = iBlockPartyPickState;
                            this.iSavedPrizeRevealPosition = ctr + 1;

                            this.ActivatePrivatePartyBonus(fTime);

                            iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPRIVATEPARTY;

                            bShouldBreak = true;
                        }
                        else if(PrizeValue >= (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP1) && PrizeValue <= (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP15))
                        {
                            // Credit prizes pay the bet times the prize value, so a value of 5 on
                            // a bet of 40 adds 200 to this pass's total.
                            lPrizeTotal += lTotalBet * PrizeValue;
                            UnityEngine.Debug.Log("Block Party Winnings So Far: " + lBlockPartyWinnings.ToString());
                        }
                        else if(PrizeValue == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL) && iNumberOfPicks == 2 && pSlotCelebrationManager.GetCurrentValue() == 0 && bHasPlayedConsolationPAP == false)
                        {
                            // A buzz kill on the second pick, while the win meter still reads zero
                            // and no consolation has been given yet, becomes a consolation
                            // punch-a-pooper instead of going to the queue.
                            AwardConsolationPunchAPooper();
                        }
                        else
                        {
                            // Everything else waits in the queue for PRIZEWAIT, including poopers,
                            // buzz kills, and bonuses revealed in zones other than the clicked
                            // one.
                            iPrizeQueue.Add((int)PrizeValue);
                        }
                        
                    }
                    else
                    {
                        // Indexed by reveal position; LOOKPICKEMBACK maps it back to a zone
                        // through iPartyRevealSequence.
                        bDisablePresentForParty[ctr] = true;
                    }
                }

                // A dummy action at the end of the reveal chain keeps the timer busy until all
                // reveals have played.
                if (!bInstaSpinsEnabled)
                    pSprite_Timer.QueueDummyAction(fTime, 0.0f);

                if (iPrizeQueue.Size() > 0)
                {
                    // Set even when a bonus broke the loop after earlier prizes were queued;
                    // UpdatePlungerBonus turns this into its plunger sub-state, and the other
                    // bonuses overwrite it with the saved state when they return.
                    iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PRIZEWAIT;
                }
                else if(!bShouldBreak)
                {
                    // With nothing to award and no interruption, play goes straight to the pause
                    // before the next pick.
                    iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK;
                }
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PRIZEWAIT && pSprite_Timer.ActionsComplete())
            {
                if (iPrizeQueue.Size() > 0)
                {
                    //////////////////////////////////
                    //Sorting Prizes By Priority
                    
                    SortPrizeQueuePriority();

                    // Each pass sorts the remaining queue again and awards only its front prize. A
                    // punch-a-pooper or private party award switches state, and its saved
                    // PRIZEWAIT sub-state brings control back here for the next prize.
                    AwardPrize( iPrizeQueue.PopFront(), fTime );

                }
                else
                {
                    //All prizes have been awarded.
                    ResetPooperDisolveQueue();
                    if (CalculateIfBlockPartyShouldContinue())
                    {
                        iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK;
                    }
                    else
                    {
                        iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITFORFINISHREVEAL;

                        if (!bInstaSpinsEnabled)
                        {
                            fTime += 2000.0f;
                            pSprite_Timer.QueueDummyAction(fTime, 0.0f);
                        }
                    }
                }
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK)
            {
                //Gives dramatic pause before resetting parties
                for (ctr = 0; ctr < 4; ctr++)
                {
                    // Position ctr refers to zone iPartyRevealSequence[ctr], so the picked slot is
                    // disabled in each zone that was closed during the reveal; every flag is then
                    // cleared for the next pick.
                    if (bDisablePresentForParty[ctr])
                        pParties[iPartyRevealSequence[ctr]].DisablePrize(iSelectedPrizeID);

                    bDisablePresentForParty[ctr] = false;
                }

                // A pause of 250 before WAITING accepts another pick.
                fTime += 250.0f;
                pSprite_Timer.QueueDummyAction(fTime, 0.0f);

                iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITING;
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITFORFINISHREVEAL && !pSprite_Timer.ActionsComplete())
            {
                ;//Wait
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITFORFINISHREVEAL && pSprite_Timer.ActionsComplete())
            {

                // The timer is idle, so the reveal has finished and the tally begins.
                iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_TALLY;

                ActivateTally(fTime);
            }

            // Paid once per pass as a single sum; only a REVEALPRIZE pass makes it non-zero.
            if (lPrizeTotal > 0)
            {
                pSlotCelebrationManager.AddPickemWinningsToWinMeter(lPrizeTotal, fTime, bInstaSpinsEnabled);
            }

        }

        /// <summary>
        /// Clears the per-zone free-dissolve marks that plungers set.
        /// </summary>
        protected void ResetPooperDisolveQueue()
        {
            for(int ctr=0; ctr<4; ctr++)
                this.bQueuePooperOrBuzzkilForDisolve[ctr] = false;
        }

        /// <summary>
        /// Shows the prizes of every zone that is not locked and, under normal play, builds the
        /// tally timeline. At fTime plus 4000 the music switches to the disco loop and the panels
        /// fade in over 500. After the intro voice plus 750 the win meter total appears, and 750
        /// later the pick count appears with a closing voice. After that voice plus 750 the loop
        /// stops, and a final dummy action marks the end that UpdateTallyState waits for.
        /// </summary>
        protected void ActivateTally(float fTime)
        {
            int ctr;
            int RandomSound1 = UnityEngine.Random.Range(0, 2);
            int RandomSound2 = UnityEngine.Random.Range(0, 3);

            for (ctr = 0; ctr < 4; ctr++)
            {
                if (pParties[ctr].GetState() != (int)PartyZoneStates.PARTYZONES_LOCKED)
                {
                    pParties[ctr].DisplayPrizes();
                }
            }

            if (!bInstaSpinsEnabled)
            {
                fTime += 4000.0f;

                pSprite_Timer.QueueStopSound(fTime, pAssetMap.pSample_NewBonusMusic, false);
                pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DiscoLoop, true);
                pSprite_TallyScreen.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                pSprite_TallyText_Congratulations.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                pSprite_TallyText_YouveWon.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                pSprite_TallyText_InPicks.QueueFade(fTime, 0.0f, 1.0f, 500.0f);

                pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_TallyIntro[RandomSound1]);

                // The next step waits for the chosen intro sample's length plus 750.
                fTime += 750.0f + pAssetMap.pSample_DJ_TallyIntro[RandomSound1].GetSampleLength();

                string holder;
                // The second argument is true when lTotalBet / 40 is at least 100; integer
                // division makes a bet of 4000 give 100 (true) and a bet of 3999 give 99 (false).
                holder = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pSlotCelebrationManager.GetCurrentValue(), (lTotalBet / 40) >= 100, true, 2);
                pSprite_TallyFont_Credits.QueueChangeText(fTime, holder);
                pSprite_TallyFont_Credits.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                pSprite_TallyFont_Credits.QueuePlaySound(fTime, pAssetMap.pSample_CREDIT_TOTAL);

                fTime += 750.0f;

                pSprite_TallyFont_InPicks.QueueChangeText(fTime, iNumberOfPicks.ToString());
                pSprite_TallyFont_InPicks.QueueFade(fTime, 0.0f, 1.0f, 500.0f);

                pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_Tally_Generic[RandomSound2]);

                fTime += 750.0f + pAssetMap.pSample_DJ_Tally_Generic[RandomSound2].GetSampleLength();

                pSprite_Timer.QueueStopSound(fTime, pAssetMap.pSample_DiscoLoop, false);

                pSprite_Timer.QueueDummyAction(fTime, 0.0f);
            }
        }

        /// <summary>
        /// Animates the tally sprites and flags the session for ending once the timer is idle;
        /// under instaspins nothing was queued, so the flag can be set on the first pass.
        /// </summary>
        protected void UpdateTallyState()
        {
            pSprite_TallyScreen.Update();
            pSprite_TallyText_Congratulations.Update();
            pSprite_TallyText_InPicks.Update();
            pSprite_TallyText_YouveWon.Update();
            pSprite_TallyFont_Credits.Update();
            pSprite_TallyFont_InPicks.Update();

            if (pSprite_Timer.ActionsComplete())
            {
                bShouldEndBlockPartyBonus = true;
            }
        }

        /// <summary>
        /// Runs while the plunger bonus is active. For a normal plunger it waits for the plunger to
        /// finish, opens the target zone and pauses. For a super plunger it waits for the timer,
        /// then opens every locked or disabled zone from zone 2 on, staggered by 1000. Both paths
        /// end in LOOKPICKEMBACK, which returns to pick'em with the saved sub-state.
        /// </summary>
        protected void UpdatePlungerBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            pPlunger.Update();

            // If the reveal loop set PRIZEWAIT because prizes were queued before the plunger
            // appeared, this converts it to the plunger sub-state so the checks below apply.
            if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PRIZEWAIT)
            {
                iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PLUNGER;
            }

            if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK && pSprite_Timer.ActionsComplete())
            {
                // Restores REVEALPRIZE as saved by the reveal loop, which resumes at the next
                // position and will also handle the newly opened zone if it comes later in the
                // order.
                iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING;
                iBlockPartyPickState = this.iSavedBlockPartyPickState;
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PLUNGER && pPlunger.IsBonusFinished() && !pPlunger.GetDoingSuperPlunger())
            {
                // A normal plunger with no bounce target falls back to zone 0.
                if(iTargetPartyForPlunger < 0)
                    iTargetPartyForPlunger = 0;

                if(pParties[iTargetPartyForPlunger].GetState() == (int)PartyZoneStates.PARTYZONES_LOCKED)
                    fTime = pParties[iTargetPartyForPlunger].UnlockParty(true, fTime);
                else
                    fTime = pParties[iTargetPartyForPlunger].EnableParty(fTime);

                // The count rises even when the zone was only re-enabled from disabled.
                iNumberOfUnlockedParties++;

                if (!bInstaSpinsEnabled)
                    PlayOpenPartySound();

                // Clears the pending disable for this zone's reveal position, so LOOKPICKEMBACK
                // leaves the picked slot alone in the zone just opened.
                for (int __pos = 0; __pos < 4; __pos++)
                    if (iPartyRevealSequence[__pos] == iTargetPartyForPlunger && bDisablePresentForParty[__pos] == true)
                        bDisablePresentForParty[__pos] = false;
                
                // A pooper or buzz kill at the picked slot of the newly opened zone is marked, so
                // ActivatePooper dissolves it without spending a saver.
                if(pParties[iTargetPartyForPlunger].GetPrizeValueFromList(iSelectedPrizeID) == (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER || 
                   pParties[iTargetPartyForPlunger].GetPrizeValueFromList(iSelectedPrizeID) == (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL)
                {
                    bQueuePooperOrBuzzkilForDisolve[iTargetPartyForPlunger] = true;
                }

                if (!bInstaSpinsEnabled)
                {
                    fTime += 250.0f;
                    pSprite_Timer.QueueDummyAction(fTime, 0.0f);
                }
                
                // Only locked zones from zone 2 on are counted here; disabled zones do not block
                // the broadcast.
                if (GetNumberOfLockedParties() == 0)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotSpecialEvents.SPECIALEVENT_UNLOCKEDALLPARTIESINBLOCKPARTY, 1));
                    UnityEngine.Debug.Log("Achievement Broadcast: #25 Unlock All 4 Party Zones In A Block Party Bonus.  Special Event, ID = 4, Incr. = 1");
                }

                iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK;
                // No target is pending any more.
                iTargetPartyForPlunger = -1;
            }
            else if (iBlockPartyPickState == (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_PLUNGER && pPlunger.GetDoingSuperPlunger() && pSprite_Timer.ActionsComplete())
            {
                // The super plunger broadcasts the unlock-all event every time, before opening
                // anything.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotSpecialEvents.SPECIALEVENT_UNLOCKEDALLPARTIESINBLOCKPARTY, 1));
                UnityEngine.Debug.Log("Achievement Broadcast: #25 Unlock All 4 Party Zones In A Block Party Bonus.  Special Event, ID = 4, Incr. = 1");

                // From PARTY2 on, locked zones are unlocked and disabled ones enabled, each with a
                // siren, and each gets the same pooper mark and disable-flag clearing as the
                // normal plunger.
                for (int PartyID = (int)(partyIDs.PARTYID_PARTY2); PartyID < (int)(partyIDs.PARTYID_TOTALPARTIES); PartyID++)
                {
                    if (pParties[PartyID].GetState() == (int)PartyZoneStates.PARTYZONES_LOCKED ||
                       (pParties[PartyID].GetState() == (int)PartyZoneStates.PARTYZONES_DISABLED && PartyID != (int)partyIDs.PARTYID_PARTY1))
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_SIREN);
                        }

                        if (pParties[PartyID].GetState() == (int)PartyZoneStates.PARTYZONES_LOCKED)
                            fTime = pParties[PartyID].UnlockParty(true, fTime);
                        else
                            fTime = pParties[PartyID].EnableParty(fTime);

                        if (pParties[PartyID].GetPrizeValueFromList(iSelectedPrizeID) == (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER ||
                            pParties[PartyID].GetPrizeValueFromList(iSelectedPrizeID) == (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL)
                        {
                            bQueuePooperOrBuzzkilForDisolve[PartyID] = true;
                        }

                        for (int __pos = 0; __pos < 4; __pos++)
                            if (iPartyRevealSequence[__pos] == PartyID && bDisablePresentForParty[__pos] == true)
                                bDisablePresentForParty[__pos] = false;

                       if (!bInstaSpinsEnabled)
                        {
                            // Under normal play each opened zone starts 1000 after the previous
                            // one.
                            fTime += 1000.0f;
                        }                        
                    }

                }

                if (!bInstaSpinsEnabled)
                {
                    // The super plunger voice and the final dummy action go at the end of the
                    // staggered openings, so LOOKPICKEMBACK waits for all of them.
                    pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_SuperPlungerOpen[UnityEngine.Random.Range(0, 3)]);
                    pSprite_Timer.QueueDummyAction(fTime, 0.0f);
                }

                iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_LOOKPICKEMBACK;
            }
        }

        /// <summary>
        /// Chooses a voice line by iNumberOfUnlockedParties: one of six at 2, one of four at 3 and
        /// one of six at 4; any other count plays nothing. The line is queued at the current time.
        /// </summary>
        protected void PlayOpenPartySound()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                if (iNumberOfUnlockedParties == 2)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_OpenParty_2[UnityEngine.Random.Range(0, 6)]);
                }
                else if (iNumberOfUnlockedParties == 3)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_OpenParty_3[UnityEngine.Random.Range(0, 4)]);
                }
                else if (iNumberOfUnlockedParties == 4)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_DJ_OpenParty_4[UnityEngine.Random.Range(0, 6)]);
                }
            }
        }

        /// <summary>
        /// Each reveal pays the bet times the present's value at once, then either waits for the
        /// next click or, with no picks left, disables the buttons and finishes. When the bonus
        /// reports it has finished, the music fades back in and pick'em resumes with the saved
        /// sub-state.
        /// </summary>
        protected void UpdatePrivatePartyBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            pPrivateParty.Update();

            if (pPrivateParty.IsBonusFinished())
            {
                pPrivateParty.CleanupGraphics(fTime);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueueFadeInSound(fTime, 150.0f, pAssetMap.pSample_NewBonusMusic, true, 100);
                }

                this.iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING;

                this.iBlockPartyPickState = this.iSavedBlockPartyPickState;
            }
            else if (iPrivatePartyPickState == (int)PrivateTimeStates.PRIVATETIME_REVEALPRIZE)
            {
                pPrivateParty.RevealPresent(iPrivatePartyPrizeID, fTime);

                //Disable the picked button
                pPrivateParty.DisableButtonBecausePick(iPrivatePartyPrizeID);

                // The payout goes straight to the win meter; the private party does not add to
                // lPrizeTotal.
                pSlotCelebrationManager.AddPickemWinningsToWinMeter((lTotalBet * pPrivateParty.GetPrizeValueFromList(iPrivatePartyPrizeID)), fTime, bInstaSpinsEnabled);
                UnityEngine.Debug.Log("Block Party Winnings So Far: " + lBlockPartyWinnings.ToString());

                if (pPrivateParty.GetNumberOfPicksRemaining() > 0)
                {
                    this.iPrivatePartyPickState = (int)PrivateTimeStates.PRIVATETIME_WAITFORINPUT;
                }
                else
                {
                    pPrivateParty.DisableButtons();
                    this.iPrivatePartyPickState = (int)PrivateTimeStates.PRIVATETIME_FINISH;
                }
            }
            else if (iPrivatePartyPickState == (int)PrivateTimeStates.PRIVATETIME_WAITFORINPUT && bInstaSpinsEnabled && pSprite_Timer.ActionsComplete())
            {
                // The dummy action queued before each automated pick keeps instaspin picks 250
                // apart, since the next pick waits for an idle timer.
                pSprite_Timer.QueueDummyAction(fTime + 250.0f, 0.0f);
                pPrivateParty.HandleAutomatedPick();
            }
        }

        /// <summary>
        /// A single pick ends this bonus: the present is revealed, all buttons are disabled, the
        /// prize is paid, and the sub-state moves to finishing. When the bonus reports it has
        /// finished, the music fades back in and pick'em resumes with the saved sub-state.
        /// </summary>
        protected void UpdatePunchAPooperBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            pPunchAPooperBonus.Update();

            if (pPunchAPooperBonus.IsBonusFinished())
            {
                pPunchAPooperBonus.CleanupGraphics(fTime);

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueueFadeInSound(fTime, 150.0f, pAssetMap.pSample_NewBonusMusic, true, 100);
                }

                this.iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING;

                this.iBlockPartyPickState = this.iSavedBlockPartyPickState;
            }
            else if (iPunchAPooperPickState == (int)PunchAPooperStates.PUNCHAPOOPER_REVEAL)
            {
                pPunchAPooperBonus.RevealPresent(iPunchAPooperPrizeID, fTime);

                //Disable the buttons
                pPunchAPooperBonus.DisableButtons();

                int __prizeVal = pPunchAPooperBonus.GetPrizeValueFromList(iPunchAPooperPrizeID);

                // A zero prize still pays one bet and adds a party saver; on a bet of 40 it pays
                // 40 and raises the saver count from 0 to 1.
                if (__prizeVal == 0)
                {
                    this.iNumberOfPartySavers++;
                    pSprite_PartySaverFont.SetText(this.iNumberOfPartySavers.ToString());
                    pSlotCelebrationManager.AddPickemWinningsToWinMeter(lTotalBet, fTime, bInstaSpinsEnabled);
                }
                else
                {
                    pSlotCelebrationManager.AddPickemWinningsToWinMeter(lTotalBet * __prizeVal, fTime, bInstaSpinsEnabled);
                }

                UnityEngine.Debug.Log("Block Party Winnings So Far: " + lBlockPartyWinnings.ToString());
                this.iPunchAPooperPickState = (int)PunchAPooperStates.PUNCHAPOOPER_FINISHING;
            }
        }

        /// <summary>
        /// Decides, from the locked plus disabled zones counted from zone 2 on, whether a revealed
        /// plunger becomes a party saver. A normal plunger converts only when that count is 0, and
        /// any other type converts when it is 2 or less; with 3 the super plunger stays, with 1 it
        /// converts.
        /// </summary>
        protected bool GetShouldPrizeTurnIntoPartySaver(int iPlungerType)
        {
            bool bShouldPlungerTurnPartySaver = false;

            if (iPlungerType == (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PLUNGER)
            {
                if (GetNumberOfDisabledParties() + GetNumberOfLockedParties() == 0)
                    bShouldPlungerTurnPartySaver = true;
            }
            else
            {
                if (GetNumberOfDisabledParties() + GetNumberOfLockedParties() <= 2)
                    bShouldPlungerTurnPartySaver = true;
            }

            return bShouldPlungerTurnPartySaver;
        }

        /// <summary>
        /// Only the first zone matters: pick'em continues while zone 0 is open and still has an
        /// enabled present button.
        /// </summary>
        protected bool CalculateIfBlockPartyShouldContinue()
        {
            bool bButtonIsEnabled = false, bIsSessionRunning = false;

            bButtonIsEnabled = pParties[0].GetIfAnyButtonIsEnabled();

            if (pParties[0].GetState() == (int)(PartyZoneStates.PARTYZONES_OPEN))
            {
                bIsSessionRunning = true;
            }

            return bIsSessionRunning && bButtonIsEnabled;
        }

        /// <summary>
        /// Copies the queue element by element, so SortPrizeQueuePriority can read the original
        /// order while it overwrites iPrizeQueue in place.
        /// </summary>
        protected PhantomArrayList<int> GetCopyOfPrizeList()
        {
            PhantomArrayList<int> __tempPrizeList = new PhantomArrayList<int>();
            
            for(int ctr=0; ctr < iPrizeQueue.Size(); ctr++)
            {
                __tempPrizeList.Add(iPrizeQueue.At(ctr));
            }

            return __tempPrizeList;

        }

        protected void SortPrizeQueuePriority()
        {
            ///////////////
            // Prize Sorting Rules:
            /*
                        1. Punch A Poopers go first
                        2. Private Parties go second
                        3. Popcorn credit values follow.
                        4. A buzz kill that follows a pooper takes the pooper's place.
                        5. While two poopers sit next to each other in the queue,
                            further poopers are replaced with a zero prize.
            */
            PhantomArrayList<int> __temporaryPrizeHolder    = GetCopyOfPrizeList();

            // The queue is rewritten in place from the snapshot, one pass per prize kind, at a
            // shared write index that advances after each write but never past the last slot, so
            // extra writes keep landing on the last entry. The size never changes, and slots that
            // are not rewritten keep their old values.
            int ctr;
            // Example with [POOPER, PUNCHAPOOPER]: the first pass writes PUNCHAPOOPER at 0 and
            // moves to 1; the pooper pass finds no adjacent pooper pair in [PUNCHAPOOPER,
            // PUNCHAPOOPER] and writes POOPER at 1, giving [PUNCHAPOOPER, POOPER].
            int __sortingPositionInNewArray = 0;

            //Sequence 1: Punch a Poopers
            for (ctr = 0; ctr < iPrizeQueue.Size(); ctr++)
            {
                //Punch A Pooper (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PUNCHAPOOPER)
                if (__temporaryPrizeHolder[ctr] == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PUNCHAPOOPER))
                {
                    iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);
                    // After a punch-a-pooper is written, the write position moves to the next
                    // slot.
                    if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                        __sortingPositionInNewArray++;
                }
            }

            //Sequence 2: Private Parties
            for (ctr = 0; ctr < iPrizeQueue.Size(); ctr++)
            {
                //Private Party (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PRIVATEPARTY)
                if (__temporaryPrizeHolder[ctr] == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PRIVATEPARTY))
                {
                    iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);
                    if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                        __sortingPositionInNewArray++;
                }
            }

            for (ctr = (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP1); ctr < iPrizeQueue.Size(); ctr++)
            {
                //Popcoin Credit Value (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP1) -> (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP15)
                if (__temporaryPrizeHolder[ctr] >= (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP1) &&
                    __temporaryPrizeHolder[ctr] <= (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POP15))
                {
                    iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);
                    if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                        __sortingPositionInNewArray++;
                }
            }

            for (ctr = 0; ctr < iPrizeQueue.Size(); ctr++)
            {
                //Buzzkill (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL)
                if (__temporaryPrizeHolder[ctr] == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL))
                {
                    // A buzz kill past index 0 replaces the entry just before its snapshot
                    // position when that entry is currently a pooper, and otherwise is not
                    // written. At index 0 it goes to the write index, and the write index advances
                    // in both cases.
                    if (ctr > 0)
                    {
                        if (iPrizeQueue[ctr - 1] == ((int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER)))
                        {
                            iPrizeQueue[ctr - 1] = __temporaryPrizeHolder.At(ctr);

                        }
                    }
                    else
                    {
                        iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);

                    }

                    if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                        __sortingPositionInNewArray++;
                }

            }
            for (ctr = 0; ctr < iPrizeQueue.Size(); ctr++)
            {
                //Poop (BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER)
                if (__temporaryPrizeHolder[ctr] == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER))
                {
                    bool bHasSwapped = false;

                    // With more than one entry and something already written, each adjacent pair
                    // of poopers in the current queue writes a zero prize at the write index
                    // instead of the pooper. A single-entry queue keeps its pooper through the
                    // else branch.
                    if (iPrizeQueue.Size() > 1)
                    {
                        if (__sortingPositionInNewArray > 0)
                        {
                            for (int ctr2 = 1; ctr2 < iPrizeQueue.Size(); ctr2++)
                            {
                                if (iPrizeQueue.At(ctr2) == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER) &&
                                    iPrizeQueue.At(ctr2 - 1) == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER))
                                {
                                    iPrizeQueue[__sortingPositionInNewArray] = 0;
                                    if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                                        __sortingPositionInNewArray++;

                                    bHasSwapped = true;
                                }
                            }
                        }

                        if (!bHasSwapped)
                        {
                            iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);
                            if (__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                                __sortingPositionInNewArray++;
                        }
                    }
                    else
                    {
                        iPrizeQueue[__sortingPositionInNewArray] = __temporaryPrizeHolder.At(ctr);
                        if(__sortingPositionInNewArray + 1 <= iPrizeQueue.Size() - 1)
                            __sortingPositionInNewArray++;
                    }
                }
            }
        }

        /// <summary>
        /// Awards one queued prize. Punch-a-pooper and private party save PRIZEWAIT, set the
        /// sub-state to 0 and switch to their bonus, which restores PRIZEWAIT when it ends. Buzz
        /// kill and pooper play inside pick'em, and any other value is only logged.
        /// </summary>
        protected void AwardPrize(int prizeVal, float fTime)
        {
            switch (prizeVal)
            {
                case (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PUNCHAPOOPER):

                    this.iSavedBlockPartyPickState = this.iBlockPartyPickState;
                    this.iBlockPartyPickState = 0;

                    iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER;
                    ActivatePunchAPooperBonus(false, fTime);
                    break;

                case (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_PRIVATEPARTY):
                    
                    this.iSavedBlockPartyPickState = this.iBlockPartyPickState;
                    this.iBlockPartyPickState = 0;

                    iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPRIVATEPARTY;
                    this.ActivatePrivatePartyBonus(fTime);
                    break;

                case (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_BUZZKILL):
                    this.ActivateBuzzKill(fTime);
                    break;

                case (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER):
                    this.ActivatePooper(false, fTime);
                    break;

                default:
                    UnityEngine.Debug.Log("Somehow, someone got past my laser defenses. Intriguing. Prize Value is: " + prizeVal);
                    break;
            }
        }

        /// <summary>
        /// Starts a consolation punch-a-pooper at the current time, saving the current sub-state
        /// for the return, and marks it as given so the reveal loop's consolation rule fires at
        /// most once per session.
        /// </summary>
        protected void AwardConsolationPunchAPooper()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            this.iSavedBlockPartyPickState = this.iBlockPartyPickState;
            this.iBlockPartyPickState = 0;

            iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER;
            ActivatePunchAPooperBonus(true, fTime);

            bHasPlayedConsolationPAP = true;
        }


        /// <summary>
        /// Handles a pooper across all open zones in reveal order. A zone with a pooper at the
        /// picked slot is dissolved when a plunger marked it, which is free, or when a party saver
        /// remains, which spends one; otherwise the pooper plays and the zone is disabled. For
        /// example, with one saver and two unmarked zones showing poopers, the first in reveal
        /// order dissolves and the second plays.
        /// </summary>
        protected void ActivatePooper(bool bIsBuzzkill, float fTime)
        {
            int ctr;
            bool[] bShouldPlayPooper = new bool[4];

            if (!bBuzzKillWasActivated)
            {
                for (ctr = 0; ctr < 4; ctr++)
                {
                    if (pParties[iPartyRevealSequence[ctr]].GetState() == (int)PartyZoneStates.PARTYZONES_OPEN)
                    {
                        if (pParties[iPartyRevealSequence[ctr]].GetPrizeValueFromList(iSelectedPrizeID) == 
                            (int)BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_POOPER)
                        {
                            bShouldPlayPooper[ctr] = true;

                            if (this.iNumberOfPartySavers > 0 || this.bQueuePooperOrBuzzkilForDisolve[iPartyRevealSequence[ctr]])
                            {
                                // A marked zone dissolves without spending a saver even when
                                // savers remain.
                                if (this.iNumberOfPartySavers > 0 && !this.bQueuePooperOrBuzzkilForDisolve[iPartyRevealSequence[ctr]])
                                    this.iNumberOfPartySavers--;

                                bShouldPlayPooper[ctr] = false;

                                if (!bInstaSpinsEnabled)
                                {
                                    pSprite_PartySaverFont.QueueChangeText(fTime, iNumberOfPartySavers.ToString());
                                    pSprite_PartySaverFont.QueuePlaySound(fTime, pAssetMap.pSample_POOPER_BREAKDOWN);
                                }

                                this.bQueuePooperOrBuzzkilForDisolve[iPartyRevealSequence[ctr]] = false;
                                // Dissolves are chained on fTime, so each one starts after the
                                // previous one.
                                fTime = pParties[iPartyRevealSequence[ctr]].DisolvePooperAndBuzzKill(iSelectedPrizeID, fTime);
                            }
                        }
                    }
                }

                // One of the poopers about to play is chosen at random to carry the voice-over;
                // with none chosen it returns 0.
                int __eventPlayerPosition = DetermineWhichPartyShouldPlayItsPooperVoiceOver(bShouldPlayPooper);

                //Play poopers
                for (ctr = 0; ctr < 4; ctr++)
                {
                    if (pParties[iPartyRevealSequence[ctr]].GetState() == (int)PartyZoneStates.PARTYZONES_OPEN)
                    {
                        if (bShouldPlayPooper[ctr])
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_SCRATCH);
                            }

                            pParties[iPartyRevealSequence[ctr]].ActivatePooper(true, (ctr == __eventPlayerPosition), true, fTime);
                            // A zone that plays its pooper is disabled, which also counts it as
                            // available for later plungers.
                            pParties[iPartyRevealSequence[ctr]].DisableParty(fTime);
                        }
                    }
                }
            }

            if (bInstaSpinsEnabled)
            {
                fTime += 250.0f;
                pSprite_Timer.QueueDummyAction(fTime, 0.0f);
            }
        }

        /// <summary>
        /// A buzz kill is absorbed when a saver remains, which spends it, or before the second
        /// pick, which is free; zone 0 then dissolves it. Otherwise it plays fully: the music
        /// stops, zone 0 plays its pooper with voice, other open or disabled zones play theirs
        /// silently, and bBuzzKillWasActivated blocks every later pooper.
        /// </summary>
        protected void ActivateBuzzKill(float fTime)
        {
            if (this.iNumberOfPartySavers > 0 || this.iNumberOfPicks < 2)
            {
                if (this.iNumberOfPartySavers > 0)
                    this.iNumberOfPartySavers--;

                // Unlike ActivatePooper, the saver text and sound are queued here even under
                // instaspins.
                pSprite_PartySaverFont.QueueChangeText(fTime, iNumberOfPartySavers.ToString());
                pSprite_PartySaverFont.QueuePlaySound(fTime, pAssetMap.pSample_POOPER_BREAKDOWN);

                this.bQueuePooperOrBuzzkilForDisolve[0] = false;
                fTime = pParties[0].DisolvePooperAndBuzzKill(iSelectedPrizeID, fTime);
            }
            else
            {
                this.bBuzzKillWasActivated = true;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueueStopSound(fTime, pAssetMap.pSample_NewBonusMusic, false);
                    pSprite_Timer.QueuePlaySound(fTime, pAssetMap.pSample_SCRATCH);
                }

                fTime = pParties[0].ActivatePooper(true, true, true, fTime);

                bPartyWasOpenBeforeBuzzKill[0] = true;

                for (int __partyId = 1; __partyId < 4; __partyId++)
                {
                    if (pParties[__partyId].GetState() == (int)PartyZoneStates.PARTYZONES_DISABLED)
                    {
                        // Disabled zones get their screen fader reset before they play the pooper
                        // again.
                        pParties[__partyId].ResetScreenFader(fTime);
                    }

                    if (pParties[__partyId].GetState() == (int)PartyZoneStates.PARTYZONES_OPEN ||
                       pParties[__partyId].GetState() == (int)PartyZoneStates.PARTYZONES_DISABLED)
                    {
                        pParties[__partyId].ActivatePooper(false, false, true, fTime);
                    }
                }

            }

            if (bInstaSpinsEnabled)
            {
                fTime += 250.0f;
                pSprite_Timer.QueueDummyAction(fTime, 0.0f);
            }
        }

        /// <summary>
        /// Collects indices whose zone is open and whose bShouldPlayPooper flag is set, and returns
        /// one at random, since Random.Range excludes the maximum; with an empty list it returns 0.
        /// </summary>
        protected int DetermineWhichPartyShouldPlayItsPooperVoiceOver(bool[] bShouldPlayPooper)
        {
            int __eventWinnerPosition = 0;

            PhantomArrayList<int> returnParties = new PhantomArrayList<int>();

            for (int ctr = 0; ctr < 4; ctr++)
            {
                if (pParties[ctr].GetState() == (int)PartyZoneStates.PARTYZONES_OPEN && bShouldPlayPooper[ctr])
                {
                    returnParties.Add(ctr);
                }
            }

            if (returnParties.Size() > 0)
            {
                __eventWinnerPosition = returnParties.At(UnityEngine.Random.Range(0, returnParties.Size()));
            }

            return __eventWinnerPosition;
        }

        /// <summary>
        /// Zone ids from PARTY2 on that are disabled or locked.
        /// </summary>
        protected PhantomArrayList<int> GetListOfLockedAndDisabledParties()
        {
            PhantomArrayList<int> returnParties = new PhantomArrayList<int>();

            for (int ctr = (int)(partyIDs.PARTYID_PARTY2); ctr < (int)(partyIDs.PARTYID_TOTALPARTIES); ctr++)
            {
                if (pParties[ctr].GetState() == (int)(PartyZoneStates.PARTYZONES_DISABLED) || pParties[ctr].GetState() == (int)(PartyZoneStates.PARTYZONES_LOCKED))
                {
                    returnParties.Add(ctr);
                }
            }

            return returnParties;
        }

        /// <summary>
        /// Counts zones from PARTY2 on that are disabled or locked, the same total as locked plus
        /// disabled.
        /// </summary>
        protected int GetNumberOfAvailableParties()
        {
            int ctr = 0;

            for (int iPartyID = (int)(partyIDs.PARTYID_PARTY2); iPartyID < (int)(partyIDs.PARTYID_TOTALPARTIES); iPartyID++)
            {
                if (pParties[iPartyID].GetState() == (int)(PartyZoneStates.PARTYZONES_DISABLED) || pParties[iPartyID].GetState() == (int)(PartyZoneStates.PARTYZONES_LOCKED))
                {
                    ctr++;
                }
            }

            return ctr;
        }

        /// <summary>
        /// Does nothing when no zone from zone 2 on is locked or disabled. A super plunger adds 3
        /// minus that count as savers (one such zone gives 2, three give none), runs the super
        /// plunger timer over the zones and pauses 500. A normal plunger builds the bounce path,
        /// which also sets iTargetPartyForPlunger, and then starts.
        /// </summary>
        public void ActivatePlungerBonus(int prizeVal)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            int __numberOfAvailableParties = GetNumberOfAvailableParties();

            if (__numberOfAvailableParties > 0)
            {
                if (prizeVal == (int)(BlockPartyPrizeIDs.BLOCKPARTYPRIZEIDS_SUPERPLUNGER))
                {
                    if (__numberOfAvailableParties > 0)
                    {
                        if (3 - __numberOfAvailableParties > 0)
                        {
                            this.iNumberOfPartySavers += 3 - __numberOfAvailableParties;

                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_PartySaverFont.QueueChangeText(fTime, iNumberOfPartySavers.ToString());
                            }
                        }
                    }

                    // The super plunger's timer receives the number of zones it will open.
                    pPlunger.SetPlungerBonusTimer(GetNumberOfLockedParties() + GetNumberOfDisabledParties());
                    pPlunger.SetDoingSuperPlunger();

                    if (!bInstaSpinsEnabled)
                    {
                        fTime += 500.0f;
                        pSprite_Timer.QueueDummyAction(fTime, 0.0f);
                    }
                }
                else
                {
                    // The bounce path must be built before the plunger starts, because building it
                    // also chooses the target zone that UpdatePlungerBonus opens.
                    pPlunger.InitPlungerBonus(CreateRandomBouncePositions(), bInstaSpinsEnabled);
                    pPlunger.StartNormalPlungerBonus(fTime);
                }
            }
        }

        public void ActivatePrivatePartyBonus(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueFadeOutSound(fTime, 150.0f, pAssetMap.pSample_NewBonusMusic, (false));
                fTime += 1000.0f;
            }

            pPrivateParty.InitParty(pMathModel.GetPrivatePartyPrizeList(), this.lTotalBet, fTime, bInstaSpinsEnabled);
            pPrivateParty.StartParty(fTime);

            if (bInstaSpinsEnabled)
            {
                pPrivateParty.HandleAutomatedPick();
            }
        }

        public void ActivatePunchAPooperBonus(bool bIsConsolation, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueFadeOutSound(fTime, 150.0f, pAssetMap.pSample_NewBonusMusic, (false));
                fTime += 1000.0f;
            }

            pPunchAPooperBonus.InitParty(pMathModel.GetPunchPooperPrizeList(bIsConsolation), this.lTotalBet, fTime, bInstaSpinsEnabled);
            pPunchAPooperBonus.StartBonus(bIsConsolation, fTime);

            if (bInstaSpinsEnabled)
            {
                pPunchAPooperBonus.HandleAutomatedPick();
            }
        }

        /// <summary>
        /// Builds the plunger bounce path from rectangles named with one-based zone numbers, so
        /// zone 2 uses "Party_3_Quad", and sets iTargetPartyForPlunger to the last bounce. Locked
        /// zones are used first, and disabled ones only when none is locked. With more than one
        /// candidate the path has 2 to 4 bounces, each a candidate that differs from the previous
        /// bounce; with one candidate there is a single bounce on it.
        /// </summary>
        public PhantomArrayList<PhantomRect> CreateRandomBouncePositions()
        {
            PhantomArrayList<PhantomRect> bouncePositions = new PhantomArrayList<PhantomRect>();

            // Random.Range(2, 5) yields 2, 3 or 4 bounces.
            int numberOfBounces = UnityEngine.Random.Range(2, 5);
            // lastPosition starts at 0, so the first bounce can never land on zone 0.
            int lastPosition = 0;
            int parsedPosition = 0;

            int numberOfLockedParties = GetNumberOfLockedParties();

            int ctr;

            if (numberOfLockedParties > 1)
            {
                for (ctr = 0; ctr < numberOfBounces; ctr++)
                {
                    parsedPosition = this.rworBounceSelector.GetNextIndex();

                    // Indices are drawn again until the zone is locked and differs from the
                    // previous bounce, so consecutive bounces never repeat.
                    while (pParties[parsedPosition].GetState() != (int)PartyZoneStates.PARTYZONES_LOCKED || parsedPosition == lastPosition)
                        parsedPosition = this.rworBounceSelector.GetNextIndex();
                    
                    bouncePositions.Add(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (parsedPosition + 1) + "_Quad"));
                    lastPosition = parsedPosition;
                }
            }
            else if (numberOfLockedParties == 1)
            {
                // Exactly one zone from 1 to 3 is locked here, and the scan finds it.
                for(int ctr2 = 1; ctr2<4; ctr2++)
                {
                    if(pParties[ctr2].GetState() == (int)PartyZoneStates.PARTYZONES_LOCKED)
                        parsedPosition = ctr2;
                }

                bouncePositions.Add(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (parsedPosition + 1) + "_Quad"));
                lastPosition = parsedPosition;
            }
            else
            {
                int numberOfDisabledParties = GetNumberOfDisabledParties();
                
                if(numberOfDisabledParties > 1)
                {
                    for (ctr = 0; ctr < numberOfBounces; ctr++)
                    {
                        parsedPosition = this.rworBounceSelector.GetNextIndex();

                        while (pParties[parsedPosition].GetState() != (int)PartyZoneStates.PARTYZONES_DISABLED || parsedPosition == lastPosition)
                            parsedPosition = this.rworBounceSelector.GetNextIndex();

                        bouncePositions.Add(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (parsedPosition + 1) + "_Quad"));
                        lastPosition = parsedPosition;
                    }
                }
                else
                {
                    for(int ctr2 = 1; ctr2<4; ctr2++)
                    {
                        if (pParties[ctr2].GetState() == (int)PartyZoneStates.PARTYZONES_DISABLED)
                            parsedPosition = ctr2;
                    }

                    bouncePositions.Add(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (parsedPosition + 1) + "_Quad"));
                    lastPosition = parsedPosition;
                }
            }

            
            
            // The final bounce is the zone the normal plunger opens.
            this.iTargetPartyForPlunger = lastPosition;
            return bouncePositions;
        }

        /// <summary>
        /// Counts from PARTY2 on, so the first zone is never counted.
        /// </summary>
        protected int GetNumberOfLockedParties()
        {
            int ctr;
            int numberOfLockedParties = 0;

            for (ctr = (int)(partyIDs.PARTYID_PARTY2); ctr < (int)(partyIDs.PARTYID_TOTALPARTIES); ctr++)
            {
                if (pParties[ctr].GetState() == (int)PartyZoneStates.PARTYZONES_LOCKED)
                    numberOfLockedParties++;
            }

            return numberOfLockedParties;
        }

        /// <summary>
        /// Counts from PARTY2 on, so the first zone is never counted.
        /// </summary>
        protected int GetNumberOfDisabledParties()
        {
            int ctr;
            int numberOfDisabledParties = 0;

            for (ctr = (int)(partyIDs.PARTYID_PARTY2); ctr < (int)(partyIDs.PARTYID_TOTALPARTIES); ctr++)
            {
                if (pParties[ctr].GetState() == (int)PartyZoneStates.PARTYZONES_DISABLED)
                    numberOfDisabledParties++;
            }

            return numberOfDisabledParties;
        }

        public bool ShouldWeEndBlockPartyBonus()
        {
            return this.bShouldEndBlockPartyBonus;
        }

        /// <summary>
        /// Returns the win meter's current total and then resets it, so a second call returns only
        /// what has been added since the first.
        /// </summary>
        public long GetBlockPartyWinnings()
        {
            long ret = pSlotCelebrationManager.GetCurrentValue();
            pSlotCelebrationManager.ResetWinAmount();
            return ret;
        }

        /// <summary>
        /// Per-frame driver: it advances the timer, sprites and zones, then runs one state step.
        /// INIT unlocks zone 0 once the timer is idle and, under normal play, waits a further 200;
        /// WAITFORINIT then enters pick'em at WAITING. The nested bonuses and the tally each run
        /// their own update method.
        /// </summary>
        public void Update()
        {
            int ctr;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // The timer is updated first so ActionsComplete reflects this frame before any state
            // checks it.
            pSprite_Timer.Update();

            pSprite_BlockPartyBackground.Update();
            pSprite_PartySaverFont.Update();

            pSprite_PickemInfoText.Update();

            for (ctr = 0; ctr < 4; ctr++)
            {
                pParties[ctr].Update();
            }

            //Set Current State
            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_INIT && pSprite_Timer.ActionsComplete())
            {
                fTime = pParties[0].UnlockParty(false, fTime);

                iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_WAITFORINIT;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueueDummyAction(fTime, 200.0f);
                }
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_WAITFORINIT && pSprite_Timer.ActionsComplete())
            {
                iBlockPartyPickState = (int)BlockPartyPickStates.BLOCKPARTYPICKSTATE_WAITING;
                iBlockPartyState = (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING;
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_PICKEMING)
            {
                UpdateBlockPartyPickemStates();
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPLUNGER)
            {
                UpdatePlungerBonus();
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER)
            {
                UpdatePunchAPooperBonus();
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPRIVATEPARTY)
            {
                UpdatePrivatePartyBonus();
            }
            else if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_TALLY)
            {
                UpdateTallyState();
            }
        }

        /// <summary>
        /// Kept separate so the caller can draw the background beneath other layers.
        /// </summary>
        public void DrawBonusBackground()
        {
            pSprite_BlockPartyBackground.Draw();
        }

        /// <summary>
        /// Draws in a fixed layer order: saver meter and info text, the four zones, the active
        /// nested bonus, and the tally on top while in the tally state.
        /// </summary>
        public void Draw()
        {
            int ctr;

            pSprite_PartySaverFont.Draw();
            pSprite_PickemInfoText.Draw();

            for (ctr = 0; ctr < 4; ctr++)
            {
                pParties[ctr].Draw();
            }

            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPLUNGER)
            {
                pPlunger.Draw();
            }

            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPUNCHAPOOPER)
            {
                pPunchAPooperBonus.Draw();
            }

            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_BONUSPRIVATEPARTY)
            {
                pPrivateParty.Draw();
            }

            if (iBlockPartyState == (int)BlockPartyStates.BLOCKPARTYSTATE_TALLY)
            {
                pSprite_TallyScreen.Draw();
                pSprite_TallyText_Congratulations.Draw();
                pSprite_TallyText_InPicks.Draw();
                pSprite_TallyText_YouveWon.Draw();
                pSprite_TallyFont_Credits.Draw();
                pSprite_TallyFont_InPicks.Draw();
            }
        }

        /// <summary>
        /// Passes the cheat flag to every zone and to the private party and punch-a-pooper bonuses;
        /// the plunger does not receive it.
        /// </summary>
        public void ShowPrizes(bool bIsCheating)
        {
            int ctr;

            for (ctr = 0; ctr < 4; ctr++)
                this.pParties[ctr].SetCheating(bIsCheating);

            pPrivateParty.SetCheating(bIsCheating);
            pPunchAPooperBonus.SetCheating(bIsCheating);
        }
    }
}
