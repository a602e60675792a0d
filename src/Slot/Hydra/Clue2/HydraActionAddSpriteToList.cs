/*
 * Timed action that adds one sprite to a collection once, when the action begins; its continue and
 * finish steps do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	//---------------------------------------------------------------------------//
	// SPRITE ANIMATIONS
	//---------------------------------------------------------------------------//

	/// <summary>
	/// Takes a sprite and adds it to the collection passed in
	/// </summary>
	public class HydraActionAddSpriteToList : HydraAction
	{
		private ICollection< PhantomSprite > collectionToAddObjectTo;
		private PhantomSprite objectToAdd;

		public HydraActionAddSpriteToList
		(
			PhantomSprite objToAdd, 
			ICollection< PhantomSprite > collection, 
			float fStartTime, 
			float fDuration
		):base(fStartTime, fDuration)
		{
			collectionToAddObjectTo = collection;
			objectToAdd = objToAdd;
		}
		
		public override void BeginAction(object pParent)
		{
			// There is no check for existing membership, so whether a repeat is kept depends on
			// the collection's own Add.
			collectionToAddObjectTo.Add(objectToAdd);
		}
		
		public override void ContinueAction(object pParent)
		{
		}
		
		public override void FinishAction(object pParent)
		{
		}
	}
}
