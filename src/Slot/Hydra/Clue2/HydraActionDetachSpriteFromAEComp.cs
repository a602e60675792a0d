/*
 * Timed action that, when it begins, empties one layer of a sprite's composition. The sprite it is
 * queued on keeps its drawn position because its modifier transform is copied into its own render
 * transform.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	//---------------------------------------------------------------------------//
	// SPRITE ANIMATIONS
	//---------------------------------------------------------------------------//

	/// <summary>
	/// Takes a sprite that has an AE comp and removes one of its layers, keeping the detached sprite's transform
	/// </summary>
	public class HydraActionDetachSpriteFromAEComp : HydraAction
	{
		private PhantomSprite pSprite_WithAEComp;
		private int nLayerToRemove;

		public HydraActionDetachSpriteFromAEComp
		(
			PhantomSprite aeCompSprite, 
			int iLayerToDetach, 
			float fStartTime, 
			float fDuration
		):base(fStartTime, fDuration)
		{
			pSprite_WithAEComp = aeCompSprite;
			nLayerToRemove = iLayerToDetach;
		}
		
		public override void BeginAction(object pParent)
		{
			// The sprite moved is pParent, the one the action was queued on, not
			// pSprite_WithAEComp; if the latter's map is not an AnimatingAEComposition, nothing
			// changes.
			AnimatingAEComposition aeComp = pSprite_WithAEComp.GetAnimatingTileMap() as AnimatingAEComposition;
			PhantomSprite spriteToMove = pParent as PhantomSprite;
			if(aeComp != null)
			{
				aeComp.ReplaceLayerWithPhantomSprite(nLayerToRemove, null);
				// The copy must be taken before the modifier is cleared, or the sprite would lose
				// the placement it had inside the composition.
				spriteToMove.SetRenderTransform(spriteToMove.GetModifierRenderTransformCopy());
				spriteToMove.SetModifierRenderTransform(null);
			}
		}
		
		public override void ContinueAction(object pParent)
		{
		}
		
		public override void FinishAction(object pParent)
		{
		}
	}
}
