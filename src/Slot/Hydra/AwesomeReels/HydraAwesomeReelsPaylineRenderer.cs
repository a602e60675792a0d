/*
 * Replaces plain payboxes with animated ones built from one shared composition and placed at each
 * symbol's middle. CreatePayline forwards only lines that use payboxes. CreateBox adds a box
 * unless SetShouldCreatePaybox turned creation off, and Draw restarts any box whose queue has
 * finished so each one keeps looping.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    public class HydraAwesomeReelsPaylineRenderer : HydraPaylineRendererHD
    {
        protected AnimatingAEComposition aeComp_Paybox;

        /// <summary>
        /// Checked only when a box is created; boxes already in the list are unaffected.
        /// </summary>
        protected bool bShouldCreatePaybox = true;

        public HydraAwesomeReelsPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingAEComposition aeComp_PayboxInput)
            : base(paylineDrawable, payboxDrawable)
        {
            aeComp_Paybox = aeComp_PayboxInput;
        }

        public void SetShouldCreatePaybox(bool bInput)
        {
            bShouldCreatePaybox = bInput;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            if (payline.bUsePayboxes)
                base.CreatePayline(payline);
        }

        protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
        {
            if (!bShouldCreatePaybox)
            {
                return;
            }

            float currentTime = PhantomUtil.PhantomGetTimeMS();

            PhantomSprite newSprite = new PhantomSprite();

            newSprite.CreateFromAnimatingTileMap(aeComp_Paybox);
            newSprite.SetMidPosition(pSymbol.GetMidPosition());
            newSprite.QueueStartAnimation(currentTime);

            pSpriteList_Payboxes.Add(newSprite);
        }

        public override void Draw()
        {
            base.Draw();

            float currentTime = PhantomUtil.PhantomGetTimeMS();

            for (int i = 0; i < pSpriteList_Payboxes.Size(); i++)
            {
                if (pSpriteList_Payboxes[i].ActionsComplete())
                {
                    pSpriteList_Payboxes[i].QueueStartAnimation(currentTime);
                }
            }
        }
    }
}
