/*
 * Draws the payline quads, payboxes and highlighters each frame, and can scale the paylines along
 * with the reels. When a reel-scaling control sprite is given, every quad takes that sprite's
 * combined scale and is offset so it scales about the sprite's mid position rather than about its
 * own center. Draw first updates the renderer's state and its controller sprite, then draws in a
 * fixed sequence: quads, payboxes under, payboxes, highlighter lines and highlighter corners.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	public class EurekaGoldminePaylineRenderer : HydraPaylineRenderer
	{
		//payline drawable
		public EurekaGoldminePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : base(paylineDrawable, payboxDrawable)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
			// With no control sprite, Draw leaves every quad at zero offset and unit scale.
			pControlSprite_ReelScaling = null;
		}
		
		//with reel scaling
		public EurekaGoldminePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomSprite controlSprite_ReelScaling) : base(paylineDrawable, payboxDrawable, controlSprite_ReelScaling)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
			pControlSprite_ReelScaling = controlSprite_ReelScaling; 
		}
		
		public override void Draw()
		{
			CheckPaylineForChanges();
			UpdateHydraActionsQueue();
			pSprite_Controller.Update();
			
			UpdatePaylines();
			
			int i;
			
			// The offset and scale are reset to their defaults for each quad, so a quad never
			// inherits values from the previous one.
			Vector2 vec2_CenteringAdjustmentOffset = Vector2.zero;
			Vector2 vec2_ScaleAdjustment = Vector2.one;
			for(i=0;i<pListQuads.Size();++i)
			{
				//pControlSprite_ReelScaling is used here by default...
				
				vec2_CenteringAdjustmentOffset = Vector2.zero;
				vec2_ScaleAdjustment = Vector2.one;
				
				if(pControlSprite_ReelScaling != null)
				{
					// Each axis multiplies the sprite's own axis scale by its overall scale.
					vec2_ScaleAdjustment.x = pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale();
					vec2_ScaleAdjustment.y = pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale();
					
					// The mid position's y is negated, then multiplied by the quad's ScreenSize to
					// get the point the quad scales about.
					Vector2 screenPosDifference = new Vector2(pControlSprite_ReelScaling.GetMidPosition().x, -pControlSprite_ReelScaling.GetMidPosition().y);
					screenPosDifference.Scale(pListQuads[i].ScreenSize);


					// The offset is (pivot − center) × (1 − scale). With x scale 0.8, pivot x 500
					// and center x 300 it is 200 × 0.2 = 40. At scale 1 the offset is 0.
					vec2_CenteringAdjustmentOffset =  screenPosDifference-pListQuads[i].Center;
					vec2_CenteringAdjustmentOffset.Scale(Vector2.one-vec2_ScaleAdjustment);
				}
				pListQuads[i].Offset = vec2_CenteringAdjustmentOffset;
				pListQuads[i].Scale = vec2_ScaleAdjustment;
				pListQuads[i].Draw();
			}

			// The paybox and highlighter lists are drawn after the quads and without the scale
			// adjustment.
			for(i=0;i<pSpriteList_PayboxesUnder.Size();++i){	pSpriteList_PayboxesUnder[i].Draw();	}
			for(i=0;i<pSpriteList_Payboxes.Size();++i){	pSpriteList_Payboxes[i].Draw();	}
			for(i=0;i<pSpriteList_HighlighterLines.Size();++i){	pSpriteList_HighlighterLines[i].Draw();	}
			for(i=0;i<pSpriteList_HighlighterCorners.Size();++i){	pSpriteList_HighlighterCorners[i].Draw();	}

						
		}
		
		
	}
}
