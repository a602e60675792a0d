using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	// This interface serves as the container for all the graphics and what happend in the actual
	// lockit bonus.
	public interface ILockitBonusVisuals
	{
		// reset to a blank slated 
		void Reset();

		// Add new lockits to the bonus round, in this method, the animations are made, etc.
		void AddNewLockits( List<CellContainer> addedCells, List<CellContainer> allCells, ClumpingReport initialClumpingReport );

		// update for time based animations
		void Update();

		/// <summary>
		/// Rendering is kept apart from Update, which carries the time-based animation.
		/// </summary>
		void Draw();

		// Indicates sthat the bonus visuals are completed, an can be shut off
		bool IsCompleted();
	}
}
