/*
 * A bonus round contract with init, logic and graphics updates, drawing, reset and an ending that
 * returns a long. It also has a pick-em variant that reports the prize chosen at a given pick
 * index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    public interface ITEFBonusRound
    {
        bool IsFinished
        {
            get;
        }

        bool IsInstaSpinEndabled { set; }

        void InitBonus( float fTime, long iBetPerLine, int iPicked, long lTotalBetAmount );
        void UpdateLogic();
        void UpdateGraphics();
        void DrawGraphics();
        void Reset();

        long EndBonus();
    }

    public interface IPickemBonusRound : ITEFBonusRound
    {
        PhantomPickemPrize PrizePickedForPick( int index );
    }
}
