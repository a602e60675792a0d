using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Something that spins through a strip of items and slows to land on a final stop.
	/// </summary>
	public interface ISpinnable
	{
		float DurationPercentageBeforeSlowing { set; }
		void Init( int iCurrentIndex );
		void Start( float fDuration, int iFinalStop );
		void Interrupt();
		void Update();
	}

	/// <summary>
	/// Hands out the strip indices a spinnable shows next, ending on the final stop.
	/// </summary>
	public interface IIndexProvider
	{
		int FinalStop { set; }
		int GetNextIndex();
		bool CanGetNextIndex();
		void SetupFinalIndices();
		int CalculateDistanceToFinalIndex();
	}

	/// <summary>
	/// Moves the shown items at a speed, adding new ones and giving back those that left the view.
	/// </summary>
	public interface IPositionController
	{
		PhantomPoint PixelsPerSecond { get; set; }
		void Init( List<ITransformable> list_Transformables );
		void AddTransformable( ITransformable transformable );
		void Update();
		List<ITransformable> GetTransformablesToDespawn();
		PhantomPoint DistanceTraveledThisFrame();
		/// <summary>
		/// How far the last Update moved the items.
		/// </summary>
		PhantomPoint LastOffset { get; }
	}

	/// <summary>
	/// Gives the item shown for a strip index, and takes back items no longer shown.
	/// </summary>
	public interface IPositionMapper
	{
		PhantomRect TransformableRect { get; }
		int TotalNumberOfVisible { get; }
		ITransformable GetMappedValue( int iIdentifier, int iIndex );
		void Release( ITransformable transform );
	}

	/// <summary>
	/// Maps how far along a movement is (0 to 1) to how far it has eased (0 to 1).
	/// </summary>
	public interface IEasingFunction
	{
		float Interpolate( float t );
	}
}
