/*
 * Drives a pick bonus as a state machine over a prize list decided in advance. InitBonus builds
 * the list for the bonus ID, scales prizes of types 0 and 3 by the bet, reads the total-winnings
 * entry, and hands the list to a media controller that draws and hit-tests. UpdateBonusLogic runs
 * each frame through intro, waiting for a click, and showing results until the pick count is
 * reached, then a skippable payout wait. A single timer sprite paces every state with the empty
 * actions queued on it. EndBonus returns the total, and the CHEAT methods regenerate the list
 * until a chosen prize type is picked.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPickUntilBonus 
    {
        /// <summary>
        /// The constructor leaves _iState at its default 0. In that state UpdateBonusLogic does
        /// nothing until InitBonus sets INTRO.
        /// </summary>
        private const int _STATE_INITIAL = 0;
        private const int _STATE_INTRO = 1; 
        private const int _STATE_WAIT_FOR_PICK = 2;
        private const int _STATE_DISPLAY_TOTAL_PRIZE = 3;
        private const int _STATE_DISPLAY_PICK_RESULT = 4 ;
        private const int _STATE_PAYOUT = 5;
        private const int _STATE_OUTRO = 6;
        private const int _STATE_END = 7;

        private int _iState;
        private int _iPickCount;
        /// <summary>
        /// The number of picks to make: the entries after the total, divided by the prizes per
        /// pick.
        /// </summary>
        private int _iTotalPicks;

        private int _iBonusID;
        private int _iNumberOfPrizes;
        //just so we know which end to favor for outcomes...
        private int _iRailRoadZone;

        private IMonopolyPickemMediaController _pMediaController;

        private PhantomSprite _pSprite_Timer;

        private MonopolyPartyTrainMathModel _pMathModel;

        private PhantomPickemPrizeList _pPickemPrizeList;
        private PhantomPickemPrizeList _pPickemPrizeList_Final;

        private PhantomPickemPrize _pPrize_TotalWinnings;

        private bool bHaveSkippedPayout;
        private bool _bInstaSpinsEnabled;

        /// <summary>
        /// The prize type that CHEAT_RegenMath searches for; -1 means there is no target, so its
        /// loop runs once.
        /// </summary>
        private int _CHEAT_SpecialPrizeCycler  = -1;

        public MonopolyPickUntilBonus(
            IMonopolyPickemMediaController pMediaController, 
            MonopolyPartyTrainMathModel mathModel, 
            int iNumberOfPrizes, 
            int iBonusID, 
            bool bInstaSpinning )
        {
            _pMediaController = pMediaController;
            _pMathModel = mathModel;
            _iNumberOfPrizes = iNumberOfPrizes;
            _iBonusID = iBonusID;
            bHaveSkippedPayout = false;

            _bInstaSpinsEnabled = bInstaSpinning;

            CreateBonusRound();
        }

        public bool IsFinished
        {
            get { return _iState == _STATE_END; }
        }

        // Should be set before Bonus is run
        public int CurrentRailRoadZone
        {
            // Read for bonus 13 in GenerateTruePrizeList and in CHEAT_CycleSpecialPrize, so it has
            // to be set before InitBonus.
            set { _iRailRoadZone = value; }
        }

        public PhantomPickemPrize SelectedPrize
        {
            get
            {                
                // Rewinds the list shared with the media controller and skips the total, returning
                // the second entry; reading this property moves the shared cursor.
                _pPickemPrizeList.Reset();        
                // Pass start trigger
                _pPickemPrizeList.GetNext();
                return _pPickemPrizeList.GetNext();
            }
        }

        private void GenerateTruePrizeList( int iPropertyID )
        {
            _pPickemPrizeList = new PhantomPickemPrizeList();

            // IDs not listed keep the freshly created empty list. iPropertyID only matters for IDs
            // 11 and 12, and the rail-road zone only for ID 13.
            switch ( _iBonusID )
            {
                // All Corners Bonuses are the same.
                case 5:
                case 6:
                case 7:
                case 8:
                _pPickemPrizeList = _pMathModel.GetCornersBaseResult();
                    break;
                case 3: // Boardwalk
                    _pPickemPrizeList = _pMathModel.GetBoardwalkResults();
                    break;
                case 4: // Park Place
                    _pPickemPrizeList = _pMathModel.GetParkPlaceResults();
                    break;
                case 1: // Electric
                    _pPickemPrizeList = _pMathModel.GetUtilityPickemPrizeList( true );
                    break;            
                case 2: // Water Works
                    _pPickemPrizeList = _pMathModel.GetUtilityPickemPrizeList( false );
                    break;           
                case 11: // Advance To Nearest Rail Road / Go To Board Walk
                case 12:
                    _pPickemPrizeList = _pMathModel.GetFSChanceChestResult( iPropertyID );
                    break;
                case 13: // Choo Choo Pickem
                    _pPickemPrizeList = _pMathModel.GetFreeSpinPickemPrizeList( _iRailRoadZone );
                    break;
            }
        }

        public void InitBonus( float fTime, long iBetPerLine, int iPropertyID = 0 )
        {
            _iState = _STATE_INTRO;
            
            // Order matters here. The bet-scaled copy is reset, so the next read is the total, and
            // the media controller then gets the list positioned at the first prize.
            GenerateTruePrizeList( iPropertyID );                       
           
            // Adjust Prize List for bet per line
            AdjustPrizeListForBetPerLine( iBetPerLine );
            
            // Get Total Winnings
            _pPrize_TotalWinnings = _pPickemPrizeList.GetNext();

            _pMediaController.InitializePrizeList( _pPickemPrizeList, iBetPerLine );

            // Take the total prizes from the recalculated prize list divided by the number of prizes per pick.
            _iTotalPicks = ( _pPickemPrizeList.prizes.Count - 1 ) / _iNumberOfPrizes;

            _iPickCount = 0;

            if ( !_bInstaSpinsEnabled )
            { 
                // The intro length returned by the controller is the empty action that holds the
                // INTRO state.
                _pSprite_Timer.QueueDummyAction( fTime, _pMediaController.PerformIntroAnimation( fTime ) );  // Dummy Action
            }
        }

        public void UpdateBonusLogic()
        {
            _pSprite_Timer.Update();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if ( _iState == _STATE_INTRO && _pSprite_Timer.ActionsComplete() ) // Advance from intro state when timer has completed it's actions queue.
            {
                _iState = _STATE_WAIT_FOR_PICK;
                _pMediaController.EnteringWaitForPick();
            }
            else if ( _iState == _STATE_WAIT_FOR_PICK && _pSprite_Timer.ActionsComplete() )
            {
                // In insta mode a pick is taken at once, with no click and no hit test.
                if ( PhantomUtil.IsMouseButtonDown() || _bInstaSpinsEnabled )
                {
                    if ( _pMediaController.IsClickInsideButton( PhantomUtil.GetCurrentMouseCoord() ) || _bInstaSpinsEnabled )
                    {
                        _iPickCount++;

                        if ( !_bInstaSpinsEnabled )
                        {
                            // The controller's reveal length holds DISPLAY_PICK_RESULT until it
                            // has elapsed.
                            _pSprite_Timer.QueueDummyAction( fTime, _pMediaController.PerformClick( PhantomUtil.GetCurrentMouseCoord(), fTime ) ); // Dummy Action
                        }

                        _iState = _STATE_DISPLAY_PICK_RESULT;
                    }
                }
            }
            else if ( _iState == _STATE_DISPLAY_PICK_RESULT && _pSprite_Timer.ActionsComplete() )            
            {
                // This is an exact-equality test, so the bonus keeps returning to waiting until
                // the count equals the total set in InitBonus.
                if ( _iPickCount != _iTotalPicks )
                {
                    _pMediaController.ResetForNewPick();
                    _iState = _STATE_WAIT_FOR_PICK;
                }
                else
                {
                    if ( !_bInstaSpinsEnabled )
                    {
                        // Waits until the controller's recorded end time. For example, an end of
                        // 13500 read at 13000 queues 500 ms.
                        _pSprite_Timer.QueueDummyAction( fTime, _pMediaController.GetBonusEndTime() - fTime ); // Dummy Action
                    }

                    _iState = _STATE_PAYOUT;
                }
            }
            else
            {
                if ( _iState == _STATE_PAYOUT && ( PhantomUtil.IsMouseButtonDown() || _bInstaSpinsEnabled ) )
                {
                    // Only the first press in PAYOUT can skip. That frame returns without checking
                    // the timer, so END comes on a later update.
                    if ( !bHaveSkippedPayout )
                    {
                        float fSkipTime = _pMediaController.SkipPayout();

                        // A zero skip time, as MonopolyPartyTrainFreeSpinsChanceCommChest returns,
                        // leaves the queued wait in place unless insta mode is on.
                        if ( fSkipTime > 0 || _bInstaSpinsEnabled )
                        {
                            _pSprite_Timer.ClearActionsQueue();
                            _pSprite_Timer.QueueDummyAction( fTime, ( _bInstaSpinsEnabled ) ? 1.0f : fSkipTime ); // Dummy Action
                            bHaveSkippedPayout = true;
                        }

                        return;
                    }
                }

                if ( _iState == _STATE_PAYOUT && _pSprite_Timer.ActionsComplete() )
                {
                    // Clears the flag so a later run can skip its payout again.
                    bHaveSkippedPayout = false;
                    _iState = _STATE_END;
                }
            }
        }

        public void UpdateBonusGraphics()
        {
            _pMediaController.Update();
        }

        public void DrawBonusGraphics()
        {
            _pMediaController.Draw();
        }

        public void Reset()
        {
            _pMediaController.ResetForNewPick();
        }

        public long EndBonus()
        {
            // The value already includes the bet scaling when the prize type is 0 or 3.
            long lPrizeValue = _pPrize_TotalWinnings.iPrizeValue;

            _pMediaController.EndBonus();

            return lPrizeValue;
        }

        private void CreateBonusRound()
        {
            _pSprite_Timer = new PhantomSprite();
        }

        private void AdjustPrizeListForBetPerLine( long iBetPerLine )
        {
            // Copies each entry from the current cursor into a new list, multiplying only types 0
            // and 3 by the bet per line. For example, a type 0 prize of 25 at a bet of 40 becomes
            // 1000, while a type 6 prize of 10 stays 10.
            PhantomPickemPrizeList prizes = new PhantomPickemPrizeList();

            PhantomPickemPrize iPrizeToAdd;

            PhantomPickemPrize iPrize = _pPickemPrizeList.GetNext();

            long iPrizeValue = -1;

            // The first entry is read before the null test, so the source needs at least one
            // remaining entry; the loop ends when GetNext returns null.
            do
            {
                iPrizeValue = iPrize.iPrizeValue;

                if ( iPrize.iPrizeType == 0 || iPrize.iPrizeType == 3 )
                {
                    iPrizeValue = iPrize.iPrizeValue * iBetPerLine;
                }

                iPrizeToAdd = new PhantomPickemPrize( iPrizeValue, iPrize.iPrizeType );

                prizes.Add( iPrizeToAdd );
               
                iPrize = _pPickemPrizeList.GetNext();
            } while ( iPrize != null ); 

            // Resetting makes the next GetNext return the total-winnings entry.
            _pPickemPrizeList = prizes;
            _pPickemPrizeList.Reset();
        }

        public void CHEAT_RegenMath( long betPerLine )
        {
            // Runs only while no pick has been made.
            if ( _iPickCount == 0 )
            {
                PhantomPickemPrize prizeData;
                string prizeAsString = string.Empty;

                // In cases where the cycler is set, we need to be more deliberate.
                do
                {
                    // A target of 8 regenerates with property ID 1, and any other value uses 0.
                    // The loop repeats until the first prize after the total has the target type;
                    // for type 1 it also needs a value of 10 or 20.
                    if ( _CHEAT_SpecialPrizeCycler == 8 )
                    {
                        GenerateTruePrizeList( 1 );
                    }
                    else
                    {
                        GenerateTruePrizeList( 0 );
                    }

                    // Adjust Prize List for bet per line
                    AdjustPrizeListForBetPerLine( betPerLine );

                    // Get Total Winnings
                    _pPrize_TotalWinnings = _pPickemPrizeList.GetNext();

                     prizeData = _pPickemPrizeList.GetNext();

                    // Make sure we're getting valid results.
                    if ( _CHEAT_SpecialPrizeCycler >= 0 && prizeData.iPrizeType == _CHEAT_SpecialPrizeCycler )
                    {
                        if ( _CHEAT_SpecialPrizeCycler == 1 )
                        {
                            if ( prizeData.iPrizeValue == 20 || prizeData.iPrizeValue == 10 )
                            {
                                _CHEAT_SpecialPrizeCycler = -1;
                            }
                        }
                        else
                        {
                            _CHEAT_SpecialPrizeCycler = -1;
                        }
                    }

                } while ( _CHEAT_SpecialPrizeCycler >= 0 );

                // Rewinds and skips the total, so the controller's first read returns the same
                // prizeData entry checked above.
                _pPickemPrizeList.Reset();
                // Pass on first trigger
                _pPickemPrizeList.GetNext();

                _pMediaController.InitializePrizeList( _pPickemPrizeList, betPerLine );

                // Take the total prizes from the recalculated prize list divided by the number of prizes per pick.
                _iTotalPicks = ( _pPickemPrizeList.prizes.Count - 1 ) / _iNumberOfPrizes;            

                // A value of -1 marks prizes with no amount, which are named by type; unlisted
                // types leave the text empty.
                if ( prizeData.iPrizeValue == -1 )
                {
                    if ( prizeData.iPrizeType == 2 )        // Award All!
                    {
                        prizeAsString = "Award All.\n";
                    }
                    else if ( prizeData.iPrizeType == 4 )   // Wild Reel
                    {
                        prizeAsString = "Wild Reel.\n";
                    }
                    else if ( prizeData.iPrizeType == 7 )   // RailRoad
                    {
                        prizeAsString = "Go to Nearest RR.\n";
                    }
                    else if ( prizeData.iPrizeType == 8 )   // Boardwalk!
                    {
                        prizeAsString = "Go To Boardwalk.\n";
                    }
                }
                else
                {
                    if ( prizeData.iPrizeType == 1 )        // Multiplier
                    {
                        prizeAsString = prizeData.iPrizeValue + "x.\n";
                    }
                    else if ( prizeData.iPrizeType == 0 )   // Credits
                    {
                        // Values are in pennies; the flag depends on whether the bet per line is
                        // at least 100.
                        prizeAsString = HydraUtil.GetMoneyStringFromPennies( prizeData.iPrizeValue, true, false, ( betPerLine >= 100 ), 1 ) + ".\n";
                    }
                    else if ( prizeData.iPrizeType == 6 )   // Free Spins
                    {
                        prizeAsString = prizeData.iPrizeValue + " Free Spins.\n";
                    }
                }

                Debug.Log ( "Prize Total: " + HydraUtil.GetMoneyStringFromPennies( _pPrize_TotalWinnings.iPrizeValue, true, false, ( betPerLine >= 100 ), 1 ) + "\n" );
                Debug.Log ( "Prize Picked: " + prizeAsString );
                Debug.Log ( "Total Picks: " + _iTotalPicks.ToString() );

                // Clearing the target makes the next regeneration run once unless a new target is
                // set.
                _CHEAT_SpecialPrizeCycler = -1;
            }
        }

        public void CHEAT_CycleSpecialPrize()
        {
            // Picks the type CHEAT_RegenMath searches for: 2 for ID 3, and for ID 13 it is 5 in
            // zone 2 and 1 in zone 3. IDs 11 and 12 alternate 7, 8, 7, and ID 13 in other zones
            // alternates 1 and 4. Since CHEAT_RegenMath resets the target to -1, the alternation
            // only advances between calls with no regeneration in between.
            if ( _iBonusID == 3 )   // Boardwalk
            {
                _CHEAT_SpecialPrizeCycler = 2;                       
                Debug.Log ( "Attempting to cheat Award All on Boardwalk." );
            }
            else if ( _iBonusID == 11 || _iBonusID == 12 )      // FS CommChest / Chance
            {
                if ( _CHEAT_SpecialPrizeCycler != 7 )
                {
                    _CHEAT_SpecialPrizeCycler = 7;
                    Debug.Log ( "Attempting to cheat Advance To Nearest RailRoad." );
                }
                else
                {
                    _CHEAT_SpecialPrizeCycler = 8;
                    Debug.Log ( "Attmepting to cheat Advance to Boardwalk." );
                }
            }
            else if ( _iBonusID == 13 )
            {
                if ( _iRailRoadZone == 2 )
                {
                    _CHEAT_SpecialPrizeCycler = 5;
                    Debug.Log( "Attempting to cheat 2 Wild Reels." );
                }
                else if ( _iRailRoadZone == 3 )
                {
                    _CHEAT_SpecialPrizeCycler = 1;
                    Debug.Log ( "Attempting to cheat 20x." );
                }
                else
                {
                    if ( _CHEAT_SpecialPrizeCycler != 1 )
                    {
                        _CHEAT_SpecialPrizeCycler = 1;
                        Debug.Log ( "Attempting to cheat 10x." );                                   
                    }
                    else
                    {
                        _CHEAT_SpecialPrizeCycler = 4;
                        Debug.Log ( "Attempting to cheat Wild Reel." );                        
                    }
                }
            }
            else
            {
                Debug.Log ( "This bonus round does not contain a special prize. Sorry." );
            }              
        }
    }
}
