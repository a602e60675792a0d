/*
 * Declares the lifecycle of a room-effect bonus (init, update, end, reset, update and draw
 * graphics), with a finished flag and a write-only jagged grid of cheated locations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public interface IRoomEffect
    {
        bool BonusIsFinished { get; }
        bool[][] CheatedLocations { set; }
        void InitBonus();
        void UpdateBonus();
        void EndBonus();
        void Reset();
        void UpdateGraphics();
        void DrawGraphics();
    }
}
