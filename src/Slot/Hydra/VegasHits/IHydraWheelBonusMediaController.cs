/*
 * The display side of a wheel bonus: asset map setup, timed intro, prize, pay-and-leave and outro
 * plays, plus queries for a respin by winning id and for animation completion.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.VegasHits
{
    public interface IHydraWheelBonusMediaController
    {
        void InitBonusAssetMap( AssetMap newMap );
        void Update();
        void Draw();
        void ResetGFX();

        float PlayIntro( float fTime );
        float PlayOutro( float fTime );
        float PlayPrizeAwardedAnimations( float fTime );
        float PlayPayAndLeave( float fTime );

        void DeInit();
        bool ShouldSpinAgain( int iWinningID );
        bool IsDoneAnimating();
    }
}
