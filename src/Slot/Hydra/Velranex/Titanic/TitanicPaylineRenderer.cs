
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    /// <summary>
    /// Simple payline renderer that takes the symbols in the winning payline, and pulses them.
    /// Any hydra symbols that have an associated payline, put in the pulsing symbol table then go through the window clip for titanic
    /// </summary>
	public class TitanicPaylineRenderer : HydraPaylineRenderer
    {
        /// <summary>
        /// Original reel symbols hidden while their clones pulse; kept so Reset can restore them.
        /// </summary>
        PhantomArrayList<HydraSymbol> pList_BaseSymbols;
        PhantomArrayList<HydraSymbol> pList_PulsingSymbols;
        PhantomRect pRect_ReelSetClip;

        /// <summary>
        /// Milliseconds for each fade half; replaced by the constructor argument.
        /// </summary>
        private float fSymbolFadeDuration = 100.0f;

        /// <summary>
        /// Contruct the payline renderer
        /// </summary>
        /// <param name="fFadeDuration">The duration of the initial pulsing effect </param>
        /// <param name="reelSetClipRect"> the clip rect of the reel set area - the window we draw these symbols through </param>
		public TitanicPaylineRenderer(float fFadeDuration, PhantomRect reelSetClipRect)
			: base (null, null)
        {
            pList_BaseSymbols = new PhantomArrayList<HydraSymbol>();
            pList_PulsingSymbols = new PhantomArrayList<HydraSymbol>();
            fSymbolFadeDuration = fFadeDuration;
            pRect_ReelSetClip = reelSetClipRect;
		}

		/// <summary>
		/// Draw the payline - if it exists 
		/// </summary>
		public override void Draw ()
        {
            // pulsing symbol should go through the clip rect of the reelset window
            DrawUtils.SetClipRect(pRect_ReelSetClip);

            // Clip was set above so the clones never draw outside the reel window; it must be
            // unset afterward.
            for (int i = 0; i < pList_PulsingSymbols.Size(); ++i)
            {
                HydraSymbol currentSym = pList_PulsingSymbols.At(i);
                currentSym.Draw(currentSym.GetRenderTransform());
            }
            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// Stops pulsing animation of actual symbols, and reset the payline
        /// </summary>
        public override void Reset()
        {
            // Base symbols are restored before the clones are dropped so no symbol stays
            // invisible.
            BringBaseSymbolsToFullVisibility();
            pList_PulsingSymbols.Clear();
        }

        /// <summary>
        /// cache symbols, and add pulsing symbols 
        /// </summary>
        /// <param name="payline"> the winning payline we are drawing </param>
        public override void CreatePayline (WinningLineInfo payline)
        {
            // we don't want the symbols to pulse over the frame count, so do init pulse cycyle, and then leave symbols alone
            float fInitTimeMS = PhantomUtil.PhantomGetTimeMS();
            PhantomArrayList<HydraSymbol> symbolsInPayline = payline.GetSymbolsInPayline();

            pList_BaseSymbols.Clear();
            pList_PulsingSymbols.Clear();

            // Only the first winningSymbolCount symbols of the payline are pulsed.
            for (int i = 0; i < payline.winningSymbolCount; i++)
            {
                HydraSymbol currentSym = symbolsInPayline.At(i);

                // add the pulsing symbol
                HydraSymbol pulsingSym = currentSym.Clone(false);

                // dont add pulsing symbol if it animates over the frame count 
                if (pulsingSym.GetAnimatingTileMap().GetEndFrame() == pulsingSym.GetAnimatingTileMap().GetStartFrame())
                {
                    currentSym.pSprite_Controller.SetFadeLevel(0.0f);

                    // pulsating fade up fade down. make sure it fades up and down at different times
                    pulsingSym.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fInitTimeMS , fSymbolFadeDuration, 1.0f, 0.0f, fSymbolFadeDuration));
                    // Second fade starts one duration later so the clone fades out, then back in,
                    // once from a shared start time.
                    pulsingSym.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fInitTimeMS + fSymbolFadeDuration, fSymbolFadeDuration, 0.0f, 1.0f, fSymbolFadeDuration));

                    pList_BaseSymbols.PushBack(currentSym);
                    pList_PulsingSymbols.PushBack(pulsingSym);
                }
            }
        }

        /// <summary>
        /// Loop through all base symbols, so they all fade from there current visual state to full visiblity 
        /// </summary>
        private void BringBaseSymbolsToFullVisibility ()
        {
            float fInitTimeMS = PhantomUtil.PhantomGetTimeMS();

            for (int i = 0; i < pList_BaseSymbols.Size(); ++i)
            {
                HydraSymbol baseSym = pList_BaseSymbols.At(i);

                // Zero-length fade to 1 followed by EndAllActions snaps the symbol straight to
                // full visibility.
                baseSym.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fInitTimeMS, 0.0f, 0.0f, 1.0f, 0.0f));
                baseSym.EndAllActions();
            }
        }
    }
}
