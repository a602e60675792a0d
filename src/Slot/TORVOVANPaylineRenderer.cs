using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the winning lines of the classic five-reel games: a line of quads from the payline
	/// texture through the symbols of the line, stopped at the pay box of the last winning symbol,
	/// an inner (tinted) and outer (additive) pay box on each winning symbol, and the composite of
	/// several lines at once for the money burst games.
	/// </summary>
	public partial class TORVOVANPaylineRenderer : PaylineRenderer
	{
		protected PhantomTexture		paylineDrawable;
		protected PhantomTexture		torvovanInnerPaybox;
		protected PhantomTexture		torvovanOuterPaybox;
		protected PhantomTileMap		paylineAnimationTileMap;
		/// <summary>
		/// Plays paylineAnimationTileMap over the pay boxes while a win animates; null when the game
		/// gives no animation tile map.
		/// </summary>
		protected AnimatingTileMap		animatingPaylineTileMap;
		protected int					currentPayline;
		/// <summary>
		/// Line numbers in the last composite built; compared against each call to avoid rebuilding
		/// segments every frame.
		/// </summary>
		protected PhantomArrayList<int>	currentCompositeLines = new PhantomArrayList<int>();
		/// <summary>
		/// Unique segments of all lines in the composite; a segment shared by several lines is
		/// stored once.
		/// </summary>
		protected PhantomArrayList<CompLineSeg> pCurrentTotalSegs = new PhantomArrayList<CompLineSeg>();
		public SlotTypes				slotType;
		public int						numberOfLines;

		protected float					fLastPaylineChangedTime;


		public TORVOVANPaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox, PhantomTexture torvovanOuterPaybox, PhantomTileMap paylineAnimTileMap, SlotTypes slotType, int numberOfLines )
		{
			this.paylineDrawable = paylineDrawable;
			this.torvovanInnerPaybox = torvovanInnerPaybox;
			this.torvovanOuterPaybox = torvovanOuterPaybox;
			paylineAnimationTileMap = paylineAnimTileMap;
			if( paylineAnimTileMap != null )
			{
				animatingPaylineTileMap = new AnimatingTileMap( paylineAnimTileMap, paylineAnimTileMap, 0, 0, 0, 24.0f );
			}
			this.slotType = slotType;
			this.numberOfLines = numberOfLines;		
		}

		/// <summary>
		/// Builds a rectangle of the given thickness around the segment from startPos to endPos,
		/// offset perpendicular to the line. Points run start-minus, end-minus, end-plus,
		/// start-plus.
		/// </summary>
		public Quad GetQuad( PhantomPoint startPos, PhantomPoint endPos, float thickness )
		{
			Quad ret;
			float PI = 3.1415926f;
			float PI_DIV_2 = PI/2.0f;
			// Named run and rise but hold dy and dx; Atan2 therefore gets (dy, dx) and the added
			// quarter turn gives the perpendicular direction.
			float run = endPos.y - startPos.y;
			float rise = endPos.x - startPos.x;
			float lineAngle = 0.0f;
			float lineAngleCos = 0.0f;
			float lineAngleSin = 0.0f;
			float halfThickness = thickness / 2.0f;

			// figure out the angle of the line
			if( run != 0.0f )
			{
				lineAngle = Mathf.Atan2( run, rise );
				lineAngle += PI_DIV_2;

				// get the cos and sin of the line
				lineAngleCos = Mathf.Cos( lineAngle );
				lineAngleSin = Mathf.Sin( lineAngle );

				// get the points of the quad
				ret = new Quad( new PhantomPoint( startPos.x - halfThickness * lineAngleCos, startPos.y - halfThickness * lineAngleSin), 
				                new PhantomPoint( endPos.x - halfThickness * lineAngleCos, endPos.y - halfThickness * lineAngleSin),
				                new PhantomPoint( endPos.x + halfThickness * lineAngleCos, endPos.y + halfThickness * lineAngleSin),
				                new PhantomPoint( startPos.x + halfThickness * lineAngleCos, startPos.y + halfThickness * lineAngleSin));
				return ret;
			}
			else
			{
				// horizontal line.. draw simple quad
				ret = new Quad( new PhantomPoint( startPos.x, startPos.y - halfThickness ), 
				                new PhantomPoint( endPos.x, endPos.y - halfThickness ),
				                new PhantomPoint( endPos.x, endPos.y + halfThickness ),
				                new PhantomPoint( startPos.x, startPos.y + halfThickness ) );
				return ret;
			}
		}


		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			return GetLineIntersection( x1, y1, x2, y2, x3, y3, x4, y4, false ); 
		}
		/// <summary>
		/// Intersection of line 1-2 with line 3-4. Returns (-1,-1) for parallel lines, or, when
		/// constrainToSegment is set, when the crossing lies outside either segment; callers treat
		/// -1 in both coordinates as no hit.
		/// </summary>
		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment )
		{
			float denominator;
			float r;
			float s;

			denominator = ((y4 - y3) * (x2 - x1)) - ((x4 - x3) * (y2 - y1));
			if (denominator == 0)
			{
				// lines are parallel
				return new PhantomPoint(-1, -1);
			}
			
			// r is the position along segment 1-2 (0 at point 1, 1 at point 2); s is the same
			// along 3-4.
			r = (((x4 - x3) * (y1 - y3)) - ((y4 - y3) * (x1 - x3))) / denominator;
			if( constrainToSegment )
			{
				if( r < 0.0f || r > 1.0f )
				{
					return new PhantomPoint(-1,-1);
				}
			}
			s = (((x2 - x1) * (y1 - y3)) - ((y2 - y1) * (x1 - x3))) / denominator;
			if( constrainToSegment )
			{ 
				if( s < 0.0f || s > 1.0f)
				{
					return new PhantomPoint(-1,-1);
				}
			}
			return new PhantomPoint(x1 + (r * (x2 -x1)), y1 + (r * (y2 - y1)));
		}

		/// <summary>
		/// Trims the quad's long edges where they cross the paybox around the last symbol of the
		/// line, so the line stops at the box border.
		/// </summary>
		public virtual void ClipQuadToPayBox( Quad quad, int payline, int symbolCount )
		{
			int firstIndex;
			int secondIndex;
			PhantomRect payboxRect;
			PhantomPoint p;
			PhantomPoint lastSymbolPos;
			PaylineShape shape;

			// Returns without change when there are no symbols, since symbolCount - 1 would be an
			// invalid reel.
			if( symbolCount == 0 ) { return; }

			shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			lastSymbolPos = SlotUtilityFunctions.GetSymbolMidPosition( symbolCount - 1, shape.GetRowForReel( symbolCount - 1 ), slotType );
			payboxRect = new PhantomRect( lastSymbolPos.x - (SlotUtilityFunctions.GetPayboxWidth(slotType) / 2.0f), lastSymbolPos.y - (SlotUtilityFunctions.GetPayboxHeight(slotType) / 2.0f), 
			                              SlotUtilityFunctions.GetPayboxWidth(slotType), SlotUtilityFunctions.GetPayboxHeight(slotType) );

			// figure out which side to clip on, the left points or the right points
			if( quad.points[0].x < payboxRect.x  )
			{
				firstIndex = 1;
				secondIndex = 2;
			}
			else
			{
				firstIndex = 0;
				secondIndex = 3;
			}

			// check against the left line of the paybox
			p = GetLineIntersection( quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, 
			                        payboxRect.x, payboxRect.y, payboxRect.x, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[firstIndex].x = p.x;
				quad.points[firstIndex].y = p.y;				
			}
			p = GetLineIntersection( quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, 
			                        payboxRect.x, payboxRect.y, payboxRect.x, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[secondIndex].x = p.x;
				quad.points[secondIndex].y = p.y;					
			}

			// check against the right line of the paybox
			p = GetLineIntersection( quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
			                        payboxRect.x + payboxRect.w, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[firstIndex].x = p.x;
				quad.points[firstIndex].y = p.y;				
			}
			p = GetLineIntersection( quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
			                        payboxRect.x + payboxRect.w, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[secondIndex].x = p.x;
				quad.points[secondIndex].y = p.y;					
			}

			// check against the top line of the paybox
			p = GetLineIntersection( quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
			                        payboxRect.x, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[firstIndex].x = p.x;
				quad.points[firstIndex].y = p.y;				
			}
			p = GetLineIntersection( quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
			                        payboxRect.x, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[secondIndex].x = p.x;
				quad.points[secondIndex].y = p.y;					
			}

			// check against the bottom line of the paybox
			p = GetLineIntersection( quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
			                        payboxRect.x, payboxRect.y + payboxRect.h, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[firstIndex].x = p.x;
				quad.points[firstIndex].y = p.y;				
			}
			p = GetLineIntersection( quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
			                        payboxRect.x, payboxRect.y + payboxRect.h, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true );
			if( p.x != -1 && p.y != -1 )
			{
				quad.points[secondIndex].x = p.x;
				quad.points[secondIndex].y = p.y;					
			}
		}

		/// <summary>
		/// Four-row slots treat lines below 20 as left side; other layouts use lines 0 to 8 and 19
		/// to 22.
		/// </summary>
		public virtual bool IsLeftSidePayline( int payline )
		{
			if( SlotUtilityFunctions.GetSlotRowCount(slotType) == 4 )
			{
				if( payline < 20 )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else if( payline >= 0 && payline <= 8 )
			{
				return true;
			}
			else if( payline >= 19 && payline <= 22 )
			{
				return true;
			}
			return false;
		}

		public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
		{
			RenderTransform tint = new RenderTransform();
			tint.color = color;

			// Inner box takes the payline colour; the outer box is drawn additively with no colour
			// set.
			RenderTransform additiveTint = new RenderTransform();
			additiveTint.bAdditive = true;
			
			torvovanInnerPaybox.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), tint);
			torvovanOuterPaybox.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), additiveTint);

			// A running win animation plays over each box.
			if( animatingPaylineTileMap != null && animatingPaylineTileMap.IsAnimating() )
			{
				animatingPaylineTileMap.Update();
				animatingPaylineTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), null);
			}
		}
		public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			if (currentPayline != payline){
				currentPayline = payline;
			}	

			// Meshes are cached by name, so the key must include free-spin mode, payline and
			// symbol count to keep distinct shapes apart.
			PhantomQuadArrayMeshRenderable pGenericMeshRenderable = (PhantomQuadArrayMeshRenderable)DrawUtils.GetGameRenderer().GetOrCreateQuadArray( symbolCount, (m_freeSpinMode ? "freespin_payline" : "payline_" ) + payline + "-" + symbolCount, CreatePaylineQuadArray );
			if(pGenericMeshRenderable != null)
			{
				pGenericMeshRenderable.Draw();
			}
		}
		
		public override void SetLastPaylineChangedTime()
		{
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public void DrawPaylineComposite( PhantomArrayList<int> lines, bool useOffset )
		{
			int i;
			int j;
			bool rebuildComposite = false;
			bool found = false;

			// Rebuilds only when the set of lines changes; order alone does not trigger a rebuild.
			// Equal sizes with every stored line found in the new list count as unchanged.
			if( currentCompositeLines.Size() != lines.Size() )
			{
				// different sizes, we need to refresh
				currentCompositeLines.Clear();
				for( i=0; i<lines.Size(); i++ )
				{
					currentCompositeLines.PushBack( lines[i] );
				}
				rebuildComposite = true;
			}
			else
			{
				// sizes are the same, but do they contain the same lines?
				bool bLinesAreRebuilt = false;
				for( i=0; i<currentCompositeLines.Size(); i++ )
				{
					found = false;
					for( j=0; j<lines.Size(); j++ )
					{
						if( lines[j] == currentCompositeLines[i] )
						{
							found = true;
						}
					}
					if( found == false )
					{
						bLinesAreRebuilt = true;
						break;
					}
				}
				if( bLinesAreRebuilt )
				{
					currentCompositeLines.Clear();
					for( i=0; i<lines.Size(); i++ )
					{
						currentCompositeLines.PushBack( lines[i] );
					}
					rebuildComposite = true;
				}
			}

			if( rebuildComposite )
			{
				RefreshPaylineComposite( currentCompositeLines, useOffset );
			}
			DrawCurrentComposite();
		}

		public void RefreshPaylineComposite( PhantomArrayList<int> paylines, bool useOffset )
		{
			int i;
			int j;
			int k;
			// Seven points per line: the five symbol centres plus a short lead-in before reel 0
			// and lead-out after reel 4, giving six segments.
			PhantomPoint [] linePoints = new PhantomPoint[7];
			CompLineSeg compLineSeg = new CompLineSeg();
			CompLineSeg tempCompLineSeg;
			PaylineShape shape;
			bool bDrawn;

			pCurrentTotalSegs.Clear();

			for( i=0; i<paylines.Size(); i++ )
			{
				shape = SlotUtilityFunctions.GetPaylineShape( paylines[i], slotType );
				
				linePoints[ 0 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(0, shape.GetRowForReel(0), slotType).x - 0.0625f, SlotUtilityFunctions.GetSymbolMidPosition(0, shape.GetRowForReel(0), slotType).y );
				linePoints[ 1 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(0, shape.GetRowForReel(0), slotType).x, SlotUtilityFunctions.GetSymbolMidPosition(0, shape.GetRowForReel(0), slotType).y );
				linePoints[ 2 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(1, shape.GetRowForReel(1), slotType).x, SlotUtilityFunctions.GetSymbolMidPosition(1, shape.GetRowForReel(1), slotType).y);
				linePoints[ 3 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(2, shape.GetRowForReel(2), slotType).x, SlotUtilityFunctions.GetSymbolMidPosition(2, shape.GetRowForReel(2), slotType).y);
				linePoints[ 4 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(3, shape.GetRowForReel(3), slotType).x, SlotUtilityFunctions.GetSymbolMidPosition(3, shape.GetRowForReel(3), slotType).y);
				linePoints[ 5 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(4, shape.GetRowForReel(4), slotType).x, SlotUtilityFunctions.GetSymbolMidPosition(4, shape.GetRowForReel(4), slotType).y);
				linePoints[ 6 ] = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(4, shape.GetRowForReel(4), slotType).x + 0.0625f, SlotUtilityFunctions.GetSymbolMidPosition(4, shape.GetRowForReel(4), slotType).y);

				// go through each segment, check if it exists already
				for( j=0; j<6; j++ )
				{
					compLineSeg.pStart = linePoints[j];
					compLineSeg.pEnd = linePoints[j+1];
					
					bDrawn = false;
					for( k=0; bDrawn == false && k<pCurrentTotalSegs.Size(); k++ )
					{
						// Matches segments by exact endpoint equality, so shared stretches of
						// different lines merge into one entry.
						if( pCurrentTotalSegs[k].pStart.Equals( compLineSeg.pStart ) && pCurrentTotalSegs[k].pEnd.Equals( compLineSeg.pEnd ) )
						{
							bDrawn = true;
							compLineSeg = pCurrentTotalSegs[k];
							// A repeated segment takes the texture region of the latest line drawn
							// through it. Lines are grouped by 15 into four colour bands.
							if( paylines[i] < 15 )
							{
								compLineSeg.uvRect = new PhantomRect( 0.828125f, 0.53125f, 0.0f, 0.125f );
							}
							else if( paylines[i] < 30 )
							{
								compLineSeg.uvRect = new PhantomRect( 0.8515625f, 0.53125f, 0.0f, 0.125f );
							}
							else if( paylines[i] < 45 )
							{
								compLineSeg.uvRect = new PhantomRect( 0.875f, 0.53125f, 0.0f, 0.125f );
							}							
							else
							{
								compLineSeg.uvRect = new PhantomRect( 0.8984375f, 0.53125f, 0.0078125f, 0.125f );
							}
							pCurrentTotalSegs[k] = compLineSeg;
						}
					}
					if( bDrawn == false )
					{
						// Quad geometry is built only when a segment is first added; reused
						// segments keep their existing quad.
						compLineSeg.pPaylineQuad = GetQuad( compLineSeg.pStart, compLineSeg.pEnd, 0.0140625f );
						
						if( paylines[i] < 15 )
						{
							compLineSeg.uvRect = new PhantomRect( 0.828125f, 0.53125f, 0.0f, 0.125f );
						}
						else if( paylines[i] < 30 )
						{
							compLineSeg.uvRect = new PhantomRect( 0.8515625f, 0.53125f, 0.0f, 0.125f );
						}
						else if( paylines[i] < 45 )
						{
							compLineSeg.uvRect = new PhantomRect( 0.875f, 0.53125f, 0.0f, 0.125f );
						}							
						else
						{
							compLineSeg.uvRect = new PhantomRect( 0.8984375f, 0.53125f, 0.0078125f, 0.125f );
						}
						
						pCurrentTotalSegs.Add( compLineSeg );
					}
				}
			}
		}
		protected void DrawCurrentComposite()
		{
			int i;
			PhantomPoint [] quadPoints = new PhantomPoint[4];

			for( i=0; i<pCurrentTotalSegs.Size(); i++ )
			{								
				quadPoints[0] = pCurrentTotalSegs[ i ].pPaylineQuad.points[ 0 ];
				quadPoints[1] = pCurrentTotalSegs[ i ].pPaylineQuad.points[ 1 ];
				quadPoints[2] = pCurrentTotalSegs[ i ].pPaylineQuad.points[ 2 ];
				quadPoints[3] = pCurrentTotalSegs[ i ].pPaylineQuad.points[ 3 ];
			}
		}
		public virtual void DrawMoneyBurstPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			if (currentPayline != payline){
				currentPayline = payline;
			}	
			
			// Separate cache key prefix keeps money burst meshes apart from ordinary payline
			// meshes.
			PhantomQuadArrayMeshRenderable pGenericMeshRenderable = (PhantomQuadArrayMeshRenderable)DrawUtils.GetGameRenderer().GetOrCreateQuadArray( symbolCount, (m_freeSpinMode ? "freespin_moneyburst_payline_" : "moneyburst_payline_") + payline + "-" + symbolCount, CreateMoneyBurstPaylineQuadArray );
			if(pGenericMeshRenderable != null)
			{
				pGenericMeshRenderable.Draw();
			}
			// Draws a box on each winning symbol, reading the row for each reel from the payline
			// shape.
			for (int i=0; i < symbolCount; i++){
				int r = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(i);
				DrawPaybox(i, r, winAmount, SlotUtilityFunctions.GetPaylineColor( payline, slotType, numberOfLines ));
			}
		}

		/// <summary>
		/// The seven points a line runs through: a short lead-in left of reel 0, the five symbol
		/// centres of the line's shape, and a short lead-out right of reel 4.
		/// </summary>
		protected PhantomPoint[] GetPaylinePoints( int payline )
		{
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape( payline, slotType );
			PhantomPoint[] points = new PhantomPoint[7];
			for( int reel = 0; reel < 5; reel++ )
			{
				PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition( reel, shape.GetRowForReel( reel ), slotType );
				points[reel + 1] = new PhantomPoint( mid.x, mid.y );
			}
			points[0] = new PhantomPoint( points[1].x - 0.0625f, points[1].y );
			points[6] = new PhantomPoint( points[5].x + 0.0625f, points[5].y );
			return points;
		}

		/// <summary>
		/// Fills the quad array of a line for the game renderer: one quad of the payline texture
		/// for each segment from first to last (indices into points), in pixels of the screen, in
		/// the line's colour. When clipSymbolCount is above 0 the last segment is cut at the pay box
		/// of that many winning symbols (ClipQuadToPayBox).
		/// </summary>
		protected void BuildPaylineQuads( int payline, PhantomPoint[] points, int first, int last, int clipSymbolCount, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize )
		{
			screenSize = new Vector2( Screen.width, Screen.height );
			texture = paylineDrawable != null ? paylineDrawable.texture : null;
			Rect uvRect = new Rect( 0f, 0f, 1f, 1f );
			if( paylineDrawable != null )
			{
				PhantomRect uv = paylineDrawable.uvRect;
				uvRect = new Rect( uv.x, uv.y, uv.w, uv.h );
			}
			PhantomColor lineColor = SlotUtilityFunctions.GetPaylineColor( payline, slotType, numberOfLines );
			color = new Color( lineColor.r, lineColor.g, lineColor.b, lineColor.a );

			int count = last > first ? last - first : 0;
			quads = new Vector2[count][];
			uvRects = new Rect[count];
			for( int i = 0; i < count; i++ )
			{
				Quad quad = GetQuad( points[first + i], points[first + i + 1], 0.0140625f );
				if( clipSymbolCount > 0 && i == count - 1 )
				{
					ClipQuadToPayBox( quad, payline, clipSymbolCount );
				}
				quads[i] = new Vector2[4];
				for( int j = 0; j < 4; j++ )
				{
					quads[i][j] = new Vector2( quad.points[j].x * screenSize.x, quad.points[j].y * screenSize.y );
				}
				uvRects[i] = uvRect;
			}
		}

		/// <summary>
		/// The line of currentPayline; info is the winning symbol count. With no winning symbols
		/// (the bet lines shown while betting) the whole line is built; otherwise it runs from the
		/// skittle side (IsLeftSidePayline) through the winning symbols and stops at the pay box of
		/// the last one.
		/// </summary>
		protected override void CreatePaylineQuadArray( object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center )
		{
			int symbolCount = info is int ? (int)info : 0;
			PhantomPoint[] points = GetPaylinePoints( currentPayline );
			if( symbolCount <= 0 || symbolCount > 5 )
			{
				BuildPaylineQuads( currentPayline, points, 0, 6, 0, out texture, out quads, out uvRects, out color, out screenSize );
			}
			else if( IsLeftSidePayline( currentPayline ) )
			{
				BuildPaylineQuads( currentPayline, points, 0, symbolCount, symbolCount, out texture, out quads, out uvRects, out color, out screenSize );
			}
			else
			{
				// A right side line comes in from the lead-out and runs left to the winning symbols.
				PhantomPoint[] reversed = new PhantomPoint[7];
				for( int i = 0; i < 7; i++ )
				{
					reversed[i] = points[6 - i];
				}
				BuildPaylineQuads( currentPayline, reversed, 0, 6 - symbolCount, 0, out texture, out quads, out uvRects, out color, out screenSize );
			}
		}

		/// <summary>
		/// The money burst line of currentPayline: the whole line, lead-in to lead-out; the pay
		/// boxes are drawn over its winning symbols.
		/// </summary>
		protected virtual void CreateMoneyBurstPaylineQuadArray( object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center )
		{
			BuildPaylineQuads( currentPayline, GetPaylinePoints( currentPayline ), 0, 6, 0, out texture, out quads, out uvRects, out color, out screenSize );
		}

		/// <summary>
		/// A line paid from the right: info holds payline, winning symbol count and win. The line
		/// runs from the lead-out right of reel 4 leftwards to the centre of the last winning
		/// symbol (reel 5 - symbol count).
		/// </summary>
		protected virtual void CreateReversePaylineQuadArray( object info, out Texture2D texture, out Vector2[][] quads, out Rect[] uvRects, out Color32 color, out Vector2 screenSize, ref Vector2? center )
		{
			long[] values = info as long[];
			int payline = values != null ? (int)values[0] : currentPayline;
			int symbolCount = values != null ? (int)values[1] : 0;
			PhantomPoint[] points = GetPaylinePoints( payline );
			PhantomPoint[] reversed = new PhantomPoint[7];
			for( int i = 0; i < 7; i++ )
			{
				reversed[i] = points[6 - i];
			}
			int last = ( symbolCount <= 0 || symbolCount > 5 ) ? 6 : symbolCount;
			BuildPaylineQuads( payline, reversed, 0, last, 0, out texture, out quads, out uvRects, out color, out screenSize );
		}
	}
}
