/*
 * Sprite calls shared by these games: a retrigger play, per-reel anticipation control, the tally
 * font sprite and reel frame queries, on top of the base sprite set.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
    public interface IHydraGPlusDeluxeCommonSprites : IHydraGPlusDeluxeSprites
    {
        // Play the respective animation with the requested running time
        void PlayRetrigger( float fTime );

        // Reel Anticipations
        void StartReelAnticipation( int iReelID, float fTime );
        void StopReelAnticipation( int iReelID, float fTime );
        void StopAllAnticipations( float fTime );

        PhantomSprite GetTallyFontSprite();

        /// <summary>
        /// There are two reel frame queries: a minimum frame position as a point, and the frame
        /// rectangle.
        /// </summary>
        PhantomPoint GetMinimumReelFramePosition();
        PhantomRect GetRectForReelFrame();
    }
}
