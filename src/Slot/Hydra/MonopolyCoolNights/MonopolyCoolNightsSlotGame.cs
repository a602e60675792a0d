/*
 * Runs a five-reel, 25-line slot game on top of HydraReelSlotGame. It builds a base and a
 * free-spin reel set, the symbol behaviour, the overlay sprites and the wheel, pick'em and cashout
 * helpers. After each spin, AddPrePayBonusRoundsToQueue and AddPostPayBonusRoundsToQueue read the
 * landed symbols and queue numbered bonus rounds; InitBonus starts the current round by ID and
 * UpdateBonus advances it each frame until it calls CheckPayoutStatus. Most rounds queue timed
 * tweens and sounds on PhantomSprites and put an end marker on pSprite_DummyTimer, so each update
 * waits on ActionsComplete. Money banked on qualifying spins builds up in i64MonopolyMoneyTotal
 * until the wheel bonus or a cashout choice pays it out and clears it.
 */
using System;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    //-------------------------------------------------------------
    // INFORMATION OF INTEREST!!!!!!!!!!!
    // #1
    // 
    // All overlays should be spawned off screen, tweened into position,
    // and tweened off screen when the overlay is done.
    // 
    // #2
    // 
    // Always use the Asset Coords file for positions and doing tween
    // animations, because they'll use relative positioning.
    // 
    // #3
    //
    // PhantomSprites and their API are very useful.
    // You can use them to create tween animations very quickly.
    // Just make a Phantom Sprite, set the spawn location, 
    // queue up all the animations you want, and render it every frame.
    //
    //-------------------------------------------------------------
    public class MonopolyCoolNightsSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Target fade level for pSprite_BlackBox behind the free-spins-awarded panel
        /// (InitTransInBonus) and the retrigger panel (InitRetriggerBonus), so both screens dim the
        /// game to the same level.
        /// </summary>
        public const float SCREEN_FADE_LEVEL = 0.75f;
        /// <summary>
        /// Payline layout shared by both reel sets. InitPaylineRenderer overwrites any inspector
        /// value with a PaylineConfiguration_25_Lines_MCN, and InitReelSets and GetPaylineRenderer
        /// read its shapes and colors, so that assignment must already have happened when the reel
        /// sets are built.
        /// </summary>
        [SerializeField]
        protected PaylineConfiguration m_pPaylineConfiguration;
        /// <summary>
        /// Game-specific asset map created in InitializeAssetMaps from atlas. Every texture,
        /// sample, font, the math loader and the coordLoader_MCN rectangles and midpoints used for
        /// positions in this class come from it, so the Init methods that follow all need it to be
        /// set.
        /// </summary>
        protected MonopolyCoolNightsAssetMap assetMap_MCN;

        /// <summary>
        /// Wheel button placed on coordinate rect 9. It starts hidden and disabled, is shown and
        /// enabled when the money round ends, and is disabled while the wheel or cashout runs.
        /// Event ID 999 is the value Handle_WheelButton requires, and DoPlayRepeatBet fakes the
        /// same ID.
        /// </summary>
        protected HydraPhantomButton pButton_ActivateMonopolyWheel;

        //Wheel Bonus//
        //The Wheel Bonus contains the Community Chest and Chance Bonus as part of its
        //methodology.
        protected MonopolyWheelBonus pWheelBonus;
        /// <summary>
        /// Chance pick'em helper. UpdateWheelBonus starts, updates and ends it when the wheel sets
        /// bShouldStartChanceBonus, and RenderGameOverlay draws it only while bonus ID 8 is
        /// current; bonus ID 9 can also init it directly.
        /// </summary>
        protected MonopolyChanceBonus pChanceBonus;
        /// <summary>
        /// Community chest pick'em helper. It is normally driven from inside UpdateWheelBonus, but
        /// bonus ID 10 can also init and update it as a round of its own, passing its prize to the
        /// wheel when it is ready to end.
        /// </summary>
        protected MonopolyCommunityChestBonus pCChestBonus;

        /// <summary>
        /// Cashout prompt shown by bonus ID 11 when the player cashes out with money still banked;
        /// UpdateCashoutWarning polls its state every frame and acts once it is no longer 0.
        /// </summary>
        protected MonopolyCashoutInterface pCashoutInterface;

        public HydraReelSet.DelegateHandleReelLandedEvent handler;

        /// <summary>
        /// Win amount staged for bonus ID 14. UpdateWheelBonus and UpdateCashoutWarning store the
        /// amount here before queuing that round; InitBonus then copies it into
        /// m_i64BonusWinAmount, broadcasts it as a special award and resets it to 0.
        /// </summary>
        private long i64SpecialAwardAmountToBroadcast;
        /// <summary>
        /// Index of the storyboard sample last started by StartStoryboardMusic. StopStoryboardMusic
        /// range-checks it against the sample array before fading that track, so a value outside
        /// the array makes the stop a no-op.
        /// </summary>
        protected int iCurrentNorvaTixTrack;
        /// <summary>
        /// Set when a bonus trigger lands during free spins and the retrigger round is queued. It
        /// stops AddPostPayBonusRoundsToQueue from queuing the trans-out round on the spin that
        /// would otherwise be the last, and ResetSpinBasedVariables clears it every spin.
        /// </summary>
        protected bool bHasRetriggered;

        /// <summary>
        /// Holds a count of reels, not of symbols:
        /// GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus adds one per reel showing any bonus
        /// symbol. A value above 2 triggers free spins, and InitTransInBonus turns the same value
        /// into the awarded spin count shown on screen.
        /// </summary>
        protected int iNumberOfTriggeringBonusSymbols;

        /// <summary>
        /// Reel and row positions still waiting for the replicating symbol.
        /// SetupAndShuffleReplicatingSymbolLocations fills and shuffles it, and each card throw
        /// pops one position from the front; a skip drains the whole list in one frame.
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> pArrayList_ReplicatingSymbolLocations;
        /// <summary>
        /// Target of the card currently in flight. Its symbol is only written when the throw
        /// finishes (sub-state 2) or the sequence is skipped. InitReplicatingWildBonus resets it to
        /// null, so the skip path checks for null before writing.
        /// </summary>
        protected SlotSymbolPosition holdSymbolPosition;

        /// <summary>
        /// Total win of the spin, recorded by SetSlotToPayout. The money round adds it, plus
        /// iExtraReplicatingWildMonopolyMoney, to the bank. InitProgressiveBonus zeroes it so that
        /// a jackpot spin banks only the jackpot amount.
        /// </summary>
        protected long i64TotalNormalPayoutAmount;
        /// <summary>
        /// Banked money. It grows in the money round (ID 7) and the progressive round (ID 12) and
        /// is shown on the meter fonts. Only the end of the wheel bonus or the
        /// cashout-without-bonus choice set it back to 0, and while it is above 0 DoCashOut shows
        /// the cashout warning instead of cashing out.
        /// </summary>
        protected long i64MonopolyMoneyTotal;
        /// <summary>
        /// Copy of i64TotalNormalPayoutAmount taken when the replicating wild round triggers (ID
        /// 5). The money round adds it on top of the payout recorded at that point, and
        /// ResetSpinBasedVariables zeroes it every spin.
        /// </summary>
        protected long iExtraReplicatingWildMonopolyMoney;
        /// <summary>
        /// Armed in AddPrePayBonusRoundsToQueue when symbol 1 lands exactly once on the last reel.
        /// AddPostPayBonusRoundsToQueue consumes it by queuing the money round, and it also marks a
        /// free-spin trigger as happening together with money.
        /// </summary>
        protected bool bAddMonopolyMoney;

        /// <summary>
        /// Set by the money round trigger when the spin paid 0 and no jackpot was awarded.
        /// InitMonopolyMoneyBonus then banks the math model's losing-spin amount times the bet per
        /// line in place of the payout.
        /// </summary>
        protected bool bSpinPaysZero;
        /// <summary>
        /// True when the bank was empty as the money or progressive round began. It selects the
        /// first-time animation (meter slides in, jackpot panels and wheel arrow appear) over the
        /// shorter repeat animation, and chooses which speech plays.
        /// </summary>
        protected bool bZeroMonopolyMoney;

        protected bool bSTATE_DoingWheelBonus;

        /// <summary>
        /// Milliseconds added to the start of the landing sounds and the tally speech. Each sound
        /// then starts 150 ms after the hit animation or the tally sound queued at the same base
        /// time.
        /// </summary>
        protected const float fBounceDuration = 150;

        /// <summary>
        /// Reels this spin on which symbol 13 landed while a three-reel trigger was still
        /// reachable. It indexes pSamples_BONUS_LANDING for the next landing sound, and when it
        /// reaches 5 the trigger sounds in InitBonusTriggered start 500 ms later. It is reset each
        /// spin.
        /// </summary>
        protected int iNumberOfBonusSymbolsLanded;
        /// <summary>
        /// Step counter for the rounds that span several frames: states 1 to 4 drive the
        /// replicating wild throws, states 5 and 6 the money round, and 0 means neither is running.
        /// </summary>
        public int iSubGameState;
        /// <summary>
        /// Set when the money symbol or a jackpot queues the money round. The cashout-without-bonus
        /// path clears it, and ResetSpinBasedVariables clears it once the bank is empty outside
        /// free spins.
        /// </summary>
        protected bool bWasDoingMonopolyBonus;
        /// <summary>
        /// True when free spins triggered on the same spin that armed the money round;
        /// InitTransInBonus then also brings the marquees on screen. It is kept through the free
        /// spins and cleared on the first spin outside them.
        /// </summary>
        protected bool bTriggeredFreeSpinsWithMonopolyMoney;
        protected bool bDoFreeSpinsAfterMonopolyMoney;
        protected PhantomArrayList<PhantomPoint> pArrayList_HighlighterMidPoints;

        /// <summary>
        /// Cheat flag. While it is set, AddPostPayBonusRoundsToQueue keeps the iJackpotIndex chosen
        /// by a cheat instead of asking the math model, and then clears the flag at the end of the
        /// same call.
        /// </summary>
        protected bool bActivateProgressive;
        /// <summary>
        /// Set by InitProgressiveBonus. The money round that follows then neither treats the spin
        /// as a losing spin nor plays the first-time or repeat speech; ResetSpinBasedVariables
        /// clears it.
        /// </summary>
        protected bool bProgressiveActiveThisSpin;

        /// <summary>
        /// Base-game symbols built in InitSymbolLists. The array index is the symbol ID that the
        /// GetNumberOfSymbolsOnReel, GetSymbolRowOnReel and SetSymbolType calls in this class pass
        /// around.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[15];
        /// <summary>
        /// Free-spin symbols with the same IDs and rules but free-spin animation maps. Symbol 14
        /// gets a different symbol pay table here than in the base set.
        /// </summary>
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[15];

        /// <summary>
        /// Overlay sprites. InitPhantomSprites creates them and sets most to fade 0.
        /// RenderGameOverlay updates them every frame (RenderSymbolOverlayLayer does so for the
        /// expanding wild), and that per-frame Update is what carries out their queued fades,
        /// moves, tile animations and sounds.
        /// </summary>
        protected PhantomSprite pSprite_ExpandingWildOverlay = new PhantomSprite();
        protected PhantomSprite pSprite_CurtainOpen = new PhantomSprite();
        protected PhantomSprite pSprite_CurtainClose = new PhantomSprite();
        /// <summary>
        /// Never drawn; it exists so the curtain sound can be queued for the same time as the
        /// curtain animation.
        /// </summary>
        protected PhantomSprite pSprite_CurtainSoundController = new PhantomSprite();
        protected PhantomSprite pSprite_FreeSpinsAwarded = new PhantomSprite();
        protected PhantomSprite pSprite_FreeSpinsAwardedFont = new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerSpinsAwarded = new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerSpinsAwardedFont = new PhantomSprite();
        protected PhantomSprite pSprite_TallyScreen = new PhantomSprite();
        protected PhantomSprite pSprite_TallyScreenFont = new PhantomSprite();
        protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
        protected PhantomSprite pSprite_ReplicatingWildSymbolOverlay = new PhantomSprite();
        protected PhantomSprite pSprite_ReplicatingStarCardSymbol = new PhantomSprite();
        protected PhantomSprite pSprite_ReplicatingSymbolSplat = new PhantomSprite();

        /// <summary>
        /// Never drawn. It only holds queued sounds so they can start at a future time.
        /// InitStallingBonus also queues a dummy action on it, which UpdateStallingBonus waits out
        /// through ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();

        /// <summary>
        /// Meter panel that slides between midpoint 6 (off-screen) and midpoint 5 (on-screen). Its
        /// top and bottom fonts show the bank and 200 times the bank.
        /// </summary>
        protected PhantomSprite pSprite_WheelBonusMeter = new PhantomSprite();
        protected PhantomSprite pSprite_WheelBonusMeterFontTop = new PhantomSprite();
        protected PhantomSprite pSprite_WheelBonusMeterFontBottom = new PhantomSprite();
        protected PhantomSprite pSprite_BonusWheelArrow = new PhantomSprite();

        /// <summary>
        /// Marquees that the money round slides in from midpoints 2 and 4 to 1 and 3 and back
        /// again. They are placed at 1 and 3 without a tween when free spins start together with
        /// money.
        /// </summary>
        protected PhantomSprite pSprite_MarqueeRight = new PhantomSprite();
        protected PhantomSprite pSprite_MarqueeLeft = new PhantomSprite();

        protected PhantomSprite pSprite_MinorJackpot = new PhantomSprite();
        protected PhantomSprite pSprite_MinorJackpotFont = new PhantomSprite();

        protected PhantomSprite pSprite_MajorJackpot = new PhantomSprite();
        protected PhantomSprite pSprite_MajorJackpotFont = new PhantomSprite();

        /// <summary>
        /// Animation that opens every money round, played at 12 frames per second; its length
        /// decides when the rest of that round's timeline starts.
        /// </summary>
        protected PhantomSprite pSprite_CashTransition = new PhantomSprite();
        
        protected PhantomSprite pSprite_ArrowInfo = new PhantomSprite();
        protected PhantomSprite pSprite_StartWheelBonus = new PhantomSprite();

        /// <summary>
        /// Free spins remaining counter. During free spins with the in-game dashboard,
        /// RenderGameOverlay refreshes its text from m_iNumberOfFreeSpins every frame.
        /// </summary>
        protected PhantomSprite pSprite_FSCounter = new PhantomSprite();

        protected PhantomSprite pSprite_MajorProgressive = new PhantomSprite();
        protected PhantomSprite pSprite_MajorProgressiveFont = new PhantomSprite();
        protected PhantomSprite pSprite_MinorProgressiveFont = new PhantomSprite();
        protected PhantomSprite pSprite_MinorProgressive = new PhantomSprite();

        /// <summary>
        /// Only its fade level is ever set, and RenderGameOverlay updates it but never draws it.
        /// </summary>
        protected PhantomSprite pSprite_FSRemainingMeter = new PhantomSprite();

        /// <summary>
        /// Five bonus trigger samples, filled in InitPostAssetVariables.
        /// </summary>
        protected PhantomSample[] pSamples_BonusTrigs = new PhantomSample[5];

        /// <summary>
        /// Reel count used by the loops and the last-reel checks; m_iNumberOfReels - 1 = 4 is the
        /// reel that takes the expanding wild.
        /// </summary>
        protected int m_iNumberOfReels = 5;

        //Replicating Wild//
        protected int iHighestSymbolForReplicatingWild = -1;
        /// <summary>
        /// Midpoint of the row on reel 2 that holds symbol 2, stored as the replicating wild round
        /// starts; the overlay itself is placed at a copy shifted by -75/1080 in y.
        /// </summary>
        protected PhantomPoint pPoint_ReplicatingWildMidPosition = new PhantomPoint();

        /// <summary>
        /// Each picker supplies GetNextIndex to choose a sample from its matching array: storyboard
        /// tracks, first-throw and later-throw speeches, throw and land sounds, and tally speeches.
        /// The bounds passed to them are set in InitPreAssetVariables.
        /// </summary>
        protected RandomWithoutRepeat RWOR_StoryboardRandomizer;
        protected RandomWithoutRepeat RWOR_RepWilds_First;
        protected RandomWithoutRepeat RwOR_RepWilds_Second;
        protected RandomWithoutRepeat RWOR_RepWilds_Throws;
        protected RandomWithoutRepeat RWOR_RepWilds_Lands;
        protected RandomWithoutRepeat RWOR_Tally_Speeches;

        /// <summary>
        /// Flipped on every card throw, so only every other throw plays a spoken line;
        /// InitReplicatingWildBonus resets it to true.
        /// </summary>
        protected bool bTalkThisThrow = true;

        protected float iSymbolWidth;
        protected float iSymbolHeight;

        /// <summary>
        /// The same object as mathModel, cast once in InitMathModel. InitSymbolPays checks it for
        /// null, and InitMonopolyMoneyBonus reads the losing-spin amount through it.
        /// </summary>
        protected MonopolyCoolNightsMathClass MCN_MathClass;

        /// <summary>
        /// Jackpot chosen for this spin. Any value above 0 queues the progressive round outside
        /// free spins. InitProgressiveBonus animates 1 and 2, which the cheats set for minor and
        /// major.
        /// </summary>
        protected int iJackpotIndex = -1;

        /// <summary>
        /// paylineIndex of the last winning dummy line that passes through symbol 2 on reel 2;
        /// HackyTriggerPaysFunction tags its summary line with it.
        /// </summary>
        protected int replicatingWildSymbolPayline;
        /// <summary>
        /// True until the first card of a replicating sequence has been thrown with speech;
        /// PlayThrowCardSounds uses it to choose the first-throw speech pool over the later one.
        /// </summary>
        protected bool bReplicatingWild_1st_Card_Throw;


        /// <summary>
        /// Invisible timer. Init methods queue a dummy action that ends when their animation ends,
        /// and Update methods wait for ActionsComplete before moving on. Skips clear its queue so
        /// the wait ends at once.
        /// </summary>
        protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();


        //Cheat Values//
        private int[][][] iCheatsArrayToTriggerFreeSpins;
        /// <summary>
        /// Test switches read mostly on the insta-spin paths. bTestRepWildsOnly makes
        /// InstaSpinReels respin until the dummy win is nonzero and is copied into the math model.
        /// bTestWheel makes DoPlayRepeatBet press the wheel button. bDoRepWilds and bDoJackpot let
        /// those rounds run during insta spins, and bDontDoFreeSpins blocks free spins there.
        /// </summary>
        public bool bTestRepWildsOnly;
        public bool bTestWheel;
        public bool bDoRepWilds;
        public bool bDoJackpot;
        public bool bDoAddMonopolyMoney;
        public bool bTrackSingleSymbolRepWildPays;
        public bool bDontDoFreeSpins;
        /// <summary>
        /// Set by AwardRemainingCredits so that the next Handle_WheelButton call does nothing
        /// except clear it. ResetSpinBasedVariables also clears it every spin.
        /// </summary>
        public bool bDisabledWheelButtonForOneFrame;
        #region Cheats
        /// <summary>
        /// Allocates a one-stop array per reel for every reel set. It reads pListReelSets, so
        /// InitCheatWindow must run after the reel sets exist.
        /// </summary>
        private void InitCheatsArrayForTriggeringFreeSpins()
        {
            iCheatsArrayToTriggerFreeSpins = new int[pListReelSets.Size()][][];
            for(int i = 0; i < pListReelSets.Size(); i++)
            {
                iCheatsArrayToTriggerFreeSpins[i] = new int[pListReelSets[i].GetNumberOfReels()][];
                for(int j = 0; j < pListReelSets[i].GetNumberOfReels(); j++)
                {
                    iCheatsArrayToTriggerFreeSpins[i][j] = new int[1];
                }
            }
        }
        /// <summary>
        /// Builds a random free-spins trigger for reel set 0 and hands the whole stop table to the
        /// cheat window. Only set 0 is filled; the other sets keep their zero stops.
        /// </summary>
        private void GenerateFreeSpinsCheatingTrigger()
        {
            int i;
            int randomReelPos;
            // Unity's integer Random.Range excludes the maximum, so 3, 4 or 5 reels get a bonus
            // stop.
            int iRandomBonusReels = UnityEngine.Random.Range(3, 6);
            PhantomArrayList<bool> pList_IsBonusReel = new PhantomArrayList<bool>();
            for(i = 0; i < iCheatsArrayToTriggerFreeSpins[0].Length; i++)
            {
                if(i < iRandomBonusReels)
                {
                    pList_IsBonusReel.Add(true);
                }
                else
                {
                    pList_IsBonusReel.Add(false);
                }
            }
            // Shuffles the flag list 153 times (i runs from 45 to 197). The number of true flags,
            // 3 to 5 out of 5, does not change; only which reels hold them does.
            for(i = 45; i < 198; i++)
            {
                pList_IsBonusReel.Shuffle();
            }
            for(i = 0; i < iCheatsArrayToTriggerFreeSpins[0].Length; i++)
            {
                HydraSlotReel thisReel = pListReelSets[0].GetReel(i);
                if(pList_IsBonusReel[i])
                {
                    // Asks the reel for a random stop that lands symbol 13. The other reels take
                    // any random stop, so they may still show bonus symbols and raise the reel
                    // count.
                    randomReelPos = thisReel.GetRandomReelStopForDesiredLandingSymbol(13);
                }
                else
                {
                    randomReelPos = thisReel.GetRandomReelStop();
                }
                iCheatsArrayToTriggerFreeSpins[0][i][0] = randomReelPos;
            }
            pCheatWindow.ActivateFreeSpinCheat(iCheatsArrayToTriggerFreeSpins);
        }
        /// <summary>
        /// Forces reel set 0 to a fixed set of five stops. It returns early during free spins or
        /// test free spins because it only targets the base set. The stops are applied to the reels
        /// at once and also passed to CheatAllReels, and SetReelsToCheat then marks the next spin
        /// as cheated.
        /// </summary>
        private void TriggerBigWin(ButtonEvent e)
        {
            if(m_bDoingFreeSpins || bTestFreeSpins) return;
            int i;
            int[][] cheatingArray = new int[5][];
            cheatingArray[0] = new int[1];
            cheatingArray[1] = new int[1];
            cheatingArray[2] = new int[1];
            cheatingArray[3] = new int[1];
            cheatingArray[4] = new int[1];
            HydraReelSet thisReelSet = pListReelSets[0];
            cheatingArray[0][0] = 38;
            cheatingArray[1][0] = 194;
            cheatingArray[2][0] = 15;
            cheatingArray[3][0] = 37;
            cheatingArray[4][0] = 58;
            for(i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                thisReelSet.GetReel(i).SetReelPosition(cheatingArray[i][0]);
            }
            pListReelSets[0].CheatAllReels(cheatingArray);
            pListReelSets[0].SetReelsToCheat();
        }
        /// <summary>
        /// Lands symbol 13 on reels 0, 2 and 4, so at least three reels hold a bonus symbol, which
        /// meets the "more than 2" trigger in AddPrePayBonusRoundsToQueue.
        /// </summary>
        private void TriggerFreeSpins(ButtonEvent e)
        {
            if(m_bDoingFreeSpins || bTestFreeSpins) return;
            int i;
            int[][] cheatingArray = new int[5][];
            cheatingArray[0] = new int[1];
            cheatingArray[1] = new int[1];
            cheatingArray[2] = new int[1];
            cheatingArray[3] = new int[1];
            cheatingArray[4] = new int[1];
            HydraReelSet thisReelSet = pListReelSets[0];
            cheatingArray[0][0] = thisReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(13);
            cheatingArray[1][0] = thisReelSet.GetReel(1).GetRandomReelStop();
            cheatingArray[2][0] = thisReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(13);
            cheatingArray[3][0] = thisReelSet.GetReel(3).GetRandomReelStop();
            cheatingArray[4][0] = thisReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(13);
            for(i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                thisReelSet.GetReel(i).SetReelPosition(cheatingArray[i][0]);
            }
            pListReelSets[0].CheatAllReels(cheatingArray);
            pListReelSets[0].SetReelsToCheat();
        }
        /// <summary>
        /// Same as TriggerFreeSpins, but reel 4 lands symbol 1. Symbol 1 is also flagged as a bonus
        /// symbol, so three bonus reels remain, and the single symbol 1 on the last reel also arms
        /// the money round.
        /// </summary>
        private void TriggerFSMM(ButtonEvent e)
        {
            if(m_bDoingFreeSpins || bTestFreeSpins) return;
            int i;
            int[][] cheatingArray = new int[5][];
            cheatingArray[0] = new int[1];
            cheatingArray[1] = new int[1];
            cheatingArray[2] = new int[1];
            cheatingArray[3] = new int[1];
            cheatingArray[4] = new int[1];
            HydraReelSet thisReelSet = pListReelSets[0];
            cheatingArray[0][0] = thisReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(13);
            cheatingArray[1][0] = thisReelSet.GetReel(1).GetRandomReelStop();
            cheatingArray[2][0] = thisReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(13);
            cheatingArray[3][0] = thisReelSet.GetReel(3).GetRandomReelStop();
            cheatingArray[4][0] = thisReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(1);
            for(i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                thisReelSet.GetReel(i).SetReelPosition(cheatingArray[i][0]);
            }
            pListReelSets[0].CheatAllReels(cheatingArray);
            pListReelSets[0].SetReelsToCheat();
        }
        /// <summary>
        /// Lands symbol 2 on the middle reel, which ShouldReplicatingWildBonusHappen looks for. The
        /// round still needs a dummy payline through that symbol, so a random outcome may not
        /// trigger it.
        /// </summary>
        private void TriggerReplicatingWild(ButtonEvent e)
        {
            if(m_bDoingFreeSpins || bTestFreeSpins) return;
            int i;
            int[][] cheatingArray = new int[5][];
            cheatingArray[0] = new int[1];
            cheatingArray[1] = new int[1];
            cheatingArray[2] = new int[1];
            cheatingArray[3] = new int[1];
            cheatingArray[4] = new int[1];
            HydraReelSet thisReelSet = pListReelSets[0];
            cheatingArray[0][0] = thisReelSet.GetReel(0).GetRandomReelStop();
            cheatingArray[1][0] = thisReelSet.GetReel(1).GetRandomReelStop();
            cheatingArray[2][0] = thisReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(2);
            cheatingArray[3][0] = thisReelSet.GetReel(3).GetRandomReelStop();
            cheatingArray[4][0] = thisReelSet.GetReel(4).GetRandomReelStop();
            for(i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                thisReelSet.GetReel(i).SetReelPosition(cheatingArray[i][0]);
            }
            pListReelSets[0].CheatAllReels(cheatingArray);
            pListReelSets[0].SetReelsToCheat();
        }
        /// <summary>
        /// Lands symbol 1 on reel 4; if it is the only one there, the expanding wild and money
        /// rounds are queued.
        /// </summary>
        private void TriggerMoneyWild(ButtonEvent e)
        {
            if(m_bDoingFreeSpins || bTestFreeSpins) return;
            int i;
            int[][] cheatingArray = new int[5][];
            cheatingArray[0] = new int[1];
            cheatingArray[1] = new int[1];
            cheatingArray[2] = new int[1];
            cheatingArray[3] = new int[1];
            cheatingArray[4] = new int[1];
            HydraReelSet thisReelSet = pListReelSets[0];
            cheatingArray[0][0] = thisReelSet.GetReel(0).GetRandomReelStop();
            cheatingArray[1][0] = thisReelSet.GetReel(1).GetRandomReelStop();
            cheatingArray[2][0] = thisReelSet.GetReel(2).GetRandomReelStop();
            cheatingArray[3][0] = thisReelSet.GetReel(3).GetRandomReelStop();
            cheatingArray[4][0] = thisReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(1);
            for(i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                thisReelSet.GetReel(i).SetReelPosition(cheatingArray[i][0]);
            }
            pListReelSets[0].CheatAllReels(cheatingArray);
            pListReelSets[0].SetReelsToCheat();
        }
        /// <summary>
        /// Forces the next wheel spin to stop 11 with value -1, which FigureOutPrize labels "Go
        /// Respin".
        /// </summary>
        private void TriggerGoRespinCheat(ButtonEvent e)
        {
            pWheelBonus.bCheatCurrentSpin = true;
            pWheelBonus.iCurrentCheatedWheelStop = 11;
            pWheelBonus.iCurrentCheatedWheelValue = -1;
        }
        /// <summary>
        /// Forces the next wheel spin to stop 19 with value -2, labelled as the community chest
        /// pick'em.
        /// </summary>
        private void TriggerChestCheat(ButtonEvent e)
        {
            pWheelBonus.bCheatCurrentSpin = true;
            pWheelBonus.iCurrentCheatedWheelStop = 19;
            pWheelBonus.iCurrentCheatedWheelValue = -2;
        }
        /// <summary>
        /// Forces the next wheel spin to stop 3 with value -3, labelled as the chance pick'em.
        /// </summary>
        private void TriggerChanceCheatSpin(ButtonEvent e)
        {
            pWheelBonus.bCheatCurrentSpin = true;
            pWheelBonus.iCurrentCheatedWheelStop = 3;
            pWheelBonus.iCurrentCheatedWheelValue = -3;
        }
        /// <summary>
        /// Toggles the chance pick'em cheat, so a second press turns it off again.
        /// </summary>
        private void TriggerChanceCheat(ButtonEvent e)
        {
            pChanceBonus.bCheatChancePickem = !pChanceBonus.bCheatChancePickem;
        }
        /// <summary>
        /// Steps the cheated wheel stop forward over the 24 stops 0 to 23, taking the value from
        /// GetWheelValues(false). Example: stop 23 gives temp 24, which wraps to 0. A negative temp
        /// also resets to 0.
        /// </summary>
        private void TriggerWheelWedgeIncrease(ButtonEvent e)
        {
            int[] wheelValues = (mathModel as MonopolyCoolNightsMathClass).GetWheelValues(false);
            int temp = pWheelBonus.iCurrentCheatedWheelStop+1;
            pWheelBonus.bCheatCurrentSpin = true;
            if(temp > 23 || temp < 0)
            {
                temp = 0;
            }
            pWheelBonus.iCurrentCheatedWheelStop = temp;
            pWheelBonus.iCurrentCheatedWheelValue = wheelValues[pWheelBonus.iCurrentCheatedWheelStop];
            FigureOutPrize(pWheelBonus.iCurrentCheatedWheelStop,wheelValues[pWheelBonus.iCurrentCheatedWheelStop]);
        }
        /// <summary>
        /// Steps the cheated stop backward; below 0 it wraps to 23. Either way the stop ends up
        /// equal to temp before the value is read, and the result is logged the same way as in the
        /// increase cheat.
        /// </summary>
        private void TriggerWheelWedgeDecrease(ButtonEvent e)
        {
            int[] wheelValues = (mathModel as MonopolyCoolNightsMathClass).GetWheelValues(false);
            int temp = pWheelBonus.iCurrentCheatedWheelStop-1;
            pWheelBonus.bCheatCurrentSpin = true;
            if(temp >= 0)
                pWheelBonus.iCurrentCheatedWheelStop--;
            else
                temp = 23;
            pWheelBonus.iCurrentCheatedWheelStop = temp;
            pWheelBonus.iCurrentCheatedWheelValue = wheelValues[pWheelBonus.iCurrentCheatedWheelStop];
            FigureOutPrize(pWheelBonus.iCurrentCheatedWheelStop,wheelValues[pWheelBonus.iCurrentCheatedWheelStop]);
        }
        /// <summary>
        /// Logs a readable wheel result. -1, -2 and -3 are the three special wedges; any value of 0
        /// or more prints as a multiplier, e.g. 5 gives "5X". Other negative values log an empty
        /// label.
        /// </summary>
        private void FigureOutPrize(int wheelStop,int prizeVal)
        {
            string W = string.Empty;

            if(prizeVal < 0)
            {
                if(prizeVal == -1)
                    W = "Go Respin";
                else if (prizeVal == -2)
                    W = "Community Chest Pick'em";
                else if (prizeVal == -3)
                    W = "Chance Pick'em";
            }
            else
                W = prizeVal.ToString() + "X";
            Debug.Log("Current Wheel Stop: " + wheelStop + " and its Prize is: " + W);
        }
        private void TriggerCommunityPickemVisibility(ButtonEvent e)
        {
            pCChestBonus.ToggleVisibility();
        }
        private void TriggerMajorProgressive(ButtonEvent e)
        {
            iJackpotIndex = 2;
            bActivateProgressive = true;
        }
        private void TriggerMinorProgressive(ButtonEvent e)
        {
            iJackpotIndex = 1;
            bActivateProgressive = true;
        }
        #endregion
        #region Init Functions
        public override string GetSlotName()
        {
            return "Monopoly Cool Nights";
        }
        /// <summary>
        /// Maps a bonus stats ID to a display name. Only 0 has one; any other ID returns an empty
        /// string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
            }
            return string.Empty;
        }
        public override PhantomSample GetIntroMusic()
        {
            return assetMap_MCN.pSample_INTRO;
        }
        public override void Start()
        {
            base.Start();
        }
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            assetMap_MCN = new MonopolyCoolNightsAssetMap(atlas);
            assetMapManager.Add(assetMap_MCN);
        }
        /// <summary>
        /// Sets values that must exist before assets load: randomizer ranges, 25 paylines all bet,
        /// 8 help pages, the feature bet, and bet per line from CONFIG_defaultBetPerLine.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            animatingSymbolCount = 15;
            RWOR_StoryboardRandomizer = new RandomWithoutRepeat(0, 6);
            RWOR_RepWilds_First = new RandomWithoutRepeat(0, 2);
            RwOR_RepWilds_Second = new RandomWithoutRepeat(0, 7);
            RWOR_RepWilds_Throws = new RandomWithoutRepeat(0, 3);
            RWOR_RepWilds_Lands = new RandomWithoutRepeat(0, 3);
            RWOR_Tally_Speeches = new RandomWithoutRepeat(0, 4);
            m_iNumberOfPaylines = 25;
            m_iNumberOfPaycharts = 8;
            m_iFeatureBet = 10;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }
        /// <summary>
        /// Builds everything that needs loaded assets: trigger samples, the wheel button and the
        /// wheel, chance, chest and cashout helpers.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            pSamples_BonusTrigs[0] = assetMap_MCN.pSample_BONUS_TRIGGER1;
            pSamples_BonusTrigs[1] = assetMap_MCN.pSample_BONUS_TRIGGER2;
            pSamples_BonusTrigs[2] = assetMap_MCN.pSample_BONUS_TRIGGER3;
            pSamples_BonusTrigs[3] = assetMap_MCN.pSample_BONUS_TRIGGER4;
            pSamples_BonusTrigs[4] = assetMap_MCN.pSample_BONUS_TRIGGER5;
            // The wheel button uses one texture for three states and a separate disabled texture.
            // It starts hidden and disabled, and UpdateMonopolyMoneyBonus is what first shows it.
            PhantomRect rect = assetMap_MCN.coordLoader_MCN.GetRect(9); 
            pButton_ActivateMonopolyWheel = new HydraPhantomButton(rect, rect.Center(), assetMap_MCN.pTexture_WheelButton, assetMap_MCN.pTexture_WheelButton, assetMap_MCN.pTexture_WheelButton, assetMap_MCN.pTexture_WheelButtonDisabled);
            pButton_ActivateMonopolyWheel.buttonEventHandler = Handle_WheelButton;
            pButton_ActivateMonopolyWheel.SetEventID(999);
            pButton_ActivateMonopolyWheel.SetEnabled(false);
            pButton_ActivateMonopolyWheel.SetVisible(false);
            // The chest bonus gets the same 12 ChestCard rectangles twice, as a list for the card
            // picks and as an array for the card overlays.
            PhantomArrayList<PhantomRect> cardRectList = GetCardPickLocations();
            PhantomRect[] cardOverlayRects = GetChestCardLocations();
            // mathModel and pSlotCelebrationManager are passed through "as" casts, which give null
            // on a type mismatch. InitMathModel and InitCelebrations must therefore already have
            // set them to the game-specific classes.
            pWheelBonus = new MonopolyWheelBonus(assetMap_MCN, assetMap_HydraBase, pSlotCelebrationManager as MonopolyCoolNightsCelebrations, bInstaSpinsEnabled, mathModel as MonopolyCoolNightsMathClass);
            pChanceBonus = new MonopolyChanceBonus(assetMap_MCN, assetMap_HydraBase, pSlotCelebrationManager as MonopolyCoolNightsCelebrations,bInstaSpinsEnabled,mathModel as MonopolyCoolNightsMathClass);
            pCChestBonus = new MonopolyCommunityChestBonus(assetMap_MCN, 
                assetMap_MCN.pTexture_CommunityBG, 
                assetMap_MCN.pAnimTileMap_CommunityCardBackground, 
                assetMap_MCN.pAnimTileMap_ChestPick, 
                assetMap_MCN.pTexture_ColoredPrizesNormal, 
                assetMap_MCN.pTexture_GrayPrizesNormal, 
                assetMap_MCN.pTexture_GrayCommunityCard, 
                assetMap_MCN.coordLoader_MCN.GetRect("CommunityChestBackground"), 
                assetMap_MCN.coordLoader_MCN.GetRect("CommunityCardBackground"), 
                cardRectList, 
                cardOverlayRects,
                bInstaSpinsEnabled);
            pCChestBonus.AddAwardAllAnimation(assetMap_MCN.pAnimTileMap_AwardAll, assetMap_MCN.coordLoader_MCN.GetRect("AwardAll"));
            pCChestBonus.Add2XPrizeTextures(assetMap_MCN.pTexture_ColoredPrizes2X, assetMap_MCN.pTexture_GrayPrizes2X);
            pCChestBonus.AddPickACard(assetMap_MCN.pTexture_PickAChestCard, assetMap_MCN.coordLoader_MCN.GetRect("PickACommunityChest"));
            pCChestBonus.AddCommunityChestPanelIntro(assetMap_MCN.pTexture_CommunityChestBonusCard,assetMap_MCN.coordLoader_MCN.GetRect("BonusCard"));
            pCChestBonus.AddCardSparkleAndRays(assetMap_MCN.pAnimTileMap_BonusCardSparkle, assetMap_MCN.coordLoader_MCN.GetRect("BonusCardSparkle"), assetMap_MCN.pTexture_BonusCardRay, assetMap_MCN.coordLoader_MCN.GetRect("BonusCardRays"));
            pCashoutInterface = new MonopolyCashoutInterface(assetMap_MCN);
        }
        /// <summary>
        /// Adds each cheat button with its handler, then prepares the random free-spins trigger.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            pCheatWindow.AddCustomCheat("TriggerBigWin", TriggerBigWin, false);
            pCheatWindow.AddCustomCheat("TriggerFreeSpins", TriggerFreeSpins, false);
            pCheatWindow.AddCustomCheat("TriggerReplicatingWild", TriggerReplicatingWild, false);
            pCheatWindow.AddCustomCheat("TriggerMoneyWild", TriggerMoneyWild, false);
            pCheatWindow.AddCustomCheat("Spin To GoRespin", TriggerGoRespinCheat, false);
            pCheatWindow.AddCustomCheat("Spin To CChest", TriggerChestCheat, false);
            pCheatWindow.AddCustomCheat("Spin To Chance", TriggerChanceCheatSpin, false);
            pCheatWindow.AddCustomCheat("Community Pickem Vis", TriggerCommunityPickemVisibility, false);
            pCheatWindow.AddCustomCheat("Increase Wheel Stop", TriggerWheelWedgeIncrease, false);
            pCheatWindow.AddCustomCheat("Decrease Wheel Stop", TriggerWheelWedgeDecrease, false);
            pCheatWindow.AddCustomCheat("Cheat Chance", TriggerChanceCheat, false);
            pCheatWindow.AddCustomCheat("Trigger Free Spin + MM", TriggerFSMM, false);
            pCheatWindow.AddCustomCheat("Cheat MajorProgressive", TriggerMajorProgressive, false);
            pCheatWindow.AddCustomCheat("Cheat MinorProgressive", TriggerMinorProgressive, false);
            // Needs pListReelSets to be filled, because the stop table is sized from the reel sets
            // and filled from reel set 0.
            InitCheatsArrayForTriggeringFreeSpins();
            GenerateFreeSpinsCheatingTrigger();
        }
        /// <summary>
        /// Adds one help page per paychart (8) and three navigation buttons: index 0 goes back, 1
        /// returns to the game, 2 goes next. Each button is centered on its rectangle and plays its
        /// own help sound.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(assetMap_MCN.coordLoader_MCN.GetRect(148));
            for(int i = 0; i < m_iNumberOfPaycharts; i++)
            {
                m_pPaychartObject.AddPaychartPage(assetMap_MCN.pTextures_HelpPages[i]);
            }
            //Add a back button.
            pList_HydraPaychartCoords[0] = assetMap_MCN.coordLoader_MCN.GetRect("BackButton");
            //Add a return to game button.
            pList_HydraPaychartCoords[1] = assetMap_MCN.coordLoader_MCN.GetRect("ReturnToGameButton");
            //Add a next button.
            pList_HydraPaychartCoords[2] = assetMap_MCN.coordLoader_MCN.GetRect("NextButton");
            PhantomTexture[] prevTexture = assetMap_MCN.pTexture_PaychartNavigationButtons_Previous;
            PhantomTexture[] returnTexture = assetMap_MCN.pTexture_PaychartNavigationButtons_ReturnToGame;
            PhantomTexture[] nextTexture = assetMap_MCN.pTexture_PaychartNavigationButtons_Next;
            m_pPaychartObject.ActivateNavigationButton(0,
                                                       prevTexture,
                                                       pList_HydraPaychartCoords[0],
                                                       pList_HydraPaychartCoords[0].Center(),
                                                       assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1,
                                                       returnTexture,
                                                       pList_HydraPaychartCoords[1],
                                                       pList_HydraPaychartCoords[1].Center(),
                                                       assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2,
                                                       nextTexture,
                                                       pList_HydraPaychartCoords[2],
                                                       pList_HydraPaychartCoords[2].Center(),
                                                       assetMap_HydraBase.pSample_helpNext);
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }
        /// <summary>
        /// Replaces the base model with the game math class. InitMathVars runs before
        /// InitWeightTables. bTestRepWildsOnly is copied at this point, so it must be set before
        /// this call. MCN_MathClass caches the cast.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();
            mathModel = new MonopolyCoolNightsMathClass();
            mathModel.SetMathLoader(assetMap_MCN.mathLoader_MCN);
            mathModel.InitMathVars();
            mathModel.InitWeightTables();
            (mathModel as MonopolyCoolNightsMathClass).bTestRepWildsOnly = bTestRepWildsOnly;
            MCN_MathClass = mathModel as MonopolyCoolNightsMathClass;
        }
        /// <summary>
        /// Builds a MAX_SYMBOL_COUNT by 5 pay table. If MCN_MathClass is still null the table stays
        /// all zeros and InitSymbolLists hands those zeros to the symbols.
        /// </summary>
        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];
            for(int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                iSymbolPay[i] = new int[5];
            }
            if(MCN_MathClass != null){
                MCN_MathClass.InitSymbolPays(this.iSymbolPay);
            }
        }
        protected override void InitCoords()
        {
            base.InitCoords();
        }
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Reel plate rectangle for the base game, read by name from the coord loader.
            pList_HydraBaseCoords[0] = assetMap_MCN.coordLoader_MCN.GetRect("BaseReelPlate");
        }
        /// <summary>
        /// Registers the same three meters on dashboards 0 and 1, and only when the in-game
        /// dashboard is configured.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();
            if(CONFIG_UsingInGameDashboard){
                pDashboard.ActivateMeter(0, 6, assetMap_MCN.pFont_TopMessageBarFont, assetMap_MCN.coordLoader_MCN.GetRect(146));
                pDashboard.ActivateMeter(0, 5, assetMap_MCN.pFont_CenterMessageFont, assetMap_MCN.coordLoader_MCN.GetRect(145));            
                pDashboard.ActivateMeter(0, 7, assetMap_MCN.pFont_CenterMessageFont, assetMap_MCN.coordLoader_MCN.GetRect(145));
                pDashboard.ActivateMeter(1, 6, assetMap_MCN.pFont_TopMessageBarFont, assetMap_MCN.coordLoader_MCN.GetRect(146));
                pDashboard.ActivateMeter(1, 5, assetMap_MCN.pFont_CenterMessageFont, assetMap_MCN.coordLoader_MCN.GetRect(145));            
                pDashboard.ActivateMeter(1, 7, assetMap_MCN.pFont_CenterMessageFont, assetMap_MCN.coordLoader_MCN.GetRect(145));
            }
        }
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            reelPlateDrawable = assetMap_MCN.pTexture_ReelPlateDrawable;
            freeSpinReelPlateDrawable = assetMap_MCN.pTexture_ReelPlateFSDrawable;
        }
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            m_pPaylineConfiguration = new PaylineConfiguration_25_Lines_MCN();
        }
        /// <summary>
        /// Creates 15 symbols per set, all sized from coordinate rect 48 and given the pay row of
        /// their ID. Symbols 1 to 8 get ranks 0 to 7; symbols 0 and 9 to 14 get no rank.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int i = 0;
            PhantomRect symbolRect = assetMap_MCN.coordLoader_MCN.GetRect(48);
            for (i = 0; i < 15; i++)
            {
                HydraSymbol symbol = new HydraSymbol(i, assetMap_MCN.pAnimTilemap_Main[i], symbolRect.w, symbolRect.h);
                symbol.SetSymbolPay(iSymbolPay[i]);
                if (i > 0 && i < 9)
                {
                    symbol.SetSymbolRank(i - 1);
                }
                pSymbols_Main[i] = symbol;
            }
            for(i = 0; i < 15; i++)
            {
                HydraSymbol symbol = new HydraSymbol(i, assetMap_MCN.pAnimTileMap_Free[i], symbolRect.w, symbolRect.h);
                symbol.SetSymbolPay(iSymbolPay[i]);
                if(i > 0 && i < 9)
                {
                    symbol.SetSymbolRank(i - 1);
                }
                pSymbols_Free[i] = symbol;
            }
            #region Main Symbol Behavior
            // Base rules: 0, 1 and 2 act as wilds; 1 and 13 count as bonus and scatter symbols; 2
            // also gets the render behaviour. Symbol 14 is not wild, uses its own pay table, and
            // forms any-pay wins with 0, 1 and 2 in both directions, paying 50, 150 and 500 for
            // three, four and five.
            pSymbols_Main[0].SetMidPosition(new PhantomPoint(-1,-1));
            pSymbols_Main[0].SetWildBehavior(true, true);
            pSymbols_Main[1].SetIsBonusSymbol(true);
            pSymbols_Main[1].SetWildBehavior(true, true);
            pSymbols_Main[1].SetIsScatterSymbol(true);
            pSymbols_Main[2].SetWildBehavior(true, true);
            pSymbols_Main[2].SetRenderBehavior(true, true);
            pSymbols_Main[13].SetIsBonusSymbol(true);
            pSymbols_Main[13].SetIsScatterSymbol(true);
            pSymbols_Main[14].SetWildBehavior(false, false);
            // This base-game pay for 14 replaces the math table row set in the loop; its
            // five-of-a-kind entry is 25000, against 600 in the free-spin set.
            pSymbols_Main[14].SetSymbolPay(new int[] { 0, 0, 50, 150, 25000 });
            pSymbols_Main[14].AddAnyPaySymbol(0);
            pSymbols_Main[14].AddAnyPaySymbol(1);
            pSymbols_Main[14].AddAnyPaySymbol(2);
            pSymbols_Main[14].SetAnySymbolPay(new int[] { 0, 0, 50, 150, 500 });
            pSymbols_Main[0].AddAnyPaySymbol(14);
            pSymbols_Main[0].SetAnySymbolPay(new int[] { 0, 0, 50, 150, 500 });
            pSymbols_Main[1].AddAnyPaySymbol(14);
            pSymbols_Main[1].SetAnySymbolPay(new int[] { 0, 0, 50, 150, 500 });
            pSymbols_Main[2].AddAnyPaySymbol(14);
            pSymbols_Main[2].SetAnySymbolPay(new int[] { 0, 0, 50, 150, 500 });
            #endregion
            #region Free Symbol Behavior
            // Free-spin rules match the base set, except that symbol 0 keeps its default midpoint
            // and only symbol 14 gets any-pay links.
            pSymbols_Free[0].SetWildBehavior(true, true);
            pSymbols_Free[1].SetIsBonusSymbol(true);
            pSymbols_Free[1].SetWildBehavior(true,true);
            pSymbols_Free[1].SetIsScatterSymbol(true);
            pSymbols_Free[2].SetWildBehavior(true, true);
            pSymbols_Free[2].SetRenderBehavior(true, true);
            pSymbols_Free[13].SetIsBonusSymbol(true);
            pSymbols_Free[13].SetIsScatterSymbol(true);
            pSymbols_Free[14].SetWildBehavior(false,false);
            pSymbols_Free[14].AddAnyPaySymbol(0);
            pSymbols_Free[14].AddAnyPaySymbol(1);
            pSymbols_Free[14].AddAnyPaySymbol(2);
            pSymbols_Free[14].SetAnySymbolPay(new int[] { 0, 0, 50, 150, 500 });
            pSymbols_Free[14].SetSymbolPay(new int[] { 0, 0, 50, 150, 600 });
            #endregion
        }
        /// <summary>
        /// Set 0 uses the main symbols and the first reel probabilities, set 1 the free symbols and
        /// the second. The ID order matters because GetAppropriateReelSet returns 1 in free spins
        /// and 0 otherwise.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), ((MonopolyCoolNightsMathClass)mathModel).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), ((MonopolyCoolNightsMathClass)mathModel).GetReelProbsForSet(1));
        }
        /// <summary>
        /// After the base call it builds a fresh reel set: landed and payout-multiplier delegates,
        /// paylines, bet, five reels of three rows each, and a payline renderer with line and
        /// highlighter thickness 9.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet reelSet;
            int i = 0;
            float thickness = 9f;
            reelSet = new HydraReelSet();
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.SetReelSetID(iSetID);     
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelSet.SetUsePaylineColorOnMessageText(true);
            for(i = 0; i < 5; i++)
            {
                HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetRectForReel(iSetID, i));
                reel.SetUseDirectSymbolSizeOption(true);
                reelSet.Add(reel);
            }
            // GetPaylineRenderer builds a new renderer on every call, so each reel set gets its
            // own and the paylineRenderer field ends up holding the one built for the last set.
            paylineRenderer = GetPaylineRenderer(); 
            (paylineRenderer as MonopolyCoolNightsPaylineRenderer).SetPaylineThickness(thickness);
            (paylineRenderer as MonopolyCoolNightsPaylineRenderer).SetHighlighterThickness(thickness);
            reelSet.AttachPaylineRenderer(paylineRenderer as MonopolyCoolNightsPaylineRenderer);
            reelSet.SetUseConstantPaylineCycleRate(false);
            // Set 1 starts inactive, hidden and silent until CalibrateFreeSpins swaps it in; set 0
            // starts live.
            if(iSetID == 1)
            {
                reelSet.SetIsActive(false);
                reelSet.SetIsVisible(false);
                reelSet.SetDoBroadcastLineInfo(false);
            }
            else
            {
                reelSet.SetIsActive(true);
                reelSet.SetIsVisible(true);
                reelSet.SetDoBroadcastLineInfo(true);
            }
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }
        protected virtual MonopolyCoolNightsPaylineRenderer GetPaylineRenderer()
        {
            MonopolyCoolNightsPaylineRenderer renderer = new MonopolyCoolNightsPaylineRenderer(m_pPaylineConfiguration.GetPaylineShapes(), assetMap_MCN, assetMap_MCN.pAnimTilemap_BaseHighlighter, assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.pTexture_whiteBox);
            return renderer;
        }
        /// <summary>
        /// Places a reel column on midpoints 43 to 47, one per reel. An unknown reel ID gets a 1 by
        /// 1 rectangle at the origin.
        /// </summary>
        protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            PhantomPoint mPoint;
            switch(iReelID)
            {
                case 0: mPoint = assetMap_MCN.coordLoader_MCN.GetMidPoint(43); break;
                case 1: mPoint = assetMap_MCN.coordLoader_MCN.GetMidPoint(44); break;
                case 2: mPoint = assetMap_MCN.coordLoader_MCN.GetMidPoint(45); break;
                case 3: mPoint = assetMap_MCN.coordLoader_MCN.GetMidPoint(46); break;
                case 4: mPoint = assetMap_MCN.coordLoader_MCN.GetMidPoint(47); break;
                default: return new PhantomRect(0,0,1,1);
            }
            PhantomRect theRect = assetMap_MCN.coordLoader_MCN.GetRect(48);
            // The column is three symbols tall, less 4/133 of one symbol height. Example: a symbol
            // height of 0.133 gives a diff of 0.004, so the column is 0.399 - 0.004 = 0.395 tall
            // around the reel midpoint.
            float fTotalSymbolDiff = (theRect.h / 133.0f) * 4;
            theRect = theRect.CreateRectFromCenterCoord(mPoint.x, mPoint.y, theRect.w, theRect.h * 3 - fTotalSymbolDiff);
            return theRect;
        }
        /// <summary>
        /// Creates each overlay sprite from its texture, tile map or text, places it at a
        /// coord-loader midpoint and starts it at fade 0. Text fonts get a draw width so their text
        /// is kept inside the matching rectangle.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            pSprite_ExpandingWildOverlay.CreateFromTileMap(assetMap_MCN.pTileMap_ExpandingWild);
            pSprite_ExpandingWildOverlay.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(47));
            pSprite_ExpandingWildOverlay.SetFadeLevel(0f);
            pSprite_CurtainOpen.CreateFromAnimatingTileMap(assetMap_MCN.pComp_CurtainOpen);
            pSprite_CurtainOpen.SetFadeLevel(0f);
            pSprite_CurtainOpen.SetMidPositionXY(0.5f, 0.5f);
            pSprite_CurtainClose.CreateFromAnimatingTileMap(assetMap_MCN.pComp_CurtainClose);
            pSprite_CurtainClose.SetFadeLevel(0f);
            pSprite_CurtainClose.SetMidPositionXY(0.5f, 0.5f);
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(assetMap_MCN.pTexture_FreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(36));
            pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
            pSprite_FreeSpinsAwardedFont.CreateFromText(string.Empty, assetMap_MCN.pFont_FSAwardedFont);
            pSprite_FreeSpinsAwardedFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(37));
            pSprite_FreeSpinsAwardedFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(37).w);
            pSprite_FreeSpinsAwardedFont.SetFadeLevel(0f);
            pSprite_RetriggerSpinsAwarded.CreateFromPhantomTexture(assetMap_MCN.pTexture_RetriggerSpinsAwarded);
            pSprite_RetriggerSpinsAwarded.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(36));
            pSprite_RetriggerSpinsAwarded.SetFadeLevel(0f);
            pSprite_RetriggerSpinsAwardedFont.CreateFromText(string.Empty, assetMap_MCN.pFont_FSAwardedFont);
            pSprite_RetriggerSpinsAwardedFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(35));
            pSprite_RetriggerSpinsAwardedFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(35).w);
            pSprite_RetriggerSpinsAwardedFont.SetFadeLevel(0f);
            pSprite_TallyScreen.CreateFromPhantomTexture(assetMap_MCN.pTexture_TallyScreen);
            pSprite_TallyScreen.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(36));
            pSprite_TallyScreen.SetFadeLevel(0f);
            pSprite_TallyScreenFont.CreateFromText(string.Empty, assetMap_MCN.pFont_FSTallyFont);
            pSprite_TallyScreenFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(33));
            pSprite_TallyScreenFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(33).w);
            pSprite_TallyScreenFont.SetFadeLevel(0f);
            pSprite_TouchToStart.CreateFromPhantomTexture(assetMap_MCN.pTexture_TouchToStart);
            pSprite_TouchToStart.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(38));
            pSprite_TouchToStart.SetFadeLevel(0f);
            pSprite_ReplicatingWildSymbolOverlay.CreateFromTileMap(assetMap_MCN.pTileMap_ReplicatingWildAnimation);
            pSprite_ReplicatingWildSymbolOverlay.SetMidPositionXY(0.5f, 0.5f);
            pSprite_ReplicatingWildSymbolOverlay.SetFadeLevel(0f);
            pSprite_ReplicatingStarCardSymbol.CreateFromPhantomTexture(assetMap_MCN.pTexture_StarCardSymbol);
            pSprite_ReplicatingStarCardSymbol.SetFadeLevel(0f);
            pSprite_ReplicatingStarCardSymbol.SetScale(0.6f);
            pSprite_ReplicatingSymbolSplat.CreateFromTileMap(assetMap_MCN.pTileMap_SymbolSplat);
            pSprite_ReplicatingSymbolSplat.SetFadeLevel(0f);
            pSprite_WheelBonusMeter.CreateFromTileMap(assetMap_MCN.pTileMap_WheelBonusMeter);
            pSprite_WheelBonusMeter.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(6));
            pSprite_WheelBonusMeter.SetFadeLevel(0f);
            pSprite_WheelBonusMeterFontTop.CreateFromText("and", assetMap_MCN.pFont_WheelBonusMeterFont);
            pSprite_WheelBonusMeterFontTop.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(7));
            pSprite_WheelBonusMeterFontTop.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(7).w);
            pSprite_WheelBonusMeterFontTop.SetFadeLevel(0f);
            pSprite_WheelBonusMeterFontTop.SetScale(0.8f);
            pSprite_WheelBonusMeterFontBottom.CreateFromText(string.Empty, assetMap_MCN.pFont_WheelBonusMeterFont);
            pSprite_WheelBonusMeterFontBottom.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(8));
            pSprite_WheelBonusMeterFontBottom.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(8).w);
            pSprite_WheelBonusMeterFontBottom.SetFadeLevel(0f);
            pSprite_WheelBonusMeterFontBottom.SetScale(0.8f);
            pSprite_BonusWheelArrow.CreateFromTileMap(assetMap_MCN.pTileMap_BonusWheelArrow);
            pSprite_BonusWheelArrow.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(11));
            pSprite_BonusWheelArrow.SetFadeLevel(0f);
            pSprite_MarqueeLeft.CreateFromTileMap(assetMap_MCN.pTileMap_MarqueeLeft);
            pSprite_MarqueeLeft.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(2));
            pSprite_MarqueeLeft.SetFadeLevel(0f);
            pSprite_MarqueeRight.CreateFromTileMap(assetMap_MCN.pTileMap_MarqueeRight);
            pSprite_MarqueeRight.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(4));
            pSprite_MarqueeRight.SetFadeLevel(0f);
            pSprite_CashTransition.CreateFromTileMap(assetMap_MCN.pTileMap_CashTransition);
            pSprite_CashTransition.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(0));
            pSprite_CashTransition.SetFadeLevel(0f);
            // The cash animation is stretched with separate x and y scales.
            pSprite_CashTransition.SetXScale(3.75f);
            pSprite_CashTransition.SetYScale(2.578125f);
            pSprite_ArrowInfo.CreateFromPhantomTexture(assetMap_MCN.pTexture_ArrowInfo);
            pSprite_ArrowInfo.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(13));
            pSprite_ArrowInfo.SetFadeLevel(0f);
            pSprite_StartWheelBonus.CreateFromTileMap(assetMap_MCN.pTileMap_StartWheelBonus);
            pSprite_StartWheelBonus.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(10));
            pSprite_StartWheelBonus.SetFadeLevel(0f);
            pSprite_MajorJackpot.CreateFromTileMap(assetMap_MCN.pTileMap_MajorJackpot);
            pSprite_MajorJackpot.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(16));
            pSprite_MajorJackpot.SetFadeLevel(0f);
            // Jackpot labels start with the current bet's jackpot text; SetBetPerLine refreshes
            // them whenever the bet changes.
            pSprite_MajorJackpotFont.CreateFromText(GetJackpotText((int)MonopolyCoolNightsMathClass.JackpotRank.major), assetMap_MCN.pFont_MonopolyMoneyGoldFont);
            pSprite_MajorJackpotFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(15));
            pSprite_MajorJackpotFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(15).w);
            pSprite_MajorJackpotFont.SetFadeLevel(0f);
            pSprite_MinorJackpot.CreateFromTileMap(assetMap_MCN.pTileMap_MinorJackpot);
            pSprite_MinorJackpot.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(17));
            pSprite_MinorJackpot.SetFadeLevel(0f);
            pSprite_MinorJackpotFont.CreateFromText(GetJackpotText((int)MonopolyCoolNightsMathClass.JackpotRank.minor), assetMap_MCN.pFont_MonopolyMoneySilverFont);
            pSprite_MinorJackpotFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(14));
            pSprite_MinorJackpotFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(14).w);
            pSprite_MinorJackpotFont.SetFadeLevel(0f);
            pSprite_FSCounter.CreateFromText(string.Empty, assetMap_MCN.pFont_SpinMeterTotalFont);
            pSprite_FSCounter.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(144));
            pSprite_FSCounter.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(144).w);
            pSprite_FSCounter.SetFadeLevel(0f);
            pSprite_MajorProgressive.CreateFromTileMap(assetMap_MCN.pTileMap_MajorProgressive);
            pSprite_MajorProgressive.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(29));
            pSprite_MajorProgressive.SetFadeLevel(0f);
            pSprite_MajorProgressiveFont.CreateFromText(string.Empty, assetMap_MCN.pFont_MajorAwardedFont);
            pSprite_MajorProgressiveFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(30));
            pSprite_MajorProgressiveFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(30).w);
            pSprite_MajorProgressiveFont.SetFadeLevel(0f);
            pSprite_MinorProgressive.CreateFromTileMap(assetMap_MCN.pTileMap_MinorProgressive);
            pSprite_MinorProgressive.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(27));
            pSprite_MinorProgressive.SetFadeLevel(0f);
            pSprite_MinorProgressiveFont.CreateFromText(string.Empty, assetMap_MCN.pFont_MinorAwardedFont);
            pSprite_MinorProgressiveFont.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(28));
            pSprite_MinorProgressiveFont.SetDrawWithinWidth(assetMap_MCN.coordLoader_MCN.GetRect(28).w);
            pSprite_MinorProgressiveFont.SetFadeLevel(0f);
            pSprite_FSRemainingMeter.SetFadeLevel(0f);
            pSprite_BlackBox.SetScale(64f);
        }

        /// <summary>
        /// Replaces the base celebration manager with the game class and sets up the big-win
        /// visuals, particles, bangups, stingers and free-spin music. The three big-win sounds are
        /// passed as null.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            pSlotCelebrationManager = new MonopolyCoolNightsCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.InitCelebrationCountupFont(assetMap_MCN.pFont_BigWinFont, assetMap_MCN.coordLoader_MCN.GetRect(147));
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetMainAreaTextureRect(assetMap_MCN.coordLoader_MCN.GetRect(147));
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).AddMainTexture(assetMap_MCN.pTexture_BigWinBackground, 1, assetMap_MCN.coordLoader_MCN.GetRect(0));
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetupBigWinBackgroundDimmer(assetMap_HydraBase);


            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).AddBigWinMeterSprite(assetMap_MCN.pFont_BonusMajorStarFont, assetMap_MCN.coordLoader_MCN.GetRect(29));
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).AddMainAreaCelebrationCountup(1, assetMap_MCN.coordLoader_MCN.GetRect(30));
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_MCN.pParticle_BigWin, 1);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).InitFreeSpinSamples(
                assetMap_MCN.pSample_MCN_FS_MUSIC_LIVE,
                null, null);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetBangups(assetMap_MCN.pSamples_Bangups);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetStingers(assetMap_MCN.pSamples_Stingers);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetBigWinSounds(null,
                null,
                null);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).InitBonusBangup(assetMap_MCN.pSample_MCN_FS_BANGUP);
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).InitBonusStinger(assetMap_MCN.pSample_MCN_FS_BANGUP_Stinger);
        }
        /// <summary>
        /// Starts a storyboard track picked without repeats, but only outside free spins.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if(!m_bDoingFreeSpins)
            {
                iCurrentNorvaTixTrack = RWOR_StoryboardRandomizer.GetNextIndex();
                assetMap_MCN.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].Play();
            }
        }
        /// <summary>
        /// Fades the last storyboard track over the given time, and only when that sample exists
        /// and is still playing.
        /// </summary>
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if(iCurrentNorvaTixTrack < 0 || iCurrentNorvaTixTrack >= assetMap_MCN.pSamples_StoryboardMusic.Length) return;
            if(assetMap_MCN.pSamples_StoryboardMusic[iCurrentNorvaTixTrack] != null && assetMap_MCN.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].IsPlaying())
                assetMap_MCN.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, 8);
        }
        #endregion
        #region Bonus Functions
        /// <summary>
        /// Runs before payouts. It checks the money symbol on the last reel, then counts bonus
        /// reels to decide between starting free spins and retriggering them.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            // Symbol 1 exactly once on reel 4 queues the expanding wild round (ID 6) and arms the
            // money round. Two or more symbol 1s there queue neither.
            if(GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), m_iNumberOfReels - 1, 1) == 1)
            {
                AddExpandingWildBonusToQueue(theQueue);
                bWasDoingMonopolyBonus = true;
                bAddMonopolyMoney = true;
            }
            iNumberOfTriggeringBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet());
            // With && binding tighter than ||, free spins trigger when more than 2 reels show a
            // bonus symbol, unless insta spins are on with bTestBaseGameOnly or bDontDoFreeSpins
            // set. Independently, bTestFreeSpins with insta spins always triggers.
            if(iNumberOfTriggeringBonusSymbols > 2 && ((!bTestBaseGameOnly || !bInstaSpinsEnabled) && (!bDontDoFreeSpins || !bInstaSpinsEnabled) ) || bTestFreeSpins && bInstaSpinsEnabled)
            {
                if(bAddMonopolyMoney)
                {
                    bTriggeredFreeSpinsWithMonopolyMoney = true;
                }
                // Outside free spins it queues the trans-in round (skipped during insta spins),
                // the free-spins round, a special event broadcast, and the stalling round. During
                // free spins it queues a retrigger instead, unless insta-spin free-spin testing is
                // on.
                if (!m_bDoingFreeSpins)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        AddTransInBonusToQueue(theQueue);
                    }
                    AddFreeSpinsBonusToQueue(theQueue);
                    Debug.Log("Achievement #24, Hit the 40 Free Spins Bonus. ID = 1; Inc = 1");
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                    if (!bInstaSpinsEnabled)
                    {
                        AddStallingBonusToQueue(theQueue);
                    }
                }
                else if (!bTestFreeSpins || !bInstaSpinsEnabled)
                {
                    bHasRetriggered = true;
                    AddRetriggerBonusToQueue(theQueue);
                }
            }
        }
        /// <summary>
        /// Runs after payouts. It picks the jackpot, queues the replicating wild round, then either
        /// the money round or the jackpot rounds, and finally the trans-out round when free spins
        /// have run out.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);
            // Asks the math model for the jackpot index only when no cheat has set one for this
            // spin.
            if(!bActivateProgressive)
            {
                iJackpotIndex = (mathModel as MonopolyCoolNightsMathClass).GetJackPotReturnIndex();
            }
            // During insta spins the replicating wild round runs only when bDoRepWilds is set;
            // otherwise it is queued whenever the check passes.
            if(ShouldReplicatingWildBonusHappen())
            {
                if (bDoRepWilds || !bInstaSpinsEnabled)
                {
                    AddReplicatingWildBonusToQueue(theQueue);
                    Debug.Log("Achievement #21, Trigger the Replicating Wild Feature 25 Times. ID = 0; Inc = 1");
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                }
            }
            // The money symbol takes precedence: when it armed the money round, no jackpot round
            // is queued even if iJackpotIndex is above 0. The jackpot path, outside free spins
            // only, queues the progressive round followed by a money round, so the jackpot is
            // banked.
            if(bAddMonopolyMoney)
            {
                if (bAddMonopolyMoney || !bInstaSpinsEnabled)
                {
                    bAddMonopolyMoney = false;
                    AddAddMonopolyMoneyBonusToQueue(theQueue);
                }
            }
            else if(iJackpotIndex > 0 && !m_bDoingFreeSpins)
            {
                if (bDoJackpot || !bInstaSpinsEnabled)
                {
                    Debug.Log((mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount(iJackpotIndex));
                    AddProgressiveBonusToQueue(theQueue);
                    bWasDoingMonopolyBonus = true;
                    AddAddMonopolyMoneyBonusToQueue(theQueue);
                }
            }
            // The trans-out round is queued only on the last free spin (0 remaining), when this
            // spin did not retrigger, and not during insta spins.
            if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered && !bInstaSpinsEnabled)
            {
                AddTransOutBonusToQueue(theQueue);
            }
            // Clears the cheat flag, so a cheated jackpot applies to one spin only.
            bActivateProgressive = false;
        }
        //A bunch of Adders
        protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Trans-in round (ID 1). It shows the triggering symbols as a line but does not add
            // that line to the reel set, because bNeedsToShowPaylineInfo is false.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = true;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 1;
            // The triggered text shows for 5 ms during insta spins and 2000 ms otherwise.
            binfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 5 : 2000;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            SetWinningLinesForBonus(binfo,GetAppropriateReelSet());
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Free-spins round (ID 0). The spin count comes from the math model for the number of
            // bonus reels. The click-to-continue round goes into this round's own task queue, not
            // the outer queue, and the winning line is added to the reel set because
            // bNeedsToShowPaylineInfo is true.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = true;
            binfo.bNeedToShowTriggeredText = true;
            binfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            binfo.iUniqueID = 0;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = true;
            binfo.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()));
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            if(bTestFreeSpins && bInstaSpinsEnabled)
            {
                // Insta-spin free-spin testing always awards 10 spins, whatever the reel count.
                binfo.iFreeSpinCount = 10;
            }
            AddClickToContinueBonusToFreeSpinsQueue(binfo.m_TaskQueue);
            SetWinningLinesForBonus(binfo, GetAppropriateReelSet());
            AddBonusToQueue(binfo,theQueue);
        }

        protected virtual void AddStallingBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Stalling round (ID 13), whose only job is a one-second wait; see InitStallingBonus.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 13;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Click-to-continue round (ID 2), queued inside the free-spins round so it runs as
            // free spins begin.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 2;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddWheelBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            // Wheel round (ID 8). Its empty line is added to reel set 0 up front, and
            // bAddBonusOnlyPayoutEvent asks for a bonus-only payout event.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = true;
            binfo.bNeedToShowTriggeredText = false;
            binfo.bAddBonusOnlyPayoutEvent = true;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 8;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            pListReelSets[0].AddWinningLine(binfo.line);
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Trans-out round (ID 3), queued on the last free spin.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 3;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Retrigger round (ID 4), with triggered text shown.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = true;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 4;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddExpandingWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Expanding wild round (ID 6).
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 6;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddBroadcastSpecialEventBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Special-award broadcast round (ID 14). It reads i64SpecialAwardAmountToBroadcast, so
            // callers store the amount before queuing it.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = true;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 14;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddReplicatingWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Replicating wild round (ID 5); bAddPaylinePayoutsEvent is set so the new wilds'
            // payline wins are paid after it.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 5;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            binfo.bAddPaylinePayoutsEvent = true;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddAddMonopolyMoneyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Money round (ID 7), with no payline payout event of its own.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 7;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            binfo.bAddPaylinePayoutsEvent = false;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddCommunityChestBonusToQueue()
        {
            // Community chest round (ID 10). It goes on the front of the relevant task queue
            // instead of through AddBonusToQueue, so it is placed ahead of anything already
            // waiting.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 10;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            GetRelevantTaskQueue().PushFront(binfo);
        }
        protected virtual void AddChancePickemBonusToQueue()
        {
            // Chance round (ID 9), queued on the relevant task queue with a payline payout event.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 9;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            binfo.bAddPaylinePayoutsEvent = true;
            AddBonusToQueue(binfo, GetRelevantTaskQueue());
        }
        protected virtual void AddCashoutWarningBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            // Cashout warning round (ID 11), queued by DoCashOut while money is banked.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.bAddBonusOnlyPayoutEvent = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 11;
            binfo.fTimeToShowTriggered = 0;
            binfo.fTimeToTransitionOutOf = 0;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        protected virtual void AddProgressiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Progressive round (ID 12), always followed by a money round from
            // AddPostPayBonusRoundsToQueue.
            BonusInformation binfo = new BonusInformation();
            binfo.bHideHUDItems = false;
            binfo.bNeedsToShowPaylineInfo = false;
            binfo.bNeedToShowTriggeredText = false;
            binfo.eTaskType = BonusRoundTasks.BONUS;
            binfo.iUniqueID = 12;
            binfo.fTimeToShowTriggered = 10;
            binfo.fTimeToTransitionOutOf = 10;
            binfo.m_bUsePayoutTaskQueue = false;
            binfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(binfo, theQueue);
        }
        #region Init Bonus Rounds
        /// <summary>
        /// Runs as a round's triggered phase starts: trigger sounds for trans-in and retrigger, the
        /// payout snapshot for the replicating wild, and the bank update for the money round.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            // On the trans-in round big wins are switched off until UpdateTransOutBonus turns them
            // back on.
            if(GetCurrentBonusID() == 1)
            {
                (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetBigWinsEnabled(false);
                if(iNumberOfBonusSymbolsLanded == 5)
                {
                    fRunningTime += 500;
                }
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_BONUS_TRIGGERED);
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_en_US_BONUS_TRIGGERED_1a);
            }
            else if(GetCurrentBonusID() == 4)
            {
                pSprite_SoundDummy.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250, assetMap_MCN.pSample_en_US_MORE_FREE_SPINS_1a);
            }
            else if(GetCurrentBonusID() == 5)
            {
                EndPaylineCycling();
                // Takes the payout recorded before the new wilds land; the money round later adds
                // this copy on top of the payout recorded by then.
                iExtraReplicatingWildMonopolyMoney = i64TotalNormalPayoutAmount;
            }
            else if(GetCurrentBonusID() == 7)
            {
                // An empty bank here marks this as the first money of the sequence, which selects
                // the first-time animation.
                if(i64MonopolyMoneyTotal == 0)
                {
                    bZeroMonopolyMoney = true;
                }
                if(i64TotalNormalPayoutAmount == 0 && !bProgressiveActiveThisSpin)
                {
                    bSpinPaysZero = true;
                }
                else
                {
                    // Example: a payout of 400 and a snapshot of 100 add 500 to the bank. A
                    // jackpot spin adds 0 here because InitProgressiveBonus zeroed both.
                    i64MonopolyMoneyTotal += i64TotalNormalPayoutAmount + iExtraReplicatingWildMonopolyMoney;
                }
            }
        }
        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();
        }
        public override void InitBonus()
        {
            // Starts the current round by ID. Most IDs go to an Init method below; the wheel (8),
            // chest (10) and chance (9) go to their helper objects, and 14 is handled inline.
            base.InitBonus();
            if(GetCurrentBonusID()==6)
            {
                InitExpandingWildBonus();
            }
            else if(GetCurrentBonusID()==5)
            {
                InitReplicatingWildBonus();
            }
            else if(GetCurrentBonusID()==1)
            {
                InitTransInBonus();
            }
            else if(GetCurrentBonusID() == 2)
            {
                InitClickToContinueBonus();
            }
            else if(GetCurrentBonusID()==3)
            {
                InitTransOutBonus();
            }
            else if(GetCurrentBonusID()==4)
            {
                InitRetriggerBonus();
            }
            else if(GetCurrentBonusID()==7)
            {
                InitMonopolyMoneyBonus();
            }
            else if(GetCurrentBonusID()==8)
            {
                // The wheel round blocks normal input, hides reel set 0, and passes the bank and
                // the credits to the wheel.
                bInputDisabled = true;
                CalibrateForWheelBonus(false);
                pWheelBonus.InitWheelBonus(i64MonopolyMoneyTotal, m_iCredits);
            }
            else if(GetCurrentBonusID()==10)
            {
                // Pick'em prizes are fetched for the wheel's current board, and the minor and
                // major jackpot amounts are scaled by bet per line so they read as money.
                pCChestBonus.InitBonus((mathModel as MonopolyCoolNightsMathClass).GetCommunityChestOrChancePrizeList(false, !pWheelBonus.GetShouldUseBaseWheel()),pWheelBonus.GetShouldUseBaseWheel(),m_iCredits,
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.minor),
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.major),
                    m_iBetPerLine);
            }
            else if(GetCurrentBonusID()==9)
            {
                pChanceBonus.InitBonus(!pWheelBonus.GetShouldUseBaseWheel(),pWheelBonus.GetMonopolyMoneyEarned(),m_iCredits,
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.minor),
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.major));
            }
            else if(GetCurrentBonusID()==11)
            {
                InitCashoutBonus();
            }
            else if(GetCurrentBonusID()==12)
            {
                InitProgressiveBonus();
            }
            else if(GetCurrentBonusID()==13)
            {
                InitStallingBonus();
            }
            else if(GetCurrentBonusID()==14)
            {
                // Broadcasts the staged special award. CheckPayoutStatus is called with
                // m_bNeedToCheckPayoutStatus false and, during insta spins, called again with it
                // true.
                m_i64BonusWinAmount = i64SpecialAwardAmountToBroadcast;
                SlotEventDispatcher.Broadcast(new SlotEventSpecialAward(m_i64BonusWinAmount));
                i64SpecialAwardAmountToBroadcast = 0;
                m_bNeedToCheckPayoutStatus = false;
                CheckPayoutStatus();
                if(bInstaSpinsEnabled)
                {
                    m_bNeedToCheckPayoutStatus = true;
                    CheckPayoutStatus();
                }
            }
        }
        #endregion
        #region Update Bonus Rounds
        //And Update Stuff.
        public override void UpdateBonus()
        {
            // Advances the current round by ID every frame. Each branch ends up calling
            // CheckPayoutStatus once its round is finished.
            base.UpdateBonus();
            if (GetCurrentBonusID()==6)
            {
                UpdateExpandingWildBonus();
            }
            else if(GetCurrentBonusID()==5)
            {
                UpdateReplicatingWildBonus();
            }
            else if(GetCurrentBonusID()==1)
            {
                UpdateTransInBonus();
            }
            else if(GetCurrentBonusID()==2)
            {
                UpdateClickToContinueBonus();
            }
            else if(GetCurrentBonusID()==3)
            {
                UpdateTransOutBonus();
            }
            else if(GetCurrentBonusID()==4)
            {
                UpdateRetriggerBonus();
            }
            else if(GetCurrentBonusID()==7)
            {
                UpdateMonopolyMoneyBonus();
            }
            else if(GetCurrentBonusID()==10)
            {
                // When chest ID 10 runs on its own, its prize becomes the wheel multiplier as soon
                // as the chest is ready to end.
                pCChestBonus.UpdateBonus();
                if(pCChestBonus.GetReadyToEndBonus())
                {
                    pWheelBonus.SetMultiplierFromPickem(pCChestBonus.GetPrizeValue());
                    CheckPayoutStatus();
                }
            }
            else if(GetCurrentBonusID() == 8)
            {
                UpdateWheelBonus();
            }
            else if(GetCurrentBonusID()==11)
            {
                UpdateCashoutWarning();
            }
            else if(GetCurrentBonusID()==12)
            {
                UpdateProgressiveBonus();
            }
            else if(GetCurrentBonusID()==13)
            {
                // The stalling round also updates the reel plate layer while it waits.
                UpdateReelPlateLayer();
                UpdateStallingBonus();
            }
        }
        #endregion
        #region Inits For Bonus Rounds
        //Here are all of the inits for all of the bonus rounds.
        public void InitExpandingWildBonus()
        {
            // Plays the expanding wild overlay once at 16 frames per second and queues the timer
            // mark at its end. During insta spins nothing is queued, and UpdateExpandingWildBonus
            // acts on the next frame.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if(!bInstaSpinsEnabled)
            {
                pSprite_ExpandingWildOverlay.QueueFade(fRunningTime, 0f, 1f, 0f);
                int numTiles = pSprite_ExpandingWildOverlay.GetNumberOfTiles();
                pSprite_ExpandingWildOverlay.QueueTileMapAnimation(fRunningTime, 0, numTiles - 1, 16);
                pSprite_ExpandingWildOverlay.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MM_EXPAND_Av2);
                // Example: 32 tiles at 16 frames per second give 1000 / 16 * 32 = 2000 ms.
                fRunningTime += 1000f / 16 * numTiles;
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
        }
        public void InitReplicatingWildBonus()
        {
            // Chooses and shuffles the wild target positions, then plays the opening overlay. Ends
            // in sub-state 1, so UpdateReplicatingWildBonus throws the first card once the timer
            // clears.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            PhantomPoint pPoint_MidPoint;
            float fShift = -75 / 1080.0f;
            int iNumberOfOpenSpots = -1;
            int iNumberOfReplicatingSymbolsToPlace = -1;
            holdSymbolPosition = null;
            // Called again for its side effect of refreshing iHighestSymbolForReplicatingWild and
            // the payline index against the current board.
            ShouldReplicatingWildBonusHappen();
            bool[][] pArray_EmptySymbolPositions = EmptySymbolPositionsArray();
            bool[][] pArray_ReplicatingSymbolPositions = EmptySymbolPositionsArray();
            iNumberOfOpenSpots = GetNumberOfAvailableReplicationSpots(pArray_EmptySymbolPositions);
            // The math model picks how many of the open positions get the symbol, using the
            // winning symbol and whether free spins are running.
            iNumberOfReplicatingSymbolsToPlace = (mathModel as MonopolyCoolNightsMathClass).GetNumberOfReplicatingSymbolsToPlace(iNumberOfOpenSpots, iHighestSymbolForReplicatingWild, m_bDoingFreeSpins);
            if(bInstaSpinsEnabled)
            {
                // During insta spins the open-spot count, the placed count and the current clump
                // symbol are stored for tracking.
                SetRepWildTrackingData(iNumberOfOpenSpots, iNumberOfReplicatingSymbolsToPlace, (mathModel as MonopolyCoolNightsMathClass).GetCurrentClumpSymbol(), m_bDoingFreeSpins, bAddMonopolyMoney);
            }
            (mathModel as MonopolyCoolNightsMathClass).GenerateSymbolLocations(iNumberOfReplicatingSymbolsToPlace, pArray_EmptySymbolPositions, pArray_ReplicatingSymbolPositions);
            SetupAndShuffleReplicatingSymbolLocations(pArray_ReplicatingSymbolPositions);
            if (!bInstaSpinsEnabled)
            {
                // The overlay starts at the row on reel 2 that holds symbol 2, moved by -75/1080
                // in y.
                int reelID = 2;
                int rowID = GetSymbolRowOnReel(GetAppropriateReelSet(),reelID,2);
                pPoint_MidPoint = GetSymbolMidPosition(GetAppropriateReelSet(), reelID, rowID);
                pPoint_ReplicatingWildMidPosition = pPoint_MidPoint;
                pPoint_MidPoint.y += fShift;
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_SUNROOF_OPEN);
                pSlotCelebrationManager.FadeOutFreeSpinMusic(250, 50);
                if (!m_bDoingFreeSpins)
                {
                    assetMap_MCN.pSample_REPLICATING_WILD_MUSIC.Play(25);
                }
                // Unity's integer Random.Range(0, 3) returns 0, 1 or 2, so one of the three
                // trigger speeches plays.
                int index = UnityEngine.Random.Range(0, 3);
                PhantomSample hack = assetMap_MCN.pSamples_REP_WILD_TRIGGERED[index];
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_TRIGGERED[index]);
                pSprite_ReplicatingWildSymbolOverlay.SetMidPosition(pPoint_MidPoint);
                pSprite_ReplicatingWildSymbolOverlay.QueueFade(fRunningTime, 0f, 1f, 0f);
                pSprite_ReplicatingWildSymbolOverlay.QueueTileMapAnimation(fRunningTime, 0, 16, 16);
                // Waits for whichever ends later: the 17 overlay frames (1000 / 16 * 17 = 1062.5
                // ms) or the speech plus 200 ms. Example: a 1500 ms speech waits 1700 ms.
                if (1000f / 16 * 17 > (hack.GetSampleLength() + 200))
                {
                    fRunningTime += 1000f / 16 * 17;
                }
                else
                {
                    fRunningTime += hack.GetSampleLength() + 200;
                }
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
            // Sub-state 1 means "throw the next card"; the first throw also uses the first-throw
            // speech pool.
            iSubGameState = 1;
            bReplicatingWild_1st_Card_Throw = true;
            bTalkThisThrow = true;
        }
        /// <summary>
        /// Counts positions on rows 1 to 3 of every reel that may be overwritten, and marks the
        /// others true in the array passed in. Example: 15 positions with 5 wild or winning-symbol
        /// positions give 10 and leave 5 marked.
        /// </summary>
        public int GetNumberOfAvailableReplicationSpots(bool[][] bArray_StaticWildPositions)
        {
            int i, j, symbol;
            int iTotal = 0;
            for(i = 0; i < m_iNumberOfReels; i++)
            {
                for(j = 1; j < 4; j++)
                {
                    symbol = GetSymbolImageIndex(GetAppropriateReelSet(),i,j);
                    if(OkToOverwriteThisSymbol(symbol))
                    {
                        iTotal++;
                    }
                    else
                    {
                        bArray_StaticWildPositions[i][j] = true;
                    }
                }
            }
            return (iTotal);
        }
        /// <summary>
        /// Wilds (0, 1, 2) and the current winning symbol are never overwritten; any other symbol
        /// may be.
        /// </summary>
        public bool OkToOverwriteThisSymbol(int symbol)
        {
            //This can be rearranged into an exhaustive list of symbols
            //that could possibly be overwritten...
            if(symbol == iHighestSymbolForReplicatingWild ||
                symbol == 0 ||
                symbol == 2 ||
                symbol == 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a 5 by 4 array of false values; row 0 exists but only rows 1 to 3 are read and
        /// written.
        /// </summary>
        public bool[][] EmptySymbolPositionsArray()
        {
            int i,j;
            bool[][] pArray_ReplicatingWildPositions = new bool[5][];
            for(i = 0; i < 5; i++)
            {
                pArray_ReplicatingWildPositions[i] = new bool[4];
                for(j = 0; j < 4; j++)
                {
                    pArray_ReplicatingWildPositions[i][j] = false;
                }
            }
            return (pArray_ReplicatingWildPositions);
        }
        /// <summary>
        /// Turns every true position on rows 1 to 3 into a SlotSymbolPosition, then shuffles the
        /// list 20 times so the throw order is random.
        /// </summary>
        public void SetupAndShuffleReplicatingSymbolLocations(bool[][] bArray_ReplicatingWildPositions)
        {
            int i, j;
            pArrayList_ReplicatingSymbolLocations = new PhantomArrayList<SlotSymbolPosition>();
            for (i = 0; i < m_iNumberOfReels; i++)
            {
                for (j = 1; j < 4; j++)
                {
                    if (bArray_ReplicatingWildPositions[i][j])
                    {
                        pArrayList_ReplicatingSymbolLocations.Add(new SlotSymbolPosition(i, j));
                    }
                }
            }
            for(i = 0; i < 20; i++)
            {
                pArrayList_ReplicatingSymbolLocations.Shuffle();
            }
        }
        public void InitTransInBonus()
        {
            // Timeline from now (t): curtains close at t, the dim screen, award panel and count
            // fade in at t+1000, curtains open at t+1250, and the timer mark is at t+2250. During
            // insta spins only the free-spin win offset is set.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            SetFreeSpinWinOffset();
            if(!bInstaSpinsEnabled)
            {
                CloseCurtains(fRunningTime);
                pSprite_CurtainSoundController.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_CURTAINS_v3);
                fRunningTime += 1000;
                // The marquees come on only when free spins were triggered together with money.
                if(bTriggeredFreeSpinsWithMonopolyMoney)
                {
                    TurnOnMarqueesForFreeSpins(fRunningTime);
                }
                pSprite_BlackBox.QueueFade(fRunningTime, 0f, SCREEN_FADE_LEVEL, 0f);
                pSprite_FreeSpinsAwarded.QueueFade(fRunningTime, 0f, 1f, 0f);
                pSprite_FreeSpinsAwardedFont.QueueFade(fRunningTime, 0f, 1f, 0f);
                // The awarded count is worked out again from the stored reel count, the same way
                // AddFreeSpinsBonusToQueue works it out.
                pSprite_FreeSpinsAwardedFont.SetText(mathModel.GetNumberOfInitialFreeSpins(iNumberOfTriggeringBonusSymbols).ToString());
                fRunningTime += 250;
                OpenCurtains(fRunningTime);
                fRunningTime += 1000;
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
        }
        /// <summary>
        /// Fades the closed curtain out and the opening curtain in, starts its animation, and fades
        /// it out 1000 ms later.
        /// </summary>
        public void OpenCurtains(float fTime)
        {
            Debug.Log("Open in:" + (fTime - PhantomUtil.PhantomGetTimeMS()));
            pSprite_CurtainClose.QueueFade(fTime, pSprite_CurtainClose.GetFadeLevel(), 0f, 0f);
            pSprite_CurtainOpen.QueueFade(fTime, pSprite_CurtainOpen.GetFadeLevel(), 1f, 0f);
            pSprite_CurtainOpen.QueueStartAnimation(fTime);
            fTime += 1000;
            pSprite_CurtainOpen.QueueFade(fTime, 1f, 0f, 0f);
        }
        /// <summary>
        /// Fades the closed curtain in from its current level and starts its animation at the given
        /// time.
        /// </summary>
        public void CloseCurtains(float fTime)
        {
            Debug.Log("Close in:" + (fTime - PhantomUtil.PhantomGetTimeMS()));
            pSprite_CurtainClose.QueueFade(fTime, pSprite_CurtainClose.GetFadeLevel(), 1f, 0f);
            pSprite_CurtainClose.QueueStartAnimation(fTime);
        }
        /// <summary>
        /// Sets both marquees fully visible at midpoints 1 and 3 at once; no move is queued.
        /// </summary>
        public void TurnOnMarqueesForFreeSpins(float fTime)
        {
            pSprite_MarqueeLeft.SetFadeLevel(1f);
            pSprite_MarqueeLeft.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(1));
            pSprite_MarqueeRight.SetFadeLevel(1f);
            pSprite_MarqueeRight.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(3));
        }
        public void InitClickToContinueBonus()
        {
            // Starts the free-spin intro sample for the click-to-continue wait;
            // UpdateClickToContinueBonus fades it when the player taps.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MCN_FS_INTRO_TEMP, true);
        }
        /// <summary>
        /// Closes the free-spin sequence: it settles the meters, shows the tally when anything was
        /// won, stops the free-spin music and closes the curtains. Nothing happens during insta
        /// spins.
        /// </summary>
        public void InitTransOutBonus()
        {
            if(bInstaSpinsEnabled)
            {
                return;
            }
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            // With an empty bank the meter and start panel fade off-screen after 300 ms. With
            // money banked only the start panel fades, from midpoint 9, while the meter stays.
            if(i64MonopolyMoneyTotal == 0)
            {
                pSprite_WheelBonusMeter.SetCurrentTile(0);
                pSprite_WheelBonusMeter.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(6));
                pSprite_WheelBonusMeter.QueueFade(fRunningTime + 300, 1f, 0f, 250);
                pSprite_StartWheelBonus.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(10));
                pSprite_StartWheelBonus.QueueFade(fRunningTime + 300, 1f, 0f, 250);
            }
            else if(i64MonopolyMoneyTotal > 0)
            {
                pSprite_WheelBonusMeter.SetCurrentTile(0);
                pSprite_StartWheelBonus.SetCurrentTile(0);
                pSprite_StartWheelBonus.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(9));
                pSprite_StartWheelBonus.QueueFade(fRunningTime + 300, 1f, 0f, 250);
            }
            // A tally is shown only for a nonzero free-spin win; it adds the free-spin win offset
            // and delays the curtain by 3000 ms.
            if(m_i64FreeSpinWinAmount > 0)
            {
                pSprite_FSCounter.QueueFade(fRunningTime + 300, 1f, 0f, 250);
                pSprite_TallyScreen.SetFadeLevel(1f);
                pSprite_TallyScreenFont.SetFadeLevel(1f);
                pSprite_TallyScreenFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, true));
                pSprite_SoundDummy.QueuePlaySound(fRunningTime + fBounceDuration, assetMap_MCN.pSamples_TallySpeeches[RWOR_Tally_Speeches.GetNextIndex()], false);
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MCN_BONUS_TALLY_LIVE, false);
                fRunningTime += 3000;
            }
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).StopFreeSpinMusic(500);
            CloseCurtains(fRunningTime);
            pSprite_CurtainSoundController.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_CURTAINS_v3);
            fRunningTime += 1000;
            pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);          
        }
        /// <summary>
        /// Adds the retrigger spins before any visuals, so the count also grows during insta spins,
        /// then shows the panel for 3000 ms.
        /// </summary>
        public void InitRetriggerBonus()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            int numSpins = mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()));
            AdjustNumberOfFreeSpins(numSpins, true);
            if(!bInstaSpinsEnabled)
            {
                pSprite_RetriggerSpinsAwardedFont.SetText(numSpins.ToString());
                pSprite_RetriggerSpinsAwarded.SetFadeLevel(1f);
                pSprite_RetriggerSpinsAwardedFont.SetFadeLevel(1f);
                pSprite_BlackBox.SetFadeLevel(SCREEN_FADE_LEVEL);
                fRunningTime += 3000;
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
        }
        public void InitMonopolyMoneyBonus()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            // Example: if the losing-spin amount were 2 with a bet per line of 10, the bank would
            // grow by 20.
            if(bSpinPaysZero)
            {
                //NOTE: the Replicating Wild's wilds do not factor into
                //the Monopoly Money multiplier on losing spins.
                i64MonopolyMoneyTotal += (MCN_MathClass.GetMMOnLosingSpin() * m_iBetPerLine);
            }
            if(!bInstaSpinsEnabled)
            {
                // Top font shows the bank with a trailing "*"; bottom shows 200 times the bank,
                // e.g. a bank of 500 gives 100000 before abbreviation.
                pSprite_WheelBonusMeterFontTop.SetText((PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64MonopolyMoneyTotal, m_iBetPerLine >= 100, true)) + "*");
                pSprite_WheelBonusMeterFontBottom.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64MonopolyMoneyTotal * 200, m_iBetPerLine >= 100, true));
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_LITTLE_WHEEL_BANGUPv2_loop, true);
                pSprite_CashTransition.SetFadeLevel(1f);
                pSprite_CashTransition.QueueTileMapAnimation(fRunningTime, 0, pSprite_CashTransition.GetNumberOfTiles() - 1, 12);
                pSprite_MarqueeLeft.SetFadeLevel(1f);
                pSprite_MarqueeLeft.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(2), assetMap_MCN.coordLoader_MCN.GetMidPoint(1), 1000);
                pSprite_MarqueeRight.SetFadeLevel(1f);
                pSprite_MarqueeRight.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(4), assetMap_MCN.coordLoader_MCN.GetMidPoint(3), 1000);
                // First money slides the meter from 6 to 5 and the start panel from 10 to 9, then
                // fades the jackpot panels in and animates tiles 0 to 4 after 1000 ms, and fades
                // their fonts in 5 frames (312.5 ms) later. The first-money speech is skipped on a
                // jackpot spin.
                if (bZeroMonopolyMoney)
                {
                    if (!bProgressiveActiveThisSpin)
                    {
                        pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_en_US_FIRST_SMM);
                    }
                    pSprite_WheelBonusMeter.SetFadeLevel(1f);
                    pSprite_WheelBonusMeter.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(6), assetMap_MCN.coordLoader_MCN.GetMidPoint(5), 1000);
                    pSprite_StartWheelBonus.SetFadeLevel(1f);
                    pSprite_StartWheelBonus.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(10), assetMap_MCN.coordLoader_MCN.GetMidPoint(9), 1000);
                    pSprite_StartWheelBonus.SetCurrentTile(25);
                    float fJackpotTime = fRunningTime + 1000;
                    pSprite_MajorJackpot.QueueFade(fJackpotTime, 0f, 1f, 0f);
                    pSprite_MajorJackpot.QueueTileMapAnimation(fJackpotTime, 0, 4, 16);
                    pSprite_MinorJackpot.QueueFade(fJackpotTime, 0f, 1f, 0f);
                    pSprite_MinorJackpot.QueueTileMapAnimation(fJackpotTime, 0, 4, 16);
                    fJackpotTime += (1000f / 16) * 5;
                    pSprite_MajorJackpotFont.QueueFade(fJackpotTime, 0f, 1f, 0f);
                    pSprite_MinorJackpotFont.QueueFade(fJackpotTime, 0f, 1f, 0f);
                }
                else if (!bProgressiveActiveThisSpin)
                {
                    int index = UnityEngine.Random.Range(0, 3);
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_SMM_SUBSEQUENT[index]);
                }
                // Example: a 24-tile cash transition at 12 frames per second takes 1000 / 12 * 24
                // = 2000 ms before it fades out.
                fRunningTime += (1000f / 12) * pSprite_CashTransition.GetNumberOfTiles();
                pSprite_CashTransition.QueueFade(fRunningTime, 1f, 0f, 0);
                if(bZeroMonopolyMoney)
                {
                    pSprite_WheelBonusMeterFontBottom.QueueFade(fRunningTime, 0f, 1f, 500);
                    pSprite_WheelBonusMeterFontTop.QueueFade(fRunningTime, 0f, 1f, 500);
                }
                fRunningTime += 750;
                pSprite_MarqueeLeft.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(1), assetMap_MCN.coordLoader_MCN.GetMidPoint(2), 1000);
                pSprite_MarqueeRight.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(3), assetMap_MCN.coordLoader_MCN.GetMidPoint(4), 1000);
                pSprite_MarqueeLeft.QueueFade(fRunningTime + 1000, 1f, 0f, 0);
                pSprite_MarqueeRight.QueueFade(fRunningTime + 1000, 1f, 0f, 0);
                if(bZeroMonopolyMoney)
                {
                    pSprite_BonusWheelArrow.QueueFade(fRunningTime, 0f, 1f, 0);
                    pSprite_BonusWheelArrow.QueueTileMapAnimation(fRunningTime, 0, pSprite_BonusWheelArrow.GetNumberOfTiles() - 1, 16);
                }
                pSprite_ArrowInfo.QueueFade(fRunningTime, 0f, 1f, 250);
                pSprite_ArrowInfo.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(13), assetMap_MCN.coordLoader_MCN.GetMidPoint(12), 500);
                // The wait ends after the wheel arrow animation length at 16 frames per second,
                // counted from 750 ms after the cash transition.
                fRunningTime += (1000f / 16) * pSprite_BonusWheelArrow.GetNumberOfTiles();
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
            // Sub-state 5 means "waiting to reveal the wheel button", which
            // UpdateMonopolyMoneyBonus handles.
            iSubGameState = 5;
        }
        /// <summary>
        /// Hides the wheel button and the meter fonts and jackpot panels over 250 ms, then slides
        /// the meter back to 6 and the start panel to 10 over 1000 ms.
        /// </summary>
        protected void FadeOutMonopolyMoneyGraphics()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            pButton_ActivateMonopolyWheel.SetVisible(false);
            pSprite_MajorJackpot.QueueFade(fRunningTime, 1f, 0f, 250);
            pSprite_MinorJackpot.QueueFade(fRunningTime, 1f, 0f, 250);
            pSprite_MajorJackpotFont.QueueFade(fRunningTime, 1f, 0f, 250);
            pSprite_MinorJackpotFont.QueueFade(fRunningTime, 1f, 0f, 250);
            pSprite_WheelBonusMeterFontTop.QueueFade(fRunningTime, 1f, 0f, 250);
            pSprite_WheelBonusMeterFontBottom.QueueFade(fRunningTime, 1f, 0f, 250);
            fRunningTime += 250;
            pSprite_WheelBonusMeter.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(5), assetMap_MCN.coordLoader_MCN.GetMidPoint(6), 1000);
            pSprite_StartWheelBonus.SetFadeLevel(1f);
            pSprite_StartWheelBonus.QueueMove(fRunningTime, assetMap_MCN.coordLoader_MCN.GetMidPoint(9), assetMap_MCN.coordLoader_MCN.GetMidPoint(10), 1000);
        }
        /// <summary>
        /// Disables the wheel, clears the shown win, hides reel set 0 and opens the cashout prompt
        /// with the bank and bet per line.
        /// </summary>
        public void InitCashoutBonus()
        {
            pButton_ActivateMonopolyWheel.SetEnabled(false);
            pSlotCelebrationManager.ResetWinAmount();
            CalibrateForWheelBonus(false);
            pCashoutInterface.InitInterface(i64MonopolyMoneyTotal, m_iBetPerLine);
            assetMap_MCN.pSample_Alert7.Play();
        }
        /// <summary>
        /// Banks the jackpot and, outside insta spins, shows the major (index 2) or minor (index 1)
        /// award with its sounds.
        /// </summary>
        public void InitProgressiveBonus()
        {
            long i64ProgressiveAmount;
            int speechVar;
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            float fLength;
            float fWaitTime;
            if(i64MonopolyMoneyTotal == 0)
            {
                bZeroMonopolyMoney = true;
            }
            // Zeroing these makes the following money round add only the jackpot. bSpinPaysZero is
            // cleared so no losing-spin money is added.
            i64TotalNormalPayoutAmount = 0;
            iExtraReplicatingWildMonopolyMoney = 0;
            bProgressiveActiveThisSpin = true;
            bSpinPaysZero = false;
            // Example: a jackpot amount of 500 with a bet per line of 10 banks 5000.
            i64ProgressiveAmount = (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount(iJackpotIndex) * m_iBetPerLine;
            i64MonopolyMoneyTotal += i64ProgressiveAmount;
            if(!bInstaSpinsEnabled)
            {
                if (iJackpotIndex == 2)
                {
                    // Integer Random.Range(0, 2) picks speech 0 or 1; the minor branch's Range(0,
                    // 1) always picks 0.
                    speechVar = UnityEngine.Random.Range(0, 2);
                    pSprite_MajorProgressive.SetCurrentTile(0);
                    pSprite_MajorProgressiveFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64ProgressiveAmount, m_iBetPerLine >= 100, true));
                    pSprite_MajorProgressiveFont.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_MajorProgressive.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_MajorProgressive.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_MajorProgressiveAwarded[speechVar]);
                    pSprite_MajorProgressive.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MBMW_LARGER_PROG_AWARDED_LIVE_1b);
                    // The closing 7 frames (437.5 ms) start at fLength - 437.5 ms, so the whole
                    // award lasts fLength ms, e.g. 6675.5 + 437.5 = 7113.
                    fLength = 7113;
                    fWaitTime = (1000f / 16) * 7;
                    fRunningTime += fLength - fWaitTime;
                    pSprite_MajorProgressive.QueueTileMapAnimation(fRunningTime, 0, 6, 16);
                    pSprite_MajorProgressiveFont.QueueFade(fRunningTime, 1f, 0f, 0);
                    fRunningTime += fWaitTime;
                }
                else if (iJackpotIndex == 1)
                {
                    speechVar = UnityEngine.Random.Range(0, 1);
                    pSprite_MinorProgressive.SetCurrentTile(0);
                    pSprite_MinorProgressiveFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64ProgressiveAmount, m_iBetPerLine >= 100, true));
                    pSprite_MinorProgressiveFont.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_MinorProgressive.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_MinorProgressive.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_MinorProgressiveAwarded[speechVar]);
                    pSprite_MinorProgressive.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MBMW_SMALLER_PROG_AWARDED_LIVE_1b);
                    fLength = 4758;
                    fWaitTime = (1000f / 16) * 7;
                    fRunningTime += fLength - fWaitTime;
                    pSprite_MinorProgressive.QueueTileMapAnimation(fRunningTime, 0, 6, 16);
                    pSprite_MinorProgressiveFont.QueueFade(fRunningTime, 1f, 0f, 0);
                    fRunningTime += fWaitTime;
                }
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
            }
        }
        /// <summary>
        /// Queues a 1000 ms dummy action on pSprite_SoundDummy; UpdateStallingBonus waits for that
        /// sprite's whole queue, including any sounds still on it.
        /// </summary>
        public void InitStallingBonus()
        {
            pSprite_SoundDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000);
        }
        #endregion
        #region Updates For Bonus Rounds
        /// <summary>
        /// Once the overlay has finished, rows 1 to 3 of the last reel become symbol 1 before
        /// payouts are checked.
        /// </summary>
        public void UpdateExpandingWildBonus()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                for (int i = 1; i < 4; i++)
                {
                    pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(m_iNumberOfReels - 1, i, 1);
                }
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Sub-state machine for the card throws: 1 throws a card, 2 writes its symbol and loops
        /// back to 1 or moves to 3, 3 plays the closing overlay, and 4 adds the summary line and
        /// ends. A tap, or insta spins before state 4, skips straight to 4.
        /// </summary>
        public void UpdateReplicatingWildBonus()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            // Parsed as tap || (insta && state != 4), so during insta spins the skip runs once and
            // the next frame falls through to state 4.
            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled && iSubGameState != 4)
            {
                if (holdSymbolPosition != null)
                {
                    pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(holdSymbolPosition.reel, holdSymbolPosition.row, iHighestSymbolForReplicatingWild);
                }
                // Writes every remaining target at once, leaving holdSymbolPosition at the last
                // one.
                while (pArrayList_ReplicatingSymbolLocations.Size() > 0)
                {
                    SlotSymbolPosition ssp = pArrayList_ReplicatingSymbolLocations.PopFront();
                    holdSymbolPosition = ssp;
                    pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(holdSymbolPosition.reel, holdSymbolPosition.row, iHighestSymbolForReplicatingWild);
                }
                if (!bInstaSpinsEnabled)
                {
                    pSprite_ReplicatingWildSymbolOverlay.QueueFade(fRunningTime, 1f, 0f, 0f);
                    pSprite_SoundDummy.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 0f, assetMap_MCN.pSample_REPLICATING_WILD_MUSIC, false);
                    for (int i = 0; i < 3; ++i)
                    {
                        pSprite_SoundDummy.QueueFadeOutSound(fRunningTime, 0, assetMap_MCN.pSamples_REP_WILD_TRIGGERED[i], false);
                    }
                }
                // Clearing the timer lets the ActionsComplete branch handle state 4 on a later
                // frame.
                pSprite_DummyTimer.ClearActionsQueue();
                iSubGameState = 4;
            }
            else if (pSprite_DummyTimer.ActionsComplete())
            {
                // Writes the landed card's symbol, using a refreshed winning symbol, then throws
                // again while targets remain.
                if (iSubGameState == 2)
                {
                    ShouldReplicatingWildBonusHappen();
                    pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(holdSymbolPosition.reel, holdSymbolPosition.row, iHighestSymbolForReplicatingWild);
                    if (pArrayList_ReplicatingSymbolLocations.Size() > 0)
                    {
                        iSubGameState = 1;
                    }
                    else
                    {
                        iSubGameState = 3;
                    }
                }
                else if (iSubGameState == 4)
                {
                    // Adds the zero-credit summary line, restores the free-spin music and, during
                    // base-game insta spins, sets the bonus win from the dummy total.
                    HackyTriggerPaysFunction();
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_SoundDummy.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 1000, assetMap_MCN.pSample_REPLICATING_WILD_MUSIC, false);
                    }
                    (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).FadeInFreeSpinMusic(0);
                    if(bInstaSpinsEnabled && !m_bDoingFreeSpins)
                    {
                        m_i64BonusWinAmount = GetDummyTotalWinAmount();
                    }
                    iSubGameState = 0;
                    CheckPayoutStatus();
                }
                else if (iSubGameState == 1)
                {
                    // Pops the next target and records it so state 2 can write it once the throw
                    // lands.
                    SlotSymbolPosition ssp = pArrayList_ReplicatingSymbolLocations.PopFront();
                    holdSymbolPosition = ssp;
                    if(!bInstaSpinsEnabled)
                    {
                        PlayThrowCardSounds();
                    }
                    ThrowCard(ssp);
                    iSubGameState = 2;
                }
                else if (iSubGameState == 3)
                {
                    // Plays overlay frames 43 to 51 and fades the overlay after 500 ms; during
                    // insta spins it moves straight to state 4.
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_ReplicatingWildSymbolOverlay.QueueTileMapAnimation(fRunningTime, 43, 51, 16f);
                        fRunningTime += 500;
                        pSprite_ReplicatingWildSymbolOverlay.QueueFade(fRunningTime, 1f, 0f, 0f);
                        pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
                    }
                    iSubGameState = 4;
                }
            }
        }
        /// <summary>
        /// Plays a throw sound, an overlay throw animation, the card flight and a splat, and queues
        /// the timer mark at the landing sound. Nothing is queued during insta spins.
        /// </summary>
        public void ThrowCard(SlotSymbolPosition symbolPosition)
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                if (!m_bDoingFreeSpins)
                {
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_THOWS_WILDS[RWOR_RepWilds_Throws.GetNextIndex()]);
                }
                else
                {
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_THROWS_FS_WILD[RWOR_RepWilds_Throws.GetNextIndex()]);
                }
                // Targets on reels 2 to 4 use frames 32 to 42 and launch the card after 625 ms;
                // reels 0 and 1 use frames 19 to 31 and launch it after 750 ms.
                if (symbolPosition.reel > 1)
                {
                    pSprite_ReplicatingWildSymbolOverlay.QueueTileMapAnimation(fRunningTime, 32, 42, 13f);
                    fRunningTime += 625;
                }
                else
                {
                    pSprite_ReplicatingWildSymbolOverlay.QueueTileMapAnimation(fRunningTime, 19, 31, 13);
                    fRunningTime += 750;
                }
                PhantomPoint pPoint_MidPoint = GetSymbolMidPosition(GetAppropriateReelSet(), symbolPosition.reel, symbolPosition.row);
                pSprite_ReplicatingStarCardSymbol.QueueFade(fRunningTime, 0f, 1f, 0f);
                // The card moves from a fixed y of -0.2777778 at the target's x to the target
                // midpoint over 1100 ms, spins 540 degrees over 1200 ms and fades at 1200 ms.
                pSprite_ReplicatingStarCardSymbol.QueueMove(fRunningTime, new PhantomPoint(pPoint_MidPoint.x, -0.2777778f), pPoint_MidPoint, 1100);
                pSprite_ReplicatingStarCardSymbol.QueueRotation(fRunningTime, 1200, 0, 540);
                pSprite_ReplicatingStarCardSymbol.QueueFade(fRunningTime + 1200, 1f, 0f, 0f);
                fRunningTime += 1100;
                pSprite_ReplicatingSymbolSplat.QueueMove(fRunningTime, pPoint_MidPoint, 0f);
                pSprite_ReplicatingSymbolSplat.QueueFade(fRunningTime, 0f, 1f, 0f);
                pSprite_ReplicatingSymbolSplat.QueueTileMapAnimation(fRunningTime, 0, 9, 16);
                // The land sound and the timer mark fall 3 splat frames (187.5 ms) after impact;
                // the splat fades 7 frames (437.5 ms) after that.
                fRunningTime += (1000f / 16) * 3;
                pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_LANDS_WILDS[RWOR_RepWilds_Lands.GetNextIndex()]);
                pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
                fRunningTime += 1000 / 16f * 7;
                pSprite_ReplicatingSymbolSplat.QueueFade(fRunningTime, 1f, 0f, 0f);
            }
        }
        public void UpdateTransInBonus()
        {
            // Waits for the trans-in timeline before letting the free spins start.
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        public void UpdateClickToContinueBonus()
        {
            // Blinks the touch-to-start prompt until a tap, or ends at once during insta spins.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            // Each cycle is four 250 ms fades and then a 1250 ms dummy action (2250 ms); a new
            // cycle is queued when the last one completes.
            if(pSprite_TouchToStart.ActionsComplete() && !bInstaSpinsEnabled)
            {
                pSprite_TouchToStart.QueueFade(fRunningTime, 0, 1f, 0f);
                fRunningTime += 250;
                pSprite_TouchToStart.QueueFade(fRunningTime, 1f, 0f, 0f);
                fRunningTime += 250;
                pSprite_TouchToStart.QueueFade(fRunningTime, 0, 1f, 0f);
                fRunningTime += 250;
                pSprite_TouchToStart.QueueFade(fRunningTime, 1f, 0f, 0f);
                fRunningTime += 250;
                pSprite_TouchToStart.QueueDummyAction(fRunningTime, 1250);
            }
            // A tap clears the prompt and award panels, puts the meter at midpoint 5 and the start
            // panel at midpoint 9, swaps the intro sample for the free-spin music, and hides the
            // jackpot panels and meter fonts while money is banked.
            if(PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                if(!bInstaSpinsEnabled)
                {
                    if (CONFIG_UsingInGameDashboard)
                    {
                        pSprite_FSRemainingMeter.SetFadeLevel(1f);
                    }
                    pSprite_TouchToStart.ClearActionsQueue();
                    pSprite_TouchToStart.SetFadeLevel(0);
                    pSprite_FreeSpinsAwarded.SetFadeLevel(0);
                    pSprite_FreeSpinsAwardedFont.SetFadeLevel(0f);
                    pSprite_BlackBox.SetFadeLevel(0);
                    pSprite_FSCounter.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_WheelBonusMeter.SetCurrentTile(13);
                    pSprite_WheelBonusMeter.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(5));
                    pSprite_WheelBonusMeter.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_StartWheelBonus.SetCurrentTile(24);
                    pSprite_StartWheelBonus.SetMidPosition(assetMap_MCN.coordLoader_MCN.GetMidPoint(9));
                    pSprite_StartWheelBonus.QueueFade(fRunningTime, 0f, 1f, 0f);
                    pSprite_SoundDummy.QueueFadeOutSound(fRunningTime, 100f, assetMap_MCN.pSample_MCN_FS_INTRO_TEMP, false);
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_TOUCH_TO_START, false);
                    (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).StartFreeSpinMusic();
                    if(i64MonopolyMoneyTotal > 0)
                    {
                        pSprite_MajorJackpot.SetFadeLevel(0f);
                        pSprite_MajorJackpotFont.SetFadeLevel(0f);
                        pSprite_MinorJackpot.SetFadeLevel(0f);
                        pSprite_MinorJackpotFont.SetFadeLevel(0f);
                        pSprite_WheelBonusMeterFontTop.SetFadeLevel(0f);
                        pSprite_WheelBonusMeterFontBottom.SetFadeLevel(0f);
                    }
                }
                CheckPayoutStatus();
            }
        }
        public void UpdateTransOutBonus()
        {
            // After the tally and close, opens the curtains, restores the money graphics while
            // money is banked, clears the win offset and turns big wins back on.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                if(CONFIG_UsingInGameDashboard)
                {
                    pSprite_FSRemainingMeter.SetFadeLevel(0f);
                }
                OpenCurtains(fRunningTime);
                pSprite_TallyScreen.QueueFade(fRunningTime, 1f, 0f, 0f);
                pSprite_TallyScreenFont.QueueFade(fRunningTime, 1f, 0f, 0f);
                if(i64MonopolyMoneyTotal > 0)
                {
                    pSprite_MajorJackpot.SetFadeLevel(1f);
                    pSprite_MajorJackpotFont.SetFadeLevel(1f);
                    pSprite_MinorJackpot.SetFadeLevel(1f);
                    pSprite_MinorJackpotFont.SetFadeLevel(1f);
                    pSprite_WheelBonusMeterFontTop.SetFadeLevel(1f);
                    pSprite_WheelBonusMeterFontBottom.SetFadeLevel(1f);
                }
                ClearFreeSpinWinOffset();
                (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).SetBigWinsEnabled(true);
                CheckPayoutStatus();
            }
        }
        public void UpdateRetriggerBonus()
        {
            // Fades the retrigger panel and the dim screen once the 3000 ms display is over.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if(pSprite_DummyTimer.ActionsComplete())
            {
                if(!bInstaSpinsEnabled)
                {
                    pSprite_RetriggerSpinsAwarded.QueueFade(fRunningTime, 1f, 0f, 0f);
                    pSprite_RetriggerSpinsAwardedFont.QueueFade(fRunningTime, 1f, 0f, 0f);
                    pSprite_BlackBox.QueueFade(fRunningTime, 1f, 0f, 0f);
                }
                CheckPayoutStatus();
            }
        }
        public void UpdateMonopolyMoneyBonus()
        {
            // State 5, once the timer clears, reveals the wheel button and fades the arrows and
            // loop sound over 1000 ms after a 2000 ms hold. State 6 then ends the round.
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                if(iSubGameState == 5)
                {
                    pButton_ActivateMonopolyWheel.SetVisible(true);
                    pButton_ActivateMonopolyWheel.SetEnabled(true);
                    pSprite_StartWheelBonus.SetFadeLevel(0f);
                    if (!bInstaSpinsEnabled)
                    {
                        fRunningTime += 2000;
                        if (bZeroMonopolyMoney)
                        {
                            pSprite_BonusWheelArrow.QueueFade(fRunningTime, 1f, 0f, 1000);
                        }
                        pSprite_ArrowInfo.QueueFade(fRunningTime, 1f, 0f, 1000);
                        pSprite_SoundDummy.QueueFadeOutSound(fRunningTime, 1000, assetMap_MCN.pSample_LITTLE_WHEEL_BANGUPv2_loop, false);
                        fRunningTime += 1000;
                        pSprite_DummyTimer.QueueDummyAction(fRunningTime, 1f);
                    }
                    iSubGameState = 6;
                }
                else if(iSubGameState == 6)
                {
                    iSubGameState = 0;
                    CheckPayoutStatus();
                    if(!bInstaSpinsEnabled)
                    {
                        // Outside insta spins the game state is set to SHOWING_PAYOUTS right after
                        // CheckPayoutStatus.
                        m_eGameState = GameStates.SHOWING_PAYOUTS;
                    }
                }
            }
            else if(PhantomUtil.IsMouseButtonUp() && iSubGameState == 5)
            {
                // A tap during state 5 jumps to 6, clears the queued fades, hides the round's
                // graphics, shows the wheel button and stops every speech and loop that could
                // still be playing.
                iSubGameState = 6;
                pSprite_DummyTimer.ClearActionsQueue();
                pSprite_ArrowInfo.ClearActionsQueue();
                pSprite_BonusWheelArrow.ClearActionsQueue();
                pSprite_StartWheelBonus.SetFadeLevel(0f);
                pSprite_ArrowInfo.SetFadeLevel(0f);
                pSprite_BonusWheelArrow.SetFadeLevel(0f);
                pSprite_CashTransition.SetFadeLevel(0f);
                pSprite_MarqueeLeft.SetFadeLevel(0f);
                pSprite_MarqueeRight.SetFadeLevel(0f);
                pSprite_StartWheelBonus.SetFadeLevel(0f);
                pButton_ActivateMonopolyWheel.SetVisible(true);
                pButton_ActivateMonopolyWheel.SetEnabled(true);
                if(!bInstaSpinsEnabled)
                {
                    pSprite_SoundDummy.QueueStopSound(fRunningTime, assetMap_MCN.pSample_LITTLE_WHEEL_BANGUPv2_loop);
                    pSprite_SoundDummy.QueueStopSound(fRunningTime, assetMap_MCN.pSample_en_US_FIRST_SMM);
                    int i;
                    for(i = 0; i < 3; ++i)
                    {
                        pSprite_SoundDummy.QueueStopSound(fRunningTime, assetMap_MCN.pSamples_SMM_SUBSEQUENT[i]);
                    }
                    for(i = 0; i < 3; i++)
                    {
                        pSprite_MajorProgressive.QueueStopSound(fRunningTime, assetMap_MCN.pSamples_MajorProgressiveAwarded[i]);
                    }
                    for(i = 0; i < 2; i++)
                    {
                        pSprite_MinorProgressive.QueueStopSound(fRunningTime, assetMap_MCN.pSamples_MinorProgressiveAwarded[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Updates the wheel, ends the round on cancel, and otherwise starts, updates or ends the
        /// chest and chance pick'ems as the wheel requests.
        /// </summary>
        public void UpdateWheelBonus()
        {
            pWheelBonus.UpdateWheelBonus();
            if(pWheelBonus.BonusShouldEndBecauseOfCancelButton())
            {
                // A cancel shows reel set 0 again, re-enables the wheel button and input, and ends
                // the round without paying.
                CalibrateForWheelBonus(true);
                pButton_ActivateMonopolyWheel.SetEnabled(true);
                pButton_ActivateMonopolyWheel.SetVisible(true);
                bInputDisabled = false;
                CheckPayoutStatus();
            }
            // At wheel sub-state 6 the wheel's final amount becomes the bonus win, the bank is
            // cleared, the graphics fade, and a special-award round is queued for the same amount.
            if(pWheelBonus.bShouldEndBonus && !pWheelBonus.BonusShouldEndBecauseOfCancelButton() && pWheelBonus.iBonusSubstate == 6)
            {
                //Fade out things, if needed
                m_i64BonusWinAmount = pWheelBonus.iFinalBonusWinAmount;
                i64MonopolyMoneyTotal = 0;
                CalibrateForWheelBonus(true);
                FadeOutMonopolyMoneyGraphics();
                m_bNeedToCheckPayoutStatus = true;
                i64SpecialAwardAmountToBroadcast = m_i64BonusWinAmount;
                AddBroadcastSpecialEventBonusRoundToQueue(GetRelevantTaskQueue());
                if(!bInstaSpinsEnabled)
                {
                    // Outside insta spins m_bDoingFreeSpins is true only while this
                    // CheckPayoutStatus runs and is set to false right after.
                    m_bDoingFreeSpins = true;
                }
                bInputDisabled = false;
                CheckPayoutStatus();
                m_bDoingFreeSpins = false;
                if(bInstaSpinsEnabled)
                {
                    m_bNeedToCheckPayoutStatus = true;
                }
            }
            else if(!pCChestBonus.DoingCommunityChestBonus() && !pChanceBonus.DoingTally() && pWheelBonus.bShouldStartCChestBonus && pWheelBonus.iBonusSubstate == 2)
            {
                // Starts the chest only at wheel sub-state 2 and only when neither pick'em is
                // already running or tallying.
                pCChestBonus.InitBonus((mathModel as MonopolyCoolNightsMathClass).GetCommunityChestOrChancePrizeList(false,!pWheelBonus.GetShouldUseBaseWheel()),pWheelBonus.GetShouldUseBaseWheel(),m_iCredits,
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.minor),
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.major),
                    m_iBetPerLine);
            }
            else if(!pChanceBonus.DoingChanceBonus() && pWheelBonus.bShouldStartChanceBonus && pWheelBonus.iBonusSubstate == 2)
            {
                pChanceBonus.InitBonus(!pWheelBonus.GetShouldUseBaseWheel(),pWheelBonus.GetMonopolyMoneyEarned(),m_iCredits,
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.minor),
                    m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount((int)MonopolyCoolNightsMathClass.JackpotRank.major));
            }
            else if(pChanceBonus.DoingChanceBonus())
            {
                // When chance ends, either the wheel goes back to sub-state 4 for a respin or the
                // chance multiplier goes to the wheel and the chance tally is chosen.
                pChanceBonus.UpdateBonus();
                if(pChanceBonus.bShouldEndBonus)
                {
                    pChanceBonus.bShouldEndBonus = false;
                    pWheelBonus.bShouldStartChanceBonus = false;
                    pChanceBonus.EndBonus();
                    pChanceBonus.FadeOutPickemAssets();
                    if(pChanceBonus.DoingRespin())
                    {
                        pChanceBonus.FadeOutPickemAssets();
                        pWheelBonus.iBonusSubstate = 4;
                        pChanceBonus.SetDoingRespin(false);
                    }
                    else
                    {
                        pWheelBonus.SetMultiplierFromPickem(pChanceBonus.GetMultiplierPick());
                        pWheelBonus.SetAppropriateTallyScreenBool(true, false);
                    }
                }
            }
            else if(pCChestBonus.DoingCommunityChestBonus())
            {
                // The chest prize becomes the wheel multiplier, and the chest tally is chosen.
                pCChestBonus.UpdateBonus();
                if(pCChestBonus.GetReadyToEndBonus())
                {
                    pWheelBonus.bShouldStartCChestBonus = false;
                    pCChestBonus.EndBonus();
                    pWheelBonus.SetMultiplierFromPickem(pCChestBonus.GetPrizeValue());
                    pWheelBonus.SetAppropriateTallyScreenBool(false, true);
                }
            }
        }
        /// <summary>
        /// Acts on the cashout prompt's choice once it is no longer 0.
        /// </summary>
        public void UpdateCashoutWarning()
        {
            pCashoutInterface.Update();
            switch(pCashoutInterface.GetCashoutState())
            {
                //0: Still Selecting.
                //1: Cashout With Bonus.
                //2: Cashout Without Bonus.
                //3: No Cashout.
                case 0:
                    break;
                case 1:
                    pButton_ActivateMonopolyWheel.SetEnabled(false);
                    AddWheelBonus(GetRelevantTaskQueue());
                    break;
                case 2:
                    // Cashing out without the bonus pays the bank straight away as a bonus-only
                    // payout on the current round's line.
                    BonusInformation binfo = m_CurrentBonusStack.Last();
                    binfo.bAddBonusOnlyPayoutEvent = true;
                    pListReelSets[0].AddWinningLine(binfo.line);
                    // The payout is 5 times the bank, e.g. a bank of 1000 pays 5000; the bank is
                    // then cleared.
                    m_i64BonusWinAmount = i64MonopolyMoneyTotal * 5;
                    i64MonopolyMoneyTotal = 0;
                    bWasDoingMonopolyBonus = false;
                    FadeOutMonopolyMoneyGraphics();
                    break;
                case 3:
                    pButton_ActivateMonopolyWheel.SetEnabled(true);
                    break;
            }
            // Any choice shows reel set 0 again. Only the without-bonus choice queues the
            // special-award broadcast and, outside insta spins, sets m_bDoingFreeSpins only for
            // the CheckPayoutStatus call.
            if(pCashoutInterface.GetCashoutState() != 0)
            {
                assetMap_MCN.pSample_Alert7.Stop();
                CalibrateForWheelBonus(true);
                bool bShouldAddBonus = pCashoutInterface.GetCashoutState() == 2;
                if (bShouldAddBonus)
                {
                    m_bNeedToCheckPayoutStatus = true;
                    i64SpecialAwardAmountToBroadcast = m_i64BonusWinAmount;
                    AddBroadcastSpecialEventBonusRoundToQueue(GetRelevantTaskQueue());
                    if(!bInstaSpinsEnabled)
                    {
                        m_bDoingFreeSpins = true;
                    }
                }
                CheckPayoutStatus();
                if(bShouldAddBonus)
                {
                    m_bDoingFreeSpins = false;
                }
            }
        }
        /// <summary>
        /// Ends the award when its timer completes or on a tap: hides both award panels, stops both
        /// award loops and checks payouts.
        /// </summary>
        public void UpdateProgressiveBonus()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_DummyTimer.ActionsComplete() || PhantomUtil.IsMouseButtonUp())
            {
                pSprite_MajorProgressiveFont.ClearActionsQueue();
                pSprite_MinorProgressiveFont.ClearActionsQueue();
                pSprite_MajorProgressive.SetFadeLevel(0f);
                pSprite_MajorProgressiveFont.SetFadeLevel(0f);
                pSprite_MinorProgressive.SetFadeLevel(0f);
                pSprite_MinorProgressiveFont.SetFadeLevel(0f);
                pSprite_MajorProgressive.QueueStopSound(fRunningTime, assetMap_MCN.pSample_MBMW_LARGER_PROG_AWARDED_LIVE_1b);
                pSprite_MinorProgressive.QueueStopSound(fRunningTime, assetMap_MCN.pSample_MBMW_SMALLER_PROG_AWARDED_LIVE_1b);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Ends the stalling round once pSprite_SoundDummy's queue is empty.
        /// </summary>
        public void UpdateStallingBonus()
        {
            if(pSprite_SoundDummy.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        #endregion
        #endregion
        #region Overriden Functions
        /// <summary>
        /// With bTestRepWildsOnly set, keeps insta-spinning, without broadcasting a spin start,
        /// until the dummy win is nonzero.
        /// </summary>
        public override void InstaSpinReels(bool bBroadcastSpinStarted)
        {
            base.InstaSpinReels(bBroadcastSpinStarted);
            while(bTestRepWildsOnly && GetDummyTotalWinAmount() == 0)
            {
                base.InstaSpinReels(false);
            }
        }
        /// <summary>
        /// During insta spins with bTestWheel set and money banked, repeat bet presses the wheel
        /// button instead of spinning.
        /// </summary>
        public override void DoPlayRepeatBet()
        {
            if(i64MonopolyMoneyTotal > 0 && bTestWheel && bInstaSpinsEnabled)
            {
                ButtonEvent be = new ButtonEvent();
                be.eventID = 999;
                Handle_WheelButton(be);
            }
            else
                base.DoPlayRepeatBet();
        }
        /// <summary>
        /// Bonus rounds also draw the whole reel layer stack, so the game stays visible under them.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            RenderReelStuff();
        }
        /// <summary>
        /// Chains reel stops and plays the landing reactions for wild, jackpot, bonus and money
        /// symbols.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            float fBonusSoundDuration = 0;
            int iAppropriateSet = GetAppropriateReelSet();
            // Each landed reel below 4 stops the next one, so the reels stop one after another.
            if(reelID < 4)
            {
                pListReelSets[reelSetID].StopReel(reelID + 1,fBonusSoundDuration);
            }
            assetMap_MCN.pSample_reelstop.Play();
            // Symbol 2 on the middle reel plays the replicating wild landing sounds.
            if(reelID == 2 && GetNumberOfSymbolsOnReel(iAppropriateSet,reelID,2) > 0)
            {
                PlayReplicatingWildLandingSounds(iAppropriateSet,fRunningTime);
            }
            // Jackpot landings animate only from reel 1 on, once symbol 14 lines up on a payline
            // across every reel so far.
            if(ShouldPlayJackpotLandingAnimation(iAppropriateSet, reelID) && reelID > 0)
            {
                PlayJackpotLanding(fRunningTime, iAppropriateSet, reelID);
            }
            // Reels left (5 - reelID) plus bonus reels so far must exceed 2, meaning three bonus
            // reels are still reachable. Example: reel 3 with none landed gives 5 - 3 + 0 = 2, so
            // nothing plays.
            if((m_iNumberOfReels - reelID + iNumberOfBonusSymbolsLanded > 2) && (pListReelSets[iAppropriateSet].GetNumberOfSymbolsOnReel(reelID, 13) > 0))
            {
                PlayBonusLanding(fRunningTime, iAppropriateSet, reelID, iNumberOfBonusSymbolsLanded);
                iNumberOfBonusSymbolsLanded++;
            }
            // Symbol 1 on reel 4 plays the money hit sound, except during insta spins.
            if(reelID == 4 && pListReelSets[iAppropriateSet].GetNumberOfSymbolsOnReel(reelID, 1) > 0 && !bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueuePlaySound(fRunningTime, assetMap_MCN.pSample_MM_SYMBOL_HIT_LO);
            }
        }
        /// <summary>
        /// Animates the reel's symbol 13 at the row GetSymbolRowOnReel returns, using the free-spin
        /// animation during free spins; the landing sound is picked by how many bonus reels have
        /// landed.
        /// </summary>
        protected void PlayBonusLanding(float fTime, int iAppropriateSet, int reelID, int iNumberOfBonusSymbolsLanded)
        {
            HydraSymbol hsym = pListReelSets.At(iAppropriateSet).GetHydraSymbolImage(reelID, pListReelSets[iAppropriateSet].GetSymbolRowOnReel(reelID, 13));
            AnimatingTileMap anim = m_bDoingFreeSpins ? assetMap_MCN.pAnimTilemap_BonusHitFSAnimation : assetMap_MCN.pAnimTilemap_BonusHitAnimation;
            hsym.AddHydraActionToQueue(new HydraSymbolActionHitAnimation(fTime, anim.GetAnimationDuration(), anim));
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime + fBounceDuration, assetMap_MCN.pSamples_BONUS_LANDING[iNumberOfBonusSymbolsLanded]);
            }
        }
        /// <summary>
        /// Animates the reel's symbol 14; the landing sound is picked by reel index, and reel 4
        /// adds the jackpot speech.
        /// </summary>
        protected void PlayJackpotLanding(float fTime, int iAppropriateSet, int reelID)
        {
            HydraSymbol hsym = pListReelSets.At(iAppropriateSet).GetHydraSymbolImage(reelID, pListReelSets[iAppropriateSet].GetSymbolRowOnReel(reelID, 14));
            AnimatingTileMap anim = assetMap_MCN.pAnimTilemap_JackpotAnimation;
            hsym.AddHydraActionToQueue(new HydraSymbolActionHitAnimation(fTime, anim.GetAnimationDuration(), anim));
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime + fBounceDuration, assetMap_MCN.pSamples_JACKPOT_LANDING[reelID]);
                if(reelID == 4)
                {
                    pSprite_DummyTimer.QueuePlaySound(fTime + fBounceDuration, assetMap_MCN.pSample_en_US_JACKPOT_1a);
                }
            }
        }
        /// <summary>
        /// Every reel from 0 to reelID needs symbol 14, and some payline must use those exact rows.
        /// Example: rows 2 and 2 on reels 0 and 1 match a payline beginning 2, 2, so reel 1 returns
        /// true.
        /// </summary>
        protected bool ShouldPlayJackpotLandingAnimation(int iAppropriateSet, int reelID)
        {
            int i,j;
            int[] temp = new int[]{-1,-1,-1,-1,-1};
            for(i = 0; i <= reelID; i++)
            {
                if(pListReelSets[iAppropriateSet].GetNumberOfSymbolsOnReel(i, 14) > 0)
                {
                    temp[i] = pListReelSets[iAppropriateSet].GetSymbolRowOnReel(i, 14);
                }
                else
                {
                    return false;
                }
            }
            for(j = 0; j < GetNumberOfPaylines(); j++)
            {
                int[] i_ar_TargetPayline = pListReelSets[iAppropriateSet].GetPaylineShape(j);
                for(i = 0; i <= reelID; i++)
                {
                    if(temp[i] != i_ar_TargetPayline[i])
                    {
                        break;
                    }
                    else
                    {
                        if(i == reelID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Any dummy win plays the limo throttle at +500 ms and fades it over 2500 ms from +3000
        /// ms; the hit sound then depends on free spins.
        /// </summary>
        protected void PlayReplicatingWildLandingSounds(int iAppropriateSet, float fTime)
        {
            PhantomArrayList<WinningLineInfo> pList_DummyPaylines = pListReelSets.At(iAppropriateSet).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
            if(pList_DummyPaylines.Size() > 0)
            {
                pSprite_SoundDummy.QueuePlaySound(fTime + 500, assetMap_MCN.pSample_LIMO_THROTTLE_2);
                pSprite_SoundDummy.QueueFadeOutSound(fTime + 3000, 2500, assetMap_MCN.pSample_LIMO_THROTTLE_2, false);
            }
            pList_DummyPaylines.Clear();
            if(!m_bDoingFreeSpins)
            {
                assetMap_MCN.pSample_REPLICATING_WILD_HIT.Play();
            }
            else
            {
                assetMap_MCN.pSample_REPLICATING_WILD_HIT_DURING_FS.Play();
            }
        }

        /// <summary>
        /// Draws the game layers back to front, from reel plate to celebrations.
        /// </summary>
        protected virtual void RenderReelStuff()
        {
            RenderReelPlateLayer();
            RenderDashboard();
            RenderGameLogoAndInfoBanners();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
            RenderCelebrations();
        }
        /// <summary>
        /// The expanding wild overlay is updated every frame but drawn only outside free spins.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            pSprite_ExpandingWildOverlay.Update();
            if (!m_bDoingFreeSpins)
            {
                pSprite_ExpandingWildOverlay.Draw();
            }
        }
        /// <summary>
        /// Updates and draws the overlays in a fixed order, so later sprites cover earlier ones:
        /// meters and jackpots, then replicating wild effects, the dim screen, award and tally
        /// panels, marquees, then the curtains above those.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            pSprite_FSRemainingMeter.Update();
            if(m_bDoingFreeSpins && CONFIG_UsingInGameDashboard)
            {
                pSprite_FSCounter.SetText(m_iNumberOfFreeSpins.ToString());
                pSprite_FSCounter.Update();
                pSprite_FSCounter.Draw();
            }
            pSprite_DummyTimer.Update();
            pSprite_SoundDummy.Update();
            pSprite_WheelBonusMeter.Update();
            pSprite_WheelBonusMeter.Draw();
            pSprite_WheelBonusMeterFontTop.Update();
            pSprite_WheelBonusMeterFontTop.Draw();
            pSprite_WheelBonusMeterFontBottom.Update();
            pSprite_WheelBonusMeterFontBottom.Draw();
            pButton_ActivateMonopolyWheel.Update();
            pButton_ActivateMonopolyWheel.Draw();
            pSprite_MajorJackpot.Update();
            pSprite_MajorJackpot.Draw();
            pSprite_MajorJackpotFont.Update();
            pSprite_MajorJackpotFont.Draw();
            pSprite_MinorJackpot.Update();
            pSprite_MinorJackpot.Draw();
            pSprite_MinorJackpotFont.Update();
            pSprite_MinorJackpotFont.Draw();
            pSprite_StartWheelBonus.Update();
            pSprite_StartWheelBonus.Draw();
            pSprite_BonusWheelArrow.Update();
            pSprite_BonusWheelArrow.Draw();
            pSprite_ArrowInfo.Update();
            pSprite_ArrowInfo.Draw();
            pSprite_CashTransition.Update();
            pSprite_CashTransition.Draw();
            pSprite_ReplicatingWildSymbolOverlay.Update();
            pSprite_ReplicatingWildSymbolOverlay.Draw();
            pSprite_ReplicatingStarCardSymbol.Update();
            pSprite_ReplicatingStarCardSymbol.Draw();
            pSprite_ReplicatingSymbolSplat.Update();
            pSprite_ReplicatingSymbolSplat.Draw();
            pSprite_MajorProgressive.Update();
            pSprite_MajorProgressive.Draw();
            pSprite_MajorProgressiveFont.Update();
            pSprite_MajorProgressiveFont.Draw();
            pSprite_MinorProgressive.Update();
            pSprite_MinorProgressive.Draw();
            pSprite_MinorProgressiveFont.Update();
            pSprite_MinorProgressiveFont.Draw();
            pSprite_BlackBox.Update();
            pSprite_BlackBox.Draw();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_FreeSpinsAwardedFont.Update();
            pSprite_FreeSpinsAwardedFont.Draw();
            pSprite_TouchToStart.Update();
            pSprite_TouchToStart.Draw();
            pSprite_RetriggerSpinsAwarded.Update();
            pSprite_RetriggerSpinsAwarded.Draw();
            pSprite_RetriggerSpinsAwardedFont.Update();
            pSprite_RetriggerSpinsAwardedFont.Draw();
            pSprite_TallyScreen.Update();
            pSprite_TallyScreen.Draw();
            pSprite_TallyScreenFont.Update();
            pSprite_TallyScreenFont.Draw();
            pSprite_MarqueeLeft.Update();
            pSprite_MarqueeLeft.Draw();
            pSprite_MarqueeRight.Update();
            pSprite_MarqueeRight.Draw();
            // Both curtains are updated first, then the closed one is drawn under the opening one.
            pSprite_CurtainSoundController.Update();
            pSprite_CurtainOpen.Update();
            pSprite_CurtainClose.Update();
            pSprite_CurtainClose.Draw();
            pSprite_CurtainOpen.Draw();
            // The wheel draws above the curtains; its pick'ems draw only during ID 8, and the
            // cashout prompt goes on top of everything.
            pWheelBonus.Update();
            pWheelBonus.Draw();
            if (GetCurrentBonusID() == 8)
            {
                if (pCChestBonus.DoingCommunityChestBonus())
                {
                    pCChestBonus.RenderBonus();
                }
                if(pChanceBonus.DoingChanceBonus())
                {
                    pChanceBonus.RenderBonus();
                }
            }
            pCashoutInterface.Draw();
        }
        /// <summary>
        /// Clears the per-spin flags and counters and resets the reel probabilities for the current
        /// mode.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            (pSlotCelebrationManager as MonopolyCoolNightsCelebrations).StopBigWins();
            ClearWildOverlays();
            mathModel.ResetReelProbs(m_bDoingFreeSpins);
            ClearRepWildTrackingData();
            iNumberOfBonusSymbolsLanded = 0;
            bHasRetriggered = false;
            bSpinPaysZero = false;
            bZeroMonopolyMoney = false;
            i64TotalNormalPayoutAmount = 0;
            iExtraReplicatingWildMonopolyMoney = 0;
            bDoFreeSpinsAfterMonopolyMoney = false;
            bProgressiveActiveThisSpin = false;
            // Free-spin-with-money state is kept through the free spins and dropped on the first
            // base spin.
            if(!m_bDoingFreeSpins)
            {
                bTriggeredFreeSpinsWithMonopolyMoney = false;
            }
            if(bWasDoingMonopolyBonus && i64MonopolyMoneyTotal == 0 && !m_bDoingFreeSpins)
            {
                bWasDoingMonopolyBonus = false;
                if (!bInstaSpinsEnabled)
                {
                }
            }
            bDisabledWheelButtonForOneFrame = false;
        }
        /// <summary>
        /// The expanding wild overlay is hidden only outside free spins.
        /// </summary>
        protected void ClearWildOverlays()
        {
            if(!m_bDoingFreeSpins)
            {
                pSprite_ExpandingWildOverlay.SetFadeLevel(0f);
            }
        }
        /// <summary>
        /// Records the spin's total win; the money round banks it.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
            i64TotalNormalPayoutAmount = GetTotalWinAmount();
        }
        /// <summary>
        /// Starts the wheel only when not blocked for a frame, the countup and spin are done, free
        /// spins are off, the ID is 999 and the win is not still adjusting. Any other call only
        /// clears the block.
        /// </summary>
        protected void Handle_WheelButton(ButtonEvent be)
        {
            if(!bDisabledWheelButtonForOneFrame && IsCountupAndSpinCompleted() && !m_bDoingFreeSpins && be.eventID == 999 && !pSlotCelebrationManager.IsWinAmountAdjusting())
            {
                EndPaylineCycling();
                pButton_ActivateMonopolyWheel.SetEnabled(false);
                pSlotCelebrationManager.ResetWinAmount();
                AddWheelBonus(GetRelevantTaskQueue());
                CheckPayoutStatus();
                assetMap_MCN.pSample_CLAPPING_6_SEC_AND_FADE.Play();
            }
            else
            {
                bDisabledWheelButtonForOneFrame = false;
            }
        }
        /// <summary>
        /// Blocks the next wheel press.
        /// </summary>
        public override void AwardRemainingCredits()
        {
            base.AwardRemainingCredits();
            bDisabledWheelButtonForOneFrame = true;
        }
        /// <summary>
        /// While money is banked, cash out opens the warning round instead. A second request during
        /// that round (ID 11) is ignored.
        /// </summary>
        protected override void DoCashOut(bool bLeaveSlot)
        {
            if(GetCurrentBonusID() == 11)
            {
                return;
            }
            if(i64MonopolyMoneyTotal > 0)
            {
                AddCashoutWarningBonus(GetRelevantTaskQueue());
                CheckPayoutStatus();
            }
            else
            {
                base.DoCashOut(bLeaveSlot);
            }
        }
        /// <summary>
        /// Adds a "Wheel pays" line on the current reel set that credits the given amount, using a
        /// copy of symbol 0.
        /// </summary>
        protected void HackyWheelPaysFunction(long creditsWon)
        {
            PhantomArrayList<HydraSymbol> pList_WinningSymbols = new PhantomArrayList<HydraSymbol>();
			pList_WinningSymbols.Add(pSymbols_Main[0].Clone(false));
            WinningLineInfo winInfo = new WinningLineInfo();
            winInfo.creditsWon = creditsWon;
            winInfo.text = "Wheel pays " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, m_iBetPerLine >= 100, true);
            winInfo.winningSymbolCount = 1;
            winInfo.payboxColor = new PhantomColor(0,0,0,1);
            winInfo.SetSymbolsInPayline(pList_WinningSymbols);
            winInfo.SetWinningHydraSymbol(pSymbols_Main[0].Clone(false));
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(winInfo);
        }
        /// <summary>
        /// Adds a zero-credit "Trigger pays" summary line showing the normal payout on the
        /// triggering payline, marked as a BONUS line.
        /// </summary>
        protected void HackyTriggerPaysFunction()
        {
            PhantomArrayList<HydraSymbol> pList_WinningSymbols = new PhantomArrayList<HydraSymbol>();
            pList_WinningSymbols.Add(pSymbols_Main[0].Clone(false));
            WinningLineInfo winInfo = new WinningLineInfo();
            winInfo.creditsWon = 0;
            winInfo.text = "Trigger pays " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64TotalNormalPayoutAmount, m_iBetPerLine >= 100, true);
            winInfo.winningSymbolCount = 1;
            winInfo.payboxColor = new PhantomColor(0, 0, 0, 1);
            winInfo.SetSymbolsInPayline(pList_WinningSymbols);
            winInfo.paylineIndex = replicatingWildSymbolPayline;
            winInfo.winningLineType = WinningLineTypes.BONUS;// IT SETS THE WINNING LINE TYPE ITSELF WHEN PAYOUTS ARE SET.  FOR STANDALONE BONUSES, WINNING LINE TYPE MUST BE IS BONUS...
            winInfo.SetWinningHydraSymbol(pSymbols_Main[0].Clone(false));
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(winInfo);
        }
        /// <summary>
        /// Counts bonus reels across every reel in the set.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
        {
            int iNumBonusSymbols = 0;
            iNumBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, pListReelSets.At(iSetID).GetNumberOfReels());
            return (iNumBonusSymbols);
        }
        /// <summary>
        /// Counts reels 0 to iCurReelID - 1 that show a bonus symbol; iCurReelID itself is not
        /// counted.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
        {
            int iNumBonusSymbols = 0;
            int i = 0;
            for(i = 0; i < iCurReelID; i++)
            {
                if(GetNumberOfBonusSymbolsOnReel(iSetID, i) > 0)
                {
                    iNumBonusSymbols++;
                }
            }
            return (iNumBonusSymbols);
        }
        /// <summary>
        /// Counts bonus-flagged symbols on visible rows 1 and up of one reel.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
        {
            int iNumBonusSymbols = 0;
            int i = 0;
            for(i = 1; i <= pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(iReelID); i++)
            {
                HydraSymbol sym = pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, i);
                if(sym.IsBonusSymbol())
                {
                    iNumBonusSymbols++;
                }
            }
            return (iNumBonusSymbols);
        }
        /// <summary>
        /// Returns whether some dummy win runs through symbol 2 on reel 2, and records the winning
        /// symbol and payline as side effects.
        /// </summary>
        protected bool ShouldReplicatingWildBonusHappen()
        {
            int i, a;
            bool bHappen = false;
            PhantomArrayList<WinningLineInfo> payList = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
            // 100 is a start value above every symbol ID, so the first winning symbol replaces it.
            iHighestSymbolForReplicatingWild = 100;
            if(GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), 2, 2) > 0)
            {
                for(i = 0; i < payList.Size(); i++)
                {
                    PhantomArrayList<HydraSymbol> symbols;
                    WinningLineInfo winN = payList.At(i);
                    symbols = winN.GetSymbolsInPayline();
                    // The third symbol on the line, index 2, is the one on reel 2.
                    if (symbols.At(2).GetIndex() == 2)
                    {
                        a = winN.GetWinningSymbol();
                        iHighestSymbolForReplicatingWild = SetHighestSymbolForReplicatingWild(a);
                        bHappen = true;
                        replicatingWildSymbolPayline = winN.paylineIndex;
                    }
                }
            }
            return (bHappen);
        }
        /// <summary>
        /// Keeps the lowest winning symbol ID, with 14 mapping to 0 and 0 kept once reached.
        /// Example: 100 then 5 gives 5, then 3 gives 3, then 14 gives 0.
        /// </summary>
        protected int SetHighestSymbolForReplicatingWild(int challengerSymbol)
        {
            if(challengerSymbol == 0)
            {
                return (challengerSymbol);
            }
            if(iHighestSymbolForReplicatingWild != 0)
            {
                if(challengerSymbol == 14)
                {
                    return (0);
                }
                if(challengerSymbol < iHighestSymbolForReplicatingWild)
                {
                    return (challengerSymbol);
                }
            }
            return(iHighestSymbolForReplicatingWild);
        }
        /// <summary>
        /// Reel set 1 during free spins, otherwise 0.
        /// </summary>
        protected virtual int GetAppropriateReelSet()
        {
            if(m_bDoingFreeSpins)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Swaps to reel set 1 and randomizes it.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            pListReelSets.At(0).SetIsActive(false);
            pListReelSets.At(0).SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);
            pListReelSets.At(1).RandomizeReels();
            pListReelSets.At(1).SetIsActive(true);
            pListReelSets.At(1).SetIsVisible(true);
            pListReelSets.At(1).SetDoBroadcastLineInfo(true);
        }
        /// <summary>
        /// Swaps back to reel set 0.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            pListReelSets.At(1).SetIsActive(false);
            pListReelSets.At(1).SetIsVisible(false);
            pListReelSets.At(1).SetDoBroadcastLineInfo(false);
            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);
            pListReelSets.At(0).SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Shows or hides reel set 0 while the wheel or the cashout prompt covers it.
        /// </summary>
        protected void CalibrateForWheelBonus(bool bSetActive)
        {
            pListReelSets[0].SetIsActive(bSetActive);
            pListReelSets[0].SetIsVisible(bSetActive);
            pListReelSets[0].SetDoBroadcastLineInfo(bSetActive);
        }
        /// <summary>
        /// Speaks on every other throw, starting with the first. Example: throws 1 to 4 give
        /// first-throw speech, silence, later-throw speech, silence.
        /// </summary>
        protected virtual void PlayThrowCardSounds()
        {
            float fRunningTime = PhantomUtil.PhantomGetTimeMS();
            if(bTalkThisThrow)
            {
                if (bReplicatingWild_1st_Card_Throw)
                {
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_THROWS_1ST_WILD[RWOR_RepWilds_First.GetNextIndex()]);
                }
                else
                {
                    pSprite_SoundDummy.QueuePlaySound(fRunningTime, assetMap_MCN.pSamples_REP_WILD_THROWS_2ND_WILD[RwOR_RepWilds_Second.GetNextIndex()]);
                }

                if(bReplicatingWild_1st_Card_Throw)
                {
                    bReplicatingWild_1st_Card_Throw = false;
                }
            }
            bTalkThisThrow = !bTalkThisThrow;
        }
        /// <summary>
        /// Jackpot labels scale with bet per line, so they are rewritten on every bet change.
        /// </summary>
        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);
            if(pSprite_MinorJackpotFont != null)
            {
                pSprite_MinorJackpotFont.SetText(GetJackpotText((int)MonopolyCoolNightsMathClass.JackpotRank.minor));
                pSprite_MajorJackpotFont.SetText(GetJackpotText((int)MonopolyCoolNightsMathClass.JackpotRank.major));
            }
        }
        /// <summary>
        /// Jackpot amount times bet per line, abbreviated as money.
        /// </summary>
        public string GetJackpotText(int level)
        {
            string jackpotAbbreviatedString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_iBetPerLine * (mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount(level), m_iBetPerLine >= 100, true);
            return jackpotAbbreviatedString;
        }
        /// <summary>
        /// Free-spin exit fade: 1 ms during insta spins, 250 ms otherwise.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return bInstaSpinsEnabled ? 1f : 250f;
        }
        /// <summary>
        /// Cheat input is also checked during bonus rounds.
        /// </summary>
        public override void HandleBonusInput()
        {
            base.HandleBonusInput();
            HandleCheatInput();
        }
        /// <summary>
        /// Builds the winning line from every bonus symbol on the visible rows, adds it to the reel
        /// set when the round shows payline info, and stores it in the round.
        /// </summary>
        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> pList_WinningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pHydSym = null;
            int iSetID = iSetIDToQuery;
            int i, j, iNumBonusSymsToReel;
            WinningLineInfo payInfo = new WinningLineInfo();
            payInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            for(i = 0; i < pListReelSets[iSetID].GetNumberOfReels(); i++)
            {
                iNumBonusSymsToReel = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, i);
                for(j = 1; j < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(i) + 1; j++)
                {
                    pHydSym = pListReelSets[iSetID].GetHydraSymbolImage(i, j);
                    if(pHydSym.IsBonusSymbol())
                    {
                        // This game returns false from GameDoesAdjacentBonusTriggers, so every
                        // bonus symbol is included; with true, only reels in an unbroken run from
                        // reel 0 would be.
                        if (!GameDoesAdjacentBonusTriggers() || iNumBonusSymsToReel == i) //allows for games that payout bonus rounds without being consecutive on reels. 
                        {
                            payInfo.AddSymbolOfInterest(i, j);
                            payInfo.SetWinningHydraSymbol(pHydSym);
                            pList_WinningSymbols.Add(pHydSym);
                        }
                    }
                }
            }
            payInfo.winningSymbolCount = pList_WinningSymbols.Size();
            payInfo.SetSymbolsInPayline(pList_WinningSymbols);
            payInfo.payboxColor = new PhantomColor(.99215686f, .54901963f, 0, 1);
            if(pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets[iSetID].AddWinningLine(payInfo);
            }
            pBonusInfo.line = payInfo;
        }
        protected virtual bool GameDoesAdjacentBonusTriggers()
        {
            return false;
        }
        /// <summary>
        /// The free-spin exit takes 0 ms unless insta spins are on.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            if(bInstaSpinsEnabled)
            {
                return base.GetTransitionOutOfFreeSpinModeDuration();
            }
            return 0;
        }
        /// <summary>
        /// The 12 chest card rectangles ChestCard1 to ChestCard12, as a list.
        /// </summary>
        protected virtual PhantomArrayList<PhantomRect> GetCardPickLocations()
        {
            PhantomArrayList<PhantomRect> rectList = new PhantomArrayList<PhantomRect>();
            for(int i = 1; i <= 12; i++)
            {
                rectList.Add(assetMap_MCN.coordLoader_MCN.GetRect("ChestCard" + i));
            }
            return rectList;
        }
        /// <summary>
        /// The same 12 rectangles as an array.
        /// </summary>
        protected virtual PhantomRect[] GetChestCardLocations()
        {
            PhantomRect[] rectList = new PhantomRect[12];
            for(int i = 1; i <= 12; i++)
            {
                rectList[i - 1] = assetMap_MCN.coordLoader_MCN.GetRect("ChestCard" + i);
            }
            return rectList;
        }
        /// <summary>
        /// Ends all symbol actions on rows 1 to 3 of the current set after each spin.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            int i, j;
            HydraReelSet thisReelSet = pListReelSets[GetAppropriateReelSet()];
            for (i = 0; i < thisReelSet.GetNumberOfReels(); i++)
            {
                for (j = 1; j < 4; j++)
                {
                    thisReelSet.GetHydraSymbolImage(i, j).EndAllActions();
                }
            }
        }

        /// <summary>
        /// Also lets the wheel helper release its resources.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            pWheelBonus.OnDestroy();
        }
        #endregion

        /// <summary>
        /// Replicating wild tracking data, three entries per round during insta spins, cleared each
        /// spin.
        /// </summary>
        private PhantomArrayList<object> SpinDataObject = new PhantomArrayList<object>();

        /// <summary>
        /// Stores the open spots, the wild count and the clump symbol, in that order.
        /// </summary>
        protected void SetRepWildTrackingData(int iCurOpenSpots, int iNumWilds, int iCurClump, bool bDoingFreeSpins,bool bWheelTriggered)
        {
            SpinDataObject.Add(iCurOpenSpots);
            SpinDataObject.Add(iNumWilds);
            SpinDataObject.Add(iCurClump);
        }
        private void ClearRepWildTrackingData()
        {
            SpinDataObject.Clear();
        }
        public PhantomArrayList<object> GetRepWildTrackingData()
        {
            return SpinDataObject;
        }
    }
}
