
/*
 * Draws win highlights for payline and scatter wins. CreatePayline turns a win into fading marker
 * sprites placed on light positions from the coordinate loader, and adds an overlay animation on
 * each wild symbol in the win. Draw updates and draws every stored sprite, and Reset clears them.
 * Sprites build up across CreatePayline calls until Reset runs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
	public class MoonGoddessPaylineRenderer : HydraPaylineRenderer
	{
		MoonGoddessAssetMap assetMap_MoonGoddess;
		/// <summary>
		/// paylineMarkers[payline][column] picks which of the three light positions, A, B or C, is
		/// used in that column.
		/// </summary>
		int[][] paylineMarkers;

		PhantomPoint[][] markerCoords;
		protected PhantomArrayList<PhantomSprite> pSpriteList_Markers = new PhantomArrayList<PhantomSprite>();

		public MoonGoddessPaylineRenderer(MoonGoddessAssetMap assetMap, int[][] markers):base(null, null)
		{
			assetMap_MoonGoddess = assetMap;
			paylineMarkers = markers;
			InitMarkerCoords();
		}

		private void InitMarkerCoords()
		{
			// Four columns of three lights each, read from the rects Light1A_Rect through
			// Light4C_Rect.
			markerCoords = new PhantomPoint[4][];
			for (int i = 0; i < 4; i++)
			{
				markerCoords[i] = new PhantomPoint[3];
				markerCoords[i][0] = assetMap_MoonGoddess.cl_MoonGoddess.GetRect("Light" + (i + 1) + "A_Rect").Center();
				markerCoords[i][1] = assetMap_MoonGoddess.cl_MoonGoddess.GetRect("Light" + (i + 1) + "B_Rect").Center();
				markerCoords[i][2] = assetMap_MoonGoddess.cl_MoonGoddess.GetRect("Light" + (i + 1) + "C_Rect").Center();
				
			}
		}


		private PhantomSprite CreateMarker(PhantomTexture markerTexture, PhantomPoint midPoint)
		{
			PhantomSprite sprite = new PhantomSprite();
			float currTime = PhantomUtil.PhantomGetTimeMS();

			sprite.CreateFromPhantomTexture(markerTexture);
			sprite.SetMidPosition(midPoint);

			// Two fade-in and fade-out cycles of 250 ms each, for one second in total, starting at
			// the current time.
			sprite.QueueFade(currTime, 0.0f, 1.0f, 250.0f);
			currTime += 250;
			sprite.QueueFade(currTime, 1.0f, 0.0f, 250.0f);
			currTime += 250;
			sprite.QueueFade(currTime, 0.0f, 1.0f, 250.0f);
			currTime += 250;
			sprite.QueueFade(currTime, 1.0f, 0.0f, 250.0f);

			return sprite;
		}

		private PhantomSprite CreateWildAnim(AnimatingTileMap anim, PhantomPoint midPoint)
		{
			PhantomSprite sprite = new PhantomSprite();
			float currTime = PhantomUtil.PhantomGetTimeMS();

			sprite.CreateFromAnimatingTileMap(anim);
			sprite.SetMidPosition(midPoint);

			// A zero-length fade makes the overlay fully visible immediately, and its animation
			// starts at that same moment.
			sprite.QueueFade(currTime, 0.0f, 1.0f, 0.0f);
			sprite.QueueStartAnimation(currTime);
			return sprite;
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			bool isScatterWin = (payline.winningLineType != WinningLineTypes.NORMAL_PAYLINE);

			PhantomTexture markerTexture = assetMap_MoonGoddess.pTextures_PaylineMarker[(isScatterWin) ? 1 : 0];
			if (!isScatterWin)
			{
				// A normal payline lights winningSymbolCount - 1 columns; for example, three
				// winning symbols put markers in columns 0 and 1.
				for (int i = 0; i < payline.winningSymbolCount - 1; i++)
				{					
					pSpriteList_Markers.Add(CreateMarker(markerTexture, markerCoords[i][paylineMarkers[payline.paylineIndex][i]]));
				}
			}

			PhantomArrayList<HydraSymbol> paylineSymbols = payline.GetSymbolsInPayline();
			if (paylineSymbols != null)
			{
				for (int j = 0; j < payline.winningSymbolCount; j++)
				{
					HydraSymbol symbol = paylineSymbols.At(j);
					if (isScatterWin)
					{
						SlotSymbolPosition pos = payline.symbolsOfInterest.At(j);
						int lightIndex;
						// The scatter symbol's row chooses which paylineMarkers row provides the
						// light layout: row 3 uses 0, row 2 uses 1, and any other row uses 2.
						if (pos.row == 3)
						{
							lightIndex = 0;
						}
						else if (pos.row == 2)							
						{
							lightIndex = 1;
						}
						else
						{
							lightIndex = 2;
						}

						// Each scatter symbol lights the column before and after it; the column after
						// is skipped when j + 1 reaches four, and five scatter symbols would go out of range.
						pSpriteList_Markers.Add(CreateMarker(markerTexture, markerCoords[j][paylineMarkers[lightIndex][j]]));
						if (j + 1 < markerCoords.Length)
						{
							pSpriteList_Markers.Add(CreateMarker(markerTexture, markerCoords[j + 1][paylineMarkers[lightIndex][j + 1]]));
						}

					}

					// Checked for both kinds of win, so every wild among the winning symbols gets
					// the overlay.
					if (symbol.SymbolIsWild())
					{
						pSpriteList_Markers.Add(CreateWildAnim(assetMap_MoonGoddess.pAnim_WildOverlay, symbol.GetMidPosition()));
					}
				}
			}

		}

		public override void Draw()
		{
			// Draw the paylines
			for (int i = 0; i < pSpriteList_Markers.Size(); i++)
			{
				pSpriteList_Markers.At(i).Update();
				pSpriteList_Markers.At(i).Draw();
			}
		}

		public override void Reset()
		{
			// Clearing the list is the only way sprites leave it; Draw keeps drawing them until
			// then.
			pSpriteList_Markers.Clear();
		}

	}
}
