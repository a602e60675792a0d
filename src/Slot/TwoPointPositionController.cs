/*
 * Moves a queue of transformables in a straight line at a constant velocity. Init lays the items
 * out evenly from the spawn point to the end point and stores them reversed, so index 0 holds the
 * item at the end point and the last index holds the one at spawn. Update steps every item by
 * PixelsPerSecond times a capped delta. GetTransformablesToDespawn pops leaving items from the
 * front, and AddTransformable shifts the queue and places a new item at the spawn point at the
 * back.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot 
{
	public class TwoPointPositionController : IPositionController 
	{
		private PhantomPoint pPoint_SpawnPoint;
		private PhantomPoint pPoint_EndPoint;
		private PhantomPoint pPoint_PixelsPerSecond;
		private PhantomRect pRect_SpawnZone;
		private PhantomRect pRect_TransformableRect;
		
		private PhantomPoint pPoint_DistanceTravelledThisFrame;
		
		private List<ITransformable> list_Transformable;
		
		private PhantomPoint pPoint_LastOffset;

		/// <summary>
		/// Caps one step at about 33 ms. After a 200 ms stall, an item moving at 300 per second
		/// advances 10 units instead of 60.
		/// </summary>
		private const float fMaxDeltaTime = 0.033333335f;
		
		
		private float fLastUpdateTime;
		
		public TwoPointPositionController(PhantomPoint spawnPoint, PhantomPoint pPointEnd, PhantomRect spawnRect, 
				PhantomRect transformrect) 
		{
			pPoint_SpawnPoint = spawnPoint;
			pRect_SpawnZone = spawnRect;
			pPoint_EndPoint = pPointEnd;
			pRect_TransformableRect = transformrect;
			list_Transformable = new List<ITransformable>();
			pPoint_DistanceTravelledThisFrame = new PhantomPoint();
		}
		
		public PhantomPoint PixelsPerSecond 
		{
			get
			{
				return pPoint_PixelsPerSecond;
			}
			set
			{
				pPoint_PixelsPerSecond = value;
			}
		}
		
		public PhantomPoint LastOffset 
		{
			get
			{
				return pPoint_LastOffset;
			}
		}
		
		public List<ITransformable> ListTransformables 
		{
			get
			{
				return list_Transformable;
			}
		}
		
		
		/// <summary>
		/// Needs at least one item already in the list, because Count - 1 would otherwise index -1
		/// and throw. The offset combines the newest item's distance from spawn with one step of
		/// the item rect's width and height along the travel direction. Every existing item is
		/// shifted by that offset, then the new item gets a copy of the spawn point and is appended
		/// as the newest.
		/// </summary>
		public void AddTransformable(ITransformable transformable) {
			PhantomPoint spawnPoint = pPoint_SpawnPoint.Clone();
			PhantomPoint lastPosition = list_Transformable[list_Transformable.Count - 1].MidPosition;
			PhantomPoint offsetFromSpawn = new PhantomPoint(lastPosition.x - spawnPoint.x, lastPosition.y - spawnPoint.y);
			PhantomPoint direction = PixelsPerSecond.Normalized();
			PhantomPoint scaledDirection = new PhantomPoint(direction.x * pRect_TransformableRect.w, direction.y * pRect_TransformableRect.h);
			pPoint_LastOffset = offsetFromSpawn.Difference(scaledDirection);
			
			for (int i = 0; i < list_Transformable.Count; i++) 
			{
				list_Transformable[i].MidPosition = list_Transformable[i].MidPosition.Difference(pPoint_LastOffset);
			}
			transformable.MidPosition = pPoint_SpawnPoint.Clone();
			list_Transformable.Add(transformable);
		}
		
		public void Update() {
			float deltaTime = (PhantomUtil.PhantomGetTimeMS() - fLastUpdateTime) / 1000f;
			if (deltaTime > fMaxDeltaTime) {
				deltaTime = fMaxDeltaTime;
			}
			for (int i = 0; i < list_Transformable.Count; i++) 
			{
				PhantomPoint position = list_Transformable[i].MidPosition;
				// The same per-frame distance is written into the shared field for each item;
				// DistanceTraveledThisFrame returns a copy of it.
				pPoint_DistanceTravelledThisFrame.x = PixelsPerSecond.x * deltaTime;
				pPoint_DistanceTravelledThisFrame.y = PixelsPerSecond.y * deltaTime;
				position.x += pPoint_DistanceTravelledThisFrame.x;
				position.y += pPoint_DistanceTravelledThisFrame.y;
				list_Transformable[i].MidPosition = position;
			}
			fLastUpdateTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public List<ITransformable> GetTransformablesToDespawn() {
			List<ITransformable> despawnableTransformables = new List<ITransformable>();
			int i;
			for (i = 0; i < list_Transformable.Count; i++) 
			{
				ITransformable transformable = list_Transformable[i];
				// Stops at the first item still inside the spawn zone, so only a leading run of
				// outside items is collected. Later items stay even if they are outside.
				if (!pRect_SpawnZone.Contains(transformable.MidPosition)) {
					despawnableTransformables.Add(transformable);
				}else {
					break;
				}
			}
			
			// The collected items are exactly the front of the list, so removing index 0 that many
			// times drops them.
			for (i = 0; i < despawnableTransformables.Count; i++) {
				list_Transformable.RemoveAt(0);
			}
			
			return despawnableTransformables;
		}
		
		public void Init(List<ITransformable> list_Transformables) {
			int size = list_Transformables.Count;
			PhantomPoint pPoint_Start = pPoint_SpawnPoint.Clone();
			PhantomPoint pPoint_Diff = new PhantomPoint(pPoint_EndPoint.x - pPoint_SpawnPoint.x, pPoint_EndPoint.y - pPoint_SpawnPoint.y);
			// Needs at least two items. With spawn (0,0), end (300,0) and four items, the
			// separation is 100 and the positions are 0, 100, 200 and 300. With one item, size - 1
			// is zero and the float division gives non-finite values.
			PhantomPoint pPoint_Separation = new PhantomPoint(pPoint_Diff.x / (size - 1), pPoint_Diff.y / (size - 1));
			int i;
			for (i = 0; i < size; i++) {
				PhantomPoint position = list_Transformables[i].MidPosition;
				position.x = pPoint_Start.x;
				position.y = pPoint_Start.y;
				position.x += pPoint_Separation.x * i;
				position.y += pPoint_Separation.y * i;
				list_Transformables[i].MidPosition = position;
			}
			// Appended in reverse onto any items already held, so the item at the end point comes
			// first and is the first despawn candidate.
			for (i = list_Transformables.Count - 1; i > -1; i--) {
				list_Transformable.Add(list_Transformables[i]);
			}
			// Starts the clock for the first Update's delta.
			fLastUpdateTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public PhantomPoint DistanceTraveledThisFrame() {
			return new PhantomPoint(pPoint_DistanceTravelledThisFrame.x, pPoint_DistanceTravelledThisFrame.y);
		}
		
	}

}
