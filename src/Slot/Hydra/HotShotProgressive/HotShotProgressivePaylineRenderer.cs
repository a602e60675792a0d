/*
 * Draws each pay box as a sprite built from an animating tile map that the constructor clones and
 * starts once. CreateBox centres the sprite on the symbol and ignores the colour argument.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
	public class HotShotProgressivePaylineRenderer : HydraPaylineRenderer
	{
		protected AnimatingTileMap pAnim_Box;
		
		public HotShotProgressivePaylineRenderer( PhantomTexture paylineDrawable, 	PhantomTexture payboxDrawable, AnimatingTileMap payboxAnim ) :
			base( paylineDrawable, payboxDrawable )
		{
			pAnim_Box = payboxAnim.Clone();
			pAnim_Box.StartAnimating();
		}		

		protected override void CreateBox( HydraSymbol pSymbol, PhantomColor color )
		{
			PhantomSprite newSprite = new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAnim_Box );
			newSprite.SetMidPosition( pSymbol.GetMidPosition() );
			pSpriteList_Payboxes.Add( newSprite );
		}
	}
}
