/*
 * Base component for drawable objects. Awake runs Initialize, which caches the GameObject and
 * Transform and collects the PhantomRenderable on each direct child. Enabling or disabling this
 * component does the same to those children. Draw and PostDraw forward to the game renderer from
 * DrawUtils unless the static OverrideUpdateDraw switch is on. When UseDrawLoop is set, Update
 * turns Visible off every frame.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The component also runs in edit mode, so Awake, Initialize and Update execute in the editor
	/// too.
	/// </summary>
	[ExecuteInEditMode]
	public class PhantomRenderable : MonoBehaviour, IPhantomRenderable
	{
		/// <summary>
		/// A single static switch for every renderable; while it is on, Update, Draw and PostDraw
		/// return immediately.
		/// </summary>
		public static bool OverrideUpdateDraw
		{
			get
			{
				return PhantomRenderable._OverrideUpdateDraw;
			}
			set
			{
				PhantomRenderable._OverrideUpdateDraw = value;
			}
		}

		public Vector2 ScreenSize
		{
			get
			{
				return this.m_screenSize;
			}
			set
			{
				this.m_screenSize = value;
			}
		}

		protected PhantomRenderable[] Children
		{
			get
			{
				return this.m_children;
			}
			private set
			{
				this.m_children = value;
			}
		}

		public bool UseDrawLoop
		{
			get
			{
				return this.m_useDrawLoop;
			}
			set
			{
				this.m_useDrawLoop = value;
			}
		}

		protected virtual void Awake()
		{
			this.Initialize();
		}

		protected virtual void Start()
		{
		}

		protected virtual void OnEnable()
		{
			if (this.Children != null)
			{
				foreach (PhantomRenderable phantomRenderable in this.Children)
				{
					// Entries whose child was destroyed after Initialize compare equal to null and
					// are skipped.
					if (phantomRenderable != null)
					{
						phantomRenderable.enabled = true;
					}
				}
			}
		}

		protected virtual void Update()
		{
			if (PhantomRenderable.OverrideUpdateDraw)
			{
				return;
			}
			if (this.UseDrawLoop)
			{
				this.Visible = false;
			}
		}

		protected virtual void OnDisable()
		{
			// Children is filled by Initialize, which Awake runs before the component can be
			// disabled.
			PhantomRenderable[] children = this.Children;
			for (int i = 0; i < children.Length; i++)
			{
				if (children[i] != null)
				{
					children[i].enabled = false;
				}
			}
		}

		protected virtual void Reset()
		{
			base.transform.localPosition = Vector3.zero;
			base.transform.localRotation = Quaternion.identity;
			base.transform.localScale = Vector3.one;
			this.UseDrawLoop = true;
		}

		public Camera lastCamera { get; set; }

		public GameObject GameObject
		{
			get
			{
				return this.m_gameObject;
			}
			private set
			{
				this.m_gameObject = value;
			}
		}

		public Transform Transform
		{
			get
			{
				return this.m_transform;
			}
			private set
			{
				this.m_transform = value;
			}
		}

		/// <summary>
		/// Visibility is the component's enabled flag, so hiding it also stops Update and
		/// LateUpdate and triggers OnDisable.
		/// </summary>
		public bool Visible
		{
			get
			{
				return base.enabled;
			}
			set
			{
				base.enabled = value;
			}
		}

		public GameRenderer.ScreenSettings.SubRegion SubRegionSettings
		{
			get
			{
				return this.m_subRegionSettings;
			}
			set
			{
				this.m_subRegionSettings = value;
			}
		}

		public virtual void Draw(Vector2? pos = null, RenderTransform rt = null)
		{
			if (PhantomRenderable.OverrideUpdateDraw)
			{
				return;
			}
			DrawUtils.GetGameRenderer().Draw(this, pos, rt);
		}

		public virtual void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
		{
			if (PhantomRenderable.OverrideUpdateDraw)
			{
				return;
			}
			DrawUtils.GetGameRenderer().PostDraw(this, pos, rt, newClipRect);
		}

		public Vector3 GetLastRenderPosition()
		{
			// lastCamera is never assigned in this class, so it has to be set before this call.
			return this.lastCamera.WorldToScreenPoint(this.Transform.position);
		}

		protected virtual void Initialize()
		{
			this.GameObject = base.gameObject;
			this.Transform = this.GameObject.transform;
			List<PhantomRenderable> list = new List<PhantomRenderable>();
			// Only direct children are scanned, and only the first PhantomRenderable found on
			// each.
			for (int i = 0; i < this.Transform.childCount; i++)
			{
				PhantomRenderable component = this.Transform.GetChild(i).GetComponent<PhantomRenderable>();
				if (component != null)
				{
					list.Add(component);
				}
			}
			this.Children = list.ToArray();
		}

		private static bool _OverrideUpdateDraw;

		private Vector2 m_screenSize;

		private PhantomRenderable[] m_children;

		private GameObject m_gameObject;

		private Transform m_transform;

		private GameRenderer.ScreenSettings.SubRegion m_subRegionSettings;

		private bool m_useDrawLoop = true;
	}
}
