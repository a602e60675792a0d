
/*
 * Marks the winning symbols of one line with overlay sprites cut from the tile map given to the
 * constructor, instead of drawing line graphics. CreatePayline adds an overlay over each winning
 * symbol and queues a flashing fade on all of them. Draw updates and draws the overlays, and Reset
 * clears them. The reel set in this namespace calls Reset before each CreatePayline, so only the
 * current line's overlays remain.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
    public class GARRETRAPaylineRenderer : HydraPaylineRenderer
    {
        protected int[][] paylines;

        protected PhantomArrayList<PhantomSprite> pList_BlankReelOverlays = new PhantomArrayList<PhantomSprite>();

        protected float fPaylineCycleRate;
        protected PhantomTileMap pTileMap_BlankSymbolPaysOut;

        protected PhantomArrayList<HydraSymbol> pSymbols_SymbolBases;
        protected long i64BetPerLine;
        
        public GARRETRAPaylineRenderer(PhantomTileMap pTileMap_SymbolPays)
            : base(null, null)
        {
            this.pTileMap_BlankSymbolPaysOut = pTileMap_SymbolPays;
        }


        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Draws only the overlays and does not call base.Draw; each overlay is updated right
        /// before it is drawn.
        /// </summary>
        public override void Draw()
        {
            for (int i = 0; i < pList_BlankReelOverlays.Size(); i++)
            {
                pList_BlankReelOverlays.At(i).Update();
                pList_BlankReelOverlays.At(i).Draw();
            }
        }

        //
        // HYDRA PUBLIC METHODS
        //
        public override void CreatePayline(WinningLineInfo payline)
        {
            // A line with no symbol list gets no overlays and no flashing.
            pSymbols_SymbolBases = payline.GetSymbolsInPayline();
            if (pSymbols_SymbolBases == null)
                return;

            for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
            {
                // Only the first winningSymbolCount symbols get overlays; for example, 5 symbols
                // with a count of 3 give 3 overlays.
                if (i < payline.winningSymbolCount)
                {
                    PhantomSprite tempSprite = new PhantomSprite();
                    tempSprite.CreateFromTileMap(this.pTileMap_BlankSymbolPaysOut);

                    tempSprite.SetFadeLevel(0.0f);

                    tempSprite.SetMidPosition(pSymbols_SymbolBases[i].GetMidPosition());
                    // The tile is picked by the symbol's index, so the tile map needs a tile for
                    // every symbol index that can win.
                    tempSprite.SetCurrentTile(pSymbols_SymbolBases[i].GetIndex());

                    this.pList_BlankReelOverlays.Add(tempSprite);
                    // An overlay placed over a symbol that has its own animation enabled is kept
                    // hidden.
                    if (pSymbols_SymbolBases[i].GetAnimationEnabled())
                            this.pList_BlankReelOverlays.At(i).SetVisible(false);

                }
            }
            this.BeginSymbolFlashing();
        }

        /// <summary>
        /// Without this call, the next CreatePayline appends to the old overlays instead of
        /// replacing them.
        /// </summary>
        public override void Reset()
        {
            pList_BlankReelOverlays.Clear();
        }

        public void SetPaylineCycleRate(float fCycle) {
            fPaylineCycleRate = fCycle;

        }

        /// <summary>
        /// Queues five fades per overlay, 500 ms apart at t, t+500, t+1000, t+1500 and t+2000,
        /// alternating the 1-to-0 and 0-to-1 level pairs; every overlay gets the same schedule from
        /// the same start time, so they all flash together.
        /// </summary>
        private void BeginSymbolFlashing() {
            int i;
            
            float actionTimeMS = PhantomUtil.PhantomGetTimeMS();
            float flashInterval = 500;

            for (i = 0; i < this.pList_BlankReelOverlays.Size(); i++){
                float queueActionTime = actionTimeMS;

                this.pList_BlankReelOverlays.At(i).QueueFade(queueActionTime, 1.0f, 0.0f, 10.0f);
                queueActionTime += (flashInterval);
                    
                this.pList_BlankReelOverlays.At(i).QueueFade(queueActionTime, 0.0f, 1.0f, 10.0f);
                queueActionTime += (flashInterval);
                    
                this.pList_BlankReelOverlays.At(i).QueueFade(queueActionTime, 1.0f, 0.0f, 10.0f);
                queueActionTime += (flashInterval);

                this.pList_BlankReelOverlays.At(i).QueueFade(queueActionTime, 0.0f, 1.0f, 10.0f);
                queueActionTime += (flashInterval);

                this.pList_BlankReelOverlays.At(i).QueueFade(queueActionTime, 1.0f, 0.0f, 10.0f);

            }
        }

    }
}
