/*
 * A spin counter drives which info text tile is shown. Each prep-work call adds one while updating
 * is on. When the counter equals the configured number, the change step advances the tile index,
 * wrapping to zero, shows that tile and resets the counter. Free-spin start and end events switch
 * bIsUpdating, which pauses counting and hides drawing.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	/// <summary>
	/// Cycles the game's info text tiles every few spins and hides them while free spins run.
	/// </summary>
	public class NymphsGardenInfotextManager : HydraInfotextManager
	{
		private PhantomSprite pSprite_Infotext;
		private int iNumUpdatesTillInfotextChange = 0;
		/// <summary>
		/// Counts prep-work calls since the last tile change; compared for equality, so a negative
		/// target is never reached and a target of 0 is met at once.
		/// </summary>
		private int iUpdateTracker = 0;
		private bool bIsUpdating = false;

		public NymphsGardenInfotextManager(int iNumInfotexts, int iNumUpdatesTillChange)
			: base(iNumInfotexts)
		{
			iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;
			iUpdateTracker = 0;
			bIsUpdating = true;
		}

		public override void InitAssets(AssetMap assetMap)
		{
			base.InitAssets(assetMap);
			NymphsGardenAssetMap nymphsGardenMap = assetMap as NymphsGardenAssetMap;
			// Built here, so InitCoords, Update and Draw all need InitAssets to have run first.
			pSprite_Infotext = new PhantomSprite(nymphsGardenMap.pTileMap_InfoText);
		}

		/// <summary>
		/// Call after InitAssets: places the info text on the point given.
		/// </summary>
		public void InitCoords(PhantomPoint pMidPoint)
		{
			pSprite_Infotext.SetMidPosition(pMidPoint);
		}

		public override void Update()
		{
			base.Update();
			// The sprite keeps updating during free spins even though Draw skips it.
			pSprite_Infotext.Update();
		}

		public override void Draw()
		{
			if (bIsUpdating)
			{
				base.Draw();
				pSprite_Infotext.Draw();
			}
		}

		protected override bool IsReadyToChangeInfotext()
		{
			// With a target of 3, the counter goes 1, 2, 3 across three prep calls, and the third
			// makes this true.
			return (iUpdateTracker == iNumUpdatesTillInfotextChange);
		}

		protected override void DoUpdatePrepWork()
		{
			if (bIsUpdating)
			{
				base.DoUpdatePrepWork();
				iUpdateTracker++;
			}
		}

		protected override void ChangeInfotextAndResetPrepWork()
		{
			base.ChangeInfotextAndResetPrepWork();
			// The index advances before the tile is set; with three texts the tiles shown go 1, 2,
			// 0, 1.
			UpdateInfotextTracker();
			pSprite_Infotext.SetCurrentTile(iInfotextTracker);
			iUpdateTracker = 0;
		}

		protected override void UpdateInfotextTracker()
		{
			iInfotextTracker++;
			if (iInfotextTracker == iInfotextCount)
			{
				iInfotextTracker = 0;
			}
		}

		protected override void HandleSwitchInfotextSet(SlotEvent pEvent)
		{
			switch (pEvent.eventType)
			{
				case SlotEventTypes.FREE_SPINS_STARTED:
					bIsUpdating = false;
					break;
				case SlotEventTypes.FREE_SPINS_ENDED:
					bIsUpdating = true;
					break;
			}
		}
	}
}
