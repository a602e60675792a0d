/*
 * Shows lock-it markers as sprites at reel symbol positions cached when the object is built.
 * AddNewLockits either animates markers from old to new cells using a clumping report, or rebuilds
 * static markers for every cell of every clump. Update advances a timer sprite and every marker,
 * and Draw renders the markers. IsCompleted reads only the timer sprite, which only the report
 * path queues.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	public class TestLockitVisuals : ILockitBonusVisuals
	{
		private PhantomPoint[][] positions;
		private System.Collections.Generic.List<PhantomSprite> lockitSprites;
		private PhantomSprite sprite_DummyTimer;

		private PhantomTexture lockitTexture;

		public TestLockitVisuals(HydraReelSet reelset, PhantomTexture texture)
		{
			lockitTexture = texture;

			positions = new PhantomPoint[reelset.GetNumberOfReels()][];

			for (int reel = 0; reel < reelset.GetNumberOfReels(); reel++)
			{
				// Each column has visible rows + 2 slots, and only indices 1 to rows are filled.
				// For 3 visible rows the length is 5, slots 1-3 hold positions, and slots 0 and 4
				// keep their default value.
				positions[reel] = new PhantomPoint[reelset.GetNumberOfVisibleRowsForReel(reel) + 2];
				for (int row = 1; row <= reelset.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					positions[reel][row] = reelset.GetSymbolMidPosition(reel, row);
				}
			}

			lockitSprites = new System.Collections.Generic.List<PhantomSprite>();
			sprite_DummyTimer = new PhantomSprite();
		}

		public void Reset()
		{
			lockitSprites.Clear();
		}

		public void AddNewLockits(System.Collections.Generic.List<CellContainer> addedCells, System.Collections.Generic.List<CellContainer> allClumps, ClumpingReport initialClumpReport)
		{
			UnityEngine.Debug.Log("We have " + allClumps.Count + " clumps");
			if (initialClumpReport != null)
			{
				CreateInitialLockitVisuals(initialClumpReport);
			}
			else
			{
				AddAdditionalLockits(addedCells, allClumps);
			}
		}

		private void CreateInitialLockitVisuals(ClumpingReport initialClumpReport)
		{
			float preDelay = 250.0f;
			float moveTime = 750.0f;
			float startTime;
			PhantomColor oldColorSingle = new PhantomColor(1.0f, 1.0f, 1.0f, 0.35f);
			PhantomColor oldColorClump = new PhantomColor(0.0f, 1.0f, 1.0f, 0.35f);
			PhantomSprite newSprite;
			PhantomPoint oldPosition;
			PhantomPoint newPosition;
			// Moves begin 250 ms after this call and finish 750 ms later.
			startTime = PhantomUtil.PhantomGetTimeMS() + preDelay;
			for (int i = 0; i < initialClumpReport.OldPositions.Count; i++)
			{
				// OldPositions and NewPositions are read in parallel, so entry i of both must
				// describe the same marker.
				oldPosition = positions[initialClumpReport.OldPositions[i].XIndex][initialClumpReport.OldPositions[i].YIndex];
				newPosition = positions[initialClumpReport.NewPositions[i].XIndex][initialClumpReport.NewPositions[i].YIndex];
				newSprite = new PhantomSprite();
				newSprite.CreateFromPhantomTexture(lockitTexture);
				newSprite.SetMidPosition(oldPosition);
				newSprite.SetColor(oldColorSingle);

				newSprite.QueueMove(startTime, oldPosition, newPosition, moveTime);
				// A zero duration at the end time of the move switches the tint to the clump
				// colour once the marker arrives.
				newSprite.QueueColorShift(startTime + moveTime, oldColorSingle, oldColorClump, 0.0f);

				lockitSprites.Add(newSprite);
			}

			// IsCompleted waits on this timer rather than on the marker sprites.
			sprite_DummyTimer.QueueDummyAction(startTime, moveTime + preDelay);
			initialClumpReport = null;
		}

		private void AddAdditionalLockits(System.Collections.Generic.List<CellContainer> addedCells, System.Collections.Generic.List<CellContainer> allClumps)
		{
			CellContainer clump;
			PhantomSprite newSprite;
			Cell cell;
			PhantomColor oldColorSingle = new PhantomColor(1.0f, 1.0f, 1.0f, 0.35f);
			PhantomColor oldColorClump = new PhantomColor(0.0f, 1.0f, 1.0f, 0.35f);
			// Markers are rebuilt from the full clump list, replacing any earlier set instead of
			// adding to it.
			lockitSprites.Clear();
			for (int i = 0; i < allClumps.Count; i++)
			{
				clump = allClumps[i];
				for (int j = 0; j < clump.CellCount; j++)
				{
					cell = clump.Cells[j];
					newSprite = new PhantomSprite();
					newSprite.CreateFromPhantomTexture(lockitTexture);
					newSprite.SetMidPosition(positions[cell.XIndex][cell.YIndex]);
					// Clumps of more than two cells get the cyan tint, and clumps of one or two
					// cells stay white.
					newSprite.SetColor((clump.CellCount > 2) ? oldColorClump : oldColorSingle);
					lockitSprites.Add(newSprite);
				}
			}
		}
		/// <summary>
		/// The timer sprite is updated even though it is never drawn, because IsCompleted depends
		/// on its actions advancing.
		/// </summary>
		public void Update()
		{
			sprite_DummyTimer.Update();
			foreach (PhantomSprite pSprite in lockitSprites)
			{
				pSprite.Update();
			}
		}

		public void Draw()
		{
			foreach (PhantomSprite pSprite in lockitSprites)
			{
				pSprite.Draw();
			}
		}

		public bool IsCompleted()
		{
			return sprite_DummyTimer.ActionsComplete();
		}

	}

}
