/*
 * The display side of a berry pick-em bonus. It holds the credits won and takes a list of prize
 * lists rather than a single list.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    public interface ITreeOfEternalFortuneBerryPickemMediaController
    {
        long CreditsWon { get; set; }

        void Reset();
        void EndBonus();
        void Update();
        void Draw();
        void DrawReelPlateLayer();
        void DrawReelCover();

        float ResetForNewPick();
        /// <summary>
        /// Takes the pick index, the bet per line and the total bet amount.
        /// </summary>
        void InitMediaController( int iPicked, long iBetPerLine, long lTotalBetAmount );
        void InitializePrizeList( List<PhantomPickemPrizeList> pPrizeList, long betPerLine );

        float PerformIntroAnimation( float fTime );
        float PerformOutro( float fTime );
        float PerformWaitingForPick();
        float PerformClick( PhantomPoint pPoint, float fTime );
        float SkipPayout();

        bool IsClickInsideButton( PhantomPoint pPoint );
        float GetEndTime();
        bool BonusShouldEnd();
    }
}
