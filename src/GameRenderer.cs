/*
 * Draws renderables as batches of flat layers, each batch seen by its own orthographic camera.
 * Draw reparents a renderable under a cached sub-region object of the default screen root and
 * gives it the next, lower z. When the clip rect or draw region changes, NextDrawIndex closes the
 * open batch: PerformCameraDraw takes the next pooled camera, sets its viewport from CalculateClip
 * and limits its near/far range to the z values drawn since the last batch. Update resets the
 * counters and disables every camera, callers draw during the frame, and LateUpdate draws the
 * PostDraw queue and closes the last batch. The class also caches quad-array renderables by id and
 * offers static quad clipping with UV interpolation.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Depth order is shared state: CurrentDrawOrder counts down from -1, and StartDrawOrder marks
	/// the z where the open batch began. Cameras are reused each frame in index order, so later
	/// batches get later cameras and render on top.
	/// </summary>
	public class GameRenderer : MonoBehaviour {
		/// <summary>
		/// One queued PostDraw call. Its fields are replayed through Draw in LateUpdate, with
		/// clipRect applied only for that one draw.
		/// </summary>
		private class PostDrawInfo {
			public IPhantomRenderable renderable;
			public Vector2? pos;
			public RenderTransform rt;
			public PhantomRect? clipRect;
			
			public PostDrawInfo(IPhantomRenderable newRenderable, Vector2? newPos, RenderTransform newRt, PhantomRect? newClipRect = null) {
				renderable = newRenderable;
				pos = newPos;
				rt = newRt;
				clipRect = newClipRect;
			}
		}
		
		/// <summary>
		/// Aspect the game is laid out for. CalculateClip compares it with the default-screen
		/// aspect and with the real window aspect.
		/// </summary>
		[SerializeField]
		private Vector2 m_targetScreenSize = new Vector2(1024, 768);
		public Vector2 TargetScreenSize { get { return m_targetScreenSize; } set { m_targetScreenSize = value; } }
		/// <summary>
		/// Size in screen units that the default screen root maps onto 100 world units of height.
		/// Draw scales each renderable's own ScreenSize to this size.
		/// </summary>
		[SerializeField]
		private Vector2 m_defaultScreenSize = new Vector2(1280, 720);
		public Vector2 DefaultScreenSize { get { return m_defaultScreenSize; } set { m_defaultScreenSize = value; } }
		
		/// <summary>
		/// Root transform of a screen, plus the sub-region children that renderables are parented
		/// under.
		/// </summary>
		public class ScreenSettings {
			public ScreenSettings(Transform root, Vector2 size, Vector3 scale) {
				Root = root;
				Size = size;
				Scale = scale;
				SubRegions = new Dictionary<Rect, Dictionary<Vector2, SubRegion>>();
			}
			
			/// <summary>
			/// Two-level cache: normalized region rect, then scale vector, mapped to the sub-region
			/// built for that pair. Keys compare by exact float equality, so regions that differ
			/// only slightly get separate objects.
			/// </summary>
			private Dictionary<Rect, Dictionary<Vector2, SubRegion>> m_subRegions;
			private Dictionary<Rect, Dictionary<Vector2, SubRegion>> SubRegions { get { return m_subRegions; } set { m_subRegions = value; } }
			/// <summary>
			/// Returns the cached sub-region for this exact region and scale, creating the child
			/// GameObject on first request. Repeat calls with equal values always return the same
			/// instance, which is what lets Draw skip reparenting.
			/// </summary>
			internal SubRegion CreateOrGetSubRegion(Rect region, Vector2 scale) {
				Dictionary<Vector2, SubRegion> scaleCache = null;
				SubRegion ret = null;
				
				if (!SubRegions.TryGetValue(region, out scaleCache)) {
					scaleCache = new Dictionary<Vector2, SubRegion>();
					SubRegions.Add(region, scaleCache);
				}
				
				if (!scaleCache.TryGetValue(scale, out ret)) {
					GameObject subRegion = new GameObject("Sub Region " + region + " " + scale);
					subRegion.transform.parent = Root;
					// The region is normalized, so it is scaled by Size into root units. Y is
					// negated because moving down the screen is negative y here. Example: region x
					// 0.5, y 0.25 on a 1280x720 screen gives a local position of (640, -180).
					subRegion.transform.localPosition = new Vector3(region.x * Size.x, -region.y * Size.y, 0.0f);
					subRegion.transform.localRotation = Quaternion.identity;
					subRegion.transform.localScale = new Vector3(scale.x, scale.y, 1.0f);
					
					ret = new SubRegion(subRegion.transform, region, scale);
					scaleCache.Add(scale, ret);
				}
				
				return ret;
			}
			
			private Transform m_root;
			public Transform Root { get { return m_root; } private set { m_root = value; } }
			
			private Vector2 m_size;
			public Vector2 Size { get { return m_size; } private set { m_size = value; } }
			
			private Vector3 m_scale;
			public Vector3 Scale { get { return m_scale; } private set { m_scale = value; } }
			
			/// <summary>
			/// Immutable record of a sub-region's transform and the region and scale it was created
			/// for.
			/// </summary>
			public class SubRegion {
				public SubRegion(Transform root, Rect region, Vector2 scale) {
					Root = root;
					Region = region;
					Scale = scale;
				}
				
				private Transform m_root;
				public Transform Root { get { return m_root; } private set { m_root = value; } }
				private Rect m_region;
				public Rect Region { get { return m_region; } private set { m_region = value; } }
				private Vector2 m_scale;
				public Vector2 Scale { get { return m_scale; } private set { m_scale = value; } }
			}
		}

		/// <summary>
		/// Static, so every GameRenderer numbers camera depths from the same base. Camera n gets
		/// this value plus n.
		/// </summary>
		private static int _CameraStartingDrawDepth = 1;
		protected static int CameraStartingDrawDepth { get { return GameRenderer._CameraStartingDrawDepth; } set { GameRenderer._CameraStartingDrawDepth = value; } }
		
		/// <summary>
		/// Built in Start. Draw and PerformCameraDraw read it, so no drawing may happen before
		/// Start has run.
		/// </summary>
		private ScreenSettings m_defaultScreenSettings;
		public ScreenSettings DefaultScreenSettings { get { return m_defaultScreenSettings; } private set { m_defaultScreenSettings = value; } }
		/// <summary>
		/// Next z value to hand out. It only decreases during a frame and is reset to -1 by Update.
		/// </summary>
		private int m_currentDrawOrder;
		protected int CurrentDrawOrder { get { return m_currentDrawOrder; } set { m_currentDrawOrder = value; } }
		/// <summary>
		/// Z value where the open batch began. PerformCameraDraw sets the camera's far plane from
		/// the gap between this and CurrentDrawOrder.
		/// </summary>
		private int m_startDrawOrder;
		protected int StartDrawOrder { get { return m_startDrawOrder; } set { m_startDrawOrder = value; } }
		/// <summary>
		/// Camera pool. Destroyed entries are removed both in Update and in NextCamera.
		/// </summary>
		private List<Camera> m_cameras;
		protected List<Camera> Cameras { get { return m_cameras; } set { m_cameras = value; } }
		/// <summary>
		/// Number of pool cameras handed out this frame. It is always one past the most recently
		/// returned camera.
		/// </summary>
		private int m_currentCameraIndex;
		protected int CurrentCameraIndex { get { return m_currentCameraIndex; } set { m_currentCameraIndex = value; } }
		
		/// <summary>
		/// Only records whether SetClipRect or UnSetClipRect was called last. The clip rect itself
		/// always holds a value.
		/// </summary>
		protected bool bUseClipRect = false;
				
		/// <summary>
		/// A null value means the full screen, (0,0,1,1). Equal values are ignored.
		/// </summary>
		public Rect? ClipRect { set { if(!value.HasValue || value.Value != CurrentClipRect) { if(!value.HasValue) { CurrentClipRect = new Rect(0, 0, 1, 1); } else { CurrentClipRect = value.Value; } } } }
		//not idea but necessary right now to access the clip rect from FlyoutMenu and Menu
		public PhantomRect CurrentPhantomClipRect {	get	{	return	new PhantomRect( m_clipRect.x,m_clipRect.y,m_clipRect.width,m_clipRect.height	);	} }
		private Rect m_clipRect;
		protected Rect CurrentClipRect { get { return m_clipRect; } set { m_clipRect = value; } }
		/// <summary>
		/// Clip rect in effect for the open batch. PerformCameraDraw uses this, not the current
		/// value, because the batch being closed was drawn under it.
		/// </summary>
		private Rect m_lastDrawClipRect;
		protected Rect LastDrawClipRect { get { return m_lastDrawClipRect; } set { m_lastDrawClipRect = value; } }
		/// <summary>
		/// Same rules as ClipRect: null resets the region to the full (0,0,1,1).
		/// </summary>
		public Rect? DrawRegion { set { if(!value.HasValue || value.Value != CurrentDrawRegion) { if(!value.HasValue) { CurrentDrawRegion = new Rect(0, 0, 1, 1); } else { CurrentDrawRegion = value.Value; } } } }
		private Rect m_currentDrawRegion;
		protected Rect CurrentDrawRegion { get { return m_currentDrawRegion; } set { m_currentDrawRegion = value; } }
		private Rect m_lastDrawDrawRegion;
		protected Rect LastDrawDrawRegion { get { return m_lastDrawDrawRegion; } set { m_lastDrawDrawRegion = value; } }
		
		/// <summary>
		/// Filled by PostDraw during the frame, replayed and then cleared each frame.
		/// </summary>
		private List<PostDrawInfo> postDrawList = new List<PostDrawInfo>();
		/// <summary>
		/// Quad-array renderables keyed by caller-chosen id. The create delegate runs only on a
		/// miss.
		/// </summary>
		private Dictionary<string, PhantomQuadArrayMeshRenderable> m_quadRenderableCache;
		protected Dictionary<string, PhantomQuadArrayMeshRenderable> QuadRenderableCache { get { return m_quadRenderableCache; } set { m_quadRenderableCache = value; } }
		private bool m_showDebug = false;
		protected bool ShowDebug { get { return m_showDebug; } set { m_showDebug = value; } }
		private Rect m_debugWindow = new Rect(10, 10, 160, 90);
		protected Rect DebugWindow { get { return m_debugWindow; } set { m_debugWindow = value; } }
		/// <summary>
		/// Fonts registered through AddFont. UnloadUnusedAssets destroys every one whose Persist
		/// flag is false.
		/// </summary>
		private List<PhantomFontAsset> m_fonts;
		protected List<PhantomFontAsset> Fonts { get { return m_fonts; } set { m_fonts = value; } }

		/// <summary>
		/// Awake calls UnloadUnusedAssets before Fonts is assigned, which is why that method checks
		/// Fonts for null.
		/// </summary>
		protected virtual void Awake() {
	       	// Remove all materials so that they can be generated dynamically
	        PhantomMaterialManager.Release();
			// References to all textures should have been removed when the reset sound and menu were switched, all other assets shouldn't have been used yet
			UnloadUnusedAssets();
			
			Cameras = new List<Camera>();
			// Goes through the setter so the full-screen default also fills CurrentClipRect.
			ClipRect = new Rect(0, 0, 1, 1);
			LastDrawClipRect = new Rect(0, 0, 1, 1);
			LastDrawDrawRegion = new Rect(0, 0, 1, 1);
			CurrentDrawRegion = new Rect(0, 0, 1, 1);
			// Cameras and the screen root are children of this transform, so the whole draw setup
			// sits at x = 1000 in world space.
			transform.position = new Vector3(1000, 0, 0);
			
			QuadRenderableCache = new Dictionary<string, PhantomQuadArrayMeshRenderable>();
			Fonts = new List<PhantomFontAsset>();
		}
		
		// Use this for initialization
		protected virtual void Start() {
			// Must run before any Draw call, because Draw reads DefaultScreenSettings.
			DefaultScreenSettings = CreateDefaultScreen();

		}
		
		/// <summary>
		/// Starts a frame of drawing. All state set here has to be in place before any Draw call
		/// made later in the frame.
		/// </summary>
		protected virtual void Update() {
			// Set from the debug window. While it is set, neither Update nor LateUpdate touches
			// draw state or cameras.
			if(PhantomRenderable.OverrideUpdateDraw) {
				return;
			}
			
			// Start at -1 against 0, so the first Draw gets z = -1 and each later draw lies one
			// unit further toward the cameras.
			CurrentDrawOrder = -1;
			StartDrawOrder = 0;
			CurrentCameraIndex = 0;
			ClipRect = new Rect(0, 0, 1, 1);
			LastDrawClipRect = new Rect(0, 0, 1, 1);
			LastDrawDrawRegion = new Rect(0, 0, 1, 1);
			CurrentDrawRegion = new Rect(0, 0, 1, 1);
			postDrawList.Clear();
			
			// Every camera is disabled here, and PerformCameraDraw enables only the ones it uses
			// this frame.
			for(int i = 0; i < Cameras.Count; ++i) {
				Camera cam = Cameras[i];
				if(cam != null) {
					cam.enabled = false;
				}
				else {
					// Destroyed cameras compare equal to null. Removing one shifts the list, so i
					// steps back to visit the element that moved into its slot.
					Cameras.RemoveAt(i);
					--i;
				}
			}
		}
		
		/// <summary>
		/// The rect read before the loop is restored after each entry that had its own clip rect,
		/// so one entry's clip does not leak into the next.
		/// </summary>
		protected void DrawPostDrawList() {
			PhantomRect startRect = DrawUtils.GetGameRenderer().CurrentPhantomClipRect;
			
			foreach(var e in postDrawList) {
				if(e.clipRect != null) {
					DrawUtils.SetClipRect(e.clipRect.Value);
				}
				Draw(e.renderable, e.pos, e.rt);
				if(e.clipRect != null) {
					DrawUtils.SetClipRect(startRect);
				}
			}
		}
		
		/// <summary>
		/// Post-draw items are drawn after all regular draws of the frame, so they get lower z
		/// values or later cameras and appear on top. The final PerformCameraDraw closes the last
		/// open batch.
		/// </summary>
		protected virtual void LateUpdate() {
			if(PhantomRenderable.OverrideUpdateDraw) {
				return;
			}
			
			DrawPostDrawList();
			PerformCameraDraw();
		}
		
		/// <summary>
		/// Releasing materials and unloading assets mirrors the cleanup done in Awake.
		/// </summary>
		public virtual void OnDestroy() {
			Cameras = null;
	        PhantomMaterialManager.Release();
			UnloadUnusedAssets();
		}
		
		public virtual void AddFont(PhantomFontAsset font) {
			Fonts.Add(font);
		}
		
		/// <summary>
		/// The clip rect is normalized to the current draw region. Changing it makes the next
		/// NextDrawIndex call close the current camera batch.
		/// </summary>
		public virtual void SetClipRect(PhantomRect r) {
			bUseClipRect = true;
			ClipRect = new Rect(r.x, r.y, r.w, r.h);
		}
		public virtual bool GetUsingClipRect() {
			return bUseClipRect;
		}
		
		public virtual PhantomRect GetClipRect()
		{
			return CurrentPhantomClipRect;
		}
		
		/// <summary>
		/// A null clip rect goes back to the full region through the ClipRect setter.
		/// </summary>
		public virtual void UnSetClipRect() {
			bUseClipRect = false;
			ClipRect = null;
		}
		
		/// <summary>
		/// Uses up a z slot, and may close a camera batch, exactly as Draw does.
		/// </summary>
		public virtual int GetNextZPos() {
			return NextDrawIndex();
		}
		
		/// <summary>
		/// Only looks at the next z value, without using it up or closing a batch.
		/// </summary>
		public virtual int QueryNextZPos() {
			return CurrentDrawOrder;
		}
		
		/// <summary>
		/// Marks the renderable visible now, but its position, z and parent are set only when
		/// LateUpdate replays the queue.
		/// </summary>
		public virtual void PostDraw(IPhantomRenderable renderable, Vector2? pos, RenderTransform rt, PhantomRect? clipRect)
		{
			postDrawList.Add(new PostDrawInfo(renderable, pos, rt, clipRect));
			renderable.Visible = true;
		}
		
		
		/// <summary>
		/// Places one renderable for this frame: it picks the sub-region, assigns z, and applies
		/// position, rotation and scale.
		/// </summary>
		public virtual void Draw(IPhantomRenderable renderable, Vector2? pos, RenderTransform rt)
		{
			// Stretches content authored at renderable.ScreenSize onto the default screen size.
			// Example: a full region, a 1024x768 renderable and a 1280x720 default give a scale of
			// (1.25, 0.9375).
			Vector2 subRegionScale = new Vector2(CurrentDrawRegion.width * DefaultScreenSize.x / renderable.ScreenSize.x, CurrentDrawRegion.height * DefaultScreenSize.y / renderable.ScreenSize.y);
			ScreenSettings.SubRegion subRegion = DefaultScreenSettings.CreateOrGetSubRegion(CurrentDrawRegion, subRegionScale);
			if(renderable.SubRegionSettings != subRegion) {
				renderable.SubRegionSettings = subRegion;
				// Unity's parent setter keeps the world pose, so the local position and scale are
				// saved here and written back. They then mean the same thing in the new
				// sub-region.
				Vector3 pos2 = renderable.Transform.localPosition;
				Vector3 scale = renderable.Transform.localScale;
				renderable.Transform.parent = renderable.SubRegionSettings.Root;
				renderable.Transform.localPosition = pos2;
				renderable.Transform.localScale = scale;
			} 
			
			Vector3 posit = renderable.Transform.localPosition;
			// Called before x and y are set, so a batch closed by a clip or region change ends
			// before this renderable's z.
			posit.z = NextDrawIndex();
			// Without pos, the renderable keeps its current local x and y and only z changes.
			if(pos != null) {
				posit.x = pos.Value.x;
				posit.y = pos.Value.y;
			}
			
			renderable.Transform.localPosition = posit;

			// Rotation is negated about z. Each scale axis is multiplied by globalScale and turned
			// to -1 when its flip flag is set.
			if(rt != null) {
				Quaternion q = renderable.Transform.rotation;
				q.eulerAngles = new Vector3(q.eulerAngles.x, q.eulerAngles.y, -rt.rotate);
				renderable.Transform.localRotation = q;
				renderable.Transform.localScale = new Vector3(rt.xScale * rt.globalScale * (rt.horizFlip ? -1 : 1), rt.yScale * rt.globalScale * (rt.vertFlip ? -1 : 1), 1);
			}
			
			// Stores the camera most recently handed out by NextCamera. While CurrentCameraIndex
			// is 0, lastCamera is left unchanged.
			if(CurrentCameraIndex > 0) {
				renderable.lastCamera = Cameras[CurrentCameraIndex-1];
			}
			renderable.Visible = true;
		}
		
		public delegate void CreateQuadArrayDelegate(object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center);
		/// <summary>
		/// Only on a cache miss is create called to fill texture, quads, UV rects, color, screen
		/// size and optional center. Whatever it returns is cached under id.
		/// </summary>
		public virtual PhantomQuadArrayMeshRenderable GetOrCreateQuadArray(object info, string id, CreateQuadArrayDelegate create) {
			PhantomQuadArrayMeshRenderable ret = null;
			
			if(!QuadRenderableCache.TryGetValue(id, out ret)) {
				Texture2D texture;
				Vector2[][] quads;
				Rect[] uvRects;
				Color32 color;
				Vector2 screenSize;
				Vector2? center = null;
				
				create(info, out texture, out quads, out uvRects, out color, out screenSize, ref center);
				
				ret = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(id, texture, quads, uvRects, color, screenSize, center);
				QuadRenderableCache.Add(id, ret);
			}
			
			return ret;
		}
		
		public delegate void CreateQuadArrayAltDelegate(object info, out Texture2D texture, out Vector2[][] quads, out Vector2[][] uvs, out Color32 color, out Vector2 screenSize, ref Vector2? center);
		/// <summary>
		/// UV variant. If create leaves the texture, quads or uvs null, nothing is cached and null
		/// is returned, so the next call with this id runs create again.
		/// </summary>
		public virtual PhantomQuadArrayMeshRenderable GetOrCreateQuadArray(object info, string id, CreateQuadArrayAltDelegate create) {
			PhantomQuadArrayMeshRenderable ret = null;
			
			if(!QuadRenderableCache.TryGetValue(id, out ret)) {
				Texture2D texture;
				Vector2[][] quads;
				Vector2[][] uvs;
				Color32 color;
				Vector2 screenSize;
				Vector2? center = null;
				
				create(info, out texture, out quads, out uvs, out color, out screenSize, ref center);
				
				if(texture != null && quads != null && uvs != null) {
					ret = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(id, texture, quads, uvs, color, screenSize, center);
					QuadRenderableCache.Add(id, ret);
				}
			}
			
			return ret;
		}
	
		public Material GetModifiedSharedMaterial(Texture2D texture)
		{
			// Looks up a shared material for the texture, tinted white, in the material manager.
			return PhantomMaterialManager.Instance[texture, Color.white, null];
		}
	
		public Material GetAdditiveSharedMaterial(Texture2D texture)
		{
			return PhantomMaterialManager.Instance[texture, Color.white, null];
		}
		
		public void RemoveSharedMaterial(Texture2D obj)
		{
		}

		public void SetGameRenderOffset(float offsetX, float offsetY)
		{
			
		}
		
		public void StartRender()
		{
			
		}
		
		public void BeginScreenShake( float fShakeDuration, float fShakePct, float fWaitTime )
		{
			
		}
		
		public void DrawQuad(PhantomColor color, PhantomRect r)
		{
		}
		
		public void DrawQuad(PhantomColor color, PhantomPoint topLeft, PhantomPoint topRight, PhantomPoint bottomRight, PhantomPoint bottomLeft)
		{
		}
		
		/// <summary>
		/// Clips a quad against a rectangle in four passes: left, top, right, then bottom. Each
		/// pass feeds its output polygon to the next and carries each vertex's UV along. The result
		/// can have zero to eight vertices and is appended to newVerts and newUVs, which are not
		/// cleared first.
		/// </summary>
		public static void ClipQuad(PhantomPoint topLeft, PhantomPoint topRight, PhantomPoint bottomRight, PhantomPoint bottomLeft, 
			PhantomPoint topLeftUV, PhantomPoint topRightUV, PhantomPoint bottomRightUV, PhantomPoint bottomLeftUV, 
			PhantomRect clipRect, ref PhantomArrayList<PhantomPoint> newVerts, ref PhantomArrayList<PhantomPoint> newUVs)
		{
			int useLine = 0;
			
			//Add starting points
			PhantomPoint a, b, uvA, uvB, uvTemp, uvIntersection;
			// Working buffers for one pass: points and uvPoints hold the input polygon, and
			// newPoints and newUVPoints collect the output.
			PhantomArrayList<PhantomPoint> points = new PhantomArrayList<PhantomPoint>();
			PhantomArrayList<PhantomPoint> newPoints = new PhantomArrayList<PhantomPoint>();
			PhantomArrayList<PhantomPoint> uvPoints = new PhantomArrayList<PhantomPoint>();
			PhantomArrayList<PhantomPoint> newUVPoints = new PhantomArrayList<PhantomPoint>();
			
			points.PushBack(topLeft);
			points.PushBack(topRight);
			points.PushBack(bottomRight);
			points.PushBack(bottomLeft);
			uvPoints.PushBack(topLeftUV);
			uvPoints.PushBack(topRightUV);
			uvPoints.PushBack(bottomRightUV);
			uvPoints.PushBack(bottomLeftUV);
			
			// Each edge runs from the previous vertex a to b, and the first edge wraps around from
			// the last vertex. Points on the clip line count as outside.
			for(int i = 0; i < (int)points.Size(); ++i) {
				if(i == 0) {
					a = points.Last();
					uvA = uvPoints.Last();
				} else {
					a = points[i-1];
					uvA = uvPoints[i-1];
				}
				b = points[i];
				uvB = uvPoints[i];
				
				// Case 1: both ends are inside, so keep b. Case 2: the edge leaves, so keep only
				// the crossing point. Case 3: both ends are outside, so keep nothing. Case 4: the
				// edge enters, so keep the crossing point, then b.
				if(a.x <= clipRect.x) {
					if(b.x <= clipRect.x) {
						useLine = 3;
					} else {
						useLine = 4;
					}
				} else {
					if(b.x <= clipRect.x) {
						useLine = 2;
					} else {
						useLine = 1;
					}
				}
				// Example with the square (0,0),(10,0),(10,10),(0,10) and a left edge at x = 5.
				// Edge (0,10)→(0,0) is case 3. (0,0)→(10,0) is case 4 and gives (5,0),(10,0).
				// (10,0)→(10,10) gives (10,10). (10,10)→(0,10) is case 2 and gives (5,10).
				switch(useLine) {
				case 1:
					//Only add b to the newPoints
					//<b/>
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				case 2:
					//Find the intersection, then use that as the new point
					//VERTICAL CLIP LINE (OLD LINE DID NOT INTERSECT)
					//x=xmin!
					//VERTICAL CLIP LINE (OLD LINE DID INTERSECT)
					//x=xmin!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y, clipRect.x, clipRect.y + clipRect.h, false
					);
					// The clip edge is passed as an infinite line, unconstrained. The crossing's
					// UV is interpolated along a to b.
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					break;
				case 3:
					//ignore both points
					//<!/>
					break;
				case 4:
					//Find the intersection, then push the intersection and b
					//VERTICAL CLIP LINE (OLD LINE DID NOT INTERSECT)
					//x=xmin!
					//VERTICAL CLIP LINE (OLD LINE DID INTERSECT)
					//x=xmin!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y, clipRect.x, clipRect.y + clipRect.h, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				}
			}
			
			//Clear points
			points.Clear();
			// Copies this pass's output back into points. If the polygon is now empty, later
			// passes do not loop, so Last is never called on an empty list.
			uvPoints.Clear();
			for(int i = 0; i < (int)newPoints.Size(); ++i) {
				points.PushBack(newPoints[i]);
				uvPoints.PushBack(newUVPoints[i]);
			}
			newPoints.Clear();
			newUVPoints.Clear();
			
			for(int i = 0; i < (int)points.Size(); ++i) {
				if(i == 0) {
					a = points.Last();
					uvA = uvPoints.Last();
				} else {
					a = points[i-1];
					uvA = uvPoints[i-1];
				}
				b = points[i];
				uvB = uvPoints[i];
				
				// Top pass: the top bound is y = clipRect.y, so points with y at or below it are
				// outside.
				if(a.y <= clipRect.y) {
					if(b.y <= clipRect.y) {
						useLine = 3;
					} else {
						useLine = 4;
					}
				} else {
					if(b.y <= clipRect.y) {
						useLine = 2;
					} else {
						useLine = 1;
					}
				}
				switch(useLine) {
				case 1:
					//Only add b to the newPoints
					//<b/>
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				case 2:
					//Find the intersection, then use that as the new point
					//TOP BOUND LINE (OLD LINE DID NOT INTERSECT)
					//y=ymin!
					//TOP BOUND LINE (OLD LINE DID INTERSECT)
					//y=ymin!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y, clipRect.x + clipRect.w, clipRect.y, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					break;
				case 3:
					//ignore both points
					//<!/>
					break;
				case 4:
					//Find the intersection, then push the intersection and b
					//TOP BOUND LINE (OLD LINE DID NOT INTERSECT)
					//y=ymin!
					//TOP BOUND LINE (OLD LINE DID INTERSECT)
					//y=ymin!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y, clipRect.x + clipRect.w, clipRect.y, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				}
			}
			
			//Clear points
			points.Clear();
			uvPoints.Clear();
			for(int i = 0; i < (int)newPoints.Size(); ++i) {
				points.PushBack(newPoints[i]);
				uvPoints.PushBack(newUVPoints[i]);
			}
			newPoints.Clear();
			newUVPoints.Clear();
			
			for(int i = 0; i < (int)points.Size(); ++i) {
				if(i == 0) {
					a = points.Last();
					uvA = uvPoints.Last();
				} else {
					a = points[i-1];
					uvA = uvPoints[i-1];
				}
				b = points[i];
				uvB = uvPoints[i];
				
				// Right pass: the bound is x = clipRect.x + clipRect.w, so points at or past it
				// are outside.
				if(a.x >= clipRect.x + clipRect.w) {
					if(b.x >= clipRect.x + clipRect.w) {
						useLine = 3;
					} else {
						useLine = 4;
					}
				} else {
					if(b.x >= clipRect.x + clipRect.w) {
						useLine = 2;
					} else {
						useLine = 1;
					}
				}
				switch(useLine) {
				case 1:
					//Only add b to the newPoints
					//<b/>
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				case 2:
					//Find the intersection, then use that as the new point
					//VERTICAL CLIP LINE (OLD LINE DID NOT INTERSECT)
					//x=xmax!
					//VERTICAL CLIP LINE (OLD LINE DID INTERSECT)
					//x=xmax!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x + clipRect.w, clipRect.y, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					break;
				case 3:
					//ignore both points
					//<!/>
					break;
				case 4:
					//Find the intersection, then push the intersection and b
					//VERTICAL CLIP LINE (OLD LINE DID NOT INTERSECT)
					//x=xmax!
					//VERTICAL CLIP LINE (OLD LINE DID INTERSECT)
					//x=xmax!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x + clipRect.w, clipRect.y, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				}
			}
			
			//Clear points
			points.Clear();
			uvPoints.Clear();
			for(int i = 0; i < (int)newPoints.Size(); ++i) {
				points.PushBack(newPoints[i]);
				uvPoints.PushBack(newUVPoints[i]);
			}
			newPoints.Clear();
			newUVPoints.Clear();
			
			for(int i = 0; i < (int)points.Size(); ++i) {
				if(i == 0) {
					a = points.Last();
					uvA = uvPoints.Last();
				} else {
					a = points[i-1];
					uvA = uvPoints[i-1];
				}
				b = points[i];
				uvB = uvPoints[i];
				
				// Bottom pass: the bound is y = clipRect.y + clipRect.h, so points at or past it
				// are outside.
				if(a.y >= clipRect.y + clipRect.h) {
					if(b.y >= clipRect.y + clipRect.h) {
						useLine = 3;
					} else {
						useLine = 4;
					}
				} else {
					if(b.y >= clipRect.y + clipRect.h) {
						useLine = 2;
					} else {
						useLine = 1;
					}
				}
				switch(useLine) {
				case 1:
					//Only add b to the newPoints
					//<b/>
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				case 2:
					//Find the intersection, then use that as the new point
					//BOTTOM BOUND LINE (OLD LINE DID NOT INTERSECT)
					//y=ymax!
					//BOTTOM BOUND LINE (OLD LINE DID INTERSECT)
					//y=ymax!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y + clipRect.h, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					break;
				case 3:
					//ignore both points
					//<!/>
					break;
				case 4:
					//Find the intersection, then push the intersection and b
					//BOTTOM BOUND LINE (OLD LINE DID NOT INTERSECT)
					//y=ymax!
					//BOTTOM BOUND LINE (OLD LINE DID INTERSECT)
					//y=ymax!
					uvIntersection = GameRenderer.GetLineIntersection(
						a.x, a.y, b.x, b.y, 
						clipRect.x, clipRect.y + clipRect.h, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false
					);
					newPoints.PushBack(uvIntersection);
					uvTemp = GameRenderer.ComputeNewClippedUV(a, b, uvA, uvB, uvIntersection);
					newUVPoints.PushBack(uvTemp);
					newPoints.PushBack(b);
					newUVPoints.PushBack(uvB);
					break;
				}
			}
			
			// Only the final pass's output is appended to the caller's lists.
			for(int i = 0; i < (int)newPoints.Size(); ++i) {
				newVerts.Add(newPoints[i]);
				newUVs.Add(newUVPoints[i]);
			}
		}
		
		/// <summary>
		/// All overloads forward to the float version. Without a constrainToSegment argument, both
		/// lines are treated as infinite.
		/// </summary>
		public static PhantomPoint GetLineIntersection(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4) {
			return GameRenderer.GetLineIntersection(p1.x, p1.y, p2.x, p2.y, p3.x, p3.y, p4.x, p4.y, false);
		}
		
		public static PhantomPoint GetLineIntersection(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4, bool constrainToSegment) {
			return GameRenderer.GetLineIntersection(p1.x, p1.y, p2.x, p2.y, p3.x, p3.y, p4.x, p4.y, constrainToSegment);
		}
		
		public static PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4) {
			return GameRenderer.GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
		}
		
		/// <summary>
		/// Intersects the line through (x1,y1)-(x2,y2) with the line through (x3,y3)-(x4,y4). r is
		/// the position along the first line, where 0 is the first point and 1 the second. Example:
		/// (0,0)-(10,0) against (5,-1)-(5,19) gives den 200 and N 100, so r = 0.5 and the result is
		/// (5,0).
		/// </summary>
		public static PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment) {
			// original = ((y4-y3)(x2-x1)-(x4-x3)(y2-y1)) == 0 ? return(-1,-1)
			float den = (y4-y3)*(x2-x1)-(x4-x3)*(y2-y1);
			// A zero denominator means the lines are parallel or a pair of points coincides, and
			// (-1,-1) is returned.
			if(den == 0) {
				return new PhantomPoint(-1, -1);
			}
			// N = (x4-x3)(y1-y3)-(y4-y3)(x1-x3)
			// D = (y4-y3)(x2-x1)-(x4-x3)(y2-y1)
			// r = N/D
			
			float r = ((x4-x3)*(y1-y3)-(y4-y3)*(x1-x3))/den;
			// When constrained, both r and s (the position along the second line) must lie within
			// [0,1], or (-1,-1) is returned.
			if(constrainToSegment) {
				if(r < 0 || r > 1) {
					return new PhantomPoint(-1, -1);
				}
				
				float s = ((x2-x1)*(y1-y3)-(y2-y1)*(x1-x3))/den;
				if(s < 0 || s > 1) {
					return new PhantomPoint(-1, -1);
				}
			}
			// return(x1+r(x2-x1), y1+r(y2-y1))
			return new PhantomPoint(x1 + r*(x2-x1), y1 + r*(y2-y1));
			// x1,y1 and x2,y2 are on the line
			// x3,y3 and x4,y4 are on the clip line
		}
		
		/// <summary>
		/// Interpolates a UV linearly by distance from p1. Example: p1 (0,0), p2 (10,0) and
		/// newPoint (5,0) give 0.5, the midpoint of uv1 and uv2. The distance has no sign, so
		/// newPoint is assumed to lie on the segment from p1 toward p2.
		/// </summary>
		public static PhantomPoint ComputeNewClippedUV(PhantomPoint p1, PhantomPoint p2, PhantomPoint uv1, PhantomPoint uv2, PhantomPoint newPoint) {
			PhantomPoint ret = new PhantomPoint();
			// ClipQuad calls this only for edges whose ends lie on opposite sides of a clip line.
			// The ends therefore differ, and oldLength is nonzero there.
			float oldLength = Mathf.Sqrt((p2.x - p1.x)*(p2.x - p1.x) + (p2.y - p1.y)*(p2.y - p1.y));
			float newLength = Mathf.Sqrt((newPoint.x - p1.x)*(newPoint.x - p1.x) + (newPoint.y - p1.y)*(newPoint.y - p1.y));
			
			float uvPercent = newLength/oldLength;
			ret.x = uv1.x + uvPercent * (uv2.x - uv1.x);
			ret.y = uv1.y + uvPercent * (uv2.y - uv1.y);
			
			return ret;
		}
		
		/// <summary>
		/// Runs from Awake and OnDestroy. Destroying the fonts first lets
		/// Resources.UnloadUnusedAssets also free what those fonts referenced.
		/// </summary>
		protected virtual void UnloadUnusedAssets() {
			//If a menu was destroyed, then we need to destroy and reload any fonts that were used by the menus
			//Since they use dynamic textures, there was a bug on older devices. In General, it's best not to use
			//dynamic textures anyway
			if(Fonts != null) {
				foreach(PhantomFontAsset o in Fonts) {
					// Fonts marked Persist survive this cleanup.
					if(!o.Persist) {
				    	Destroy(o);
					}
				}
			}
			
			Resources.UnloadUnusedAssets();
		}
		
		/// <summary>
		/// Builds one pooled camera. The starting clip planes are zero, and PerformCameraDraw sets
		/// the real ones each time it uses the camera.
		/// </summary>
		protected virtual Camera CreateCamera(int index) {
			GameObject camObj = new GameObject("Draw Camera " + index, typeof(Camera));
			Camera ret = camObj.GetComponent<Camera>();
			ret.transform.parent = transform;
			ret.transform.localPosition = Vector3.zero;
			// Only depth is cleared, so each batch draws over the batches rendered before it.
			ret.clearFlags = CameraClearFlags.Depth;
			ret.cullingMask = 2147483647;
			ret.nearClipPlane = 0;
			ret.farClipPlane = 0;
			ret.orthographic = true;
			// Half of 100 world units, the full-screen height that CreateDefaultScreen maps the
			// default screen onto.
			ret.orthographicSize = 100.0f/2;
			ret.rect = new Rect(0, 0, 1, 1);
			// The camera starts enabled or disabled to match this component.
			ret.enabled = enabled;
			// A higher index renders later, so the camera used for a later batch draws above
			// earlier ones.
			ret.depth = GameRenderer.CameraStartingDrawDepth + index;
			return ret;
		}
		
		/// <summary>
		/// Hands out z values and closes the open batch when the clip rect or draw region has
		/// changed. The new values then become the open batch's settings.
		/// </summary>
		protected virtual int NextDrawIndex() {
			if(CurrentClipRect != LastDrawClipRect || CurrentDrawRegion != LastDrawDrawRegion) {
				PerformCameraDraw();
			}
			
			LastDrawClipRect = CurrentClipRect;
			LastDrawDrawRegion = CurrentDrawRegion;
			
			// Post-decrement: returns the current value, so the sequence after a reset is -1, -2,
			// -3.
			return CurrentDrawOrder--;
		}
		
		/// <summary>
		/// Closes the open batch covering z from StartDrawOrder down to CurrentDrawOrder. Example:
		/// after draws at -1 and -2, Current is -3. The camera sits at z -3 with far plane 3, so it
		/// sees -2 and -1. Start then becomes -3, Current becomes -4, and -3 is left as an unused
		/// gap.
		/// </summary>
		protected virtual void PerformCameraDraw() {
			if(CurrentDrawOrder < StartDrawOrder) {
				// Screen units run 100 tall and 100 times this aspect wide, so the x offset is
				// scaled by it.
				float windowRatio = (float)UnityEngine.Screen.width / (float)UnityEngine.Screen.height;
				Rect? clipRect = CalculateClip(LastDrawClipRect, LastDrawDrawRegion);
				if(clipRect.HasValue) {
					// Offset of the viewport center from the screen center, converted to world
					// units, so the camera looks at the part of the screen its viewport covers.
					Vector2 center = clipRect.Value.center - new Vector2(0.5f, 0.5f);
					center *= 100f;
					center.x *= windowRatio;
					Camera cam = NextCamera();
					// The z is multiplied by the default screen's z scale, which
					// CreateDefaultScreen sets to 1.
					cam.transform.localPosition = new Vector3(center.x, center.y, CurrentDrawOrder * DefaultScreenSettings.Scale.z);
					cam.nearClipPlane = 0;
					cam.farClipPlane = (StartDrawOrder - CurrentDrawOrder) * DefaultScreenSettings.Scale.z;
					// The camera's view height follows the viewport height, so world units map to
					// the same number of pixels as in a full-screen camera. Example: a half-height
					// viewport gets size 25.
					cam.orthographicSize = 100f * clipRect.Value.height / 2;
					cam.rect = clipRect.Value;
					cam.enabled = true;
				}
				
				// The batch is closed even when CalculateClip returns null. Renderables in that z
				// range then get no camera this frame.
				StartDrawOrder = CurrentDrawOrder;
				--CurrentDrawOrder;
			}
		}
		
		/// <summary>
		/// Returns the next live camera in the pool, creating one if the pool runs out.
		/// CurrentCameraIndex always ends one past the returned camera.
		/// </summary>
		protected virtual Camera NextCamera() {
			while(CurrentCameraIndex < Cameras.Count) {
				if(Cameras[CurrentCameraIndex] != null) {
					return Cameras[CurrentCameraIndex++];
				}
				else {
					// The index is not advanced, because the following camera has shifted into
					// this slot.
					Cameras.RemoveAt(CurrentCameraIndex);
				}
			}
			
			//Add at the end because extra cameras are needed and after all cameras were already
			//Removed that should have been. Trust me.
			Camera ret = CreateCamera(CurrentCameraIndex);
			// The new camera is appended after any destroyed entries have been removed, so its
			// index matches the depth it was created with.
			Cameras.Add(ret);
			++CurrentCameraIndex;
			return ret;
		}
	
	 	protected virtual ScreenSettings CreateDefaultScreen() {
	        // Maps DefaultScreenSize.y onto 100 world units. Example: 720 gives about 0.139 per
	        // screen unit.
	        float DefaultScale = 100 / DefaultScreenSize.y;
			Vector3 defaultScale = new Vector3(DefaultScale, DefaultScale, 1.0f);
			GameObject defaultScreen = new GameObject("Screen " + DefaultScreenSize);
			defaultScreen.transform.parent = transform;
			defaultScreen.transform.localScale = new Vector3(DefaultScale, DefaultScale, 1.0f);
			// Puts the root's origin at the top-left corner of the 100-unit-tall view centered on
			// this renderer. For 1280x720 that is about (-88.9, 50).
			defaultScreen.transform.localPosition = new Vector3(-DefaultScale * DefaultScreenSize.x / 2, DefaultScale * DefaultScreenSize.y / 2, 0.0f);
			defaultScreen.isStatic = true;
			
			return new ScreenSettings(defaultScreen.transform, DefaultScreenSize, defaultScale);
		}
		
		/// <summary>
		/// GUI window body. The toggle is shown checked while drawing is active.
		/// </summary>
		protected virtual void OnDebugWindow(int id) {
			GUILayout.BeginVertical();
			GUILayout.Label("FPS: " + Mathf.FloorToInt(1f / Time.smoothDeltaTime));
			// Inverts the toggle, so newState is true when the user turns drawing off.
			bool newState = !GUILayout.Toggle(!PhantomRenderable.OverrideUpdateDraw, "Update/Draw");
			if(newState != PhantomRenderable.OverrideUpdateDraw) {
				PhantomRenderable.OverrideUpdateDraw = newState;
				// While drawing is overridden, every other MonoBehaviour on this GameObject is
				// disabled, and they are re-enabled when it is turned back on.
				foreach(var o in GetComponents<MonoBehaviour>()) {
					if(o != this) {
						o.enabled = !newState;
					}
				}
			}
			
			GUILayout.EndVertical();
			GUI.DragWindow();
		}
		
		/// <summary>
		/// Turns a clip rect, given relative to a draw region, into a Unity camera viewport:
		/// normalized, snapped to whole pixels, bottom-origin. Returns null when it falls fully
		/// outside the used part of the screen.
		/// </summary>
		protected virtual Rect? CalculateClip(Rect clip, Rect drawRegion) {
			// Aspect ratio of the actual window.
			float currentScreenRatio = (float)UnityEngine.Screen.width / UnityEngine.Screen.height;
			float targetRatio = TargetScreenSize.x / TargetScreenSize.y;
			float windowRatio = DefaultScreenSize.x / DefaultScreenSize.y;
			
			// Maps the clip into screen space. Example: clip (0.5,0,0.5,1) inside region
			// (0,0,0.5,1) becomes (0.25,0,0.25,1).
			clip.position = new Vector2(clip.position.x * drawRegion.size.x + drawRegion.position.x, clip.position.y * drawRegion.size.y + drawRegion.position.y);
			clip.size = new Vector2(clip.size.x * drawRegion.size.x, clip.size.y * drawRegion.size.y);
			
			//Reverse Screen Stretching
			if(windowRatio != targetRatio) {
				// Example: default 1280x720 against target 1024x768 gives Ratio 1.333. A full clip
				// becomes x -0.167 and width 1.333.
				float Ratio = windowRatio / targetRatio;
				clip.width *= Ratio;
				clip.x *= Ratio;
				clip.x += (1.0f - Ratio) / 2;
			}
		
			// Part of the window the target aspect fills. It starts as the full window and is
			// narrowed or widened below.
			Rect usedScreen = new Rect(0, 0, 1, 1);
		
			//Screen Size Stretching
			if(currentScreenRatio != targetRatio) {
				// Continuing the example on a 1920x1080 window: Ratio 0.75 gives usedScreen x
				// 0.125 and width 0.75. The clip becomes x 0, width 1.
				float Ratio = targetRatio / currentScreenRatio;
				usedScreen.width *= Ratio;
				usedScreen.x *= Ratio;
				usedScreen.x += (1.0f - Ratio) / 2;
				
				clip.width *= Ratio;
				clip.x *= Ratio;
				clip.x += (1.0f - Ratio) / 2;
			}
			
			
			
			// A clip running past the right edge is shifted by how far its center sits from 0.5
			// and given full width. One running past the bottom is reset to full height.
			if(clip.width + clip.x > 1) {
				clip.x -= clip.center.x - 0.5f;
				clip.width = 1;
			}
			if(clip.height + clip.y > 1) {
				clip.y = 0;
				clip.height = 1;
			}
			
			// Converts to pixels so the viewport can be snapped to whole pixels.
			Rect scaleClip = new Rect((float)clip.x * UnityEngine.Screen.width, (float)clip.y * UnityEngine.Screen.height, (float)clip.width * UnityEngine.Screen.width, (float)clip.height * UnityEngine.Screen.height);
			
			// rem.x is the fractional part of x, added to the width before rounding up. rem.y is
			// taken against the ceiling of y, so it is zero or negative.
			Vector2 rem = new Vector2(scaleClip.x - Mathf.Floor(scaleClip.x), scaleClip.y - Mathf.Ceil(scaleClip.y));
			scaleClip.x = Mathf.Floor(scaleClip.x);
			scaleClip.y = Mathf.Floor(scaleClip.y);
			scaleClip.width = Mathf.Ceil(scaleClip.width + rem.x);
			scaleClip.height = Mathf.Ceil(scaleClip.height + rem.y);
			
			clip.x = (float)scaleClip.x / UnityEngine.Screen.width;
			clip.y = (float)scaleClip.y / UnityEngine.Screen.height;
			clip.width = (float)scaleClip.width / UnityEngine.Screen.width;
			clip.height = (float)scaleClip.height / UnityEngine.Screen.height;
			
			// Clamps the clip to the used screen. Unity's Overlaps needs positive overlap, so a
			// clip that only touches the used screen, or has zero size, returns null.
			if(usedScreen.Overlaps(clip) || clip.Overlaps(usedScreen)) {
				clip.x = Mathf.Max(clip.x, usedScreen.x);
				clip.y = Mathf.Max(clip.y, usedScreen.y);
				clip.width = Mathf.Min(clip.x + clip.width, usedScreen.x + usedScreen.width) - clip.x;
				clip.height = Mathf.Min(clip.y + clip.height, usedScreen.y + usedScreen.height) - clip.y;
			} else {
				return null;
			}
			// Flips from top-origin to Unity's bottom-origin viewport. Example: y 0 with height
			// 0.25 becomes y 0.75.
			clip.y = 1 - clip.height - clip.y;
			return clip;
		}
	}
}
