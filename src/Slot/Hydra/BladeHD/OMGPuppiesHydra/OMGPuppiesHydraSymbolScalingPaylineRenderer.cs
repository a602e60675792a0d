namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
    /// <summary>
    /// The OMG Puppies payline renderer: the winning symbols grow as in every Blade game, and the
    /// reel set scales its picture pay overlays (movies, paws, frames) by the same symbol scale. In
    /// a picture pay the picture's frames stand for the symbols' own, so its symbols get no shadow
    /// or outline.
    /// </summary>
    public class OMGPuppiesHydraSymbolScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
    {
        private bool bIsPicturePay;

        public OMGPuppiesHydraSymbolScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDurationInput,
            PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)
            : base(globalScaleFunc, winstack, fMaxScale, fScaleDurationInput, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
        {
        }

        /// <summary>The winning symbols' scale at the moment (1 to the renderer's maximum).</summary>
        public float GetSymbolScale()
        {
            return pSprite_WinningSymbolScale.GetScale();
        }

        /// <summary>Set before CreatePayline: whether the next line is a picture pay.</summary>
        public void SetPicturePay(bool bPicturePay)
        {
            bIsPicturePay = bPicturePay;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);
            if (bIsPicturePay)
            {
                pSprites_SymbolShadows.Clear();
                pSprites_SymbolOutlines.Clear();
            }
        }
    }
}
