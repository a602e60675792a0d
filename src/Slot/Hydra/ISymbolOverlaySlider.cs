/*
 * Declares operations for sliding symbol overlay pieces: setting up clip rects and movers, setting
 * end locations, sliding a single piece, placing symbols behind overlays, and playing or clearing
 * overlay animations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface ISymbolOverlaySlider
    {
        bool IsSlidingSymbolIndex(int iSymbolIndex);  //is overlay piece in motion
        void SettingUpClipRectsAndSymbolMovers();
        void SetSymbolOverlaysEndLocations();
        void SlideSingleOverlayPieceToTargetLocation(int iOverlayIndexToSlide);
        void SetSymbolsBehindOverlays(int iTargetOverlayIndex);
        void PlaySlideFinishedOverlayAnimations();
        void PlaySlideOverlaysPayingAnimations();
        void ClearSlideOverlayAnimations();
    }
}
