/*
 * Draws pulsing copies of a payline's winning symbols over the reels, clipped to the reel set
 * rectangle. CreatePayline replaces the list with clones that each play their animation. Draw
 * renders the list between setting and unsetting the clip, and Reset ends the clones' actions
 * before emptying the list.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{	// Class begin.

/// <summary>
/// SuperRedPhoenixPaylineRenderer.
/// </summary>
public class SuperRedPhoenixPaylineRenderer : HydraPaylineRenderer
{
	#region PRIVATE MEMBERS

    private PhantomArrayList<HydraSymbol> pList_PulsingSymbols;

    private PhantomRect pRect_ReelSetClip;

    #endregion PRIVATE MEMBERS

    #region PUBLIC MEMBERS

    /// <summary>
    /// SuperRedPhoenixPaylineRenderer.
    /// </summary>
    public SuperRedPhoenixPaylineRenderer(PhantomRect reelSetClipRect) : base((PhantomTexture)null, (PhantomTexture)null)
    {
        pList_PulsingSymbols = new PhantomArrayList<HydraSymbol>();
        pRect_ReelSetClip = reelSetClipRect;
    }

    override public void Draw()
    {
        // The clip is unset again after the loop, so it is in effect only while the clones are
        // drawn.
        DrawUtils.SetClipRect(pRect_ReelSetClip);

		for (int iSymbol = 0; iSymbol < pList_PulsingSymbols.Size(); ++iSymbol)
		{
			HydraSymbol symb = pList_PulsingSymbols.At(iSymbol);
            symb.Draw(symb.GetRenderTransform());
        }

        DrawUtils.UnSetClipRect();
    }

    override public void Reset()
    {
        // This must run before Clear, because it walks the same list.
        BringBaseSymbolsToFullVisibility();
        pList_PulsingSymbols.Clear();
    }

    override public void CreatePayline(WinningLineInfo payline)
    {
        float fTheTime = PhantomUtil.PhantomGetTimeMS();
        PhantomArrayList<HydraSymbol> pList_Symbols = payline.GetSymbolsInPayline();

        // Clear out our previous symbols.
        pList_PulsingSymbols.Clear();
        // Only the first winningSymbolCount entries of the payline's symbols are cloned.
        for (int i = 0; i < payline.winningSymbolCount; i++)
        {
            HydraSymbol symb = pList_Symbols.At(i);

            // Duplicate so that original symbol remains visible.
            HydraSymbol symb2 = symb.Clone(false);

            // Each clone's animation starts now and lasts as long as its original symbol's
            // animation.
            symb2.AddHydraActionToQueue(
                new HydraSymbolActionPlayAnimation(fTheTime, symb.GetAnimationDuration()));

            pList_PulsingSymbols.PushBack(symb2);
        }
    }

	#endregion PUBLIC MEMBERS	

    #region INTERNAL METHODS

    private void BringBaseSymbolsToFullVisibility()
    {
        float fTheTime = PhantomUtil.PhantomGetTimeMS();

        for (int i = 0; i < pList_PulsingSymbols.Size(); i++)
        {
            HydraSymbol symb = pList_PulsingSymbols.At(i);

            symb.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(
                fTheTime,0.0f,1.0f,0.0f,0.0f));
            
            // Ending all actions right after queuing the fade stops every queued action on the
            // clone at once, including the animation queued by CreatePayline.
            symb.EndAllActions();
        }
    }

    #endregion INTERNAL METHODS
} // End of SuperRedPhoenixPaylineRenderer.

} // End of namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
