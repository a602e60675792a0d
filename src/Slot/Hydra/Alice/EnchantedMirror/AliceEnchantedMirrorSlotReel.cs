/*
 * Adds a mirror overlay to a reel. Wherever the underlying strip shows one of three mirror
 * symbols, a second symbol can sit in pSymbolsInMirror, and GetReelSymbol returns it instead, so
 * counts and anything else reading GetReelSymbol see the overlay. Cascade fills empty mirror rows
 * from the bottom up, either pulling down the nearest overlay above or taking a new symbol that
 * the math model picks from the master list, and CreateCascadeSprite animates each drop.
 * RenderSymbols advances those sprites, reveals each symbol when its sprite finishes and plays the
 * drop sample. VanishWinningSymbols and CascadeOff queue vanish sprites and clear overlay rows.
 * The master list, math model, set ID, effects and drop-sample delegate must all be set before
 * cascading or rendering.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    public class AliceEnchantedMirrorSlotReel : HydraSlotReel
    {
        // Used to define the sample that is going to be used if a new symbol comes out of the mirror
        public delegate PhantomSample GetNextReelDropSample();

        /// <summary>
        /// Passed to the math model together with this reel's ID when choosing a new cascade
        /// symbol; it stays -1 until SetReelSetID is called.
        /// </summary>
        protected int iSetID = -1;

        /// <summary>
        /// Vanish and cascade-off sprites still animating. RenderSymbols removes each one once its
        /// actions complete, and IsDoneVanishing is true only when none remain.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_VanishSprites = new PhantomArrayList<PhantomSprite>();

        protected HydraSymbol[]   pMasterSymbolArray;
        /// <summary>
        /// Overlay symbol per row; null means the mirror at that row is empty.
        /// </summary>
        protected HydraSymbol[]   pSymbolsInMirror;
        /// <summary>
        /// Drop sprite per target row while its cascade animation runs. RenderSymbols throws if a
        /// finished sprite has no overlay symbol at the same row.
        /// </summary>
        protected PhantomSprite[] pSprites_SymbolsInMirror;

        protected AliceEnchantedMirrorMathModel mathModel;

        /// <summary>
        /// Start row for the next newly drawn symbol's sprite. It drops by one for each new symbol,
        /// so they line up beyond row 0 and can go negative.
        /// </summary>
        protected int iRowAboveMirror = -1;
        /// <summary>
        /// Speed passed to QueueMoveAtSpeed for every drop.
        /// </summary>
        protected float fScreenPercentPerSecond = 1.0f;

        /// <summary>
        /// Clip area for drop and vanish sprites, recomputed on each Cascade to cover the mirror
        /// rows.
        /// </summary>
        protected PhantomRect prClipRectForCascadeSprites = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

        // Used to figure out what sample is playing when the new mirror comes out
        GetNextReelDropSample delegateGetNextReelDrop;

        // VFX
        protected AnimatingTileMap pAnim_Vanish;

        //Sound
        protected PhantomSample pSample_Vanish;
        protected PhantomSample pSample_Appear;

        public AliceEnchantedMirrorSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn) : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
        {
            //Extra +2 is for the rows above and below
            this.pSymbolsInMirror = new HydraSymbol[visibleRowCount + 2];
            this.pSprites_SymbolsInMirror = new PhantomSprite[visibleRowCount + 2];
            // Starts with every overlay row empty.
            this.Reset(false);
        }

        public void SetReelSetID(int id) { this.iSetID = id; }
        public void SetMasterListOfCascadingSymbols(HydraSymbol[] pListIn) { pMasterSymbolArray = pListIn; }
        public void SetMathModel(AliceEnchantedMirrorMathModel mathModelIn) { mathModel = mathModelIn; }
        public void SetEffects(AnimatingTileMap pAnimVanishIn, PhantomSample pSampleVanishIn, PhantomSample pSampleAppearIn)
        {
            pAnim_Vanish = pAnimVanishIn;
            pSample_Vanish = pSampleVanishIn;
            pSample_Appear = pSampleAppearIn;
        }

        public void SetGetNextReelDropSampleDelegate(GetNextReelDropSample function)
        {
            delegateGetNextReelDrop = function;
        }

        #region SymbolData
        public override HydraSymbol GetReelSymbol(int pos)
        {
            // An overlay symbol takes precedence over the strip symbol at that row.
            if (!MirrorIsEmpty(pos))
            {
                return pSymbolsInMirror[pos];
            }

            return base.GetReelSymbol(pos);
        }

        public void Reset(bool bDoingFreeSpins)
        {
            // During free spins the overlays leave with an animation through CascadeOff. Otherwise
            // every entry, extra rows included, is cleared at once with no animation.
            if (bDoingFreeSpins)
            {
                CascadeOff();
            }
            else
            {
                //need to reset all mirrors
                for (int i = 0; i < pSymbolsInMirror.Length; i++)
                {
                    pSymbolsInMirror[i] = null;
                }
            }
        }

        protected void CascadeOff()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            // Each visible overlay becomes a sprite moving from its row toward row 4 and joins the
            // vanish list, so IsDoneVanishing waits for it; the row itself is cleared immediately.
            for (int iRow = 1; iRow < iVisibleRowCount + 1; iRow++)
            {
                if (pSymbolsInMirror[iRow] != null)
                {
                    pList_VanishSprites.Add(CreateCascadeSprite(fCurrentTime, iRow, 4, pSymbolsInMirror[iRow]));
                    pSymbolsInMirror[iRow] = null;
                }
            }
        }
        #endregion SymbolData

        #region Vanish
        public void VanishWinningSymbols(bool[] bWinningSymbol)
        {
            // bWinningSymbol uses the same row indexing. Only rows holding an overlay get a vanish
            // effect, so winning strip symbols outside mirrors are left alone.
            for (int iRow = 1; iRow < iVisibleRowCount + 1; iRow++)
            {
                if (bWinningSymbol[iRow] && pSymbolsInMirror[iRow] != null)
                {
                    CreateVanishSprite(iRow);
                    pSymbolsInMirror[iRow] = null;
                }
            }
        }

        protected void CreateVanishSprite(int iRow)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            PhantomSprite pSprite_Vanish = new PhantomSprite();
            pSprite_Vanish.CreateFromAnimatingTileMap(pAnim_Vanish);
            // Placed at the row's middle; under insta spins no animation or sound is queued.
            pSprite_Vanish.SetMidPosition(GetSymbolMidPosition(iRow));

            if (!bInstaSpinsEnabled)
            {
                pSprite_Vanish.QueueStartAnimation(fCurrentTime);
                pSprite_Vanish.QueuePlaySound(fCurrentTime, pSample_Vanish);
            }

            pList_VanishSprites.Add(pSprite_Vanish);
        }
        #endregion Vanish

        #region Cascade
        public void Cascade(bool bDoingFreeSpins, bool bFirstCascadeOfSpin)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // The appear sample plays only on the first cascade of a base-game spin.
            if (!bDoingFreeSpins && bFirstCascadeOfSpin)
            {
                pSample_Appear.Play();
            }

            // Computed once from the strip before any row is filled, then decremented per new
            // symbol in GetNextCascadeSymbol.
            iRowAboveMirror = GetRowAboveMirror();
            prClipRectForCascadeSprites = GetMirrorClipRect();

            //start at the bottom and work our way up in the frame and at the set base game midpoints
            for (int iRow = iVisibleRowCount; iRow > 0; iRow--)
            {
                // Bottom-up order lets a lower empty mirror claim the nearest overlay above it
                // first. For example, with mirrors on rows 2 and 3, row 3 empty and row 2 filled,
                // row 3 takes row 2's symbol, and row 2, now empty, then gets a new one.
                if (BaseSymbolIsMirror(iRow) && MirrorIsEmpty(iRow))
                {
                    pSymbolsInMirror[iRow] = GetNextCascadeSymbol(fCurrentTime, iRow, bDoingFreeSpins, bFirstCascadeOfSpin);
                    // The overlay is positioned at its row's middle straight away; the drop sprite
                    // only animates its arrival.
                    pSymbolsInMirror[iRow].SetMidPosition(GetSymbolMidPosition(iRow));

                    //offset each cascade animation by 100ms
                    fCurrentTime += 100.0f;
                }
            }
        }

        protected HydraSymbol GetNextCascadeSymbol(float fTimeIn, int iTargetRow, bool bDoingFreeSpins, bool bFirstCascadeOfSpin)
        {
            //if anything is already in the mirror, move it down a row
            int iRow;
            // Scans upward from the row just above the target. The first occupied row is cloned,
            // cleared and returned, so the symbol moves down instead of being duplicated.
            for (iRow = iTargetRow - 1; iRow > 0; iRow--)
            {
                if (pSymbolsInMirror[iRow] != null)
                {
                    HydraSymbol pSymbolReturn = pSymbolsInMirror[iRow].Clone(false);
                    pSymbolsInMirror[iRow] = null;

                    //setup the cascade sprite
                    if (bDoingFreeSpins || !bFirstCascadeOfSpin)
                    {
                        // No drop sprite is made on the first cascade of a base-game spin, so
                        // those symbols appear in place; under insta spins none is made either.
                        if (!bInstaSpinsEnabled)
                        {
                            pSprites_SymbolsInMirror[iTargetRow] = CreateCascadeSprite(fTimeIn, iRow, iTargetRow, pSymbolReturn);
                        }
                    }


                    return pSymbolReturn;
                }
            }

            //if there's no symbol in the mirror, we'll need to pull a symbol from the top of the logical screen.
            HydraSymbol pSymbolInReel = pMasterSymbolArray[mathModel.GetNextCascadeSymbolIndex(iSetID, iSlotReelID)].Clone(false);

            //setup the cascade sprite
            if (bDoingFreeSpins || !bFirstCascadeOfSpin)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprites_SymbolsInMirror[iTargetRow] = CreateCascadeSprite(fTimeIn, iRowAboveMirror, iTargetRow, pSymbolInReel);
                }
                // Only animated cascades move the start row up, so the next new symbol starts one
                // row further out than this one.
                iRowAboveMirror--;
            }

            return pSymbolInReel;
        }

        protected PhantomSprite CreateCascadeSprite(float fTimeIn, int iStartRow, int iTargetRow, HydraSymbol pCascadingSymbol)
        {
            float fCurrentTime = fTimeIn;

            PhantomSprite pSprite = new PhantomSprite();

            // A negative start row lies beyond row 0. With a symbol height of 100 and a start row
            // of -2, the sprite starts 200 units in negative y from row 0's middle, at the same x.
            PhantomPoint pptStart;
            PhantomPoint pptTarget = GetSymbolMidPosition(iTargetRow);

            // The real symbol stays hidden while its sprite moves; RenderSymbols makes it visible
            // when the sprite finishes.
            pCascadingSymbol.SetVisibility(false);
            pSprite.CreateFromAnimatingTileMap(pCascadingSymbol.GetAnimatingTileMap());
            if (iStartRow >= 0)
            {
                pptStart = GetSymbolMidPosition(iStartRow);
            }
            else
            {
                pptStart = new PhantomPoint(GetSymbolMidPosition(0).x, GetSymbolMidPosition(0).y + iStartRow * pCascadingSymbol.GetSymbolHeight());
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite.SetMidPosition(pptStart);
                pSprite.QueueMoveAtSpeed(fCurrentTime, pptStart, pptTarget, fScreenPercentPerSecond);
                pSprite.QueueStopAnimation(fCurrentTime);
            }
            else
            {
                // Under insta spins the sprite is placed at the target with only a stop action and
                // no movement queued.
                pSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                pSprite.SetMidPosition(pptTarget);
            }

            return pSprite;
        }

        public override void RenderSymbols(bool bSecondLayer)
        {
            base.RenderSymbols(bSecondLayer);

            // Only visible rows 1 to iVisibleRowCount are handled, after the base reel has drawn,
            // so overlays sit on top of it.
            for (int iRow = 1; iRow <= iVisibleRowCount; iRow++)
            {
                //render all the mirrors
                if (pSprites_SymbolsInMirror[iRow] != null)
                {
                    pSprites_SymbolsInMirror[iRow].Update();
                    if (pSprites_SymbolsInMirror[iRow].ActionsComplete())
                    {
                        if (pSymbolsInMirror[iRow] != null)
                        {
                            // When a drop finishes, the real symbol is revealed and the sprite
                            // released, which lets IsDoneCascading turn true, and the delegate
                            // supplies the drop sample.
                            pSymbolsInMirror[iRow].SetVisibility(true);
                            pSprites_SymbolsInMirror[iRow] = null;

                            //Play the drop noise.
                            if (!bInstaSpinsEnabled)
                            {
                                delegateGetNextReelDrop().Play();
                            }
                        }
                        else
                        {
                            throw new SGException("This should never happen.  You should never have an overlay sprite without a symbol beneath it.");
                        }
                    }
                    else
                    {
                        //Set the clip
                        DrawUtils.SetClipRect(prClipRectForCascadeSprites);

                        // Clipping to the mirror area keeps sprites that start outside the mirror
                        // hidden until they enter it.
                        pSprites_SymbolsInMirror[iRow].Draw();

                        //Remove the clip so other things can render
                        DrawUtils.UnSetClipRect();
                    }
                }

                if (pSymbolsInMirror[iRow] != null)
                {
                    pSymbolsInMirror[iRow].Draw(null);
                }
            }

            //render all the vanish overlay sprites
            for (int i = 0; i < pList_VanishSprites.Size(); i++)
            {
                pList_VanishSprites.At(i).Update();
                if (pList_VanishSprites.At(i).ActionsComplete())
                {
                    // Decrementing the index keeps the loop on the element that shifted into this
                    // slot.
                    pList_VanishSprites.RemoveAt(i);
                    i--;
                }
                else
                {
                    //Set the clip
                    DrawUtils.SetClipRect(prClipRectForCascadeSprites);

                    pList_VanishSprites.At(i).Draw();

                    //Remove the clip so other things can render
                    DrawUtils.UnSetClipRect();
                }
            }
        }

        public bool IsDoneCascading()
        {
            // Checks every entry, the extra rows included.
            for (int i = 0; i < pSprites_SymbolsInMirror.Length; i++)
            {
                if (pSprites_SymbolsInMirror[i] != null)
                    return false;
            }

            return true;
        }
        #endregion Cascade

        #region Helpers

        public bool IsDoneVanishing()
        {
            return pList_VanishSprites.Size() == 0;
        }

        protected bool MirrorIsEmpty(int iRow)
        {
            return pSymbolsInMirror[iRow] == null;
        }

        //use this when you don't want to take override Reel Sets or Reels, like when booting to a random bonus
        public bool BaseSymbolIsMirror(int iRow)
        {
            // base.GetReelSymbol skips the overlay, so the answer reflects the strip symbol even
            // when a mirror is filled.
            int i = base.GetReelSymbol(iRow).GetIndex();
            return  i == (int)EBaseReelSymbol.GOOD_MIRROR || i == (int)EBaseReelSymbol.BAD_MIRROR || i == (int)EBaseReelSymbol.SCATTER0_MIRROR;
        }

        protected int GetRowAboveMirror()
        {
            // Checks rows 2 then 1 for a non-mirror row with a mirror directly below it; for
            // example, a plain row 1 above mirrors on rows 2–3 gives 1. Returns 0 when neither row
            // matches, as when row 1 is itself a mirror.
            for (int i = 2; i > 0; i--)
            {
                if (!BaseSymbolIsMirror(i) && BaseSymbolIsMirror(i + 1))
                {
                    return i;
                }
            }

            return 0;
        }

        protected PhantomRect GetMirrorClipRect()
        {
            //get the midpoints for the 2 end rows with mirrors in them
            int iTopRow = GetRowAboveMirror() + 1;
            // Every symbol is taken to have pListSymbols[0]'s size. The top edge is the upper edge
            // of the row after GetRowAboveMirror.
            PhantomPoint pptFirstMirrorSymbolMidPoint = new PhantomPoint(
                GetSymbolMidPosition(iTopRow).x - (pListSymbols[0].GetSymbolWidth() / 2),
                GetSymbolMidPosition(iTopRow).y - (pListSymbols[0].GetSymbolHeight() / 2));

            // The bottom row is the first non-mirror row below the top row among rows up to 3,
            // else row 3. Mirrors on rows 2 and 3 give top 2 and bottom 3, so the rectangle runs
            // from row 2's upper-left corner to row 3's lower-right corner.
            int iBottomRow = 3; //default to this
            for (int i = iTopRow + 1; i < 4; i++)
            {
                if (!BaseSymbolIsMirror(i))
                {
                    iBottomRow = i;
                    break;
                }
            }

            PhantomPoint pptLastMirrorSymbolMidPoint = new PhantomPoint(
                GetSymbolMidPosition(iBottomRow).x + (pListSymbols[0].GetSymbolWidth() / 2),
                GetSymbolMidPosition(iBottomRow).y + (pListSymbols[0].GetSymbolHeight() / 2));

            //construct the center rectangle between those points
            return new PhantomRect(pptFirstMirrorSymbolMidPoint.x,
                                   pptFirstMirrorSymbolMidPoint.y,
                                   pptLastMirrorSymbolMidPoint.x - pptFirstMirrorSymbolMidPoint.x,
                                   pptLastMirrorSymbolMidPoint.y - pptFirstMirrorSymbolMidPoint.y);
        }

        #endregion Helpers

        /////////////////////////////////////////////////////////////////////////// OVERRIDES
        public override int GetSymbolCountOnReel(int symbolType, bool onePerReel)
        {
            // Reads visible rows through the overridden GetReelSymbol, so overlay symbols are
            // counted in place of the mirrors beneath them; onePerReel caps the result at 1.
            int count = 0;

            for (int i = 1; i <= iVisibleRowCount; i++)
            {
                if (GetReelSymbol(i).GetIndex() == symbolType)
                {

                    count++;

                    if (onePerReel)
                        break;
                }
            }

            return count;
        }
    }
}
