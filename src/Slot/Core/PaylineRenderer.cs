using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the payline renderers: draws a winning line and its pay boxes for the slot game, and
	/// hears of the line changes through the slot events. Each kind of machine draws them its own
	/// way; the base draws nothing.
	/// </summary>
	public abstract class PaylineRenderer
	{
		// Set while the game plays free spins, so the renderer can use the free spin line art.
		public bool m_freeSpinMode = false;

		protected PaylineRenderer()
		{
		}

		public virtual void InitPreAssetVariables()
		{
		}

		public virtual void InitPostAssetVariables()
		{
		}

		public virtual void AddSlotEventListeners()
		{
		}

		public virtual void RemoveSlotEventListeners()
		{
		}

		public virtual void DeInit()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void Draw()
		{
		}

		/// <summary>
		/// Draws line payline (0 based) as won by symbolCount symbols for winAmount.
		/// </summary>
		public virtual void DrawPayline( int payline, int symbolCount, long winAmount, bool useOffset = false )
		{
		}

		/// <summary>
		/// Draws the pay box over the symbol at reel and row.
		/// </summary>
		public virtual void DrawPaybox( int reel, int row, long winAmount, PhantomColor color )
		{
		}

		/// <summary>
		/// Restarts the timing of the line animation for a newly shown line.
		/// </summary>
		public virtual void SetLastPaylineChangedTime()
		{
		}

		/// <summary>
		/// Builds the mesh of a line for the game renderer's cache (GetOrCreateQuadArray): the
		/// texture and the quads with their uv rects. info is what the renderer keyed the line by.
		/// The base has no line art, so it gives no quads; the renderers with line art build them.
		/// </summary>
		protected virtual void CreatePaylineQuadArray( object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center )
		{
			texture = null;
			quads = new Vector2[0][];
			uvRects = new Rect[0];
			color = new Color32( 255, 255, 255, 255 );
			screenSize = new Vector2( Screen.width, Screen.height );
		}

		public virtual void SetSkittleOffset( PhantomPoint newSkittleOffset )
		{
		}

		public virtual PhantomPoint GetSkittleOffset()
		{
			return new PhantomPoint( 0f, 0f );
		}
	}
}
