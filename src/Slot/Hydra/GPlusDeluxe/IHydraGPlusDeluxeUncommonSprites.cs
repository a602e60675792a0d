/*
 * An extended sprite contract over the base sprite set, covering anticipations, bonus hits,
 * retriggers, free-spin awards and tally display, plus getters for the sprites involved.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
    public interface IHydraGPlusDeluxeUncommonSprites : IHydraGPlusDeluxeSprites
    {
        // Reel Anticipations
        void StartReelAnticipation( int iReelID, float fTime );
        void StopReelAnticipation( int iReelID, float fTime );
        void StopAllAnticipations( float fTime );

        /// <summary>
        /// Takes the running count of bonus symbols landed so far, rather than a position and a
        /// time.
        /// </summary>
        void PlayBonusHit( int nBonusSymbolsLandedSoFar );
        void PlayBonusTriggered();

        // Returns the duration of this animation
        float PlayRetrigger( int nRetriggers, float fTime, float fDuration );

        void PlayFSAwarded( int nFreeSpins, float fTime );
        void DisableFSAwarded( float fTime );

        /// <summary>
        /// The tally font sprite is passed in, and the win amount arrives as already formatted
        /// text.
        /// </summary>
        void PlayTallyAward( PhantomSprite pTallyFont, string strWinAmount, float fTime );
        void DisableTallyAward( PhantomSprite pTallyFont, float fTime );

        PhantomSprite   GetRetrigger();
        PhantomSprite   GetClickToContinue();
        PhantomSprite   GetFreeSpinsAwarded();
        PhantomSprite   GetNumberFreeSpinsFont();
        PhantomSprite   GetReelFrame();
        PhantomSprite   GetTallyScreen();
    }
}
