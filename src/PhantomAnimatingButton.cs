/*
 * Plays a tilemap in a loop on a button, advancing one frame each time a time interval passes,
 * with a separate interval while the button is moused over or pressed. Update runs the base button
 * logic first and then the frame timer. Both draw methods show the current frame, or the disabled
 * image when the button is disabled and a disabled UV rectangle is in use.
 */
namespace RENNOTIA.Foundation
{
    public class PhantomAnimatingButton : PhantomButton
    {
        private int currentFrame;
        protected PhantomTileMap m_TileMap;
        private int numFrames;
        private float fUpdateInterval;
        private float fMOUpdateInterval;
        private float fLastUpdateTime;

        public PhantomAnimatingButton(PhantomRect moRect, PhantomRect drawRect, PhantomTileMap tileMap, int numFrames, float fUpdateInterval, float fMOUpdateInterval)
          : base(moRect, drawRect)
        {
            this.m_TileMap = tileMap;
            this.numFrames = numFrames;
            this.fUpdateInterval = fUpdateInterval;
            this.fMOUpdateInterval = fMOUpdateInterval;
            this.currentFrame = 0;
            this.fLastUpdateTime = 0.0f;
        }

        /// <summary>
        /// Advances at most one frame per call, so a caller that runs slowly plays slower than the
        /// interval. fLastUpdateTime starts at 0, so the first call advances at once if the clock
        /// is past the interval. Example: with interval 100, last update 1000 and now 1101, the
        /// next frame is shown.
        /// </summary>
        public void UpdateAnimFrame()
        {
            float fInterval = this.fUpdateInterval;
            if (this.IsBeingMousedOver() || this.IsBeingClicked())
                fInterval = this.fMOUpdateInterval;
            float fNow = PhantomUtil.PhantomGetTimeMS();
            if ((double)fNow > (double)this.fLastUpdateTime + (double)fInterval)
            {
                this.fLastUpdateTime = fNow;
                ++this.currentFrame;
            }
            // Wraps to frame 0 once the frame count is reached. With numFrames 0 or 1, the frame
            // stays at 0.
            if (this.currentFrame < this.numFrames)
                return;
            this.currentFrame = 0;
        }

        public override void Update()
        {
            base.Update();
            this.UpdateAnimFrame();
        }

        public override void SetEnabled(bool bEnable)
        {
            base.SetEnabled(bEnable);
        }

        public override void DrawFaded(float fFadeLevel)
        {
            RenderTransform renderTransform = new RenderTransform();
            renderTransform.color.a = fFadeLevel;
            // Nothing is drawn while the button is hidden or fully faded. Otherwise the given fade
            // level is applied to whichever image is drawn.
            if (!this.bVisible || (double)renderTransform.color.a == 0.0)
                return;
            if (!this.bEnabled && this.bUseDisabledUVRect)
                this.m_Drawable.Draw(this.m_buttonDrawRect, this.m_disabledUVRect, renderTransform);
            else
                this.m_TileMap.Draw(this.currentFrame, this.GetDrawRect(), renderTransform);
        }

        public override void Draw()
        {
            RenderTransform renderTransform = new RenderTransform();
            renderTransform.color.a = this.m_fFadeLevel;
            if (!this.bVisible || (double)renderTransform.color.a == 0.0)
                return;
            // On this path the disabled image is drawn with no transform, so m_fFadeLevel does not
            // reach it.
            if (!this.bEnabled && this.bUseDisabledUVRect)
                this.m_Drawable.Draw(this.m_buttonDrawRect, this.m_disabledUVRect, (RenderTransform)null);
            else
                this.m_TileMap.Draw(this.currentFrame, this.GetDrawRect(), renderTransform);
        }
    }
}
