/*
 * Draws single tiles from a grid-packed tile sheet through a PhantomTexture. The tile index, tile
 * size and a border around each tile give a source rect as fractions of the sheet size w by h.
 * That source rect and a destination rect go to PhantomTexture.Draw(drawRect, extractRect, rt).
 * The DrawMid overloads can also trim both rects by rectModifier, and every method skips drawing
 * when no texture is set or it reports zero size.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
	public class PhantomTileMapTexture {
		public PhantomTexture texture;
		public int tilesPerLine;
		public int numLines;
		/// <summary>
		/// w and h are the sheet size in the same units as tileWidth, tileHeight and borderSize;
		/// dividing by them turns tile positions into fractions.
		/// </summary>
		public float w, h;
	
		public PhantomTileMapTexture(PhantomTexture tex, int tilesPerLine, int numLines, float width, float height) {
			texture = tex;
			this.tilesPerLine = tilesPerLine;
			this.numLines = numLines;
			w = width;
			h = height;
		}

		public int GetNumFrames() {
			return tilesPerLine * numLines;
		}

		public void DrawMid(int tileIdx, float xMid, float yMid, float drawWidth, float drawHeight, float tileWidth, float tileHeight, float borderSize, PhantomRect rectModifier, RenderTransform transform) {

			if(texture == null) {
				return;
			}
			if(texture.GetWidth() == 0.0f || texture.GetHeight() == 0.0f) {
				return;
			}

			PhantomRect drawRect = new PhantomRect(xMid - drawWidth/2.0f, yMid - drawHeight/2.0f, drawWidth, drawHeight);
			// Column is tileIdx % tilesPerLine and row is tileIdx / tilesPerLine in integer
			// division; each cell spans the tile plus a border on both sides. With 4 per line,
			// index 6, tiles 32 wide, border 1 and w 256: column 2, so x = (2 * 34 + 1) / 256 =
			// 69/256.
			PhantomRect extractRect = new PhantomRect((tileIdx % tilesPerLine * (tileWidth + borderSize * 2.0f) + borderSize) / w, (tileIdx / tilesPerLine * (tileHeight + borderSize * 2.0f) + borderSize) / h, tileWidth/w, tileHeight/h);

			// rectModifier trims fractions from the left (x), top (y), right (w) and bottom (h) of
			// both rects alike: (0.25, 0, 0.25, 0) keeps the middle half horizontally.
			drawRect.x += rectModifier.x * drawWidth;
			drawRect.y += rectModifier.y * drawHeight;
			drawRect.w *= 1.0f - (rectModifier.x + rectModifier.w);
			drawRect.h *= 1.0f - (rectModifier.y + rectModifier.h);
			
			extractRect.x += rectModifier.x * extractRect.w;
			extractRect.y += rectModifier.y * extractRect.h;
			extractRect.w *= 1.0f - (rectModifier.x + rectModifier.w);
			extractRect.h *= 1.0f - (rectModifier.y + rectModifier.h);

			// Only the heights are tested, so a fully trimmed height skips the draw.
			if(drawRect.h > 0.0f && extractRect.h > 0.0f) {
				texture.Draw(drawRect, extractRect, transform);
			}
		}

		public void Draw(int tileIdx, PhantomRect drawRect, float tileWidth, float tileHeight, float borderSize, RenderTransform transform) {
			if(texture == null) {
				return;
			}
			if(texture.GetWidth() == 0.0f || texture.GetHeight() == 0.0f) {
				return;
			}

			PhantomRect extractRect = new PhantomRect((tileIdx % tilesPerLine * (tileWidth + borderSize * 2.0f) + borderSize) / w, (tileIdx / tilesPerLine * (tileHeight + borderSize * 2.0f) + borderSize) / h, tileWidth/w, tileHeight/h);

			texture.Draw(drawRect, extractRect, transform);
		}
		public void DrawMid(PhantomRect uvRect, float xMid, float yMid, float drawWidth, float drawHeight, float tileWidth, float tileHeight, float borderSize, PhantomRect rectModifier, RenderTransform transform, bool rotated) {

			if(texture == null) {
				return;
			}
			if(texture.GetWidth() == 0.0f || texture.GetHeight() == 0.0f) {
				return;
			}

			PhantomRect drawRect = new PhantomRect(xMid - drawWidth/2.0f, yMid - drawHeight/2.0f, drawWidth, drawHeight);
			
			drawRect.x += rectModifier.x * drawWidth;
			drawRect.y += rectModifier.y * drawHeight;
			drawRect.w *= 1.0f - (rectModifier.x + rectModifier.w);
			drawRect.h *= 1.0f - (rectModifier.y + rectModifier.h);
			
			uvRect.x += rectModifier.x * uvRect.w;
			uvRect.y += rectModifier.y * uvRect.h;
			uvRect.w *= 1.0f - (rectModifier.x + rectModifier.w);
			uvRect.h *= 1.0f - (rectModifier.y + rectModifier.h);

			// The rotation is set on the shared texture and stays set after this call.
			texture.rotated = rotated;

			if(drawRect.h > 0.0f && uvRect.h > 0.0f) {
				texture.Draw(drawRect, uvRect, transform);
			}
		}

		public void Draw(PhantomRect uvRect, PhantomRect drawRect, float tileWidth, float tileHeight, float borderSize, RenderTransform transform) {
			if(texture == null) {
				return;
			}
			if(texture.GetWidth() == 0.0f || texture.GetHeight() == 0.0f) {
				return;
			}

			texture.Draw(drawRect, uvRect, transform);
		}
	}
}
