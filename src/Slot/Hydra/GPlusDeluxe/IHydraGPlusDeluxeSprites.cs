namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
    public interface IHydraGPlusDeluxeSprites
    {
        // Make sure any control based layers get updated to the right place
        void DoControlSpriteDependentUpdates( float xScale, float yScale, float globalScale, PhantomPoint pRelativeMidPoint);

        void ResetSpinBasedVariables();
        void UpdateSymbolOverlayLayer();
        /// <summary>
        /// Only the symbol overlay gets the reels clip rect. RenderGameOverlay takes none.
        /// </summary>
        void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect);

        void UpdateGameOverlayLayer();
        void RenderGameOverlay();
    }
}
