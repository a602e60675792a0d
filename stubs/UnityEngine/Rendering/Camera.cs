// Stand-in for the Unity engine (not the engine's code): cameras. Nothing is rendered; a camera
// keeps its settings and maps between world and screen points as its projection would (looking
// along its transform's forward axis, +z).
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		Depth = 3,
		Nothing = 4
	}

	public sealed class Camera : Behaviour
	{
		private static readonly List<Camera> s_cameras = new List<Camera>();

		private bool m_orthographic;
		private float m_orthographicSize = 5f;
		// Vertical field of view of a perspective camera, in degrees.
		private float m_fieldOfView = 60f;
		private Rect m_rect = new Rect(0f, 0f, 1f, 1f);
		private float m_nearClipPlane = 0.3f;
		private float m_farClipPlane = 1000f;
		private float m_depth;
		private int m_cullingMask = -1;
		private CameraClearFlags m_clearFlags = CameraClearFlags.Skybox;

		public Camera()
		{
			lock (s_cameras)
			{
				s_cameras.Add(this);
			}
		}

		// The enabled cameras of active objects in the scene (not in a prefab), in the order they were
		// made. Destroyed ones are forgotten.
		public static Camera[] allCameras
		{
			get
			{
				lock (s_cameras)
				{
					s_cameras.RemoveAll(c => c == null);
					return s_cameras.FindAll(c => !c.m_IsAsset && c.isActiveAndEnabled).ToArray();
				}
			}
		}

		public static int allCamerasCount { get { return allCameras.Length; } }

		// The first enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (Camera camera in allCameras)
				{
					if (camera.gameObject.tag == "MainCamera")
					{
						return camera;
					}
				}
				return null;
			}
		}

		public bool orthographic { get { return m_orthographic; } set { m_orthographic = value; } }
		// Half the height of the view, in world units.
		public float orthographicSize { get { return m_orthographicSize; } set { m_orthographicSize = value; } }
		// The part of the screen drawn to, from 0 to 1 on each axis.
		public Rect rect { get { return m_rect; } set { m_rect = value; } }
		public float nearClipPlane { get { return m_nearClipPlane; } set { m_nearClipPlane = value; } }
		public float farClipPlane { get { return m_farClipPlane; } set { m_farClipPlane = value; } }
		public float depth { get { return m_depth; } set { m_depth = value; } }
		public int cullingMask { get { return m_cullingMask; } set { m_cullingMask = value; } }
		public CameraClearFlags clearFlags { get { return m_clearFlags; } set { m_clearFlags = value; } }

		// The part of the screen drawn to, in pixels.
		private Rect PixelRect
		{
			get
			{
				return new Rect(m_rect.x * Screen.width, m_rect.y * Screen.height, m_rect.width * Screen.width, m_rect.height * Screen.height);
			}
		}

		// Half the view's size at one unit in front of the camera (perspective) or at any distance
		// (orthographic).
		private Vector2 HalfExtents(Rect pixelRect)
		{
			float aspect = pixelRect.height > 0f ? pixelRect.width / pixelRect.height : 1f;
			float halfHeight = m_orthographic ? m_orthographicSize : (float)Math.Tan(m_fieldOfView * 0.5f * Math.PI / 180.0);
			return new Vector2(halfHeight * aspect, halfHeight);
		}

		// x and y in pixels from the bottom left of the screen; z is the distance in front of the
		// camera in world units.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			N.Vector3 world = new N.Vector3(position.x, position.y, position.z);
			N.Vector3 local = N.Vector3.Transform(world - transform.WorldMatrix().Translation, N.Quaternion.Inverse(transform.WorldRotation()));
			Rect pixelRect = PixelRect;
			Vector2 half = HalfExtents(pixelRect);
			float scale = m_orthographic ? 1f : local.Z;
			float nx = local.X / (half.x * scale);
			float ny = local.Y / (half.y * scale);
			return new Vector3(pixelRect.x + (nx * 0.5f + 0.5f) * pixelRect.width, pixelRect.y + (ny * 0.5f + 0.5f) * pixelRect.height, local.Z);
		}

		// The ray from the near plane through the screen point (z of the point is not used).
		public Ray ScreenPointToRay(Vector3 position)
		{
			Rect pixelRect = PixelRect;
			Vector2 half = HalfExtents(pixelRect);
			float nx = pixelRect.width > 0f ? (position.x - pixelRect.x) / pixelRect.width * 2f - 1f : 0f;
			float ny = pixelRect.height > 0f ? (position.y - pixelRect.y) / pixelRect.height * 2f - 1f : 0f;
			N.Quaternion rotation = transform.WorldRotation();
			N.Vector3 eye = transform.WorldMatrix().Translation;
			N.Vector3 origin;
			N.Vector3 direction;
			if (m_orthographic)
			{
				origin = eye + N.Vector3.Transform(new N.Vector3(nx * half.x, ny * half.y, m_nearClipPlane), rotation);
				direction = N.Vector3.Transform(N.Vector3.UnitZ, rotation);
			}
			else
			{
				N.Vector3 through = new N.Vector3(nx * half.x, ny * half.y, 1f);
				origin = eye + N.Vector3.Transform(through * m_nearClipPlane, rotation);
				direction = N.Vector3.Transform(through, rotation);
			}
			return new Ray(new Vector3(origin.X, origin.Y, origin.Z), new Vector3(direction.X, direction.Y, direction.Z));
		}
	}
}
