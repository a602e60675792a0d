/*
 * Pairs the front and back sprites of one winstack grid cell. Tinting changes only the front,
 * while resetting and fading always act on both layers together.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class WinstackGridCell
    {
        PhantomSprite pSprite_Front;
        PhantomSprite pSprite_Back;

        public WinstackGridCell(PhantomSprite pSprite_FrontLayer, PhantomSprite pSprite_BackLayer)
        {
            pSprite_Front = pSprite_FrontLayer;
            pSprite_Back = pSprite_BackLayer;
        }

        public void SetColor(PhantomColor pColor)
        {
            pSprite_Front.SetColor(pColor);
        }

        public void ResetColor()
        {
            pSprite_Front.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
            pSprite_Back.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
        }

        public void Fade(float fTargetFadeLevel, float fDuration)
        {
            // Both fades share one start time from HydraTime.Time, whereas NewWinstack's own fades
            // take theirs from PhantomUtil.PhantomGetTimeMS.
            float startTime = HydraTime.Time;
            pSprite_Front.ClearActionsQueue();
            pSprite_Back.ClearActionsQueue();

            // A zero duration sets both levels immediately. Otherwise, each queued fade starts
            // from that layer's current level, so the two layers can begin at different levels.
            if (fDuration == 0f)
            {
                pSprite_Front.SetFadeLevel(fTargetFadeLevel);
                pSprite_Back.SetFadeLevel(fTargetFadeLevel);
            }
            else
            {
                pSprite_Front.QueueFade(startTime, pSprite_Front.GetFadeLevel(), fTargetFadeLevel, fDuration);
                pSprite_Back.QueueFade(startTime, pSprite_Back.GetFadeLevel(), fTargetFadeLevel, fDuration);
            }
        }

        public PhantomSprite GetFrontLayer()
        {
            return pSprite_Front;
        }

        public PhantomSprite GetBackLayer()
        {
            return pSprite_Back;
        }
    }
}
