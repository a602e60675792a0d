using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the winning line that a Hydra reel set shows: a paybox over each winning symbol, a solid
	/// line through the symbols of a player payline (broken at the payboxes), and a highlighter
	/// frame. The reel set rebuilds it for every line it shows (Reset, then CreatePayline) and draws
	/// it each frame (Update, then Draw). Everything is faded together by pSprite_Controller, which
	/// the queued HydraPaylineRendererActions drive.
	/// </summary>
	public class HydraPaylineRenderer : PaylineRenderer
	{
		// The screen size, in pixels, that symbol sizes (fractions of the screen) are measured
		// against when a paybox graphic is scaled to a symbol.
		protected float SCREEN_WIDTH = 1280f;
		protected float SCREEN_HEIGHT = 720f;

		protected PhantomTexture pTexture_Payline;
		protected PhantomTexture pTexture_Paybox;

		// Size of the paybox art in pixels, to scale it to the symbol it frames.
		protected float fPayboxGraphicWidthPixels = 128f;
		protected float fPayboxGraphicHeightPixels = 128f;

		// Thickness in pixels of the solid line and of the highlighter frame.
		protected float fPaylineThickness = 8f;
		protected float fHighlighterThickness = 4f;

		protected bool bDisplayPayboxes = true;
		protected bool bDisplayPaylines = true;
		// Set by a renderer that builds its own highlight in CreateHighlight.
		protected bool bUseCustomHighlighter = false;

		/// <summary>
		/// Its fade level is the fade of everything this renderer draws.
		/// </summary>
		public PhantomSprite pSprite_Controller;

		/// <summary>
		/// When set, the lines are scaled with this sprite (the reels' scaling) around its middle.
		/// </summary>
		protected PhantomSprite pControlSprite_ReelScaling;

		protected PhantomArrayList<PhantomQuadArrayMeshRenderable> pListQuads = new PhantomArrayList<PhantomQuadArrayMeshRenderable>();
		protected PhantomArrayList<PhantomSprite> pSpriteList_Payboxes = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSpriteList_PayboxesUnder = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSpriteList_HighlighterLines = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSpriteList_HighlighterCorners = new PhantomArrayList<PhantomSprite>();

		protected HydraActionQueue pHydraActionQueue = new HydraActionQueue();

		// The line shown, and the free spin mode it was built in; a change of mode rebuilds it
		// with the free spin line art.
		protected WinningLineInfo pCurrentPayline;
		protected bool bCurrentPaylineFreeSpinMode;
		// The controller fade last given to the sprites and quads.
		protected float fAppliedFadeLevel = 1f;

		public HydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
			SetScreenSize(SCREEN_WIDTH, SCREEN_HEIGHT);
			pSprite_Controller = new PhantomSprite();
			pSprite_Controller.SetFadeLevel(1f);
			pControlSprite_ReelScaling = null;
		}

		public HydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomSprite controlSprite_ReelScaling)
			: this(paylineDrawable, payboxDrawable)
		{
			pControlSprite_ReelScaling = controlSprite_ReelScaling;
		}

		/// <summary>
		/// Sets the screen size in pixels that the art is made for; the paybox art's own size, when
		/// it has one, is measured in it.
		/// </summary>
		protected void SetScreenSize(float fWidth, float fHeight)
		{
			SCREEN_WIDTH = fWidth;
			SCREEN_HEIGHT = fHeight;
			if (pTexture_Paybox != null && pTexture_Paybox.GetWidth() > 0f && pTexture_Paybox.GetHeight() > 0f)
			{
				fPayboxGraphicWidthPixels = pTexture_Paybox.GetWidth() * SCREEN_WIDTH;
				fPayboxGraphicHeightPixels = pTexture_Paybox.GetHeight() * SCREEN_HEIGHT;
			}
		}

		public virtual void SetPaylineThickness(float fThickness)
		{
			fPaylineThickness = fThickness;
		}

		public virtual void SetHighlighterThickness(float fThickness)
		{
			fHighlighterThickness = fThickness;
		}

		public virtual void SetDisplayPayboxes(bool bDisplay)
		{
			bDisplayPayboxes = bDisplay;
		}

		public virtual void SetDisplayPaylines(bool bDisplay)
		{
			bDisplayPaylines = bDisplay;
		}

		public void AddHydraActionToQueue(HydraAction pAction)
		{
			pHydraActionQueue.AddAction(pAction);
		}

		protected void UpdateHydraActionsQueue()
		{
			pHydraActionQueue.Update(this);
		}

		/// <summary>
		/// Drops everything built for the line shown; CreatePayline only adds, so the reel set calls
		/// this before each new line.
		/// </summary>
		public virtual void Reset()
		{
			for (int i = 0; i < pListQuads.Size(); i++)
			{
				pListQuads[i].Visible = false;
			}
			pListQuads.Clear();
			pSpriteList_Payboxes.Clear();
			pSpriteList_PayboxesUnder.Clear();
			pSpriteList_HighlighterLines.Clear();
			pSpriteList_HighlighterCorners.Clear();
		}

		/// <summary>
		/// Remembers payline as the line shown (built in the current free spin mode), for a
		/// renderer that builds its lines itself.
		/// </summary>
		protected void UpdateHack(WinningLineInfo payline)
		{
			pCurrentPayline = payline;
			bCurrentPaylineFreeSpinMode = m_freeSpinMode;
		}

		/// <summary>
		/// Forgets the line shown, once the reel set has stopped cycling its lines, so that a
		/// change of free spin mode builds nothing again.
		/// </summary>
		public virtual void ClearHackVariables()
		{
			pCurrentPayline = null;
		}

		/// <summary>
		/// Builds the boxes, the highlight and, for a player payline, the solid line of payline.
		/// </summary>
		public virtual void CreatePayline(WinningLineInfo payline)
		{
			pCurrentPayline = payline;
			bCurrentPaylineFreeSpinMode = m_freeSpinMode;
			fAppliedFadeLevel = 1f;

			CreateBoxes(payline);
			CreateHighlight(payline);

			if (bDisplayPaylines && pTexture_Payline != null && payline.winningLineType == WinningLineTypes.NORMAL_PAYLINE
				&& payline.GetSymbolsInPayline() != null && payline.GetSymbolsInPayline().Size() > 1)
			{
				PhantomQuadArrayMeshRenderable pQuadArr_Payline = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(payline,
					(m_freeSpinMode ? "freespin_hydra_payline_" : "hydra_payline_") + payline.iReelSet + "-" + payline.paylineIndex + "-"
					+ payline.winningSymbolCount + " " + bDisplayPayboxes.ToString() + " " + fPaylineThickness,
					CreateSolidPaylineQuadArray);
				if (pQuadArr_Payline != null)
				{
					pListQuads.Add(pQuadArr_Payline);
				}
			}
			ApplyFadeLevel(pSprite_Controller.GetFadeLevel());
		}

		/// <summary>
		/// A box over each of the winning symbols, which come first in the line's symbols.
		/// </summary>
		public virtual void CreateBoxes(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			if (pTexture_Paybox == null || !bDisplayPayboxes || pSymbols == null)
			{
				return;
			}
			for (int i = 0; i < payline.winningSymbolCount && i < pSymbols.Size(); i++)
			{
				CreateBox(pSymbols.At(i), payline.payboxColor);
			}
		}

		/// <summary>
		/// The paybox art, tinted with the line's colour and stretched to the symbol's size on
		/// screen.
		/// </summary>
		protected virtual void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			PhantomSprite pBox = new PhantomSprite(pTexture_Paybox);
			pBox.SetColor(color);
			pBox.SetMidPosition(pSymbol.GetMidPosition());
			pBox.SetXScale(GetPayboxXScale(pSymbol));
			pBox.SetYScale(GetPayboxYScale(pSymbol));
			pSpriteList_Payboxes.Add(pBox);
		}

		protected float GetPayboxXScale(HydraSymbol pSymbol)
		{
			RenderTransform rt = pSymbol.GetRenderTransform();
			return pSymbol.GetSymbolWidth() * SCREEN_WIDTH / fPayboxGraphicWidthPixels * rt.xScale * rt.globalScale;
		}

		protected float GetPayboxYScale(HydraSymbol pSymbol)
		{
			RenderTransform rt = pSymbol.GetRenderTransform();
			return pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / fPayboxGraphicHeightPixels * rt.yScale * rt.globalScale;
		}

		/// <summary>
		/// Without paybox art, the winning symbols of a shown box are framed with four lines of the
		/// line art in the line's colour, fHighlighterThickness pixels thick. A renderer that sets
		/// bUseCustomHighlighter builds its own highlight here instead.
		/// </summary>
		protected virtual void CreateHighlight(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			if (bUseCustomHighlighter || pTexture_Paybox != null || pTexture_Payline == null || !bDisplayPayboxes || pSymbols == null
				|| fHighlighterThickness <= 0f || pTexture_Payline.GetWidth() <= 0f || pTexture_Payline.GetHeight() <= 0f)
			{
				return;
			}
			float fThickW = fHighlighterThickness / SCREEN_WIDTH;
			float fThickH = fHighlighterThickness / SCREEN_HEIGHT;
			for (int i = 0; i < payline.winningSymbolCount && i < pSymbols.Size(); i++)
			{
				PhantomRect r = pSymbols.At(i).GetRectAtCurrentPosition();
				AddHighlighterLine(new PhantomPoint(r.x + r.w / 2f, r.y), r.w, fThickH, payline.payboxColor);
				AddHighlighterLine(new PhantomPoint(r.x + r.w / 2f, r.y + r.h), r.w, fThickH, payline.payboxColor);
				AddHighlighterLine(new PhantomPoint(r.x, r.y + r.h / 2f), fThickW, r.h, payline.payboxColor);
				AddHighlighterLine(new PhantomPoint(r.x + r.w, r.y + r.h / 2f), fThickW, r.h, payline.payboxColor);
			}
		}

		private void AddHighlighterLine(PhantomPoint pMid, float fWidth, float fHeight, PhantomColor color)
		{
			PhantomSprite pLine = new PhantomSprite(pTexture_Payline);
			pLine.SetColor(color);
			pLine.SetMidPosition(pMid);
			pLine.SetXScale(fWidth / pTexture_Payline.GetWidth());
			pLine.SetYScale(fHeight / pTexture_Payline.GetHeight());
			pSpriteList_HighlighterLines.Add(pLine);
		}

		/// <summary>
		/// The mesh of a solid line (for the game renderer's cache): one quad of the line art from
		/// each symbol's middle to the next one's, in screen pixels; with payboxes shown, the quads
		/// start and end at the edges of the winning symbols' boxes.
		/// </summary>
		protected void CreateSolidPaylineQuadArray(object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center)
		{
			WinningLineInfo payline = (WinningLineInfo)info;
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			screenSize = DrawUtils.GetGameRenderer().DefaultScreenSize;
			texture = pTexture_Payline.texture;
			PhantomColor c = payline.payboxColor;
			color = new Color32((byte)(c.r * 255f), (byte)(c.g * 255f), (byte)(c.b * 255f), (byte)(c.a * 255f));

			int nSegments = (pSymbols != null) ? pSymbols.Size() - 1 : 0;
			if (nSegments < 0)
			{
				nSegments = 0;
			}
			quads = new Vector2[nSegments][];
			uvRects = new Rect[nSegments];
			PhantomRect uv = pTexture_Payline.uvRect;
			for (int i = 0; i < nSegments; i++)
			{
				HydraSymbol pFrom = pSymbols.At(i);
				HydraSymbol pTo = pSymbols.At(i + 1);
				PhantomPoint pStart = pFrom.GetMidPosition();
				PhantomPoint pEnd = pTo.GetMidPosition();
				if (bDisplayPayboxes && pTexture_Paybox != null)
				{
					if (i < payline.winningSymbolCount)
					{
						pStart = GetExitFromBox(pFrom.GetMidPosition(), pTo.GetMidPosition(), pFrom.GetSymbolWidth() / 2f, pFrom.GetSymbolHeight() / 2f);
					}
					if (i + 1 < payline.winningSymbolCount)
					{
						pEnd = GetExitFromBox(pTo.GetMidPosition(), pFrom.GetMidPosition(), pTo.GetSymbolWidth() / 2f, pTo.GetSymbolHeight() / 2f);
					}
				}
				quads[i] = GetLineQuad(new Vector2(pStart.x * screenSize.x, pStart.y * screenSize.y), new Vector2(pEnd.x * screenSize.x, pEnd.y * screenSize.y), fPaylineThickness);
				uvRects[i] = (uv.w > 0f && uv.h > 0f) ? new Rect(uv.x, uv.y, uv.w, uv.h) : new Rect(0f, 0f, 1f, 1f);
			}
		}

		/// <summary>
		/// Where the segment from pFrom (the middle of a box of half size fHalfW by fHalfH) towards
		/// pTo leaves that box; the middle of the segment at the furthest.
		/// </summary>
		public static PhantomPoint GetExitFromBox(PhantomPoint pFrom, PhantomPoint pTo, float fHalfW, float fHalfH)
		{
			float dx = pTo.x - pFrom.x;
			float dy = pTo.y - pFrom.y;
			float t = 0.5f;
			if (dx != 0f)
			{
				t = Mathf.Min(t, fHalfW / Mathf.Abs(dx));
			}
			if (dy != 0f)
			{
				t = Mathf.Min(t, fHalfH / Mathf.Abs(dy));
			}
			return new PhantomPoint(pFrom.x + dx * t, pFrom.y + dy * t);
		}

		/// <summary>
		/// The four corners of a band fThickness wide along start to end: start-minus, end-minus,
		/// end-plus, start-plus.
		/// </summary>
		public static Vector2[] GetLineQuad(Vector2 start, Vector2 end, float fThickness)
		{
			Vector2 dir = end - start;
			float fLength = Mathf.Sqrt(dir.x * dir.x + dir.y * dir.y);
			Vector2 normal = (fLength > 0f) ? new Vector2(-dir.y / fLength, dir.x / fLength) : new Vector2(0f, 1f);
			Vector2 half = normal * (fThickness / 2f);
			return new Vector2[] { start - half, end - half, end + half, start + half };
		}

		/// <summary>
		/// Rebuilds the line shown when the free spin mode changed since it was built, and gives the
		/// controller's fade to everything drawn when it changed.
		/// </summary>
		protected void CheckPaylineForChanges()
		{
			if (pCurrentPayline != null && bCurrentPaylineFreeSpinMode != m_freeSpinMode)
			{
				WinningLineInfo payline = pCurrentPayline;
				Reset();
				CreatePayline(payline);
			}
			float fFade = pSprite_Controller.GetFadeLevel();
			if (fFade != fAppliedFadeLevel)
			{
				ApplyFadeLevel(fFade);
			}
		}

		protected void ApplyFadeLevel(float fFade)
		{
			fAppliedFadeLevel = fFade;
			SetFadeLevel(pSpriteList_PayboxesUnder, fFade);
			SetFadeLevel(pSpriteList_Payboxes, fFade);
			SetFadeLevel(pSpriteList_HighlighterLines, fFade);
			SetFadeLevel(pSpriteList_HighlighterCorners, fFade);
			for (int i = 0; i < pListQuads.Size(); i++)
			{
				Color32 c = pListQuads[i].Color;
				pListQuads[i].Color = new Color32(c.r, c.g, c.b, (byte)(Mathf.Clamp01(fFade) * 255f));
			}
		}

		private static void SetFadeLevel(PhantomArrayList<PhantomSprite> pSprites, float fFade)
		{
			for (int i = 0; i < pSprites.Size(); i++)
			{
				pSprites[i].SetFadeLevel(fFade);
			}
		}

		/// <summary>
		/// Steps the queued actions of every sprite drawn.
		/// </summary>
		protected void UpdatePaylines()
		{
			UpdateSprites(pSpriteList_PayboxesUnder);
			UpdateSprites(pSpriteList_Payboxes);
			UpdateSprites(pSpriteList_HighlighterLines);
			UpdateSprites(pSpriteList_HighlighterCorners);
		}

		private static void UpdateSprites(PhantomArrayList<PhantomSprite> pSprites)
		{
			for (int i = 0; i < pSprites.Size(); i++)
			{
				pSprites[i].Update();
			}
		}

		public override void Update()
		{
			UpdateHydraActionsQueue();
			pSprite_Controller.Update();
			UpdatePaylines();
		}

		/// <summary>
		/// Drawn under the reels' symbols; the base draws everything over them in Draw.
		/// </summary>
		public virtual void RenderPreSymbolsLayer()
		{
		}

		/// <summary>
		/// Draw order: the solid line, the payboxes under, the payboxes, the highlighter lines, then
		/// its corners on top.
		/// </summary>
		public override void Draw()
		{
			CheckPaylineForChanges();
			for (int i = 0; i < pListQuads.Size(); i++)
			{
				Vector2 vec2_Offset = Vector2.zero;
				Vector2 vec2_Scale = Vector2.one;
				if (pControlSprite_ReelScaling != null)
				{
					vec2_Scale.x = pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale();
					vec2_Scale.y = pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale();
					Vector2 pivot = new Vector2(pControlSprite_ReelScaling.GetMidPosition().x, -pControlSprite_ReelScaling.GetMidPosition().y);
					pivot.Scale(pListQuads[i].ScreenSize);
					vec2_Offset = pivot - pListQuads[i].Center;
					vec2_Offset.Scale(Vector2.one - vec2_Scale);
				}
				pListQuads[i].Offset = vec2_Offset;
				pListQuads[i].Scale = vec2_Scale;
				pListQuads[i].Draw(null, null);
			}
			DrawSprites(pSpriteList_PayboxesUnder);
			DrawSprites(pSpriteList_Payboxes);
			DrawSprites(pSpriteList_HighlighterLines);
			DrawSprites(pSpriteList_HighlighterCorners);
		}

		private static void DrawSprites(PhantomArrayList<PhantomSprite> pSprites)
		{
			for (int i = 0; i < pSprites.Size(); i++)
			{
				pSprites[i].Draw();
			}
		}

		public override void DeInit()
		{
			Reset();
			pHydraActionQueue.ClearAllActions();
			pCurrentPayline = null;
		}
	}
}
