/*
 * A spinnable wheel built on a sprite. It exposes a slice count, the current rotation, the
 * midpoint and the spin state, and a spin call that takes the stop index, the duration and a
 * number of extra rotations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.VegasHits
{
    public interface IHydraWheelMediaController
    {
        void Update();
        void Draw();

        void InitWheel( PhantomSprite pSprite_Wheel );
        void SetWheelSliceNum( int iNewSlices );
        int GetWheelSliceNum();
        float GetWheelRotation();

        void SpinWheel( int iStopIndex, float fTimeToTake, int iNumExtraRotations );
        void ResetWheel();
        void DeInit();

        bool IsSpinning();
        PhantomPoint GetWheelMidPoint();
    }
}
