/*
 * CreatePayline turns one win into sprites: a cloned symbol composition and a particle sprite at
 * each winning symbol's midpoint, all queued to start at the same time. A normal win replaces the
 * win list, but a bonus line's sprites go into a separate list that CreatePayline and Reset never
 * clear, so they pile up until ClearBonusLine. Draw updates and draws both lists every frame,
 * inside the optional clip rect. fCycleInterval is reset with each win and raised to its longest
 * composition, and callers read it through GetPaylineCycleInterval.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    /// <summary>
    /// Shows a way win by its symbols: each winning symbol plays its own composition where it
    /// stands, with the payline particles; a bonus line (one with no payline) stays shown until it
    /// is cleared. A win is shown for the length of its longest composition.
    /// </summary>
    public class TetrisSuperJackpotsPaylineRenderer : HydraPaylineRenderer
    {
        /// <summary>The shortest time a win is shown, in ms.</summary>
        private const float fMinimumCycleInterval = 2000f;

        /// <summary>
        /// Indexed by each symbol's GetIndex; a null array, an out-of-range index or a null entry
        /// means no composition sprite for that symbol.
        /// </summary>
        private AnimatingAEComposition[] aeComps_Symbols;
        /// <summary>
        /// Shared by all winning symbols and cycled by their position in the win.
        /// </summary>
        private NewPhantomParticleSystem[] particleSystems_Paylines;
        private PhantomSprite[] pSprites_BonusLine;
        /// <summary>
        /// With no value, Draw sets no clip.
        /// </summary>
        private PhantomRect? pRect_Clip;

        private PhantomArrayList<PhantomSprite> pList_WinSprites = new PhantomArrayList<PhantomSprite>();
        private PhantomArrayList<PhantomSprite> pList_BonusLineSprites = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Starts at the 2000 ms minimum and only rises within one win.
        /// </summary>
        private float fCycleInterval = fMinimumCycleInterval;

        public TetrisSuperJackpotsPaylineRenderer(AnimatingAEComposition[] symbolComps, NewPhantomParticleSystem[] paylineParticles, PhantomSprite[] bonusLineSprites, PhantomRect? clipRect)
            : base((PhantomTexture)null, (PhantomTexture)null)
        {
            aeComps_Symbols = symbolComps;
            particleSystems_Paylines = paylineParticles;
            pSprites_BonusLine = bonusLineSprites;
            pRect_Clip = clipRect;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            // One timestamp is read so that every sprite of the win starts animating together.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The win list is cleared even when the new line is a bonus line, so a bonus line also
            // removes the previous normal win.
            pList_WinSprites.Clear();
            fCycleInterval = fMinimumCycleInterval;
            PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
            // A negative paylineIndex marks a bonus line. Its sprites are added to the bonus list,
            // which is cleared only by ClearBonusLine.
            PhantomArrayList<PhantomSprite> pTarget = payline.paylineIndex < 0 ? pList_BonusLineSprites : pList_WinSprites;
            // The loop is bounded by both the win count and the list size, so a count larger than
            // the symbol list cannot index past its end.
            for (int i = 0; i < payline.winningSymbolCount && i < pSymbols.Size(); i++)
            {
                HydraSymbol pSymbol = pSymbols.At(i);
                int iIndex = pSymbol.GetIndex();
                if (aeComps_Symbols != null && iIndex >= 0 && iIndex < aeComps_Symbols.Length && aeComps_Symbols[iIndex] != null)
                {
                    // Each sprite gets its own Clone of the composition rather than the shared
                    // array entry, so several sprites can play the same symbol side by side.
                    AnimatingAEComposition pComp = (AnimatingAEComposition)aeComps_Symbols[iIndex].Clone();
                    PhantomSprite pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pComp, pSymbol.GetMidPosition(), 1f);
                    pSprite.QueueStartAnimation(fTime);
                    pTarget.Add(pSprite);
                    // For example, compositions of 1500 and 3200 ms give 3200. If every
                    // composition is shorter than 2000 ms, the value stays at 2000.
                    fCycleInterval = System.Math.Max(fCycleInterval, pComp.GetAnimationDuration());
                }
                if (particleSystems_Paylines != null && particleSystems_Paylines.Length > 0)
                {
                    // i % Length cycles the particle systems; with two systems, winning symbols 0,
                    // 1 and 2 use systems 0, 1 and 0.
                    PhantomSprite pParticles = PhantomSpriteFactory.CreateParticleSprite(particleSystems_Paylines[i % particleSystems_Paylines.Length], pSymbol.GetMidPosition(), 1f, true, true);
                    pParticles.QueueStartAnimation(fTime);
                    pTarget.Add(pParticles);
                }
            }
        }

        /// <summary>How long the current win is shown, in ms.</summary>
        public float GetPaylineCycleInterval()
        {
            return fCycleInterval;
        }

        /// <summary>Takes down a bonus line left showing.</summary>
        public void ClearBonusLine()
        {
            pList_BonusLineSprites.Clear();
        }

        public override void Draw()
        {
            if (pRect_Clip.HasValue)
            {
                DrawUtils.SetClipRect(pRect_Clip.Value);
            }
            // Win sprites are drawn first, so the bonus line's sprites are drawn over them.
            DrawSprites(pList_WinSprites);
            DrawSprites(pList_BonusLineSprites);
            // The clip is unset only if it was set, so the two checks must stay paired.
            if (pRect_Clip.HasValue)
            {
                DrawUtils.UnSetClipRect();
            }
        }

        private void DrawSprites(PhantomArrayList<PhantomSprite> pList)
        {
            for (int i = 0; i < pList.Size(); i++)
            {
                // Update runs before Draw, so each sprite's animation advances once per frame it
                // is drawn.
                pList.At(i).Update();
                pList.At(i).Draw();
            }
        }

        public override void Reset()
        {
            // Only the normal win is cleared; a bonus line stays until ClearBonusLine.
            pList_WinSprites.Clear();
            fCycleInterval = fMinimumCycleInterval;
        }
    }
}
