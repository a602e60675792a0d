/*
 * A wild held on one reel cell for a count of spins, drawn as a main sprite with an optional
 * spins-left label and number. After construction, one of SetTexture, SetTilemap or
 * SetAnimatingTilemap has to create the main sprite. Activate, DeActivate, Hide, Show, Update,
 * Draw and the completion checks use it without a null check. Activate, DeActivate, Hide and Show
 * change the active and hidden flags at once and queue fades, animation and sound on the sprites;
 * after SetInstaSpinning(true), only the flags and counts change. Each DecrementSpinsRemaining
 * call lowers the count and deactivates the wild when it runs out, unless the wild is permanent.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class StickyWild
	{
        protected PhantomSprite pSprite;
        protected PhantomSprite pSpinsLeft_Sprite;
        protected PhantomSprite pSpinsLeftCounter_Sprite;

        protected PhantomSample pSample;

        protected SlotTypes eSlotType;

        /// <summary>
        /// spinsRemaining is what the counter sprite shows; reel and row fix the cell used for the
        /// display position.
        /// </summary>
        protected int spinsRemaining, reel, row;
        protected bool bIsActive, bIsHidden, bIsFullReel, bIsPermanentSticky;
        protected bool bSampleLoops;
        protected bool bUsesAnimatingTilemap;

        /// <summary>
        /// Set through SetInstaSpinning; when true, state changes queue no fades, moves, animation
        /// or sound.
        /// </summary>
        protected bool bSkipAnimations;

        /// <summary>
        /// Frame range and rate that Activate uses when the sprite came from SetTilemap.
        /// </summary>
        protected int startFrame, endFrame;
        protected float frameRate;

        protected PhantomPoint display_Point;

		public StickyWild (SlotTypes slotType, int reel, int row, bool fullReelWild, bool bIsPermaSticky)
		{
            pSprite = null;
            pSpinsLeft_Sprite = null;
            pSpinsLeftCounter_Sprite = null;
            pSample = null;

            eSlotType = slotType;
            spinsRemaining = 0;
            bIsFullReel = fullReelWild;
            bIsActive = false;
            bIsHidden = false;
            bIsPermanentSticky = bIsPermaSticky;
            bSampleLoops = false;
            bUsesAnimatingTilemap = false;

            this.reel = reel;
            this.row = row;
            // Example: on a four-row slot, a full-reel wild uses the middle of row 2 plus half a
            // symbol height in y. On any other row count, it keeps the given row's middle.
            display_Point = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, eSlotType);
            if (bIsFullReel && SlotUtilityFunctions.GetSlotRowCount(eSlotType) == 4) {
                display_Point = SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, eSlotType);
                display_Point.y += SlotUtilityFunctions.GetSymbolHeight(eSlotType) / 2.0f;
            }

            bSkipAnimations = false;
        }

        public void SetInstaSpinning(bool bInstaSpinning) {
            bSkipAnimations = bInstaSpinning;
        }

        public bool IsActive() {
            return bIsActive;
        }

        public bool IsHidden() {
            return bIsHidden;
        }

        public int GetReel() {
            return reel;
        }

        public int GetRow() {
            return row;
        }

        /// <summary>
        /// The main sprite fades in over 250 at fWhen, the label and number fade in over 500
        /// starting 500 later, and the sample starts at fWhen. The number's text is reset to the
        /// new count first.
        /// </summary>
        public virtual void Activate(float fWhen, int activeSpinCount)
        {
            bIsActive = true;
            bIsHidden = false;
            spinsRemaining = activeSpinCount;

            if (!bSkipAnimations)
            {
                pSprite.QueueFade(fWhen, 0.0f, 1.0f, 250.0f);
                if (bUsesAnimatingTilemap)
                {
                    pSprite.QueueStartAnimation(fWhen);
                }
                else
                {
                    pSprite.QueueTileMapAnimation(fWhen, startFrame, endFrame, frameRate);
                }

                if (pSpinsLeft_Sprite != null)
                {
                    pSpinsLeft_Sprite.QueueFade(fWhen + 500.0f, 0.0f, 1.0f, 500.0f);
                }
                if (pSpinsLeftCounter_Sprite != null)
                {
                    pSpinsLeftCounter_Sprite.SetText(StringConverter.ToString(spinsRemaining));
                    pSpinsLeftCounter_Sprite.QueueFade(fWhen + 500.0f, 0.0f, 1.0f, 500.0f);
                }

                if (pSample != null)
                {
                    pSprite.QueuePlaySound(fWhen, pSample, bSampleLoops);
                }
            }
        }

        /// <summary>
        /// Same as the other overload, plus a move from pStartPos to the display point over
        /// fMovementDuration. This overload is not virtual, so overrides of the other Activate do
        /// not change it.
        /// </summary>
        public void Activate(float fWhen, int activeSpinCount, PhantomPoint pStartPos, float fMovementDuration) {
            bIsActive = true;
            bIsHidden = false;
            spinsRemaining = activeSpinCount;

            if (!bSkipAnimations) {
                pSprite.QueueFade(fWhen, 0.0f, 1.0f, 250.0f);
                pSprite.QueueMove(fWhen, pStartPos, display_Point, fMovementDuration);
                
                if (bUsesAnimatingTilemap) {
                    pSprite.QueueStartAnimation(fWhen);
                }
                else {
                    pSprite.QueueTileMapAnimation(fWhen, startFrame, endFrame, frameRate);
                }

                if (pSpinsLeft_Sprite != null) {
                    pSpinsLeft_Sprite.QueueFade(fWhen + 500.0f, 0.0f, 1.0f, 500.0f);
                }
                if (pSpinsLeftCounter_Sprite != null) {
                    pSpinsLeftCounter_Sprite.SetText(StringConverter.ToString(spinsRemaining));
                    pSpinsLeftCounter_Sprite.QueueFade(fWhen + 500.0f, 0.0f, 1.0f, 500.0f);
                }

                if (pSample != null) {
                    pSprite.QueuePlaySound(fWhen, pSample, bSampleLoops);
                }
            }
        }

        /// <summary>
        /// Fades everything out over 500 and stops an animating tile map once that fade ends; only
        /// a looping sample is faded out.
        /// </summary>
        public virtual void DeActivate(float fWhen)
        {
            spinsRemaining = 0;
            bIsActive = false;
            bIsHidden = false;

            if (!bSkipAnimations)
            {
                pSprite.QueueFade(fWhen, 1.0f, 0.0f, 500.0f);
                if (bUsesAnimatingTilemap)
                {
                    pSprite.QueueStopAnimation(fWhen + 500.0f);
                }

                if (pSpinsLeft_Sprite != null)
                {
                    pSpinsLeft_Sprite.QueueFade(fWhen, 1.0f, 0.0f, 500.0f);
                }
                if (pSpinsLeftCounter_Sprite != null)
                {
                    pSpinsLeftCounter_Sprite.QueueFade(fWhen, 1.0f, 0.0f, 500.0f);
                }

                if (pSample != null && bSampleLoops)
                {
                    pSprite.QueueFadeOutSound(fWhen, 500.0f, pSample, false);
                }
            }
        }

        /// <summary>
        /// Example: at 1, a call leaves 0 and shows "0"; the next call reaches -1 and deactivates,
        /// which sets the count back to 0. So a wild activated with N stays for N + 1 calls.
        /// Permanent wilds ignore the call.
        /// </summary>
        public virtual void DecrementSpinsRemaining()
        {
            if (!bIsPermanentSticky)
            {
                if (--spinsRemaining < 0)
                {
                    DeActivate(PhantomUtil.PhantomGetTimeMS());
                }
                else
                {
                    if (pSpinsLeftCounter_Sprite != null)
                    {
                        pSpinsLeftCounter_Sprite.SetText(StringConverter.ToString(spinsRemaining));
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the count without changing the active flag; permanent wilds ignore it.
        /// </summary>
        public virtual void IncrementSpinsRemaining(int nAdditionalSpins)
        {
            if (!bIsPermanentSticky)
            {
                spinsRemaining += nAdditionalSpins;
                if (pSpinsLeftCounter_Sprite != null)
                {
                    pSpinsLeftCounter_Sprite.SetText(StringConverter.ToString(spinsRemaining));
                }
            }
        }

        /// <summary>
        /// Hiding also clears the active flag, and Show sets both back. Each fade reads the clock
        /// separately.
        /// </summary>
        public virtual void Hide()
        {
            bIsHidden = true;
            bIsActive = false;

            if (!bSkipAnimations)
            {
                pSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500.0f);
                if (pSpinsLeft_Sprite != null)
                {
                    pSpinsLeft_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500.0f);
                }
                if (pSpinsLeftCounter_Sprite != null)
                {
                    pSpinsLeftCounter_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500.0f);
                }
            }
        }

        public virtual void Show()
        {
            bIsHidden = false;
            bIsActive = true;

            if (!bSkipAnimations)
            {
                pSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f);
                if (pSpinsLeft_Sprite != null)
                {
                    pSpinsLeft_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f);
                }
                if (pSpinsLeftCounter_Sprite != null)
                {
                    pSpinsLeftCounter_Sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f);
                }
            }
        }

        public virtual void Update()
        {
            pSprite.Update();
            if (pSpinsLeft_Sprite != null)
                pSpinsLeft_Sprite.Update();
            if (pSpinsLeftCounter_Sprite != null)
                pSpinsLeftCounter_Sprite.Update();
        }

        public virtual void Draw()
        {
            pSprite.Draw();
            if (pSpinsLeft_Sprite != null)
                pSpinsLeft_Sprite.Draw();
            if (pSpinsLeftCounter_Sprite != null)
                pSpinsLeftCounter_Sprite.Draw();
        }

        /// <summary>
        /// A null texture leaves any existing label in place. A new label starts fully faded and
        /// only appears on Activate or Show.
        /// </summary>
        public void SetSpinsLeftCounterTexture(PhantomTexture pTexture, PhantomPoint point)
        {
            if (pTexture != null)
            {
                pSpinsLeft_Sprite = new PhantomSprite(pTexture);
                pSpinsLeft_Sprite.SetMidPosition(point);
                pSpinsLeft_Sprite.SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// The text is the count at this moment; Activate and the spin-count methods rewrite it
        /// later.
        /// </summary>
        public void SetSpinsLeftCounterFont(PhantomFont pFont, PhantomPoint point)
        {
            if (pFont != null)
            {
                pSpinsLeftCounter_Sprite = new PhantomSprite(StringConverter.ToString(spinsRemaining), pFont);
                pSpinsLeftCounter_Sprite.SetMidPosition(point);
                pSpinsLeftCounter_Sprite.SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// True while any of the up to three sprites still has queued actions.
        /// </summary>
        public bool IsRevealing()
        {
            if (!pSprite.ActionsComplete())
                return true;
            if (pSpinsLeft_Sprite != null && !pSpinsLeft_Sprite.ActionsComplete())
                return true;
            if (pSpinsLeftCounter_Sprite != null && !pSpinsLeftCounter_Sprite.ActionsComplete())
                return true;

            return false;
        }

        public void SetTexture(PhantomTexture pTexture)
        {
            bUsesAnimatingTilemap = false;
            pSprite = new PhantomSprite(pTexture);
            pSprite.SetMidPosition(display_Point);
            pSprite.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Leaves the flag false, so Activate plays startFrame to endFrame at fps instead of
        /// starting an animation; startFrame is shown until then.
        /// </summary>
        public void SetTilemap(PhantomTileMap pTilemap, int startFrame, int endFrame, float fps)
        {
            bUsesAnimatingTilemap = false;
            this.startFrame = startFrame;
            this.endFrame = endFrame;
            this.frameRate = fps;
            pSprite = new PhantomSprite(pTilemap);
            pSprite.SetMidPosition(display_Point);
            pSprite.SetFadeLevel(0.0f);
            pSprite.SetCurrentTile(startFrame);
        }

        public void SetSample(PhantomSample pActivationSample, bool bLoop)
        {
            pSample = pActivationSample;
            bSampleLoops = bLoop;
        }

        /// <summary>
        /// With this flag set, Activate starts the animation, DeActivate stops it after the fade,
        /// and ActionsComplete checks ActionsQueueEmpty instead.
        /// </summary>
        public void SetAnimatingTilemap(AnimatingTileMap pAnim)
        {
            bUsesAnimatingTilemap = true;
            pSprite = new PhantomSprite(pAnim);
            pSprite.SetMidPosition(display_Point);
            pSprite.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Later Activate moves end here; the label and number sprites keep their own positions.
        /// </summary>
        public void SetMidPosition(PhantomPoint position)
        {
            display_Point = position;
            if (pSprite != null)
            {
                pSprite.SetMidPosition(display_Point);
            }
        }

        public PhantomPoint GetMidPosition()
        {
            return display_Point;
        }

        /// <summary>
        /// Checks only the main sprite, unlike IsRevealing, which also checks the label and number.
        /// </summary>
        public bool ActionsComplete()
        {
            if (bUsesAnimatingTilemap)
                return pSprite.ActionsQueueEmpty();
            return pSprite.ActionsComplete();
        }

        public int GetSpinsRemaining() {
            return spinsRemaining;
        }
    }
}
