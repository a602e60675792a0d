/*
 * Keeps two per-win lists: cloned winning symbols and marker sprites. CreatePayline fills them,
 * Draw renders them every frame, and Reset empties them. CreatePayline always resets first, so
 * only the latest win is ever shown. Draw clips the symbol copies to the reel rect but draws the
 * markers unclipped, and it advances the markers itself.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    /// <summary>
    /// Shows a win by its symbols: each winning symbol is drawn again over the reels with its
    /// symbol animation and hit particles, clipped to the reels. A bonus line (one with no
    /// payline) marks its bonus symbols with the glowing trigger frames instead of particles.
    /// </summary>
    public class ShadowPrincessPaylineRenderer : HydraPaylineRenderer
    {
        /// <summary>
        /// Cycled over the winning positions by index modulo length; when this is null or empty,
        /// positions that get no bonus frame get no marker at all.
        /// </summary>
        private NewPhantomParticleSystem[] pSystems_SymbolHit;
        /// <summary>
        /// Indexed by symbol id and read only through GetSymbolWinAnimation.
        /// </summary>
        private AnimatingTileMap[] pAnims_SymbolWins;
        /// <summary>
        /// Reused across wins, one frame per bonus-line position; Reset fades them back to zero
        /// instead of recreating them.
        /// </summary>
        private PhantomSprite[] pSprites_BonusPayline;
        private PhantomRect pRect_ReelsClip;

        /// <summary>
        /// Clones made for each win; Reset ends their actions and then drops them.
        /// </summary>
        private PhantomArrayList<HydraSymbol> pList_WinningSymbols = new PhantomArrayList<HydraSymbol>();
        /// <summary>
        /// Holds both the borrowed bonus frames and newly created particle sprites; Clear only
        /// drops the references, and the frames stay in pSprites_BonusPayline.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_Sprites = new PhantomArrayList<PhantomSprite>();

        /// <summary>
        /// Both base textures are passed as null; everything drawn comes from the given systems,
        /// sprites and clip rect.
        /// </summary>
        public ShadowPrincessPaylineRenderer(NewPhantomParticleSystem[] symbolHitSystems, AnimatingTileMap[] symbolWinAnimations, PhantomSprite[] bonusPaylineSprites, PhantomRect reelsClipRect)
            : base((PhantomTexture)null, (PhantomTexture)null)
        {
            pSystems_SymbolHit = symbolHitSystems;
            pAnims_SymbolWins = symbolWinAnimations;
            pSprites_BonusPayline = bonusPaylineSprites;
            pRect_ReelsClip = reelsClipRect;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            // One timestamp for every queued action, so all symbols and markers of a win start in
            // step.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Drops the previous win so the lists never build up across calls.
            Reset();
            PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
            // Example: a paylineIndex of -1 sends every position into the bonus-frame branch
            // below.
            bool bBonusLine = payline.paylineIndex < 0;
            // Bounded by both counts, so a winningSymbolCount larger than the symbol list cannot
            // index past it; a count of 5 with 3 symbols shows 3.
            for (int i = 0; i < payline.winningSymbolCount && i < pSymbols.Size(); i++)
            {
                HydraSymbol pSymbol = pSymbols.At(i);
                // The copy replays the original's animation for its full duration, starting now.
                HydraSymbol pCopy = pSymbol.Clone(false);
                pCopy.AddHydraActionToQueue(new HydraSymbolActionPlayAnimation(fTime, pSymbol.GetAnimationDuration()));
                pList_WinningSymbols.PushBack(pCopy);

                PhantomSprite pMark;
                // On a bonus line with more positions than frames, the extra positions fall
                // through to particles.
                if (bBonusLine && pSprites_BonusPayline != null && i < pSprites_BonusPayline.Length)
                {
                    pMark = pSprites_BonusPayline[i];
                    pMark.SetMidPosition(pSymbol.GetMidPosition());
                    pMark.QueueFade(fTime, 0f, 1f, 100f);
                }
                else if (pSystems_SymbolHit != null && pSystems_SymbolHit.Length > 0)
                {
                    // Modulo cycling: with 3 systems, position 4 uses system 1.
                    pMark = PhantomSpriteFactory.CreateParticleSprite(pSystems_SymbolHit[i % pSystems_SymbolHit.Length], pSymbol.GetMidPosition(), 1f, true, true);
                    pMark.QueueStartAnimation(fTime);
                }
                else
                {
                    // With no frame and no particle system, the symbol copy is still drawn, only
                    // without a marker.
                    continue;
                }
                pList_Sprites.Add(pMark);
            }
        }

        /// <summary>The symbol win animation of a symbol id, or null.</summary>
        public AnimatingTileMap GetSymbolWinAnimation(int iSymbol)
        {
            return (pAnims_SymbolWins != null && iSymbol >= 0 && iSymbol < pAnims_SymbolWins.Length) ? pAnims_SymbolWins[iSymbol] : null;
        }

        public override void Draw()
        {
            // Only the symbol copies are clipped; the clip is lifted before the markers, so
            // particles may spread past the reels.
            DrawUtils.SetClipRect(pRect_ReelsClip);
            for (int i = 0; i < pList_WinningSymbols.Size(); i++)
            {
                HydraSymbol pSymbol = pList_WinningSymbols.At(i);
                pSymbol.Draw(pSymbol.GetRenderTransform());
            }
            DrawUtils.UnSetClipRect();
            for (int i = 0; i < pList_Sprites.Size(); i++)
            {
                // Markers are advanced here in Draw; there is no separate update pass for them.
                pList_Sprites.At(i).Update();
                pList_Sprites.At(i).Draw();
            }
        }

        /// <summary>
        /// Bonus frames are cleared and hidden, while particle sprites are only dropped from the
        /// list.
        /// </summary>
        public override void Reset()
        {
            for (int i = 0; i < pList_WinningSymbols.Size(); i++)
            {
                // Ends the queued animations before the copies are discarded.
                pList_WinningSymbols.At(i).EndAllActions();
            }
            pList_WinningSymbols.Clear();
            if (pSprites_BonusPayline != null)
            {
                for (int i = 0; i < pSprites_BonusPayline.Length; i++)
                {
                    pSprites_BonusPayline[i].ClearActionsQueue();
                    pSprites_BonusPayline[i].SetFadeLevel(0f);
                }
            }
            pList_Sprites.Clear();
        }
    }
}
