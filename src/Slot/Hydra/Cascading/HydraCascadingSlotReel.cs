/*
 * Implements a slot reel whose winning symbols vanish and are replaced by symbols falling from
 * above, along with the symbol type that draws and animates that fall. A caller marks symbols with
 * SetShouldVanish, plays VanishWinningSymbols, then calls CascadeReel. CascadeReel shifts
 * surviving symbols down into vanished rows. It fills the rows left empty from the main reel strip
 * on the first cascade and from a queued secondary list on later ones. The secondary list is
 * topped up to nSecondStripLength from a weight table, a secondary strip or the main strip, in
 * that priority. Update moves the reel from CASCADING to STOPPED once every cascade sprite has
 * finished its queued actions.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
    public class HydraCascadingSlotReel : HydraSlotReel
    {
        /// <summary>
        /// Target size of the secondary symbol list; GenerateMissingSecondarySymbols tops it up to
        /// this count and adds nothing when it already holds as many or more.
        /// </summary>
        protected int nSecondStripLength = 10;

        //FOR RENDERING
        protected AnimatingTileMap[] pAnim_SymbolDisappearAnims;

        //SOUND
        protected PhantomSample pSample_ReelDrop;
        protected PhantomSample[] pSample_ReelDrops;
        protected PhantomSprite pSprite_ReelDropPlayer;
        /// <summary>
        /// Milliseconds per reel id, so with 50 reel 0 plays its drop sound at startTime and reel 2
        /// at startTime + 100.
        /// </summary>
        protected float fSpacerBetweenReelDrops = 50.0f;     // Spacer between playing repeating reel drop effects

        //STRIP GENERATION
        protected PhantomWeightTable pwtAdditionalSymbolGenerator;      //USE THIS TO GENERATE SYMBOLS WITH A WEIGHT TABLE
        /// <summary>
        /// The front of the list is the next symbol to drop in; GetNextSymbolForCascade pops from
        /// the front and generation appends at the back.
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pList_SecondarySymbols;//CASCADE SYMBOLS FROM HERE FIRST
        protected int[] iSecondaryReelStrip;    //STORES THE SECONDARY REEL STRIP - OPTIONAL
                                                //IF NEITHER IS SUPPLIED: GENERATE THE REEL BASED ON THE MAIN REEL STRIP

        protected int iMainReelPosition;        //THE REEL POSITION AFTER THE LAST SPIN
        /// <summary>
        /// Steps backwards one strip index per generated symbol, so main-strip fallback symbols
        /// come from the part of the strip before the stop.
        /// </summary>
        protected int iReelStopTracker;         //USE THIS TO KEEP TRACK OF THE REEL POSITION AS CAS SYMBOLS ARE GENERATED
        protected int iSecondaryReelPosition;   //USE THIS TO KEEP TRACK OF WHERE YOU ARE IN THE SECONDARY STRIP IF AVAILABLE
        /// <summary>
        /// Set by CHEAT_AddSymbolToSecondaryStrip so the next first cascade keeps the forced list
        /// instead of clearing and regenerating it.
        /// </summary>
        protected bool bAddedCheatSymbols;
        protected bool bClearGeneratedSymbolListOnSpin;
        protected SymbolDropFunc onSymbolDropStarted;
        /// <summary>
        /// Largest drop distance, in rows, from the last CascadeReel call; read through
        /// GetMissingSymbolCount.
        /// </summary>
        protected int nSymbolsToReplace;


        /// <summary>
        /// Starts with an empty secondary list, which SpinReel, GenerateMissingSymbols or the first
        /// cascade fills.
        /// </summary>
        public HydraCascadingSlotReel(int id,
                                        HydraSymbol[] pListSymbolsIn,
                                        int[] reelProbs,
                                        int visibleRowCount,
                                        PhantomRect clipRectIn) : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
        {
            pList_SecondarySymbols = new PhantomArrayList<HydraSymbol>();
            pSprite_ReelDropPlayer = new PhantomSprite();
        }

        /// <summary>
        /// Rows run from 0 to iVisibleRowCount. Each row marked to vanish takes a copy of the
        /// nearest unmarked symbol above it, and that symbol is then marked so the row it left is
        /// filled in turn. Rows with nothing left above get a fresh symbol. bFirstCascade must be
        /// true on the first call after a spin, because that call records reelStopIdx and takes
        /// fresh symbols straight from the main strip.
        /// </summary>
        public void CascadeReel(float startTime, float cascadeDuration, int reelStopIdx, bool bFirstCascade)
        {
            int i;
            int nCounter = 0;

            nSymbolsToReplace = 0;

            if (bFirstCascade)
            {
                iMainReelPosition = reelStopIdx;
                iReelStopTracker = iMainReelPosition;
                iFinalReelStop = reelStopIdx;

                // Forced cheat symbols survive this one reset; the flag is cleared either way, so
                // later first cascades regenerate normally.
                if (bAddedCheatSymbols == false)
                {
                    pList_SecondarySymbols.Clear();
                    GenerateMissingSecondarySymbols();
                }
                bAddedCheatSymbols = false;
            }

            // Runs bottom up so a symbol moved down frees its old row before the scan reaches it.
            // nCounter staggers every scanned row by 75 ms: with iVisibleRowCount 3, rows 3, 2, 1
            // and 0 start 75, 150, 225 and 300 ms after startTime.
            for (i = iVisibleRowCount; i > -1; i--)
            {
                nCounter++;

                if (((HydraCascadingSymbol)slotSymbols[i]).GetShouldVanish() == true)
                {
                    HydraSymbol pNewSymbol = null;
                    PhantomPoint startPos = GetSymbolMidPosition(i);
                    PhantomPoint endPos = GetSymbolMidPosition(i);  //THIS IS OFTEN TARGET X COORDINATE - THE Y IS SOUGHT LATER IN THIS ROUTINE TO REFLECT WHERE THE MATCH FOUND

                    bool bColumnFound = false;
                    int iColumnIndex = 0;

                    int j;
                    // Stops at the first unmarked symbol above row i, so each survivor falls only
                    // as far as the nearest gap below it.
                    for (j = i; !bColumnFound && j > -1; j--)
                    {
                        if (((HydraCascadingSymbol)slotSymbols[j]).GetShouldVanish() == false)
                        {
                            bColumnFound = true;
                            iColumnIndex = j;

                            ((HydraCascadingSymbol)slotSymbols[j]).SetShouldVanish(true);      // Queue up another vanish for this symbol
                            ((HydraCascadingSymbol)slotSymbols[i]).SetShouldVanish(false);     // Stop current symbol from vanishing (in case it marked itself as needing to vanish in Symbol Selection)

                            // Keeps the largest fall distance; row 3 filled from row 1 counts as
                            // 2.
                            nSymbolsToReplace = (nSymbolsToReplace < (i - j)) ? (i - j) : nSymbolsToReplace;
                        }
                    }

                    if (bColumnFound)
                    {
                        // The found symbol is the template, and its current position becomes the
                        // start of the fall.
                        pNewSymbol = slotSymbols[iColumnIndex];
                        endPos = slotSymbols[iColumnIndex].GetMidPosition();
                    }
                    else
                    {   //NO COLUMNS TO REPLACE, LET'S MAKE A NEW SYMBOL
                        if (bFirstCascade)
                        {
                            // Adding iMaxReelStop keeps the index in range; with position 18, row
                            // 3 and 20 stops, (18 + 3 + 20) % 20 gives 1.
                            int iSymbolIndex = (iMainReelPosition + i + iMaxReelStop) % iMaxReelStop;
                            pNewSymbol = pListSymbols[iReelStrip[iSymbolIndex]];
                        }
                        else
                        {
                            // Later cascades take the front of the secondary list, then refill it
                            // at once so the list stays at its target size.
                            pNewSymbol = GetNextSymbolForCascade();
                            GenerateMissingSecondarySymbols();
                        }

                        // Moves the start point back by the whole column height in y, so the fresh
                        // symbol begins outside the visible rows.
                        endPos.y -= iVisibleRowCount * pNewSymbol.GetSymbolHeight();  //JUMP IT OFF SCREEN

                        // A fresh symbol counts as falling i rows. With rows 2 and 3 marked, row 3
                        // takes row 1 (2), row 2 takes row 0 (2), and rows 1 and 0 get fresh
                        // symbols (1 and 0), so the result is 2.
                        nSymbolsToReplace = (nSymbolsToReplace < i) ? i : nSymbolsToReplace;
                    }

                    // Row i now holds its own copy; the source row keeps its object until the scan
                    // reaches and replaces it.
                    slotSymbols[i] = pNewSymbol.Clone(false) as HydraCascadingSymbol;//CLEVER CLONING THIS IS CUTTING OUT THE ANIMATIONS

                    // The first point passed is the source position and the second is row i's
                    // slot, so the sprite travels down into row i.
                    if (bInstaSpinsEnabled == false)
                    {
                        ((HydraCascadingSymbol)slotSymbols[i]).QueueMove(startTime + nCounter * 75.0f, endPos, startPos, 400f);

                        if (onSymbolDropStarted != null)
                        {
                            // Listeners receive 400 as the duration here, while insta spins place
                            // the symbol at once and report 0.
                            onSymbolDropStarted(startTime + nCounter * 75.0f, 400f, iSlotReelID, i);
                        }
                    }
                    else
                    {
                        ((HydraCascadingSymbol)slotSymbols[i]).SetSpritesMidPosition(startPos);
                        if (onSymbolDropStarted != null)
                        {
                            onSymbolDropStarted(startTime, 0f, iSlotReelID, i);
                        }
                    }
                }
            }

            // Plays one drop sound per cascade call; clearing the queue first discards any sound
            // still pending from an earlier call.
            PhantomSample pSound = GetReelDropSample();

            if (pSound != null)
            {
                pSprite_ReelDropPlayer.ClearActionsQueue();
                pSprite_ReelDropPlayer.QueuePlaySound(startTime + fSpacerBetweenReelDrops * iSlotReelID, pSound);
            }

            // Update switches the reel back to STOPPED once every cascade sprite reports its
            // actions complete.
            iState = ReelStates.CASCADING;
        }

        public void SetOnSymbolDropStartedHandler(SymbolDropFunc func)
        {
            onSymbolDropStarted = func;
        }

        /// <summary>
        /// Uses the weight table first, then the secondary strip, and otherwise walks the main
        /// strip backwards from iReelStopTracker.
        /// </summary>
        protected void GenerateMissingSecondarySymbols()
        {
            int i, j;
            HydraSymbol pNewSymbol;
            // Negative when the list already holds more than the target, in which case none of the
            // loops run.
            int nNeededSymbols = nSecondStripLength - pList_SecondarySymbols.Size();

            if (pwtAdditionalSymbolGenerator != null)
            {
                /*While we need symbols, generate additional symbols based on our weight table*/

                for (i = 0; i < nNeededSymbols; i++)
                {
                    pList_SecondarySymbols.Add(pListSymbols[pwtAdditionalSymbolGenerator.GetRandomID()]);
                }
            }
            else if (iSecondaryReelStrip != null)
            {
                for (i = 0; i < nNeededSymbols; i++)
                {
                    // Reads the secondary strip backwards and wraps from 0 to the last index; with
                    // length 5 and position 0 it reads index 0, then index 4.
                    pList_SecondarySymbols.Add(pListSymbols[iSecondaryReelStrip[iSecondaryReelPosition % iSecondaryReelStrip.Length]]);
                    iSecondaryReelPosition--;
                    if (iSecondaryReelPosition < 0)
                    {
                        iSecondaryReelPosition = (iSecondaryReelStrip.Length - 1);
                    }
                }
            }
            else
            {
                for (i = 0; i < nNeededSymbols; i++)
                {
                    iReelStopTracker -= 1;
                    // Adding iMaxReelStop wraps one step below zero: a tracker of -1 with 20 stops
                    // reads index 19.
                    j = (iReelStopTracker + iMaxReelStop) % iMaxReelStop;
                    pNewSymbol = pListSymbols[iReelStrip[j]];
                    pList_SecondarySymbols.Add(pNewSymbol);
                }
            }
        }

        public int GetMissingSymbolCount()
        {
            return nSymbolsToReplace;
        }

        /// <summary>
        /// Overwrites the first nNumberToAdd entries with the given type and appends wherever At
        /// finds no entry, so these symbols drop in first on later cascades.
        /// </summary>
        public void AddSymbolToSecondaryStrip(int iSymbolType, int nNumberToAdd)
        {
            for(int i=0;i<nNumberToAdd;i++)
            {
                if (pList_SecondarySymbols.At(i) != null)
                {
                    pList_SecondarySymbols.ReplaceAt(i, pListSymbols[iSymbolType]);
                }
                else
                {
                    pList_SecondarySymbols.Add(pListSymbols[iSymbolType]);
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when At finds no entry at iPosition.
        /// </summary>
        public bool ReplaceSymbolOnSecondaryStripAt(int iSymbolType, int iPosition)
        {
            if (pList_SecondarySymbols.At(iPosition) != null)
            {
                pList_SecondarySymbols.ReplaceAt(iPosition, pListSymbols[iSymbolType]);
                return true;
            }

            return false;
        }

        public void AppendSymbolToSecondaryStrip(int iSymbolType)
        {
           pList_SecondarySymbols.Add(pListSymbols[iSymbolType]);
        }

        /// <summary>
        /// Returns the symbol's index at that list position, or -1 when At finds no entry there.
        /// </summary>
        public int GetSymbolTypeAtLocationOnSecondaryStrip(int iLocation)
        {
            if(pList_SecondarySymbols.At(iLocation)!=null)
            {
                return pList_SecondarySymbols.At(iLocation).GetIndex();
            }

            return -1;
        }

        /// <summary>
        /// Forces the first nNumberToAdd drops to the given type and sets bAddedCheatSymbols, so
        /// the next first cascade keeps them.
        /// </summary>
        public void CHEAT_AddSymbolToSecondaryStrip(int iSymbolType, int nNumberToAdd)
        {
            int i;

            if (pList_SecondarySymbols.Size() < nNumberToAdd)
            {
                // Pads the list until it holds at least nNumberToAdd entries, so the indexed
                // writes below stay in range.
                for (i = pList_SecondarySymbols.Size()-1; i < nNumberToAdd; i++)
                {
                    pList_SecondarySymbols.Add(pListSymbols[iSymbolType]);
                }
            }

            for (i = 0; i < nNumberToAdd; i++)
            {
                pList_SecondarySymbols[i] = pListSymbols[iSymbolType];
            }

            bAddedCheatSymbols = true;
        }

        protected HydraSymbol GetNextSymbolForCascade()
        {
            return pList_SecondarySymbols.PopFront();
        }

        /// <summary>
        /// When set, this table takes priority over a secondary strip and the main strip in
        /// GenerateMissingSecondarySymbols.
        /// </summary>
        public void AttachCascadeSymbolWeightTable(PhantomWeightTable pWeightTable)
        {  //YOU ONLY NEED THIS WHEN WANTING TO CASCADE FROM A PWT
            pwtAdditionalSymbolGenerator = pWeightTable;
        }

        /// <summary>
        /// A null argument is ignored, so the previously attached sample stays. GetReelDropSample
        /// prefers this single sample over the array.
        /// </summary>
        public void AttachReelDropSample(PhantomSample pSample)
        {
            if (pSample != null)
            {
                pSample_ReelDrop = pSample;
            }
        }

        /// <summary>
        /// A null argument is ignored; the array is used only when no single sample is attached.
        /// </summary>
        public void AttachReelDropSamples(PhantomSample[] pSamples)
        {
            if (pSamples != null)
            {
                pSample_ReelDrops = pSamples;
            }
        }

        public override void Update()
        {
            base.Update();

            // The drop-sound sprite is advanced only when some sample is attached.
            if (pSample_ReelDrop != null || pSample_ReelDrops != null)
            {
                pSprite_ReelDropPlayer.Update();
            }

            // CascadeSpritesAreFinished also advances each sprite, so this check steps the fall
            // animations every frame.
            if (CascadeSpritesAreFinished() && iState == ReelStates.CASCADING)
            {
                fCurrentYOffset = 0;
                iState = ReelStates.STOPPED;
            }
        }

        /// <summary>
        /// Only visible rows 1 to iVisibleRowCount are checked, and all marked rows start at fTime.
        /// Returns the duration of the last marked row scanned, or 0 when none is marked.
        /// </summary>
        public float VanishWinningSymbols(float fTime) //RETURNS TOTAL TIME FOR VANISH
        {
            float vanishTime = 0.0f;

            for (int j = 1; j < iVisibleRowCount + 1; j++)
            {
                if (((HydraCascadingSymbol)slotSymbols[j]).GetShouldVanish() == true)
                {
                    vanishTime = ((HydraCascadingSymbol)slotSymbols[j]).StartVanishing(fTime);
                }
            }

            return vanishTime;
        }

        public float VanishSymbol(float fTime, int row)
        {
            float vanishTime = 0.0f;

            vanishTime = ((HydraCascadingSymbol)slotSymbols[row]).StartVanishing(fTime);

            return vanishTime;
        }

        /// <summary>
        /// Covers every slot, including row 0 above the visible rows.
        /// </summary>
        public void SetReelCascadable(bool bCascadable)
        {
            for (int i = 0; i < slotSymbols.Length; i++)
            {
                ((HydraCascadingSymbol)slotSymbols[i]).SetShouldVanish(bCascadable);
            }
        }

        /// <summary>
        /// Stops at the first symbol still busy; symbols that are not cascading symbols are skipped
        /// and count as finished.
        /// </summary>
        protected bool CascadeSpritesAreFinished()
        {
            int i;
            bool bAllFinished = true;

            for (i = 0; bAllFinished == true && i < slotSymbols.Length; i++)
            {
                if (slotSymbols[i] is HydraCascadingSymbol)
                {
                    if (((HydraCascadingSymbol)slotSymbols[i]).ActionsComplete() == false)
                    {
                        bAllFinished = false;
                    }
                }
            }

            return bAllFinished;
        }

        /// <summary>
        /// Vanish overlays are drawn only in the second layer, over the symbols, and only for
        /// visible rows.
        /// </summary>
        public override void RenderSymbols(bool bSecondLayer)
        {
            base.RenderSymbols(bSecondLayer);

            if(bSecondLayer)
            {
                for (int j = 1; j < iVisibleRowCount + 1; j++)
                {
                    ((HydraCascadingSymbol)slotSymbols[j]).DrawVanishAnimation();
                }
            }
        }

        /// <summary>
        /// Puts each cascade sprite on its row after the base reel moves, because outside a spin
        /// the cascade sprite is what gets drawn.
        /// </summary>
        public override void SetReelPosition(int idx)
        {
            base.SetReelPosition(idx);

            for (int j = 0; j < iVisibleRowCount + 1; j++)
            {
                ((HydraCascadingSymbol)slotSymbols[j]).SetSpritesMidPosition(GetSymbolMidPosition(j));
            }
        }

        /// <summary>
        /// The single sample wins. Otherwise Random.Range with int arguments excludes the upper
        /// bound, so any array element can be picked.
        /// </summary>
        protected PhantomSample GetReelDropSample()
        {
            if (pSample_ReelDrop != null)
            {
                return pSample_ReelDrop;
            }

            if (pSample_ReelDrops != null)
            {
                return pSample_ReelDrops[UnityEngine.Random.Range(0, pSample_ReelDrops.Length)];
            }

            return null;
        }

        /// <summary>
        /// Restarts secondary generation at the new stop, so main-strip fallback symbols continue
        /// backwards from it.
        /// </summary>
        public override void SpinReel(float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
        {
            base.SpinReel(startTime, spinDuration, reelStopIdx, direction);
            iMainReelPosition = reelStopIdx;
            iReelStopTracker = iMainReelPosition;

            if (bClearGeneratedSymbolListOnSpin == true)
            {
                pList_SecondarySymbols.Clear();
            }

            GenerateMissingSecondarySymbols();
        }

        /// <summary>
        /// Performs the same reset as SpinReel, but from the reel's current position instead of a
        /// new stop.
        /// </summary>
        public virtual void GenerateMissingSymbols()
        {
            if (bClearGeneratedSymbolListOnSpin == true)
            {
                pList_SecondarySymbols.Clear();
            }
            iMainReelPosition = GetReelPosition();
            iReelStopTracker = iMainReelPosition;

            GenerateMissingSecondarySymbols();
        }

        public virtual void SetSpacerBetweenReelDrops(float fSpacer)
        {
            fSpacerBetweenReelDrops = fSpacer;
        }

        public virtual void SetClearGeneratedSymbolListOnSpin(bool bClear)
        {
            bClearGeneratedSymbolListOnSpin = bClear;
        }

        /// <summary>
        /// While spinning or cascading, the cheat display shows the target stop iFinalReelStop.
        /// </summary>
        public override void RenderCheatStops()
        {
            if( iState == ReelStates.SPINNING ||
                iState == ReelStates.CASCADING)
            {
                pSprite_CheatStop.SetText(iFinalReelStop.ToString());
                pSprite_CheatStop.Update();
                pSprite_CheatStop.Draw();

            }
            else
            {
                base.RenderCheatStops();
            }
        }

        public int GetNumSymbolsInSecondaryStrip()
        {
            return pList_SecondarySymbols.Size();
        }

        /// <summary>
        /// Receives the drop start time in ms, its duration in ms, the reel id and the row being
        /// filled.
        /// </summary>
        public delegate void SymbolDropFunc(float fTime, float fDuration, int iReelId, int iRowId);
    }

    /// <summary>
    /// Draws itself through its own cascade sprite when not spinning and through the base drawing
    /// while spinning. It also holds the settings that choose how StartVanishing animates it.
    /// </summary>
    public class HydraCascadingSymbol : HydraSymbol
    {
        protected PhantomSprite pSprite_CascadeSymbol;
        protected PhantomSprite pSprite_SoundController;

        //VANISH OVERLAY
        protected int iDisappearPlaybackStart;
        protected int iDisappearPlaybackEnd;
        protected int iDisappearStartFrame;
        /// <summary>
        /// -1 means the symbol sprite is not hidden partway through the overlay.
        /// </summary>
        protected int iFramesIntoDisappearAnimationSymbolVanishes = -1;
        protected float fVerticalOffsetForVanishOverlay;

        protected AnimatingTileMap pAnim_Disappear;
        protected PhantomSprite pSprite_DisappearAnimation;
        protected bool bSpinning;
        /// <summary>
        /// Starts true, so a new symbol counts as vanishing until SetShouldVanish clears it.
        /// </summary>
        protected bool bShouldVanish = true;

        public HydraCascadingSymbol(int index, AnimatingTileMap animation, float width, float height) : base(index, animation, width, height)
        {
            Init();
        }

        /// <summary>
        /// Gives this instance its own sprites at full opacity; runs from the constructor and again
        /// from CopyInto_Cheap on each copy.
        /// </summary>
        public void Init()
        {
            pSprite_CascadeSymbol = new PhantomSprite();
            pSprite_CascadeSymbol.CreateFromAnimatingTileMap(pAnimation);
            pSprite_CascadeSymbol.SetMidPosition(midPosition);
            pSprite_CascadeSymbol.SetFadeLevel(1.0f);

            pSprite_SoundController = new PhantomSprite();
        }

        /// <summary>
        /// Creates the overlay only when a tile map was set. It starts at fade 0 and stays hidden
        /// until StartVanishing fades it in. CopyInto_Cheap calls this for each copy.
        /// </summary>
        public void InitDisappearOverlay()
        {
            if (pAnim_Disappear != null)
            {
                pSprite_DisappearAnimation = new PhantomSprite();
                pSprite_DisappearAnimation.CreateFromAnimatingTileMap(pAnim_Disappear);
                pSprite_DisappearAnimation.SetMidPosition(midPosition);
                pSprite_DisappearAnimation.SetFadeLevel(0.0f);
            }
        }

        public void QueueMove(float fTime, PhantomPoint startPos, PhantomPoint endPos, float moveDuration)
        {
            // Moves at a fixed 1.2 units per ms, so travel time grows with distance: a 600-unit
            // drop takes 500 ms.
            pSprite_CascadeSymbol.QueueMoveAtSpeed(fTime, startPos, endPos, 1200.0f / 1000.0f /*aka. 1200 pixels per second*/);
        }

        /// <summary>
        /// Advances the sprite before checking, so each call moves queued actions forward.
        /// </summary>
        public bool ActionsComplete()
        {
            if (pSprite_CascadeSymbol != null)
            {
                pSprite_CascadeSymbol.Update();
                return pSprite_CascadeSymbol.ActionsComplete();
            }
            return true;
        }

        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            return new HydraCascadingSymbol(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight);
        }

        /// <summary>
        /// Init gives the copy its own sprites before the vanish settings are copied. The overlay
        /// is then rebuilt from the copied tile map, and the sprite is placed at the copy's mid
        /// position.
        /// </summary>
        protected override void CopyInto_Cheap(HydraSymbol pNewSymbol)
        {
            base.CopyInto_Cheap(pNewSymbol);
            HydraCascadingSymbol pCascadeSymbol = pNewSymbol as HydraCascadingSymbol;
            pCascadeSymbol.Init();

            pCascadeSymbol.pAnim_Disappear = pAnim_Disappear;
            pCascadeSymbol.InitDisappearOverlay();
            pCascadeSymbol.iFramesIntoDisappearAnimationSymbolVanishes = iFramesIntoDisappearAnimationSymbolVanishes;
            pCascadeSymbol.iDisappearPlaybackStart = iDisappearPlaybackStart;
            pCascadeSymbol.iDisappearPlaybackEnd = iDisappearPlaybackEnd;
            pCascadeSymbol.iDisappearStartFrame = iDisappearStartFrame;
            pCascadeSymbol.fVerticalOffsetForVanishOverlay = fVerticalOffsetForVanishOverlay;

            pCascadeSymbol.bSpinning = bSpinning;
            pCascadeSymbol.bShouldVanish = bShouldVanish;

            pCascadeSymbol.SetSpritesMidPosition(midPosition);
        }

        /// <summary>
        /// While spinning the base drawing is used; otherwise the cascade sprite and sound sprite
        /// are stepped and the cascade sprite is drawn.
        /// </summary>
        public override void Draw(RenderTransform trans)
        {
            if (bSpinning == true)
            {
                base.Draw(trans);
            }
            else
            {
                pSprite_CascadeSymbol.Update();
                pSprite_CascadeSymbol.Draw();

                pSprite_SoundController.Update();
            }
        }

        /// <summary>
        /// Follows the cascade sprite's current position, shifted by
        /// fVerticalOffsetForVanishOverlay, so the overlay tracks a falling symbol.
        /// </summary>
        public void DrawVanishAnimation()
        {
            if (pSprite_DisappearAnimation != null)
            {
                PhantomPoint tmpPoint;

                tmpPoint = pSprite_CascadeSymbol.GetMidPosition();
                pSprite_DisappearAnimation.SetMidPosition(tmpPoint.x, tmpPoint.y + fVerticalOffsetForVanishOverlay);

                pSprite_DisappearAnimation.Update();
                pSprite_DisappearAnimation.Draw();
            }
        }

        public void SetDisappearAnimationOverlay(AnimatingTileMap pAnim)
        {
            pAnim_Disappear = pAnim;
        }

        public void SetFrameForSymbolToVanishOn(int iFrame)
        {
            iFramesIntoDisappearAnimationSymbolVanishes = iFrame;
        }

        public void SetFramesForSymbolsVanishPlayback(int iStart, int iEnd)
        {
            iDisappearPlaybackStart = iStart;
            iDisappearPlaybackEnd = iEnd;
        }

        public void SetFrameToStartVanishAnimation(int iStart)
        {
            iDisappearStartFrame = iStart;
        }

        public void SetVerticalOffsetForVanishOverlay(float fOffset)
        {
            fVerticalOffsetForVanishOverlay = fOffset;
        }

        public void SetShouldVanish(bool shouldVanish)
        {
            bShouldVanish = shouldVanish;
        }

        public bool GetShouldVanish()
        {
            return bShouldVanish;
        }

        /// <summary>
        /// Picks one mode in order: overlay sprite, a playback range on the symbol's own animation,
        /// or a plain fade. Returns a length in ms that callers can wait on.
        /// </summary>
        public float StartVanishing(float fTime)
        {
            float fDuration = 0.0f;

            if(pSprite_DisappearAnimation != null)
            {
                int iAnimFrames = pSprite_DisappearAnimation.GetAnimatingTileMap().GetEndFrame() - pSprite_DisappearAnimation.GetAnimatingTileMap().GetStartFrame();

                if (iFramesIntoDisappearAnimationSymbolVanishes > -1)
                {
                    //LOGIC TO MAKE IT LOOK LIKE SYMBOL GETS RINGED OUT
                    const float fFps = 16.0f;
                    // Hides the symbol partway into the overlay: frame 4 at 16 fps hides it 250 ms
                    // after fTime. fDuration is still 0 at this point.
                    pSprite_CascadeSymbol.QueueFade(fTime + (1000.0f * iFramesIntoDisappearAnimationSymbolVanishes / fFps) + fDuration, 1.0f, 0.0f, 0.0f);
                    pSprite_CascadeSymbol.QueueStartAnimation(fTime + (1000.0f * iFramesIntoDisappearAnimationSymbolVanishes / fFps) + fDuration);
                }

                pSprite_DisappearAnimation.QueueFade(fTime + fDuration, 0.0f, 1.0f, 0.0f);
                pSprite_DisappearAnimation.QueueStartAnimation(fTime + fDuration);
                // 8 overlay frames give 500 ms, after which the overlay fades out from its current
                // level.
                fDuration += 1000.0f * iAnimFrames / 16.0f;
                pSprite_DisappearAnimation.QueueFade(fTime + fDuration, pSprite_DisappearAnimation.GetFadeLevel(), 0.0f, 0.0f);
            }
            else if (iDisappearPlaybackStart > 0 || iDisappearPlaybackEnd > 0)
            {   //CONTINUE TO PLAYBACK THE ANIM IN THIS OBJECT INSTEAD OF LAYERING ONE OVER IT

                const float fFPS = 16.0f;
                pSprite_CascadeSymbol.GetAnimatingTileMap().SetPlaybackInfo(iDisappearPlaybackStart, iDisappearPlaybackEnd, fFPS, false, 0.0f, 0, 0);
                pSprite_CascadeSymbol.QueueStartAnimation(fTime);
                // The duration covers playback from iDisappearPlaybackStart to
                // iDisappearStartFrame: 2 and 10 give 500 ms.
                fDuration += 1000.0f * (iDisappearStartFrame - iDisappearPlaybackStart) / fFPS;
            }
            else
            {
                // The fade lasts 1000 ms, but callers are told 2000.
                fDuration = 2000;   //VANISH OVER 2 Seconds
                pSprite_CascadeSymbol.QueueFade(fTime, 1.0f, 0.0f, 1000.0f);
            }

            return fDuration;
        }

        public void SetSpritesMidPosition(PhantomPoint pPoint)
        {
            pSprite_CascadeSymbol.SetMidPosition(pPoint);
        }

        /// <summary>
        /// Hides the cascade sprite while spinning so only the base drawing shows, and restores
        /// full opacity when the spin ends.
        /// </summary>
        public void SetSpin(bool bSpin)
        {
            bSpinning = bSpin;
            if (bSpinning == true)
            {
                pSprite_CascadeSymbol.SetFadeLevel(0.0f);
                pSprite_CascadeSymbol.Update();
            }
            else
            {
                pSprite_CascadeSymbol.SetFadeLevel(1.0f);
                pSprite_CascadeSymbol.Update();
            }
        }
    }
}
