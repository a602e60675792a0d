/*
 * Runs a 5×5 pick-em grid. The constructor lays out one TileInfoClass per cell,
 * ResetAndRandomizeTiles deals a fixed 25-entry pool of prize kinds onto the cells, and the owner
 * then calls HandleInput, Update and Draw each frame. HandleInput reports the kind of the first
 * covered tile clicked. QueueUncoverAllTiles starts a timer, after which Update reveals every
 * remaining covered tile in its gray form. All tiles share the tile maps passed to the constructor
 * and the static hit-box size set during layout.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
	public class HhpPickemBonusGrid
	{

		/// <summary>
		/// Each base kind is followed directly by its gray variant, so IncrementTileKind turns a
		/// base kind into its gray form; the values also serve as image indices in the uncovered
		/// tile map.
		/// </summary>
		public enum TileKindEnum
		{
			penny,			// 00
			pennyGray, 		// 01
			oneSpin,		// 02
			oneSpinGray,	// 03
			twoSpins,		// 04
			twoSpinsGray,	// 05
			threeSpins, 	// 06
			threeSpinsGray, // 07
			NOT_SET
		}

        /// <summary>
        /// Image indices in the covered tile map used by each tile's border sprite; they start at
        /// 25 so they sit after indices 0–24, which the cells' covered images take.
        /// </summary>
        public enum borderStyle
        {
            covered = 25,
            yellow = 26,
            blue = 27,
            noBorder = 28
        }

		/// <summary>
		/// Indexed [row, col], but InitializeTiles uses the first index for the x position and the
		/// second for the y position.
		/// </summary>
		protected TileInfoClass[,]	m_tileInfoArray
			= new TileInfoClass[5,5];

		protected PhantomTileMap	m_uncoveredTiles;
		protected PhantomTileMap	m_coveredTiles;
		protected AnimatingTileMap	m_revealNormalAnim;
		protected AnimatingTileMap	m_revealSpecialAnim;

		/// <summary>
		/// The first tile's center and the step between centers, in the units SetMidPosition takes;
		/// the steps also become every tile's hit-box size.
		/// </summary>
		protected float m_topLeftX = 0.25f;
		protected float m_topLeftY = 0.18055555f;
		protected float m_tileGapX = 0.078125f;
		protected float m_tileGapY = 0.125f;

		/// <summary>
		/// Started by QueueUncoverAllTiles; once it reports done, each Update uncovers all tiles.
		/// </summary>
		protected PhantomSimpleTimer uncoverAllTimer = new PhantomSimpleTimer();

		/// <summary>
		/// Pool dealt by ResetAndRandomizeTiles, one entry per cell: 3 penny, 10 oneSpin, 8
		/// twoSpins and 4 threeSpins, 25 in all to match the 5×5 grid, so the repeat counts set how
		/// often each kind appears.
		/// </summary>
		protected TileKindEnum[]	m_kindWeights =
				{
					TileKindEnum.penny,			// 00
					TileKindEnum.penny,			// 01
					TileKindEnum.penny,			// 02
					TileKindEnum.oneSpin,		// 03
					TileKindEnum.oneSpin,		// 04
					TileKindEnum.oneSpin,		// 05
					TileKindEnum.oneSpin,		// 06
					TileKindEnum.oneSpin,		// 07
					TileKindEnum.oneSpin,		// 08
					TileKindEnum.oneSpin,		// 09
					TileKindEnum.oneSpin,		// 10
					TileKindEnum.oneSpin,		// 11
					TileKindEnum.oneSpin,		// 12
					TileKindEnum.twoSpins,		// 13
					TileKindEnum.twoSpins,		// 14
					TileKindEnum.twoSpins,		// 15
					TileKindEnum.twoSpins,		// 16
					TileKindEnum.twoSpins,		// 17
					TileKindEnum.twoSpins,		// 18
					TileKindEnum.twoSpins,		// 19
					TileKindEnum.twoSpins,		// 20
					TileKindEnum.threeSpins,	// 21
					TileKindEnum.threeSpins,	// 22
					TileKindEnum.threeSpins,	// 23
					TileKindEnum.threeSpins,	// 24 
				};

		// Initializer
		public HhpPickemBonusGrid(
				PhantomTileMap		uncoveredTileMap,
				PhantomTileMap		coveredTileMap,
				AnimatingTileMap	revealNormalAnim,
				AnimatingTileMap	revealSpecialAnim
		)
		{
            m_uncoveredTiles = uncoveredTileMap;
            m_coveredTiles = coveredTileMap;
            m_revealNormalAnim = revealNormalAnim;
            m_revealSpecialAnim = revealSpecialAnim;
            // Layout builds sprites from the tile maps, so it has to run after they are stored.
            InitializeTiles();
		}

		/// <summary>
		/// Returns the next enum value, e.g. penny (0) becomes pennyGray (1); there is no range
		/// check, so threeSpinsGray becomes NOT_SET.
		/// </summary>
		public static TileKindEnum IncrementTileKind(TileKindEnum tileKind)
		{
			return (TileKindEnum) (((int) tileKind) + 1);
		}

		protected virtual void InitializeTiles()
		{
			// Static, so every tile shares one hit-box size equal to the spacing, and building
			// another grid overwrites it.
			TileInfoClass.width = m_tileGapX;
			TileInfoClass.height = m_tileGapY;
			for (int nTileRow = 0;
					nTileRow < m_tileInfoArray.GetLength(0);
					nTileRow++)
			{
				for (int nTileCol = 0;
					 nTileCol < m_tileInfoArray.GetLength(1);
					 nTileCol++)
				{
					// Example: row 2, column 1 gives x = 0.25 + 0.078125·2 = 0.40625, y =
					// 0.18055555 + 0.125 = 0.30555555 and covered image 1·5 + 2 = 7, so each cell
					// gets its own image from 0 to 24.
					float x = m_topLeftX + m_tileGapX * nTileRow;
					float y = m_topLeftY + m_tileGapY * nTileCol;
					int coveredIndex = nTileCol * 5 + nTileRow;
					m_tileInfoArray[nTileRow,nTileCol]
							= new TileInfoClass(
									x,
									y,
									m_uncoveredTiles,
									m_coveredTiles,
									m_revealNormalAnim,
									m_revealSpecialAnim,
									coveredIndex);
				}
			}
		}

		public virtual void QueueUncoverAllTiles (float startTime)
		{
			uncoverAllTimer.StartTimer(startTime);
		}
		
		public virtual void ResetAndRandomizeTiles()
		{
			// Works on a copy so the pool survives for the next reset; each dealt entry is marked
			// NOT_SET in the copy, which makes this a draw without replacement.
			TileKindEnum[] kindWeights = new TileKindEnum[m_kindWeights.Length];
			System.Array.Copy(m_kindWeights,kindWeights,m_kindWeights.Length);
			int nRandomTile = UnityEngine.Random.Range(0, m_kindWeights.Length);
			int nSafetyCounter = 1;
			for (int nTileRow = 0;
					nTileRow < m_tileInfoArray.GetLength(0);
					nTileRow++)
			{
				for (int nTileCol = 0;
					 nTileCol < m_tileInfoArray.GetLength(1);
					 nTileCol++)
				{
					// Redraws until it finds an unused entry; with 25 entries for 25 cells every
					// entry is dealt exactly once, and later cells need more redraws as the pool
					// empties.
					while (kindWeights[nRandomTile] == TileKindEnum.NOT_SET)
					{
						nRandomTile = UnityEngine.Random.Range(
							0,
							kindWeights.Length);
						// The counter runs across the whole deal and is never reset, so a warning
						// is logged on every 50,000th redraw in total.
						if (0 == nSafetyCounter++ % 50000)
						{
							PhantomDebug.Log(
								PhantomDebug.DebugLevelEnum.MAJOR, 
									"WARNING! HHP TILES ARE NOT " 
									+ "BEING SET after "
									+ nSafetyCounter + " tries.  "
									+ "ARE THE KIND WEIGHTS CORRECT?");
						}
					}

					m_tileInfoArray[nTileRow,nTileCol]
								.ResetTile(	kindWeights[nRandomTile]);
					kindWeights[nRandomTile] = TileKindEnum.NOT_SET;
				}
			}
		}

		public virtual void Update()
		{
			bool isTimerDone = false;
			if (uncoverAllTimer.IsDone())
			{
				isTimerDone = true;
			}
			for (int nTileRow = 0;
					nTileRow < m_tileInfoArray.GetLength(0);
					nTileRow++)
			{
				for (int nTileCol = 0;
					 nTileCol < m_tileInfoArray.GetLength(1);
					 nTileCol++)
				{
					// The timer stays done, so every later Update calls uncoverTile on all tiles
					// again; only tiles still covered change kind.
					if (isTimerDone)
					{
						m_tileInfoArray[nTileRow,nTileCol].uncoverTile();
					}
					// Runs every frame so queued fades and animations keep advancing whether or
					// not the timer has fired.
					m_tileInfoArray[nTileRow,nTileCol].Update();
				}
			}
		}

		public virtual void Draw(bool fadeTilesForTesting)
		{
			for (int nTileRow = 0;
					nTileRow < m_tileInfoArray.GetLength(0);
					nTileRow++)
			{
				for (int nTileCol = 0;
					 nTileCol < m_tileInfoArray.GetLength(1);
					 nTileCol++)
				{
					m_tileInfoArray[nTileRow,nTileCol].Draw(fadeTilesForTesting);
				}
			}
		}

		/// <summary>
		/// Stops at the first tile that reports a click, so tiles after it are not polled that
		/// frame and their hover borders wait until the next call; returns NOT_SET when nothing was
		/// clicked.
		/// </summary>
		public virtual TileKindEnum HandleInput()
		{
			TileKindEnum tileKind = TileKindEnum.NOT_SET;
			for (int nTileRow = 0;
					nTileRow < m_tileInfoArray.GetLength(0)
							&& tileKind == TileKindEnum.NOT_SET;
					nTileRow++)
			{
				for (int nTileCol = 0;
					 nTileCol < m_tileInfoArray.GetLength(1)
							&& tileKind == TileKindEnum.NOT_SET;
					 nTileCol++)
				{
					tileKind = m_tileInfoArray[nTileRow,nTileCol].HandleInput();
				}
			}
			return tileKind;
		}

		/// <summary>
		/// Needs at least one covered tile, or the loop never ends. Only the covered flag is
		/// cleared and the sprites are left as they are, so HandleInput ignores the tile and a
		/// later uncoverTile keeps its original kind instead of graying it.
		/// </summary>
		public TileInfoClass GetRandomTile()
		{
			int nRandomTileRow, nRandomTileCol;
			// Search for a covered tile
			do {
				// pick a random tile
				nRandomTileRow =UnityEngine.Random.Range(0,
					m_tileInfoArray.GetLength(0));
				nRandomTileCol= UnityEngine.Random.Range(0,
					m_tileInfoArray.GetLength(1));
				
			} while (!m_tileInfoArray[nRandomTileRow,nRandomTileCol].IsCovered());
			// set this as not coverd
			m_tileInfoArray[nRandomTileRow,nRandomTileCol].covered = false;
			return m_tileInfoArray[nRandomTileRow,nRandomTileCol];
		}

		// -------------------------------------------------------
		// TileInfoClass 
		// -------------------------------------------------------
		public class TileInfoClass
		{
			public static float width;
			public static float height;
			public bool			covered = true;
			public TileKindEnum	kind;
			public PhantomSprite uncoveredTileMapSprite;
			public PhantomSprite coveredTileMapSprite;
			public PhantomSprite borderTileMapSprite;
			public PhantomSprite revealNormalSprite;
			public PhantomSprite revealSpecialSprite;
			/// <summary>
			/// Image index of this cell in the covered tile map, 0–24.
			/// </summary>
			public int 			coveredIndex;

			public TileInfoClass(
					float				x,
					float				y,
					PhantomTileMap		uncoveredTileMap,
					PhantomTileMap		coveredTileMap,
					AnimatingTileMap	revealNormalAnim,
					AnimatingTileMap	revealSpecialAnim,
					int					coveredIndex)
			{
				// Starts with no kind; ResetTile assigns the real one.
				covered = true;
				kind = TileKindEnum.NOT_SET;
				// Five sprites share one center: the uncovered face and both reveal animations
				// start hidden at fade 0, while the cover and the border start visible.
				uncoveredTileMapSprite = new PhantomSprite(
											uncoveredTileMap);
				uncoveredTileMapSprite.SetFadeLevel(0);
				uncoveredTileMapSprite.SetMidPosition(x,y);
				coveredTileMapSprite = new PhantomSprite(
												coveredTileMap);
				coveredTileMapSprite.SetFadeLevel(1);
				coveredTileMapSprite.SetMidPosition(x,y);
				coveredTileMapSprite.SetCurrentTile(coveredIndex);

				borderTileMapSprite = new PhantomSprite(
												coveredTileMap);
				borderTileMapSprite.SetFadeLevel(1);
				borderTileMapSprite.SetMidPosition(x,y);
				borderTileMapSprite.SetCurrentTile((int)borderStyle.covered);

				revealNormalSprite = new PhantomSprite(
											revealNormalAnim);
				revealNormalSprite.SetFadeLevel(0);
				revealNormalSprite.SetMidPosition(x,y);
				revealSpecialSprite = new PhantomSprite(
											revealSpecialAnim);
				revealSpecialSprite.SetFadeLevel(0);
				revealSpecialSprite.SetMidPosition(x,y);
				this.coveredIndex = coveredIndex;
			}

			/// <summary>
			/// Restores the covered look and loads the face for tileKind, which stays hidden under
			/// the cover.
			/// </summary>
			public void ResetTile(TileKindEnum tileKind)
			{
				covered = true;
				kind = tileKind;
				coveredTileMapSprite.SetFadeLevel(1);
				uncoveredTileMapSprite.SetFadeLevel(0);
				uncoveredTileMapSprite.SetCurrentTile((int)tileKind);
				borderTileMapSprite.SetCurrentTile((int)borderStyle.covered);
				borderTileMapSprite.SetFadeLevel(1);
			}

			/// <summary>
			/// Only the first call on a covered tile switches it to its gray kind, and tiles
			/// already picked keep theirs. Every call queues a 100 ms fade that shows the face and
			/// hides the cover, and it removes the border.
			/// </summary>
			public virtual void uncoverTile()
			{
				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
				if (covered)
				{
					covered = false;
					kind = IncrementTileKind(kind);
					uncoveredTileMapSprite.SetCurrentTile((int)kind);	
				}
				uncoveredTileMapSprite.QueueFadeFromCurrent(
							fCurrentTime,		// queueTime
							1f,    				// finalFadeLevel
							100f); 				// msecFadeDur
				coveredTileMapSprite.QueueFadeFromCurrent(
							fCurrentTime,		// queueTime
							0f,    				// finalFadeLevel
							100f); 				// msecFadeDur
				borderTileMapSprite.SetCurrentTile((int)borderStyle.noBorder);
			}

			public bool IsCovered()
			{
				return covered;
			}

			public void Update()
			{
				// Advances all five sprites so their queued fades and animations progress.
				coveredTileMapSprite.Update();
				uncoveredTileMapSprite.Update();
				borderTileMapSprite.Update();
				revealNormalSprite.Update();
				revealSpecialSprite.Update();
			}

			public void Draw(bool fadeTilesForTesting)
			{
				// In testing mode, a tile whose cover still shows is drawn with the cover at 0.6
				// and the face at about 0.4 so both are visible; the real levels are saved here
				// and restored after drawing.
				float coveredFade = 0;
				float uncoveredFade = 0;
				if (fadeTilesForTesting && coveredTileMapSprite.GetFadeLevel() > 0)
				{
					coveredFade 
						= coveredTileMapSprite.GetFadeLevel();
					uncoveredFade
						= uncoveredTileMapSprite.GetFadeLevel();
					coveredTileMapSprite.SetFadeLevel(0.6f);
					uncoveredTileMapSprite.SetFadeLevel(0.40000004f);
				}
				coveredTileMapSprite.Draw();
				uncoveredTileMapSprite.Draw();
				borderTileMapSprite.Draw();
				if (fadeTilesForTesting)
				{
					// Restores only when the override was applied, which is detected by the cover
					// still being exactly 0.6.
					if (coveredTileMapSprite.GetFadeLevel() == 0.6f)
					{
						coveredTileMapSprite.SetFadeLevel(coveredFade);
						uncoveredTileMapSprite.SetFadeLevel(uncoveredFade);
					}
				}

				revealNormalSprite.Draw();
				revealSpecialSprite.Draw();
			}

			/// <summary>
			/// The hit box is width × height around the cover's center. Returns the tile's kind on
			/// the frame the left button is released over a covered tile, otherwise NOT_SET.
			/// </summary>
			public TileKindEnum HandleInput()
			{
				TileKindEnum selectedTile = TileKindEnum.NOT_SET;
				PhantomPoint center = coveredTileMapSprite.GetMidPosition();

				PhantomRect tileRect =
					PhantomUtil.CreateRectFromCenterCoord(
							center.x,
							center.y,
							width,
							height);
 				// Get mouse position
				PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
				// Set the bevel to be yellow if the mouse goes over the tile
				if (covered)
				{
					// Hover only changes covered tiles; picked tiles keep the blue border set
					// below.
					if (tileRect.Contains(mousePos))
					{
						borderTileMapSprite.SetCurrentTile(
							(int)borderStyle.yellow);
					}
					else
					{
						borderTileMapSprite.SetCurrentTile(
							(int)borderStyle.covered);
					}
				}

                //We uncovered the tile
				if (covered && tileRect.Contains(mousePos) 
					&& UnityEngine.Input.GetMouseButtonUp(0))
				{
					float currentTime = PhantomUtil.PhantomGetTimeMS();
					// Milliseconds per animation frame, about 15 frames per second; endTime is
					// then reset to a frame count.
					float bounceTimeForPrize = 66.666664f;
					float endTime = 2f;
					PhantomDebug.TestLog("Click at " + mousePos.ToString());
					selectedTile = kind;

					// Cleared here so that uncoverTile later keeps this kind and does not gray it.
					covered = false;
					
					borderTileMapSprite.SetCurrentTile(
						(int)borderStyle.blue);
					// The blue border is queued to fade out over 1000 ms.
					borderTileMapSprite.QueueFade(
						currentTime, 1f, 0f, 1000f);

					// A penny tile plays the special reveal after an 800 ms delay; every other
					// kind plays the normal reveal at once.
					if ((int)kind == (int)TileKindEnum.penny)
					{
						float prizeDebut = currentTime+800f;		

						// Example: if GetLastFrameToPlay returns 29, endTime is 30 frames, so the
						// animation fades out 30 × 66.67 ≈ 2000 ms after it starts and the face
						// fades in over half of that, about 1000 ms.
						endTime = revealSpecialSprite.GetLastFrameToPlay()+1;
                        //We'll start it when the prize actually starts
						revealSpecialSprite.QueueFade(        
							prizeDebut,   
							0f, 1f, 25f);				
						revealSpecialSprite.QueueStartAnimation(prizeDebut);
						revealSpecialSprite.QueueFade(   
							prizeDebut+bounceTimeForPrize*endTime,
							1f, 0f, 50f);
						// The cover stays visible through the 800 ms delay, then vanishes within
						// 25 ms as the special animation appears.
						coveredTileMapSprite.QueueFade(        
							prizeDebut,   
							1f, 0f, 25f);
						uncoveredTileMapSprite.QueueFade(
							prizeDebut,
							0f, 1f, bounceTimeForPrize*(endTime/2f));
					}
					else
					{
						endTime = revealNormalSprite.GetLastFrameToPlay()+1;
						revealNormalSprite.SetFadeLevel(1f);
						revealNormalSprite.QueueStartAnimation(currentTime);
						revealNormalSprite.QueueFade(
							currentTime+bounceTimeForPrize*endTime,
							1f, 0f, 50f);
						// The cover is hidden at once, leaving the normal animation over the face
						// as it fades in.
						coveredTileMapSprite.SetFadeLevel(0f);
						uncoveredTileMapSprite.QueueFade(
							currentTime,
							0f, 1f, bounceTimeForPrize*(endTime/2f));
					}
				}
				return selectedTile;
			}
		}
	}
}
