/*
 * Runs the stake-it-or-leave-it choice shown between free-spin rounds. After each finished round
 * that still has a later one, the player keeps the prize won so far or rejects it to play on.
 * StartBonus counts the finished round and arms a small state machine. UpdateBonus advances that
 * machine only when the action queue of an undrawn timer sprite is empty, while DrawBonus only
 * updates and paints sprites. A keep or reject reaches HandleButtonSelected from the two buttons,
 * or with insta spins it is built from bCollectPrize; either way it moves the machine to its final
 * state, which GetBonusCompleted reports once the timer drains. InitializeAssets, SetCapper and
 * AddSwapSymbols must run before the bonus is used.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
    //Class that represents stake it or leave it feature after a free spin feature ends
    public class OohAahDraculaStakeItOrLeaveItBonus
    {
        //References:
       	private OohAahDraculaAssetMap       _pAssetMap_OAD;
       	/// <summary>
       	/// Supplies iFSWilds, which is read as a two-level table of tile indexes for the wild
       	/// preview sprites in bonus state 1.
       	/// </summary>
       	private OohAahDraculaMathModel      _pMathModel;

        /// <summary>
        /// Holds both buttons so they are shown, enabled, hidden and drawn together, and a click on
        /// either one ends in HandleButtonSelected.
        /// </summary>
        private HydraPhantomButtonPalette   _pPalette_Buttons   = new HydraPhantomButtonPalette();
        /// <summary>
        /// Both buttons are moved between layouts in UpdateBonus. Their event IDs, not their
        /// positions, decide whether a click means keep or reject.
        /// </summary>
        private HydraPhantomButton          _pButton_CollectPrize;
        private HydraPhantomButton          _pButton_RejectPrize;

        //Visual Data:          
        private PhantomSprite               _pSprite_Background = new PhantomSprite();
        /// <summary>
        /// Holds one animated composition per possible round count, indexed by iRoundsAwarded,
        /// which is the awarded count minus one. All three are drawn, but only the awarded one is
        /// faded in.
        /// </summary>
        private PhantomSprite[]             _pSprite_FreeSpinRounds  = new PhantomSprite[3];
        /// <summary>
        /// Holds six gray wild sprites per composition. Only some slots are embedded into layers,
        /// and the state-1 loop sets the same tiles as the colored wilds.
        /// </summary>
        private PhantomSprite[][]            _pSprites_GrayWildSymbols  = new PhantomSprite[3][];
        /// <summary>
        /// Holds three text sprites per composition, embedded into layers. Each shows the result
        /// string of a finished round and is indexed by iCurrentRoundEnded - 1.
        /// </summary>
        private PhantomSprite[][]            _pSprites_RoundTally  = new PhantomSprite[3][];
        /// <summary>
        /// Holds six colored wild sprites per composition. Their tiles come from iFSWilds each time
        /// state 1 runs.
        /// </summary>
        private PhantomSprite[][]            _pSprites_WildSymbols  = new PhantomSprite[3][];
        /// <summary>
        /// In state 3 the glows animate in pairs and take turns: the previous-round glow with the
        /// collect glow, then the next-round glow with the reject glow.
        /// </summary>
        private PhantomSprite               _pSprite_PreviousRoundGlow     = new PhantomSprite();
        private PhantomSprite               _pSprite_NextRoundGlow  = new PhantomSprite();
        private PhantomSprite               _pSprite_CollectGlow  = new PhantomSprite();
        private PhantomSprite               _pSprite_RejectGlow  = new PhantomSprite();
        /// <summary>
        /// Each frame is centered on a button whenever UpdateBonus lays out a stage, and it is
        /// zeroed when a choice is handled.
        /// </summary>
        private PhantomSprite               _pSprite_PreviousRoundFrame  = new PhantomSprite();
        private PhantomSprite               _pSprite_NextRoundFrame  = new PhantomSprite();
        /// <summary>
        /// The red crosses mark rejected rounds. They are positioned and faded by
        /// HandleButtonSelected and shown again in state 1 of the second stage.
        /// </summary>
        private PhantomSprite               _pSprite_RoundOneCross  = new PhantomSprite();
        private PhantomSprite               _pSprite_RoundTwoCross  = new PhantomSprite();
        /// <summary>
        /// This sprite is never created from an asset and never drawn; its action queue only serves
        /// as a clock. UpdateBonus acts only when the queue is empty, and GetBonusCompleted also
        /// waits on it.
        /// </summary>
        private PhantomSprite               _pSprite_Timer          = new PhantomSprite();

        /// <summary>
        /// Set by StartBonus and written into the finished round's tally during state 1, but only
        /// without insta spins.
        /// </summary>
        private string sRoundResults = string.Empty;

        //Variables:
        private int iBonusState;
        /// <summary>
        /// Counts the rounds finished in this sequence. StartBonus increments it and
        /// ResetFreeSpinValues sets it back to zero, so it reads 1 after the first round and 2
        /// after the second.
        /// </summary>
        private int iCurrentRoundEnded;
        /// <summary>
        /// Zero-based index of the awarded round composition. StartBonus stores the awarded count
        /// minus one, so three awarded rounds give index 2.
        /// </summary>
        private int iRoundsAwarded;

        /// <summary>
        /// Win of the last free spin, given by StoreWinAmount. It is subtracted from the capper's
        /// total only when the player rejects.
        /// </summary>
        private long lLastWin;
        
        /// <summary>
        /// Set when the player keeps the prize or when no round is left to stake, and cleared on
        /// reject. GetWasFreeSpinsStaked returns its negation.
        /// </summary>
        private bool bPrizeWasChosen;
        /// <summary>
        /// Flips on each pass through state 3 to choose which pair of glows animates next.
        /// HandleButtonSelected clears it.
        /// </summary>
        private bool bHighlightingLastRound;
        /// <summary>
        /// With insta spins, no timer delays are queued and most visuals are skipped. The machine
        /// then steps on successive UpdateBonus calls and picks its choice from bCollectPrize.
        /// </summary>
        private bool bInstaSpinsEnabled;
        /// <summary>
        /// Set by SetCapper. On reject, HandleButtonSelected lowers its AccumulatedValue by
        /// lLastWin.
        /// </summary>
        private ValueCapper _vCap;

        /// <summary>
        /// Reel set passed in by InitializeAssets and scanned by SetReelsToCurrentWildState during
        /// state 2.
        /// </summary>
        private HydraReelSet _pFreeSpinSet;
        /// <summary>
        /// Read only in insta-spin mode, in state 3, where true synthesises KEEP and false
        /// synthesises REJECT without any click.
        /// </summary>
        public bool bCollectPrize = false;
        /// <summary>
        /// Callback stored by AddSwapSymbols and invoked on reject. It must be set before a reject
        /// is handled, because it is invoked without a check.
        /// </summary>
        private System.Action swapSymbols;

        //Constructor
        public OohAahDraculaStakeItOrLeaveItBonus(bool bInstaSpinsInput)
        {
            // Only the constructor assigns this flag, so the mode stays fixed for the object's
            // life.
            bInstaSpinsEnabled = bInstaSpinsInput;
        }

        //Initialize the assets for the bonus game
        public void InitializeAssets(HydraBaseAssetMap assetMap_HydraBase, OohAahDraculaAssetMap pAssetMap_OAD, OohAahDraculaMathModel pMathModel, HydraReelSet pFreeSpinSet)
        {
            // These references are used by UpdateBonus, HandleButtonSelected and the reel scan, so
            // this method must run before any of them.
            _pAssetMap_OAD = pAssetMap_OAD;
            _pMathModel = pMathModel;
            _pFreeSpinSet = pFreeSpinSet;

            // The backdrop is built from a colored box, centered at (0.5, 0.5), scaled by 35 and
            // starts transparent. UpdateBonus fades it in and HandleButtonSelected fades it out.
            _pSprite_Background.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
            _pSprite_Background.SetMidPositionXY(.5f, .5f);
            _pSprite_Background.SetScale(35f);
            _pSprite_Background.SetFadeLevel(0f);

            PhantomTexture pButtonTexture;
            PhantomRect pCoordRect = new PhantomRect();

            pButtonTexture = _pAssetMap_OAD._pTexture_CollectPrize;
            pCoordRect = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.KEEP_PRIZE_BUTTON);
            // All four state textures are the same one, so the button looks alike in every state.
            // The coordinate rect serves as its mouse-over area, and the rect's center sets its
            // position.
            _pButton_CollectPrize = new HydraPhantomButton(pCoordRect, pCoordRect.Center(), pButtonTexture, pButtonTexture, pButtonTexture, pButtonTexture);
            // Both buttons share this one handler, and the event ID set on the next line tells
            // them apart.
            _pButton_CollectPrize.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleButtonSelected);
            _pButton_CollectPrize.SetEventID((int)OohAahDraculaEnums.FS_BUTTON_EVENTS.KEEP);
            _pPalette_Buttons.AddButton(_pButton_CollectPrize, true);

            pButtonTexture = _pAssetMap_OAD._pTexture_RejectPrize;
            // The reject button starts at the two-installment keep rect. Every stage branch in
            // UpdateBonus moves both buttons before the palette is shown.
            pCoordRect = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.KEEP_PRIZE_BUTTON_2_INSTALLMENTS);
            _pButton_RejectPrize = new HydraPhantomButton(pCoordRect, pCoordRect.Center(), pButtonTexture, pButtonTexture, pButtonTexture, pButtonTexture);
            _pButton_RejectPrize.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleButtonSelected);
            _pButton_RejectPrize.SetEventID((int)OohAahDraculaEnums.FS_BUTTON_EVENTS.REJECT);
            _pPalette_Buttons.AddButton(_pButton_RejectPrize, true);
            
            //Round Images
            for (int i = 0; i < 3; i++)
            {
                // Each composition is loaded from its own asset, centered and kept transparent
                // until UpdateBonus fades in the awarded one.
                _pSprite_FreeSpinRounds[i] = new PhantomSprite();
                _pSprite_FreeSpinRounds[i].CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_BonusRound[i]);
                _pSprite_FreeSpinRounds[i].SetMidPositionXY(0.5f, 0.5f);
                _pSprite_FreeSpinRounds[i].SetFadeLevel(0f);

                // Tallies begin as empty text in the prize font. ResetFreeSpinValues recreates
                // them the same way to clear written results.
                _pSprites_RoundTally[i] = new PhantomSprite[3];

                for (int j = 0; j < 3; j++)
                {
                    _pSprites_RoundTally[i][j] = new PhantomSprite();
                    _pSprites_RoundTally[i][j].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                }
                
                // Six wild slots per composition match the six entries that the state-1 loop fills
                // from iFSWilds.
                _pSprites_WildSymbols[i] = new PhantomSprite[6];
                _pSprites_GrayWildSymbols[i] = new PhantomSprite[6];

                for (int j = 0; j < 6; j++)
                {
                    _pSprites_WildSymbols[i][j] = new PhantomSprite();
                    _pSprites_WildSymbols[i][j].CreateFromTileMap(_pAssetMap_OAD._pTileMap_WildSelection);
                    _pSprites_WildSymbols[i][j].SetMidPositionXY(0.5f, 0.5f);
                    _pSprites_GrayWildSymbols[i][j] = new PhantomSprite();
                    _pSprites_GrayWildSymbols[i][j].CreateFromTileMap(_pAssetMap_OAD._pTileMap_GrayWildSelection);
                    _pSprites_GrayWildSymbols[i][j].SetMidPositionXY(0.5f, 0.5f);
                }
            }
                  
            //One Round
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.ONE].GetAEComp().SetLayerDisabled(8, true);
            // Embedding sprites into composition layers means later SetCurrentTile and SetText
            // calls change what the animation shows. The one-round composition gets one wild. The
            // two-round one gets three wilds, two tallies and one gray wild. The three-round one
            // gets six wilds, three tallies and three gray wilds.
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.ONE].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.ONE][0], false);
                  
            //Two rounds
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(14, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.TWO][0], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(18, _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.TWO][0], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(24, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.TWO][1], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(25, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.TWO][2], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(30, _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.TWO][1], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_GrayWildSymbols[(int)OohAahDraculaEnums.ROUNDS.TWO][0], false);
                  
            //Three Rounds
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(25, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][0], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(29, _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.THREE][0], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(35, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][1], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(36, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][2], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(41, _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.THREE][1], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(49, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][3], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(47, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][4], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(48, _pSprites_WildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][5], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(55, _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.THREE][2], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_GrayWildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][0], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(14, _pSprites_GrayWildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][1], false);
            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().ReplaceLayerWithPhantomSprite(15, _pSprites_GrayWildSymbols[(int)OohAahDraculaEnums.ROUNDS.THREE][2], false);

            //Red X's
            _pSprite_RoundOneCross.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_RedX);
            _pSprite_RoundOneCross.SetFadeLevel(0f);
            // The second cross uses a clone of the red-X composition rather than the shared one.
            // The second glows below are built the same way, so each pair can be faded and
            // animated on its own.
            _pSprite_RoundTwoCross.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_RedX.Clone());
            _pSprite_RoundTwoCross.SetFadeLevel(0f);

            //Glows
            _pSprite_PreviousRoundGlow.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_RoundFrameGlow);
            _pSprite_PreviousRoundGlow.SetFadeLevel(0f);
            _pSprite_NextRoundGlow.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_RoundFrameGlow.Clone());
            _pSprite_NextRoundGlow.SetFadeLevel(0f);
            _pSprite_CollectGlow.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_StakeItButtonGlow);
            _pSprite_CollectGlow.SetFadeLevel(0f);
            _pSprite_RejectGlow.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_StakeItButtonGlow.Clone());
            _pSprite_RejectGlow.SetFadeLevel(0f);

            //Frames
            _pSprite_PreviousRoundFrame.CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_BonusButtonFrame);
            // Both frames use the same texture and start transparent. They are positioned over the
            // buttons per stage and faded in during state 1.
            _pSprite_PreviousRoundFrame.SetFadeLevel(0f);
            _pSprite_NextRoundFrame.CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_BonusButtonFrame);
            _pSprite_NextRoundFrame.SetFadeLevel(0f);
        }
            
        //Update the bonus state machine
        public void UpdateBonus()
        {
            // States: 0 is idle, 1 is set by StartBonus when a choice is due, 2 previews the
            // reels, 3 waits for a choice, and 4 is done until GetBonusCompleted returns the
            // machine to 0.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Filled by the switch in the state-1 loop to pick an iFSWilds entry for each wild
            // slot.
            int iWildLocationOne = 0, iWildLocationTwo = 0;
            //1) Show the round with the active wild elements
            //2) lower the opacity of the wilds that weren't mat making the reels preview
            //3) keep it with that opacity until the player decides
            _pSprite_Timer.Update();

            // Every step waits until the timer queue is empty. With insta spins nothing is queued,
            // so each call can act as soon as any earlier queue has drained.
            if(_pSprite_Timer.ActionsComplete() == true)
            {
                // State 1 writes the tally, lays out the buttons for the current stage, sets the
                // wild tiles and fades the scene in.
                if (iBonusState == 1)
                {
                    if(bInstaSpinsEnabled == false)
                    {
                        _pSprite_Background.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_FSWait, true);
                        // iCurrentRoundEnded is at least 1 here because StartBonus increments it
                        // first. The tally index is therefore 0 after the first round and 1 after
                        // the second.
                        _pSprites_RoundTally[iRoundsAwarded][iCurrentRoundEnded - 1].SetText(sRoundResults);
                    }
                  
                    //Next State, the wilds at the next round will appear
                    iBonusState = 2;

                    // For the ROUNDS.TWO composition only the FIRST stake stage has a layout.
                    if (iRoundsAwarded == (int)OohAahDraculaEnums.ROUNDS.TWO)
                    {
                        //One installment
                        if (iCurrentRoundEnded == (int)OohAahDraculaEnums.FREE_SPIN_STAKE_ROUND.FIRST)
                        {
                            // Layer 17 is unhidden even with insta spins, because this call sits
                            // outside the mode check.
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(17, false);

                            if (bInstaSpinsEnabled == false)
                            {
                                // Collect goes to the keep rect and reject to the reject rect.
                                // Each button's glow and frame are centered on the same point, so
                                // they move as a unit.
                                PhantomRect pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.KEEP_PRIZE_BUTTON);
                                _pButton_CollectPrize.SetMORect(pRectTemp);
                                _pButton_CollectPrize.SetMidPosition(pRectTemp.Center());
                                _pSprite_CollectGlow.SetMidPosition(pRectTemp.Center());
                                _pSprite_PreviousRoundFrame.SetMidPosition(pRectTemp.Center());

                                pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.REJECT_PRIZE_BUTTON);
                                _pSprite_NextRoundFrame.SetMidPosition(pRectTemp.Center());
                                _pButton_RejectPrize.SetMORect(pRectTemp);
                                _pButton_RejectPrize.SetMidPosition(pRectTemp.Center());
                                _pSprite_RejectGlow.SetMidPosition(pRectTemp.Center());

                                // The glows sit on the frames of the finished round and the next
                                // round in the round-one layout.
                                _pSprite_PreviousRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_ONE_PREV_FRAME));
                                _pSprite_NextRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_ONE_NEXT_FRAME));

                                // All four glows are faded in here. Their animations are started
                                // later, in alternating pairs, by state 3.
                                _pSprite_PreviousRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_NextRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_CollectGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_RejectGlow.QueueFade(fTime, 0f, 1f, 1f);
                            }
                        }
                    }
                    //Two Installments
                    else if (iRoundsAwarded == (int)OohAahDraculaEnums.ROUNDS.THREE)
                    {
                        //First round of two
                        if (iCurrentRoundEnded == (int)OohAahDraculaEnums.FREE_SPIN_STAKE_ROUND.FIRST)
                        {
                            if (bInstaSpinsEnabled == false)
                            {
                                // Unhides layers 8 and 28 of the three-round composition for its
                                // first stage. ResetFreeSpinValues hides layer 28 again.
                                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(8, false);
                                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(28, false);

                                // This uses the same button, glow and frame arrangement as the
                                // ROUNDS.TWO stage, but with the two-installment rects.
                                PhantomRect pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.KEEP_PRIZE_BUTTON_2_INSTALLMENTS);
                                _pButton_CollectPrize.SetMORect(pRectTemp);
                                _pButton_CollectPrize.SetMidPosition(pRectTemp.Center());
                                _pSprite_CollectGlow.SetMidPosition(pRectTemp.Center());
                                _pSprite_PreviousRoundFrame.SetMidPosition(pRectTemp.Center());

                                pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.REJECT_PRIZE_BUTTON_2_INSTALLMENTS);
                                _pButton_RejectPrize.SetMORect(pRectTemp);
                                _pButton_RejectPrize.SetMidPosition(pRectTemp.Center());
                                _pSprite_RejectGlow.SetMidPosition(pRectTemp.Center());
                                _pSprite_NextRoundFrame.SetMidPosition(pRectTemp.Center());

                                _pSprite_PreviousRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_TWO_PREV_FRAME));
                                _pSprite_NextRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_TWO_NEXT_FRAME));

                                _pSprite_PreviousRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_NextRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_CollectGlow.QueueFade(fTime, 0f, 1f, 1f);
                                _pSprite_RejectGlow.QueueFade(fTime, 0f, 1f, 1f);
                            }
                        }
                        //Second round of two
                        else if (iCurrentRoundEnded == (int)OohAahDraculaEnums.FREE_SPIN_STAKE_ROUND.SECOND && bInstaSpinsEnabled == false)
                        {
                            // On the second stage, collect takes the rect the reject button had on
                            // the first stage, and reject moves to the round-two rect.
                            PhantomRect pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.REJECT_PRIZE_BUTTON_2_INSTALLMENTS);
                            _pButton_CollectPrize.SetMORect(pRectTemp);
                            _pButton_CollectPrize.SetMidPosition(pRectTemp.Center());
                            _pSprite_CollectGlow.SetMidPosition(pRectTemp.Center());
                            _pSprite_PreviousRoundFrame.SetMidPosition(pRectTemp.Center());

                            pRectTemp = _pAssetMap_OAD._coordLoader_Game.GetRect((int)OohAahDraculaEnums.GAMECOORD.REJECT_PRIZE_BUTTON_2_INSTALLMENTS_ROUND_2);
                            _pButton_RejectPrize.SetMORect(pRectTemp);
                            _pButton_RejectPrize.SetMidPosition(pRectTemp.Center());
                            _pSprite_RejectGlow.SetMidPosition(pRectTemp.Center());
                            _pSprite_NextRoundFrame.SetMidPosition(pRectTemp.Center());

                            // Unhides layers 19 and 40 for the second stage. ResetFreeSpinValues
                            // hides both again.
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(19, false);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(40, false);

                            // The previous-round glow moves onto the frame the next-round glow
                            // used in the first stage.
                            _pSprite_PreviousRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_TWO_NEXT_FRAME));
                            _pSprite_NextRoundGlow.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_PREVTHREE_NEXT_FRAME));

                            _pSprite_PreviousRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                            _pSprite_NextRoundGlow.QueueFade(fTime, 0f, 1f, 1f);
                            _pSprite_CollectGlow.QueueFade(fTime, 0f, 1f, 1f);
                            _pSprite_RejectGlow.QueueFade(fTime, 0f, 1f, 1f);
                        }
                    }

                    // Fills all six wild slots of the awarded composition by walking a triangle of
                    // index pairs: (ONE,ONE), then (TWO,ONE),(TWO,TWO), then
                    // (THREE,ONE),(THREE,TWO),(THREE,THREE). For example, slot i=4 reads
                    // iFSWilds[THREE][TWO].
                    for (int i = 0; i < 6; i++)
                    {
                        switch(i)
                        {
                            case 0:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.ONE;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.ONE;
                                    break;
                                }
                            case 1:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.TWO;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.ONE;
                                    break;
                                }
                            case 2:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.TWO;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.TWO;
                                    break;
                                }
                            case 3:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.THREE;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.ONE;
                                    break;
                                }
                            case 4:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.THREE;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.TWO;
                                    break;
                                }
                            case 5:
                                {
                                    iWildLocationOne = (int)OohAahDraculaEnums.FS_PICK_ROUND.THREE;
                                    iWildLocationTwo = (int)OohAahDraculaEnums.FS_PICK_ROUND.THREE;
                                    break;
                                }
                        }

                        // The colored and gray sprites of a slot get the same tile, so both show
                        // the same symbol in their own style.
                        _pSprites_WildSymbols[iRoundsAwarded][i].SetCurrentTile(_pMathModel.iFSWilds[iWildLocationOne][iWildLocationTwo]);
                        _pSprites_GrayWildSymbols[iRoundsAwarded][i].SetCurrentTile(_pMathModel.iFSWilds[iWildLocationOne][iWildLocationTwo]);
                    }

                    // The background and the awarded composition fade in only in normal mode. With
                    // insta spins they stay invisible.
                    if (bInstaSpinsEnabled == false)
                    {
                        //Here shows up the background
                        _pSprite_Background.QueueFade(fTime, 0f, 1f, 1f);
                        _pSprite_FreeSpinRounds[iRoundsAwarded].QueueFade(fTime, 0f, 1f, 250f);
                  
                        // On the SECOND stage the first round's cross fades in again, since
                        // HandleButtonSelected faded it out five seconds after the first
                        // rejection.
                        if(iCurrentRoundEnded == (int)OohAahDraculaEnums.FREE_SPIN_STAKE_ROUND.SECOND)
                        {
                            _pSprite_RoundOneCross.QueueFade(fTime, 0f, 1f, 1f);
                        }
                    }

                    // The buttons are enabled in both modes. The insta path does not wait for a
                    // click, but the buttons stay clickable until HandleButtonSelected hides them.
                    _pPalette_Buttons.SetVisible(true);
                    _pPalette_Buttons.SetActive(true);
                
                    if (bInstaSpinsEnabled == false)
                    {
                        _pSprite_PreviousRoundFrame.QueueFade(fTime, 0f, 1f, 1f);
                        _pSprite_NextRoundFrame.QueueFade(fTime, 0f, 1f, 1f);

                        // This 1000 ms dummy delays the first state-3 pass. State 2 below still
                        // runs in this same call.
                        _pSprite_Timer.QueueDummyAction(fTime, 1000f);
                    }
                }

                // This is a separate if, not an else-if, so a state-1 pass falls straight through
                // and previews the reels in the same call.
                if(iBonusState == 2)
                {
                    SetReelsToCurrentWildState();
                    iBonusState = 3;
                }
                else if (iBonusState == 3)
                {
                    // The first pass after a stage is laid out finds the flag false, so the
                    // previous-round and collect glows animate first. After that the pairs
                    // alternate on each pass.
                    if (bHighlightingLastRound == true)
                    {
                        if (bInstaSpinsEnabled == false)
                        {
                            _pSprite_NextRoundGlow.QueueStartAnimation(fTime);
                            _pSprite_RejectGlow.QueueStartAnimation(fTime);
                        }

                        bHighlightingLastRound = false; 
                    }
                    else
                    {
                        if (bInstaSpinsEnabled == false)
                        {
                            _pSprite_PreviousRoundGlow.QueueStartAnimation(fTime);
                            _pSprite_CollectGlow.QueueStartAnimation(fTime);
                        }

                        bHighlightingLastRound = true;
                    }

                    if (bInstaSpinsEnabled == false)
                    {
                        // Re-arms the timer so the next state-3 pass, and the next glow swap,
                        // happens 2000 ms later.
                        _pSprite_Timer.QueueDummyAction(fTime, 2000f);
                    }
                    else
                    {
                        // Insta path: a button event is built from bCollectPrize and handled at
                        // once. HandleButtonSelected leaves state 3, so this runs once per stage.
                        ButtonEvent eTmpEvent = new ButtonEvent();
                        eTmpEvent.eventID = (bCollectPrize == true) ? (int)OohAahDraculaEnums.FS_BUTTON_EVENTS.KEEP : (int)OohAahDraculaEnums.FS_BUTTON_EVENTS.REJECT;
                        HandleButtonSelected(eTmpEvent);
                    }
                }
            }
        }

        public void DrawBonus()
        {
            // Each Update advances the sprite's queued fades and animations before it is drawn.
            // The draw order here is background, glows, the three compositions, frames, buttons,
            // then crosses.
            _pSprite_Background.Update();
            _pSprite_Background.Draw();

            _pSprite_PreviousRoundGlow.Update();
            _pSprite_PreviousRoundGlow.Draw();
            _pSprite_NextRoundGlow.Update();
            _pSprite_NextRoundGlow.Draw();
            _pSprite_CollectGlow.Update();
            _pSprite_CollectGlow.Draw();
            _pSprite_RejectGlow.Update();
            _pSprite_RejectGlow.Draw();

            // All three compositions are updated and drawn every frame. Those not awarded remain
            // at fade level 0.
            for (int i = 0; i < 3; i++)
            {
                _pSprite_FreeSpinRounds[i].Update();
                _pSprite_FreeSpinRounds[i].Draw();
            }

            _pSprite_PreviousRoundFrame.Update();
            _pSprite_PreviousRoundFrame.Draw();
            _pSprite_NextRoundFrame.Update();
            _pSprite_NextRoundFrame.Draw();

            _pPalette_Buttons.Update();
            _pPalette_Buttons.Draw(null);   

            _pSprite_RoundOneCross.Update();
            _pSprite_RoundOneCross.Draw();
            _pSprite_RoundTwoCross.Update();
            _pSprite_RoundTwoCross.Draw();
        }

        /// <summary>
        /// This function should be called before the last spin of freespins. After swapping the symbols, it
        /// will not show the wins. It needs to be stored to show it again in the "stake it" feature.
        /// </summary>
        public void StoreWinAmount(long lWin) 
        {
            // The stored value is only read on reject, and nothing in this class clears it, so it
            // must be refreshed before each stake choice.
            lLastWin = lWin;
        }

        //When it starts the bonus, it will show all the rounds with the wild elements, each round
        //Has to happen one by one, so the second and subsecuestiones rounds are shown after the begining animation
        public void StartBonus(float fTime, int iRoundsAwardedInput, string sRoundResultsInput)
        {
            // Example with three rounds awarded: the first two calls give iCurrentRoundEnded 1 and
            // 2, both below 3, so state 1 offers a choice. The third call gives 3 and goes
            // straight to state 4. With one round awarded, the first call ends at once.
            iCurrentRoundEnded ++;
            // Converts the awarded count into the zero-based index used for the composition, tally
            // and wild arrays.
            iRoundsAwarded = iRoundsAwardedInput - 1;

            sRoundResults = sRoundResultsInput;

            if (iCurrentRoundEnded < iRoundsAwardedInput)
            {
                if (bInstaSpinsEnabled == false)
                {
                    // A 1 ms dummy makes state 1 wait for this action to finish. With insta spins
                    // the next UpdateBonus call can act at once if the queue is already empty.
                    _pSprite_Timer.QueueDummyAction(fTime, 1);          
                }

                iBonusState = 1;
            }
            else
            { 
                // With no round left to stake, this counts as a keep, so GetWasFreeSpinsStaked
                // returns false. Nothing is queued here, so GetBonusCompleted can report
                // completion once any earlier timer actions finish.
                bPrizeWasChosen = true;
                iBonusState = 4;
            }
        }

        //Reset the values in case of retriggering the bonus
        public void ResetFreeSpinValues()
        {
            // Restarts the count that StartBonus increments. This happens in both modes, while the
            // visual resets below only run without insta spins.
            iCurrentRoundEnded = 0;

            if (bInstaSpinsEnabled == false)
            {
                // Recreating the six embedded tallies with empty text clears results written in
                // state 1.
                _pSprites_RoundTally[0][0].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                _pSprites_RoundTally[1][0].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                _pSprites_RoundTally[1][1].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                _pSprites_RoundTally[2][0].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                _pSprites_RoundTally[2][1].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                _pSprites_RoundTally[2][2].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_Prize);
                // Shows again the layers that HandleButtonSelected hides on reject. It also hides
                // layers 28, 40 and 19 again, which UpdateBonus unhides for later stages.
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(9, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(10, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(11, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(12, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(13, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(14, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(15, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(16, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(17, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(29, true);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(18, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(20, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(21, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(22, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(23, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(24, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(26, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(27, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(25, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(30, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(31, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(32, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(33, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(34, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(39, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(37, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(38, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(35, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(36, false);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(28, true);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(40, true);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(54, true);
                _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(19, true);

                //Red X's
                _pSprite_RoundOneCross.SetFadeLevel(0f);
                // The crosses go invisible and return to tile 0, so their animation starts from
                // its first tile next time.
                _pSprite_RoundOneCross.SetCurrentTile(0);
                _pSprite_RoundTwoCross.SetFadeLevel(0f);
                _pSprite_RoundTwoCross.SetCurrentTile(0);
            }
        }

        //returns if the bonus was completed
        public bool GetBonusCompleted()
        {
            // Both checks are needed, because state 4 is set before the hide fades and the delay
            // queued by HandleButtonSelected finish. Resetting to 0 makes a true result one-shot:
            // later calls return false until state 4 is reached again.
            if(_pSprite_Timer.ActionsComplete() == true && iBonusState == 4)
            {
                iBonusState = 0;
                return true;
            }

            return false;
        }

        #region Buttons Handling
        //In case some button was selected, find out what was the option selected and modify the visuals.
        private void HandleButtonSelected(ButtonEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Set to 500 for keep or 1850 for reject, and used as the length of the final timer
            // dummy.
            float fTimeToHide = 0;

            // Events outside state 3 are ignored, so a second press after a choice, or a click
            // before the stage is laid out, does nothing.
            if (iBonusState == 3)
            {
                // Stops the wait sample that state 1 queues on the background.
                _pAssetMap_OAD._pSample_FSWait.Stop();

                // Clearing the cross queues keeps fades queued by an earlier stage from running on
                // top of the ones queued below.
                _pSprite_RoundOneCross.ClearActionsQueue();
                _pSprite_RoundTwoCross.ClearActionsQueue();

                //If it was selected the option of win the prize
                if (e.eventID == (int)OohAahDraculaEnums.FS_BUTTON_EVENTS.KEEP)
                {
                    // Keeping the prize ends the staking. GetWasFreeSpinsStaked will then return
                    // false.
                    bPrizeWasChosen = true;
                    fTimeToHide = 500f;

                    //Show red cross
                     if (bInstaSpinsEnabled == false)
                     {
                         // Both crosses fade to zero from their current level, which hides any
                         // cross still shown from an earlier rejection.
                         _pSprite_RoundOneCross.QueueFadeFromCurrent(fTime, 0f, 1f);
                         _pSprite_RoundTwoCross.QueueFadeFromCurrent(fTime, 0f, 1f);
                     }
                }
                //If the second round was chosen
                else
                {
                    // Reject runs the swap callback first, so AddSwapSymbols must have been
                    // called, and then clears the keep flag.
                    swapSymbols.Invoke(); 
                    bPrizeWasChosen = false;
                    fTimeToHide = 1850f;

                    if (bInstaSpinsEnabled == false)
                    {
                        _pAssetMap_OAD._pSample_Scratch.Play();
                    }

                    // Takes the stored last-spin win back out of the capper's running total. For
                    // example, 1200 accumulated with a stored 300 leaves 900. SetCapper and
                    // StoreWinAmount must have run first.
                    _vCap.AccumulatedValue = _vCap.AccumulatedValue - lLastWin; 

                    // A count of 1 is the first stage of whichever composition is awarded. Any
                    // other count is handled as the second stage of the three-round composition,
                    // the only one UpdateBonus lays out for it.
                    if(iCurrentRoundEnded == 1)
                    {
                        if (iRoundsAwarded == (int)OohAahDraculaEnums.ROUNDS.TWO)
                        {
                            // Grays out the first tally and hides layers 9 to 17, which
                            // ResetFreeSpinValues shows again.
                            _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.TWO][0].SetFont(_pAssetMap_OAD._pFont_PrizeGrays);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(9, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(10, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(11, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(12, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(13, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(14, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(15, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(16, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.TWO].GetAEComp().SetLayerDisabled(17, true);

                            // The first cross is centered on the round-one previous frame, where
                            // the rejected round's glow sat.
                            _pSprite_RoundOneCross.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_ONE_PREV_FRAME));
                        }
                        else
                        {
                            // Three-round composition, first stage: grays the first tally and
                            // hides layers 20 to 28.
                            _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.THREE][0].SetFont(_pAssetMap_OAD._pFont_PrizeGrays);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(20, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(21, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(22, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(23, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(24, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(25, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(26, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(27, true);
                            _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(28, true);

                            // The first cross is placed on the round-two previous frame for this
                            // composition.
                            _pSprite_RoundOneCross.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_TWO_PREV_FRAME));
                        }

                        //Show red cross for the first round
                        if (bInstaSpinsEnabled == false)
                        {
                            // The cross fades in and animates now. fTime then moves 5000 ms ahead,
                            // so the fade-out, the intro sound, the background fade and the hide
                            // delay below all start after the cross has been shown.
                            _pSprite_RoundOneCross.QueueFade(fTime, 0f, 1f, 1f);
                            _pSprite_RoundOneCross.QueueStartAnimation(fTime);
                            fTime = fTime + 5000;
                            _pSprite_RoundOneCross.QueueFade(fTime, 1f, 0f, 1f);
                        }
                    }
                    else
                    {
                        if (bInstaSpinsEnabled == false)
                        {
                            // The font is grayed only in normal mode, but the layers below are
                            // hidden in both modes.
                            _pSprites_RoundTally[(int)OohAahDraculaEnums.ROUNDS.THREE][1].SetFont(_pAssetMap_OAD._pFont_PrizeGrays);
                        }

                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(30, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(31, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(32, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(33, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(34, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(35, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(36, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(39, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(40, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(37, true);
                        _pSprite_FreeSpinRounds[(int)OohAahDraculaEnums.ROUNDS.THREE].GetAEComp().SetLayerDisabled(38, true);
   
                        if (bInstaSpinsEnabled == false)
                        {   
                            // The second cross sits on the next-round frame of the first stage,
                            // which is the round being rejected now.
                            _pSprite_RoundTwoCross.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint((int)OohAahDraculaEnums.GAMECOORD.FS_TWO_NEXT_FRAME));
                            
                            //Show red cross for the second round
                            _pSprite_RoundTwoCross.QueueFade(fTime, 0f, 1f, 1f);
                            _pSprite_RoundTwoCross.QueueStartAnimation(fTime);
                            fTime = fTime + 5000;
                            // Both crosses fade out together, because state 1 of this stage showed
                            // the first cross again.
                            _pSprite_RoundOneCross.QueueFade(fTime, 1f, 0f, 1f);
                            _pSprite_RoundTwoCross.QueueFade(fTime, 1f, 0f, 1f);
                        }
                    }

                    //After the red cross, play the intro voice
                    if (bInstaSpinsEnabled == false)
                    {
                        // The intro sample is picked by the finished round count, 1 or 2 here, and
                        // queued at the possibly advanced fTime.
                        _pSprite_Background.QueuePlaySound(fTime, _pAssetMap_OAD._pSamples_FSIntro[iCurrentRoundEnded]);
                    }
                }

                //fade the background and the hide the animation
                if (bInstaSpinsEnabled == false)
                {
                    // These fades start at fTime, which is 5000 ms later after a reject and the
                    // current time after a keep.
                    _pSprite_Background.QueueFade(fTime, 1f, 0f, 1f);
                    _pSprite_FreeSpinRounds[iRoundsAwarded].QueueFade(fTime, 1f, 0f, 1f);
                }
                else
                {
                    // With insta spins, the background and composition are hidden at once instead
                    // of faded.
                    _pSprite_Background.SetFadeLevel(0f);
                    _pSprite_FreeSpinRounds[iRoundsAwarded].SetFadeLevel(0f);
                }

                // The buttons are disabled so no further click reaches this handler until the next
                // state 1.
                _pPalette_Buttons.SetVisible(false);
                _pPalette_Buttons.SetActive(false);                

                _pSprite_PreviousRoundFrame.SetFadeLevel(0f);
                _pSprite_NextRoundFrame.SetFadeLevel(0f);

                // Clearing the flag makes the next stage start its glow cycle with the
                // previous-round and collect pair.
                bHighlightingLastRound = false;

                // Drops the pending 2000 ms state-3 delay, so the only timer action left is the
                // hide delay below.
                _pSprite_Timer.ClearActionsQueue();
                _pSprite_NextRoundGlow.ClearActionsQueue();
                _pSprite_NextRoundGlow.SetFadeLevel(0f);
                _pSprite_PreviousRoundGlow.ClearActionsQueue();
                _pSprite_PreviousRoundGlow.SetFadeLevel(0f);
                _pSprite_CollectGlow.SetFadeLevel(0f);
                _pSprite_RejectGlow.SetFadeLevel(0f);

                if (bInstaSpinsEnabled == false)
                {
                    // GetBonusCompleted waits for this delay: 500 ms for keep or 1850 ms for
                    // reject, queued at the time that may have been moved 5000 ms ahead. With
                    // insta spins nothing is queued, so completion can be reported at once.
                    _pSprite_Timer.QueueDummyAction(fTime, fTimeToHide);
                }

                // Moving to state 4 here also stops state 3 from firing again, so the insta path
                // handles exactly one choice per stage.
                iBonusState = 4;            
            }
        }
        #endregion
        #region FreeSpins
        //This function is called whe the bonus picker is triggering, need to preview the wild symbols to be staked or rejected
        public void SetReelsToCurrentWildState()
        {
            // Walks a grid of 5 columns by 4 rows. For each cell whose symbol image index is 13 or
            // above, it calls the reel set's Update. The set is therefore updated once per such
            // cell, and not at all when no cell qualifies.
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 4; row++)
                {                
                    int iImageIndex = _pFreeSpinSet.GetSymbolImageIndex(col,row);

                    if(iImageIndex >= 13)//It's a wild symbols                  
                    {
                        _pFreeSpinSet.Update();
                    }
                }
            }
        }

        public bool GetWasFreeSpinsStaked()
        {
            // Returns true only after a reject, and also before any choice, since the field starts
            // false. A keep or a final round with nothing to stake makes it false.
            return !bPrizeWasChosen;
        }

        public int GetFreeSpinsGiven()
        {
            // Gives 10 while the finished count equals the FIRST stake round, and 5 for any other
            // count, including zero right after ResetFreeSpinValues.
            if(iCurrentRoundEnded == (int)OohAahDraculaEnums.FREE_SPIN_STAKE_ROUND.FIRST)
            {
                return 10;
            }
            else
            {
                 return 5;
            }
        }
        #endregion

        public void SetCapper(ValueCapper vCap)
        {
            // Must be set before a reject is handled, since HandleButtonSelected reads it without
            // a check.
            _vCap = vCap;
        }

        public void AddSwapSymbols(System.Action SetSymbolsOnReels) 
        {
            // Replaces any earlier callback. Only the latest one is invoked when the player
            // rejects.
            swapSymbols = SetSymbolsOnReels;
        }
    }
}
