/*
 * Draws winning paylines for the colossal jackpot reels. It can use either the inherited renderer
 * or a solid payline mode switched on by SetUsingSoldPaylines. CreatePayline first picks the
 * minimum symbol scale point for the payline's reel set. It then either hands off to the base
 * class or builds paybox sprites and a keyed quad array for the line. Draw replays what was built,
 * going through the quad list and four sprite lists in turn. Both methods read the same mode flag,
 * so flipping it after a payline is created makes Draw take a different path from the one that
 * built it.
 */
using SS=RENNOTIA.Foundation;
using SS3=RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot {
    public class HydraColossalJackpotsPaylineRenderer : HydraSymbolScalingPaylineRenderer {

        /// <summary>
        /// Minimum scale points for the two reel sets. CreatePayline copies one of them into
        /// pPoint_ReelPlateMin for each payline.
        /// </summary>
        protected PhantomPoint pPoint_ColossalMinScale;
        protected PhantomPoint pPoint_NormalMinScale;
        /// <summary>
        /// False until SetUsingSoldPaylines is called, so the base-class behaviour is the default.
        /// </summary>
        protected bool bUsingSolidPaylines;

        public HydraColossalJackpotsPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack,
            float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint_MainSet, PhantomPoint pMinScalePoint_ColossalSet,
            PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)

            : base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint_MainSet, shadowTexture,
                outlineTexture, symbolVoidTexture, maxShadowOffset) {

            // The main-set point also goes to the base constructor. Both points are kept here so
            // CreatePayline can switch between them.
            pPoint_NormalMinScale = pMinScalePoint_MainSet;
            pPoint_ColossalMinScale = pMinScalePoint_ColossalSet;
        }

        public override void CreatePayline(WinningLineInfo payline) {
            // Every fourth payline index uses the normal set: indices 0, 4 and 8 get
            // pPoint_NormalMinScale, while 1, 2, 3 and 5 get pPoint_ColossalMinScale. This runs
            // before the mode check, so it applies on both paths.
            pPoint_ReelPlateMin = (payline.paylineIndex % 4 == 0 ? pPoint_NormalMinScale : pPoint_ColossalMinScale);

            if (bUsingSolidPaylines) {
                UpdateHack(payline);        // make our paylines look nice

                if (payline.GetSymbolsInPayline() != null && payline.GetSymbolsInPayline().Size() > 0) {
                    HydraSymbol pSymbol = payline.GetSymbolsInPayline()[0];

                    // If the first symbol is scaled to 0.05 or less on x, on y or globally, the
                    // renderer resets and builds nothing for this payline.
                    if (pSymbol.GetRenderTransform().xScale <= 0.05f ||
                        pSymbol.GetRenderTransform().yScale <= 0.05f ||
                        pSymbol.GetRenderTransform().globalScale <= 0.05f) {
                        Reset();
                        return;
                    }
                }

                int iLoop;
                PhantomArrayList<HydraSymbol> arr_SymbolsInPayline = payline.GetSymbolsInPayline();
                PhantomColor pColor_Paybox = payline.payboxColor;

                // Create the paybox sprites
                if (pTexture_Paybox != null && bDisplayPayboxes) {
                    // The symbol list must hold at least winningSymbolCount entries. For example,
                    // a count of 3 boxes symbols 0, 1 and 2.
                    for (iLoop = 0; iLoop < payline.winningSymbolCount; iLoop++)
                        CreateBox(arr_SymbolsInPayline[iLoop], pColor_Paybox);
                }

                // Only normal paylines get a drawn line. Other winning line types get payboxes
                // only.
                if ((int)payline.winningLineType == (int)WinningLineTypes.NORMAL_PAYLINE &&
                    pTexture_Payline != null) {

                    // The key combines mode, index, symbol count and the paybox flag. For example,
                    // index 3 with 5 symbols, boxes shown and free spins off gives
                    // "solid_payline_3-5 True".
                    SS.PhantomQuadArrayMeshRenderable pQuadArr_Payline =
                        DrawUtils.GetGameRenderer().GetOrCreateQuadArray((object)payline, (m_freeSpinMode ?
                        "freespin_solid_payline_" : "solid_payline_") + payline.paylineIndex + "-" +
                            payline.winningSymbolCount + " " + bDisplayPayboxes.ToString(), CreateSolidPaylineQuadArray);

                    if (pQuadArr_Payline != null)
                        this.pListQuads.Add(pQuadArr_Payline);
                }
            }
            else
                base.CreatePayline(payline);
        }

        public override void Draw() {
            if (bUsingSolidPaylines) {
                // Runs before anything is drawn on each call.
                CheckPaylineForChanges();

                int iLoop;
                // Quads are drawn first, then the under-payboxes, payboxes, highlighter lines and
                // corners. Each sprite is updated just before it is drawn.
                for (iLoop = 0; iLoop < pListQuads.Size(); iLoop++) {
                    pListQuads[iLoop].Draw();
                }

                for (iLoop = 0; iLoop < this.pSpriteList_PayboxesUnder.Size(); iLoop++) {
                    this.pSpriteList_PayboxesUnder[iLoop].Update();
                    this.pSpriteList_PayboxesUnder[iLoop].Draw();
                }

                for (iLoop = 0; iLoop < this.pSpriteList_Payboxes.Size(); iLoop++) {
                    this.pSpriteList_Payboxes[iLoop].Update();
                    this.pSpriteList_Payboxes[iLoop].Draw();
                }

                for (iLoop = 0; iLoop < this.pSpriteList_HighlighterLines.Size(); iLoop++) {
                    this.pSpriteList_HighlighterLines[iLoop].Update();
                    this.pSpriteList_HighlighterLines[iLoop].Draw();
                }

                for (iLoop = 0; iLoop < this.pSpriteList_HighlighterCorners.Size(); iLoop++) {
                    this.pSpriteList_HighlighterCorners[iLoop].Update();
                    this.pSpriteList_HighlighterCorners[iLoop].Draw();
                }
            }
            else {
                base.Draw();
            }
        }

        /// <summary>
        /// Sets the flag read by both CreatePayline and Draw.
        /// </summary>
        public virtual void SetUsingSoldPaylines(bool bUseSolidPaylines) {
            bUsingSolidPaylines = bUseSolidPaylines;
        }

        public virtual void SetPaylineTexture(PhantomTexture pTexture) {
            this.pTexture_Payline = pTexture;
        }
    }
}
