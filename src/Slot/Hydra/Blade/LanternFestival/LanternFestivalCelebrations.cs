/**
 * LanternFestivalCelebrations Class for Lantern Festival
 * This file contains the celebration class for Lantern Festival. The overrides are structured based on requirements laid out in LF.
 * Further celebration customization for LF should occur in here, and not hurt any other games, of course.
 */
#region USINGS
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;



#endregion
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
	public class LanternFestivalCelebrations : HydraBladeSlotCelebrations
	{
		public LanternFestivalCelebrations( bool showingCash , bool countupFreeSpinsInstantly ) : base ( showingCash , countupFreeSpinsInstantly  )
		{
        
		}




        /// <summary>
        /// Either argument may be null, which skips the glow or the flash part. The glow array has
        /// four slots. More than four textures would overrun it, and fewer leave the remaining
        /// slots null. Scale index 0 (0.47) is the starting size and index 1 (1.0) is full size.
        /// Sprites start fully faded out.
        /// </summary>
        public void InitBigWinMeterGlowAndFlash(PhantomTexture[] pTextureArray, PhantomTexture pTexture)
        {
            if (pTextureArray != null)
            {
                pSprite_WinMeterGlow = new PhantomSprite[4];
                fWinMeterGlowScales[0] = 0.47f;
                fWinMeterGlowScales[1] = 1f;



                for (int i = 0; i < pTextureArray.Length; i++)
                {
                    pSprite_WinMeterGlow[i] = new PhantomSprite(pTextureArray[i]);
                    pSprite_WinMeterGlow[i].SetMidPosition(pRects_WinMeterGlowPositions[0].Center());
                    pSprite_WinMeterGlow[i].SetFadeLevel(0f);
                    pSprite_WinMeterGlow[i].SetAdditive(true);
                    pSprite_WinMeterGlow[i].SetScale(fWinMeterGlowScales[0]);

                }
                
            }

            if (pTexture != null)
            {
                pSprite_WinMeterFlash = new PhantomSprite(pTexture);
                pSprite_WinMeterFlash.SetMidPosition(pRects_WinMeterFlashPositions[0].Center());
                pSprite_WinMeterFlash.SetFadeLevel(0f);
                fWinMeterFlashScales[0] = 0.47f;
                fWinMeterFlashScales[1] = 1f;
                pSprite_WinMeterFlash.SetScale(fWinMeterFlashScales[0]);
            }
        }


    }
}
