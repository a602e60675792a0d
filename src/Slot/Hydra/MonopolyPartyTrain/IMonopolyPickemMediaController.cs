/*
 * The display side of a pick-em bonus: prize setup with the bet per line, the intro, click hit
 * testing and handling, per-pick reset, waiting, update and draw, payout skipping and the bonus
 * end time.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    public interface IMonopolyPickemMediaController
    {
        void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine);

        float PerformIntroAnimation(float fTime);

        bool IsClickInsideButton(PhantomPoint pPoint);
        float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime);
        void ResetForNewPick();

        void EnteringWaitForPick();
        void Update();
        void Draw();
        void EndBonus();

        float SkipPayout();

        float GetBonusEndTime();
    }
}
