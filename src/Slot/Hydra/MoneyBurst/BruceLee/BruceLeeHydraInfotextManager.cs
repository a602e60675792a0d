/*
 * Cycles the info-text sprite through the tiles of pTileMap_InfoText. DoUpdatePrepWork counts
 * updates, and ChangeInfotextAndResetPrepWork moves to the next tile and resets that count. Free
 * spins pause both counting and drawing until they end. InitAssets must run before InitCoords,
 * Update or Draw, because those methods use the sprite it creates.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
	internal class BruceLeeHydraInfotextManager : HydraInfotextManager
	{
		PhantomSprite pSprite_Infotext;
		
		int iNumUpdatesTillInfotextChange;
		int iUpdateTracker;
		
		bool bIsUpdating;
		
		public BruceLeeHydraInfotextManager( int iNumInfotexts, int iNumUpdatesTillChange ) : base( iNumInfotexts )
		{
			iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;
			
			iUpdateTracker = 0;
			
			bIsUpdating = true;
		}
		
		public override void InitAssets( AssetMap assetMap )
		{
			base.InitAssets( assetMap );
			
			// The map must be a BruceLeeHydraAssetMap; for any other map the cast gives null and
			// the next line throws.
			var bruceLeeAssets = assetMap as BruceLeeHydraAssetMap;
			
			pSprite_Infotext = new PhantomSprite();
			pSprite_Infotext.CreateFromTileMap( bruceLeeAssets.pTileMap_InfoText );
		}
		
		public void InitCoords( PhantomPoint point )
		{
			pSprite_Infotext.SetMidPosition( point );
		}
		
		public override void Update()
		{
			base.Update();
			
			pSprite_Infotext.Update();
		}
		
		public override void Draw()
		{
			if( bIsUpdating == true )
			{
				base.Draw();
				
				pSprite_Infotext.Draw();
			}
		}
		
		protected override bool IsReadyToChangeInfotext()
		{
			// Tests for an exact match, so this depends on the count going back to 0 at each
			// change.
			return iUpdateTracker == iNumUpdatesTillInfotextChange;
		}
		
		protected override void DoUpdatePrepWork()
		{
			if( bIsUpdating == true )
			{
				base.DoUpdatePrepWork();
				
				iUpdateTracker++;
			}
		}
		
		protected override void ChangeInfotextAndResetPrepWork()
		{
			base.ChangeInfotextAndResetPrepWork();
			
			UpdateInfotextTracker();
			TransInNewInfotext();
			
			iUpdateTracker = 0;
		}
		
		protected override void UpdateInfotextTracker()
		{
			// Wraps at iInfotextCount; with 3 infotexts the index runs 0→1→2→0.
			++iInfotextTracker;
			
			if( iInfotextTracker == iInfotextCount )
			{
				iInfotextTracker = 0;
			}
		}
		
		/// <summary>
		/// Events other than these two leave bIsUpdating unchanged.
		/// </summary>
		protected override void HandleSwitchInfotextSet( SlotEvent pEvent )
		{
			switch( pEvent.eventType )
			{
				
				case SlotEventTypes.FREE_SPINS_STARTED:
					
					bIsUpdating = false;
					break;
				
				
				case SlotEventTypes.FREE_SPINS_ENDED:
					
					bIsUpdating = true;
					break;
				
			}
		}
		
		private void TransInNewInfotext()
		{
			pSprite_Infotext.SetCurrentTile( iInfotextTracker );
		}
	}
}
