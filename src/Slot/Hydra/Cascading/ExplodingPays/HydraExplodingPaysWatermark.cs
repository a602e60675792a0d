/*
 * Builds shaped overlays on a reel grid and manages their snapshots, animation and drawing. Each
 * overlay is an X, cross or square shape around an origin cell, stored as a sprite grid plus a
 * matching bool mask. CreateWatermark pushes the origin, sprites, mask and style number onto four
 * working lists, newest first. InitializeWatermarks appends those lists as one snapshot to four
 * parallel master lists, oldest first, and then empties them. Queries read the oldest snapshot,
 * animation reads the second once there are two or more, Update and Draw walk every snapshot, and
 * ResetWatermarks drops the oldest. Tile maps must be registered by identifier before any shape is
 * created.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
    public class HydraExplodingPaysWatermark 
    {
        /// <summary>
        /// Reference grid built once in the constructor. Its sprites only supply the mid position
        /// of each cell to the overlay sprites. It has numberOfRows + 1 rows, so valid indices are
        /// [reel][0..numberOfRows].
        /// </summary>
        protected PhantomSprite[][] pSprites_WatermarkBackground;
        /// <summary>
        /// Same shape as the background grid and filled with false. No code here sets any cell to
        /// true.
        /// </summary>
        protected bool[][] bArray_WatermarkLocations;
        /// <summary>
        /// Indexed by effect identifier. The constructor fills it with one null per effect so that
        /// ReplaceAt in AddWaterMarkTileMap has a slot to replace.
        /// </summary>
        protected PhantomArrayList<PhantomTileMap> pList_WatermarkTileMaps;
        /// <summary>
        /// Working lists for shapes created since the last InitializeWatermarks. The create methods
        /// use PushFront, so index 0 is the newest shape. Index k in the sprite, mask, style and
        /// origin lists then describes the same shape.
        /// </summary>
        protected PhantomArrayList<PhantomSprite[][]> pList_WatermarkSpriteBackgrounds;
        protected PhantomArrayList<bool[][]> pList_WatermarkedLocations;
        protected PhantomArrayList<int> pList_ActiveWatermarks;
        protected PhantomArrayList<int[]> pList_WatermarkOrigins;

        /// <summary>
        /// Master lists hold one entry per snapshot, appended by InitializeWatermarks, so First()
        /// is the oldest snapshot and At(1) the next. The four lists are pushed and popped
        /// together.
        /// </summary>
        protected PhantomArrayList<PhantomArrayList<PhantomSprite[][]>> pList_MasterList_WatermarkSprites;
        protected PhantomArrayList<PhantomArrayList<bool[][]>> pList_MasterList_WatermarkedLocations;
        protected PhantomArrayList<PhantomArrayList<int>> pList_MasterList_ActiveWatermarks;
        protected PhantomArrayList<PhantomArrayList<int[]>> pList_MasterList_WatermarkOrigins;

        /// <summary>
        /// Holds the identifier passed to the last successful CreateWatermark or
        /// SetActiveWatermarkEffectID. ResetWatermarks sets it to -1.
        /// </summary>
        protected int iActiveWatermarkEffect;
        protected bool bWatermarkIsActive;

        protected int iTotalNumberOfWatermarkEffects;

        protected int iNumberOfReels;
        protected int iNumberOfRows;

        protected bool bHasBeenEvaluated;
        protected bool bInstaSpinsEnabled;

        public HydraExplodingPaysWatermark( HydraReelSet pSet, int numberOfReels, int numberOfRows, 
                                            int iNumberOfWatermarkEffects, bool enableInstaspins )
        {
            pSprites_WatermarkBackground = new PhantomSprite[numberOfReels][];
            bArray_WatermarkLocations = new bool[ numberOfReels ][];
            iNumberOfReels = numberOfReels;
            iNumberOfRows = numberOfRows;
            bWatermarkIsActive = false;
            bHasBeenEvaluated = false;
            bInstaSpinsEnabled = enableInstaspins;

            for(int i = 0; i < numberOfReels; i ++)
            {
                // Each reel gets numberOfRows + 1 cells. Row 0 exists in every grid and mask, but
                // the update, draw and animate loops start at row 1.
                pSprites_WatermarkBackground[i] = new PhantomSprite[ numberOfRows + 1 ];
                bArray_WatermarkLocations[i] = new bool[numberOfRows + 1 ];
             
                for( int j = 0; j < numberOfRows + 1; j ++ )
                {
                    pSprites_WatermarkBackground[i][j] = new PhantomSprite();
                    // Positions come from the reel set once, here. Overlay sprites copy them later
                    // in CreateSpriteAtReelAndRow, so later moves of the reel set are not picked
                    // up.
                    pSprites_WatermarkBackground[i][j].SetMidPosition( pSet.GetSymbolMidPosition( i, j ) );
                    bArray_WatermarkLocations[i][j] = false;
                }
            }

            pList_WatermarkTileMaps = new PhantomArrayList<PhantomTileMap>();
            pList_WatermarkSpriteBackgrounds = new PhantomArrayList<PhantomSprite[][]>();
            pList_WatermarkedLocations = new PhantomArrayList<bool[][]>();
            pList_WatermarkOrigins = new PhantomArrayList<int[]>();
            pList_ActiveWatermarks = new PhantomArrayList<int>();

            pList_MasterList_WatermarkSprites = new PhantomArrayList<PhantomArrayList<PhantomSprite[][]>>();
            pList_MasterList_ActiveWatermarks = new PhantomArrayList<PhantomArrayList<int>>();
            pList_MasterList_WatermarkedLocations = new PhantomArrayList<PhantomArrayList<bool[][]>>();
            pList_MasterList_WatermarkOrigins = new PhantomArrayList<PhantomArrayList<int[]>>();

            // Placeholder slots: with 3 effects, identifiers 0 to 2 become valid for ReplaceAt and
            // At.
            for( int i = 0; i < iNumberOfWatermarkEffects; i ++ )
            {
                pList_WatermarkTileMaps.Add(null);
            }
        }

        /// <summary>
        /// Commits the shapes created since the last call as a new snapshot at the end of the
        /// master lists, then empties the working lists for the next batch. Each master list gets
        /// an entry only if its working list is non-empty, so calling this with nothing created
        /// adds no snapshot.
        /// </summary>
        public virtual void InitializeWatermarks()
        {
            if( pList_WatermarkSpriteBackgrounds.Size() > 0 ) 
                pList_MasterList_WatermarkSprites.Add( DuplicateWatermarkSpriteList( pList_WatermarkSpriteBackgrounds ) );

            if( pList_ActiveWatermarks.Size() > 0 ) 
                pList_MasterList_ActiveWatermarks.Add( DuplicateActiveWatermarkList( pList_ActiveWatermarks ) );

            if( pList_WatermarkedLocations.Size() > 0 ) 
                pList_MasterList_WatermarkedLocations.Add( DuplicateWatermarkedLocationList( pList_WatermarkedLocations ) );

            if( pList_WatermarkOrigins.Size() > 0 ) 
                pList_MasterList_WatermarkOrigins.Add( DuplicateWatermarkOriginsList( pList_WatermarkOrigins ) );

            // Clearing is safe for the snapshot because the duplicates are separate list objects,
            // although they hold the same arrays.
            pList_WatermarkSpriteBackgrounds.Clear();
            pList_ActiveWatermarks.Clear();
            pList_WatermarkedLocations.Clear();
            pList_WatermarkOrigins.Clear();
        }

        /// <summary>
        /// Copies the list, not its elements: each entry in the new list is the same array
        /// reference as in the original. Sprites animated through a snapshot are therefore the very
        /// sprites created by the create methods. The same holds for the three duplicate methods
        /// below.
        /// </summary>
        protected virtual PhantomArrayList<PhantomSprite[][]> DuplicateWatermarkSpriteList( 
                                                               PhantomArrayList<PhantomSprite[][]> pList_Original )
        {
            PhantomArrayList<PhantomSprite[][]> pList_Duplicate = new PhantomArrayList<PhantomSprite[][]>();
            for( int i = 0; i < pList_Original.Size(); i ++ )
                pList_Duplicate.Add( pList_Original.At(i) );
            return pList_Duplicate;
        }

        protected virtual PhantomArrayList<int> DuplicateActiveWatermarkList( PhantomArrayList<int> pList_Original )
        {
            PhantomArrayList<int> pList_Duplicate = new PhantomArrayList<int>();
            for( int i = 0; i < pList_Original.Size(); i ++ )
                pList_Duplicate.Add( pList_Original.At(i) );
            return pList_Duplicate;
        }

        protected virtual PhantomArrayList<bool[][]> DuplicateWatermarkedLocationList( 
                                                     PhantomArrayList<bool[][]> pList_Original )
        {
            PhantomArrayList<bool[][]> pList_Duplicate = new PhantomArrayList<bool[][]>();
            for( int i = 0; i < pList_Original.Size(); i ++ )
                pList_Duplicate.Add( pList_Original.At(i) );
            return pList_Duplicate;
        }

        protected virtual PhantomArrayList<int[]> DuplicateWatermarkOriginsList( 
                                                  PhantomArrayList<int[]> pList_Original )
        {
            PhantomArrayList<int[]> pList_Duplicate = new PhantomArrayList<int[]>();
            for( int i = 0; i < pList_Original.Size(); i ++ )
                pList_Duplicate.Add( pList_Original.At(i) );
            return pList_Duplicate;
        }

        /// <summary>
        /// The identifier must lie in 0 to iNumberOfWatermarkEffects - 1, the slots made by the
        /// constructor.
        /// </summary>
        public virtual void AddWaterMarkTileMap( int iIdentifier, PhantomTileMap pTileMap )
        {
            pList_WatermarkTileMaps.ReplaceAt( iIdentifier, pTileMap );
        }

        public virtual void CreateWatermark( int iIdentifier, int iStyle, int iReel, int iRow )
        {
            // The origin is pushed before the style switch, so it lands at index 0 next to the
            // shape pushed by the create method. ActivateWatermarkForThisOrigin relies on this
            // pairing to pass the matching index to AnimateWatermark.
            int[] iArray_Origin = new int[]{ iReel, iRow };
            pList_WatermarkOrigins.PushFront( iArray_Origin );

            // Only styles 0, 1 and 2 build a shape and set iActiveWatermarkEffect. Any other value
            // records the origin only.
            switch( iStyle )
            {
                case 0:
                    iActiveWatermarkEffect = iIdentifier;
                    CreateXStyleWaterMark(iReel, iRow, iIdentifier);
                    break;
                case 1:
                    CreateCrossStyleWaterMark( iReel, iRow, iIdentifier );
                    iActiveWatermarkEffect = iIdentifier;
                    break;
                case 2:
                    CreateSquareStyleWaterMark( iReel, iRow, iIdentifier );
                    iActiveWatermarkEffect = iIdentifier;
                    break;
            }
        }

        /// <summary>
        /// Returns a fresh grid of new, empty sprites with the same reel and row counts as the
        /// background grid. Every shape therefore owns its own sprites.
        /// </summary>
        protected virtual PhantomSprite[][] GetEmptySpriteArray()
        {
            PhantomSprite[][] pSprite_Array = new PhantomSprite[pSprites_WatermarkBackground.Length][];
            for( int i = 0; i < pSprites_WatermarkBackground.Length; i ++ )
            {
                pSprite_Array[i] = new PhantomSprite[pSprites_WatermarkBackground[i].Length];
                for( int j = 0; j < pSprite_Array[i].Length; j ++ )
                {
                    pSprite_Array[i][j] = new PhantomSprite();
                }
            }
            return pSprite_Array;
        }

        /// <summary>
        /// Returns a mask shaped like bArray_WatermarkLocations with every cell false. The loop
        /// bound uses the sprite grid's length, which equals the reel count because both grids are
        /// built with numberOfReels columns.
        /// </summary>
        protected virtual bool[][] GetEmptyBoolArray()
        {
            bool[][] bArray = new bool[bArray_WatermarkLocations.Length][];
            for( int i = 0; i < pSprites_WatermarkBackground.Length; i ++ )
            {
                bArray[i] = new bool[bArray_WatermarkLocations[i].Length];
                for( int j = 0; j < bArray[i].Length; j ++ )
                {
                    bArray[i][j] = false;
                }
            }
            return bArray;
        }

        /// <summary>
        /// Marks the origin and the four diagonals out from it. On each pass the distance grows by
        /// one, and a diagonal cell is marked only when both its reel and row are in range. Rows
        /// must be 1 to numberOfRows; row 0 is excluded by iLower &gt; 0. Example: 5 reels, 3 rows,
        /// origin (2,2). The first pass marks (3,3), (1,3), (3,1) and (1,1). The second pass has
        /// rows 4 and 0, both out of range, so five cells are marked in total.
        /// </summary>
        public virtual void CreateXStyleWaterMark( int iReel, int iRow, int iIdentifier  )
        {
            int iLeft = iReel + 1;
            int iRight = iReel - 1;
            int iUpper = iRow + 1;
            int iLower = iRow - 1;
            PhantomSprite[][] pSprite_BG = GetEmptySpriteArray();
            bool[][] bArray = GetEmptyBoolArray();

            // The origin is set without a bounds check, so iReel must be 0 to numberOfReels - 1
            // and iRow 0 to numberOfRows, or the array index throws.
            bArray[iReel][iRow] = true;
            CreateSpriteAtReelAndRow( iReel, iRow, iIdentifier, pSprite_BG );

            // A do-while, so one pass always runs. The loop keeps going while any single counter
            // is in range, which means it can run extra passes that mark nothing once the shorter
            // side has run out.
            do
            {
                // /
                if( iLeft < iNumberOfReels && iUpper < iNumberOfRows + 1 )
                {
                bArray[iLeft][iUpper] = true;
                    CreateSpriteAtReelAndRow( iLeft, iUpper, iIdentifier, pSprite_BG );
                }

                // \
                if( iRight >= 0 && iUpper < iNumberOfRows + 1 )
                {
                    bArray[iRight][iUpper] = true;
                CreateSpriteAtReelAndRow( iRight, iUpper, iIdentifier, pSprite_BG );
                }
                if( iLeft < iNumberOfReels && iLower > 0 )
                {
                bArray[iLeft][iLower] = true;
                    CreateSpriteAtReelAndRow( iLeft, iLower, iIdentifier, pSprite_BG );
                }
                if( iRight >= 0 && iLower > 0 )
                {
                    bArray[iRight][iLower] = true;
                    CreateSpriteAtReelAndRow( iRight, iLower, iIdentifier, pSprite_BG );
                }
                
                // All four counters move every pass, so the loop ends once each has left its
                // range.
                iLeft ++;
                iRight --;
                iUpper ++;
                iLower --;
            }
            while( iLeft < iNumberOfReels || iRight >= 0 || iUpper < iNumberOfRows + 1 || iLower > 0 );

            // The pushed style number 2, 1 or 0 matches the style passed to CreateWatermark, so
            // the style lists store the shape kind.
            pList_WatermarkSpriteBackgrounds.PushFront( pSprite_BG );
            pList_WatermarkedLocations.PushFront( bArray );
            pList_ActiveWatermarks.PushFront( 0 );
        }

        /// <summary>
        /// Marks the origin's whole row across all reels, and the origin's reel from iRow up to
        /// numberOfRows and down to row 1. Each counter advances only while in range, and the loop
        /// ends when all four are out. Example: 5 reels, 3 rows, origin (2,2) marks (2,2), (3,2),
        /// (1,2), (2,3) and (2,1). It then marks (4,2) and (0,2), seven cells in all.
        /// </summary>
        protected virtual void CreateCrossStyleWaterMark( int iReel, int iRow, int iIdentifier )
        {
            int iLeft = iReel + 1;
            int iRight = iReel - 1;
            int iUpper = iRow + 1;
            int iLower = iRow - 1;

            PhantomSprite[][] pSprite_BG = GetEmptySpriteArray();
            bool[][] bArray = GetEmptyBoolArray();

            bArray[iReel][iRow] = true;
            CreateSpriteAtReelAndRow( iReel, iRow, iIdentifier, pSprite_BG );

            do 
            {
                if( iLeft < iNumberOfReels ) 
                {
                    bArray[iLeft][iRow] = true;
                    CreateSpriteAtReelAndRow( iLeft, iRow, iIdentifier, pSprite_BG );
                    iLeft ++;
                }
                if( iRight >= 0 ) 
                {
                    bArray[iRight][iRow] = true;
                    CreateSpriteAtReelAndRow( iRight, iRow, iIdentifier, pSprite_BG );
                    iRight --;
                }
                if( iUpper < iNumberOfRows + 1 )
                {
                    bArray[iReel][iUpper] = true;
                    CreateSpriteAtReelAndRow( iReel, iUpper, iIdentifier, pSprite_BG );
                    iUpper ++;
                }
                if( iLower > 0 )
                {
                    bArray[iReel][iLower] = true;
                    CreateSpriteAtReelAndRow( iReel, iLower, iIdentifier, pSprite_BG );
                    iLower --;
                }
            }
            while( iLeft < iNumberOfReels || iRight >= 0 || iUpper < iNumberOfRows + 1 || iLower > 0 );

            pList_WatermarkSpriteBackgrounds.PushFront( pSprite_BG );
            pList_WatermarkedLocations.PushFront( bArray );
            pList_ActiveWatermarks.PushFront( 1 );
        }

        /// <summary>
        /// Marks the origin and its up to eight neighbours, a 3 by 3 block clipped to the grid.
        /// Neighbour rows must be 1 to numberOfRows. Example: 3 rows, origin (0,1). Reel -1 and row
        /// 0 are out of range, so only (0,1), (1,1), (0,2) and (1,2) are marked.
        /// </summary>
        protected virtual void CreateSquareStyleWaterMark( int iReel, int iRow, int iIdentifier )
        {
            int iLeft = iReel + 1;
            int iRight = iReel - 1;
            int iUpper = iRow + 1;
            int iLower = iRow - 1;

            PhantomSprite[][] pSprite_BG = GetEmptySpriteArray();
            bool[][] bArray = GetEmptyBoolArray();

            bArray[iReel][iRow] = true;
            CreateSpriteAtReelAndRow( iReel, iRow, iIdentifier, pSprite_BG );

                if( iLeft < iNumberOfReels )
                {
                    bArray[iLeft][iRow] = true;
                CreateSpriteAtReelAndRow( iLeft, iRow, iIdentifier, pSprite_BG );
                }
                if( iRight >= 0 )
                {
                    bArray[iRight][iRow] = true;
                CreateSpriteAtReelAndRow( iRight, iRow, iIdentifier, pSprite_BG );
                }
                if( iUpper < iNumberOfRows + 1 )
                {
                    bArray[iReel][iUpper] = true;
                CreateSpriteAtReelAndRow( iReel, iUpper, iIdentifier, pSprite_BG );
                }
                if( iLower > 0 )
                {
                    bArray[iReel][iLower] = true;
                CreateSpriteAtReelAndRow( iReel, iLower, iIdentifier, pSprite_BG );
                }
                if( iLeft < iNumberOfReels && iUpper < iNumberOfRows + 1 )
                {
                bArray[iLeft][iUpper] = true;
                    CreateSpriteAtReelAndRow( iLeft, iUpper, iIdentifier, pSprite_BG );
                }
                if( iRight >= 0 && iUpper < iNumberOfRows + 1 )
                {
                    bArray[iRight][iUpper] = true;
                CreateSpriteAtReelAndRow( iRight, iUpper, iIdentifier, pSprite_BG );
                }
                if( iLeft < iNumberOfReels && iLower > 0 )
                {
                bArray[iLeft][iLower] = true;
                    CreateSpriteAtReelAndRow( iLeft, iLower, iIdentifier, pSprite_BG );
                }
                if( iRight >= 0 && iLower > 0 )
                {
                    bArray[iRight][iLower] = true;
                    CreateSpriteAtReelAndRow( iRight, iLower, iIdentifier, pSprite_BG );
                }

            pList_WatermarkSpriteBackgrounds.PushFront( pSprite_BG );
            pList_WatermarkedLocations.PushFront( bArray );
            pList_ActiveWatermarks.PushFront( 2 );
        }

        /// <summary>
        /// Every sprite of a shape uses the tile map registered for its identifier. It sits at the
        /// mid position of the same cell in the background grid. Its fade starts at 0, so it stays
        /// hidden until AnimateWatermark queues a fade in.
        /// </summary>
        protected virtual void CreateSpriteAtReelAndRow( int iReel, int iRow, int iIdentifier, PhantomSprite[][] pSprite_BG )
        {
            PhantomTileMap pTileMap = GetTileMapForIdentifier( iIdentifier );
            pSprite_BG[iReel][iRow].CreateFromTileMap( pTileMap );
            pSprite_BG[iReel][iRow].SetMidPosition( pSprites_WatermarkBackground[iReel][iRow].GetMidPosition() );
            pSprite_BG[iReel][iRow].SetFadeLevel( 0.0f );
        }

        protected virtual PhantomTileMap GetTileMapForIdentifier( int iIdentifier )
        {
            return pList_WatermarkTileMaps.At( iIdentifier );
        }

        /// <summary>
        /// Looks only at the oldest snapshot and returns true if any shape in it covers the cell.
        /// It returns false when no snapshot exists.
        /// </summary>
        public virtual bool IsWatermarkActiveAtReelAndRow( int iReel, int iRow )
        {
            bool bReturn = false;
            if( pList_MasterList_WatermarkedLocations.Size() > 0 )
            {
                for( int i = 0; i < pList_MasterList_WatermarkedLocations.First().Size(); i ++ )
                    if( pList_MasterList_WatermarkedLocations.First().At(i)[iReel][iRow] ) 
                        bReturn = true;
            }
            return bReturn;
        }

        public virtual int GetActiveWatermarkEffectID()
        {
            return iActiveWatermarkEffect;
        }

        /// <summary>
        /// Indexes the master lists without checking size, so at least one snapshot must exist
        /// before calling. The ids are read from the same snapshot as the locations.
        /// </summary>
        public virtual PhantomArrayList<int> GetActiveWatermarkIDsForReelAndRow( int iReel, int iRow )
        {
            PhantomArrayList<int> list_Return = new PhantomArrayList<int>();
            // The loop runs over the style list's size but indexes the mask list, so the mask list
            // in the oldest snapshot must have at least as many entries.
            for( int i = 0; i < pList_MasterList_ActiveWatermarks.First().Size(); i ++ )
            {
                if( pList_MasterList_WatermarkedLocations.First().At(i)[iReel][iRow] )
                {
                    list_Return.Add( pList_MasterList_ActiveWatermarks.First().At(i) );
                }
            }
            return list_Return;
        }

        /// <summary>
        /// True when some shape in the oldest snapshot both covers the cell and has stored value
        /// iEffect. For shapes built by CreateWatermark, that value is the style number 0 to 2.
        /// </summary>
        public virtual bool IsThisWatermarkEffectActiveOnThisReelAndRow( int iReel, int iRow, int iEffect )
        {
            bool bReturn = false;
            if( pList_MasterList_WatermarkedLocations.Size() > 0 )
            {
                for( int i = 0; i < pList_MasterList_ActiveWatermarks.First().Size(); i ++ )
                {
                    // The i bound guards the mask list in case the style list is the longer of the
                    // two.
                    if( i < pList_MasterList_WatermarkedLocations.First().Size() && 
                       pList_MasterList_WatermarkedLocations.First().At(i)[iReel][iRow] && 
                       pList_MasterList_ActiveWatermarks.First().At(i) == iEffect )
                    {
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }

        public virtual void SetActiveWatermarkEffectID( int iIdentifier )
        {
            iActiveWatermarkEffect = iIdentifier;
        }

        /// <summary>
        /// Fades in and plays the shape at iPositionInList. Positions follow PushFront order, so 0
        /// is the last shape created before that snapshot was committed. With one snapshot it uses
        /// the oldest; with two or more it uses the second, At(1). ActivateWatermarkForThisOrigin
        /// makes the same choice, so the index it passes refers to the right shape.
        /// </summary>
        public virtual void AnimateWatermark( int iPositionInList, float fTime )
        {
            int iFinalFrame;

            if( pList_MasterList_WatermarkedLocations.Size() > 0 && pList_MasterList_WatermarkSprites.Size() > 0 )
            {
                for( int i = 0; i < iNumberOfReels; i ++ )
                {
                    for( int j = 1; j < iNumberOfRows + 1; j ++ )
                    {
                        if( pList_MasterList_WatermarkedLocations.Size() == 1 )
                        {
                            if( iPositionInList < pList_MasterList_WatermarkedLocations.First().Size() && 
                                pList_MasterList_WatermarkedLocations.First().At(iPositionInList)[i][j] )
                            {
                                iFinalFrame = pList_MasterList_WatermarkSprites.First().At(iPositionInList)[i][j].GetNumberOfTiles()-1;
                                // A cell is animated only if its sprite has more than one tile,
                                // has not yet reached full fade, and insta spins are off. The fade
                                // check keeps repeated calls from restarting a shape that is
                                // already shown. With insta spins on, nothing is queued and the
                                // sprites stay at fade 0.
                                if( iFinalFrame > 0 && 
                                    pList_MasterList_WatermarkSprites.First().At(iPositionInList)[i][j].GetFadeLevel() < 1.0f &&
                                    !bInstaSpinsEnabled )
                                {
                                    // The fade goes from 0 to 1 with a zero duration, so the
                                    // sprite becomes visible at fTime. The tile animation then
                                    // runs from frame 0 to the last frame.
                                    pList_MasterList_WatermarkSprites.First().At(iPositionInList)[i][j].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
                                    pList_MasterList_WatermarkSprites.First().At(iPositionInList)[i][j].QueueTileMapAnimation( fTime, 0, iFinalFrame, 16.0f );
                                }
                            }
                        }
                        else
                        {
                            if( iPositionInList < pList_MasterList_WatermarkedLocations.At(1).Size() && 
                                pList_MasterList_WatermarkedLocations.At(1).At(iPositionInList)[i][j] )
                            {
                                iFinalFrame = pList_MasterList_WatermarkSprites.At(1).At(iPositionInList)[i][j].GetNumberOfTiles()-1;
                                if( iFinalFrame > 0 && 
                                        pList_MasterList_WatermarkSprites.At(1).At(iPositionInList)[i][j].GetFadeLevel() < 1.0f &&
                                        !bInstaSpinsEnabled )
                                {
                                    pList_MasterList_WatermarkSprites.At(1).At(iPositionInList)[i][j].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
                                    pList_MasterList_WatermarkSprites.At(1).At(iPositionInList)[i][j].QueueTileMapAnimation( fTime, 0, iFinalFrame, 16.0f );
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This flag and the evaluated flag below are only stored and returned; no other method
        /// here reads them.
        /// </summary>
        public void SetWatermarkActive( bool bActive )
        {
            bWatermarkIsActive = bActive;
        }

        public bool GetIsWatermarkActive()
        {
            return bWatermarkIsActive;
        }

        /// <summary>
        /// Returns the grid itself, not a copy, so changes by the caller alter this object's state.
        /// </summary>
        public bool[][] GetWatermarkLocations()
        {
            return bArray_WatermarkLocations;
        }

        public virtual void SetHasBeenEvaluated( bool bHasEvaluated )
        {
            bHasBeenEvaluated = bHasEvaluated;
        }

        public virtual bool GetHasBeenEvaluated()
        {
            return bHasBeenEvaluated;
        }

        /// <summary>
        /// Empties every master list at once, so nothing is drawn or updated afterwards. The
        /// working lists and iActiveWatermarkEffect are left as they are.
        /// </summary>
        public virtual void ClearAllWatermarksForNewSpin()
        {
            pList_MasterList_ActiveWatermarks.Clear();
            pList_MasterList_WatermarkedLocations.Clear();
            pList_MasterList_WatermarkOrigins.Clear();
            pList_MasterList_WatermarkSprites.Clear();
        }

        /// <summary>
        /// Drops the oldest snapshot from each master list. The size check uses the sprite list
        /// only, which matches the others while they are pushed and popped together.
        /// </summary>
        public virtual void ResetWatermarks()
        {
            iActiveWatermarkEffect = -1;
            if( pList_MasterList_WatermarkSprites.Size() > 0 )
            {
                pList_MasterList_ActiveWatermarks.PopFront();
                pList_MasterList_WatermarkedLocations.PopFront();
                pList_MasterList_WatermarkOrigins.PopFront();
                pList_MasterList_WatermarkSprites.PopFront();
            }
        }

        /// <summary>
        /// Finds each shape whose origin equals the given cell and animates it. It uses the same
        /// snapshot choice as AnimateWatermark: the oldest if there is one snapshot, the second if
        /// there are more. Every matching origin is animated, and the result is true if at least
        /// one matched.
        /// </summary>
        public virtual bool ActivateWatermarkForThisOrigin( int iReel, int iRow, float fTime )
        {
            bool bReturn = false;
            if( pList_MasterList_WatermarkOrigins.Size() > 0 )
            {
                if( pList_MasterList_WatermarkOrigins.Size() == 1 )
                {
                    for( int i = 0; i < pList_MasterList_WatermarkOrigins.First().Size(); i ++ )
                    {
                        if( pList_MasterList_WatermarkOrigins.First().Size() > 0 && 
                            pList_MasterList_WatermarkOrigins.First().At(i)[0] == iReel 
                            && pList_MasterList_WatermarkOrigins.First().At(i)[1] == iRow )
                        {
                            AnimateWatermark( i, fTime );
                            bReturn = true;
                        }
                    }
                }
                else
                {
                    for( int i = 0; i < pList_MasterList_WatermarkOrigins.At(1).Size(); i ++ )
                    {
                        if( pList_MasterList_WatermarkOrigins.At(1).At(i)[0] == iReel && pList_MasterList_WatermarkOrigins.At(1).At(i)[1] == iRow )
                        {
                            AnimateWatermark( i, fTime );
                            bReturn = true;
                        }
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Calls Update on every overlay sprite of every shape in every snapshot, rows 1 to
        /// numberOfRows. This is what lets queued fades and tile animations advance.
        /// </summary>
        public virtual void UpdateWatermark()
        {
            if( pList_MasterList_WatermarkSprites.Size() > 0 )
            {
                for( int k = 0; k < pList_MasterList_WatermarkSprites.Size(); k ++ )
                {
                    for( int j = 0; j < pList_MasterList_WatermarkSprites.At(k).Size(); j ++ )
                    {
                        for( int i = 0; i < iNumberOfReels; i ++ )
                        {
                            for( int jj = 1; jj < iNumberOfRows + 1; jj ++ )
                            {
                                pList_MasterList_WatermarkSprites.At(k).At(j)[i][jj].Update();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws in snapshot order, oldest first, and within a snapshot from newest shape to
        /// oldest. Row 0 is skipped here too.
        /// </summary>
        public virtual void DrawWatermark()
        {
            if( pList_MasterList_WatermarkSprites.Size() > 0 )
            {
                for( int k = 0; k < pList_MasterList_WatermarkSprites.Size(); k ++ )
                {
                    for( int j = 0; j < pList_MasterList_WatermarkSprites.At(k).Size(); j ++ )
                    {
                        for( int i = 0; i < iNumberOfReels; i ++ )
                        {
                            for( int jj = 1; jj < iNumberOfRows + 1; jj ++ )
                            {
                                pList_MasterList_WatermarkSprites.At(k).At(j)[i][jj].Draw();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the oldest snapshot's style list, falls back to the working list, and otherwise
        /// returns a new empty list. In the first two cases the returned list is the live internal
        /// list, not a copy.
        /// </summary>
        public virtual PhantomArrayList<int> GetListOfActiveWatermarkIDs()
        {
            PhantomArrayList<int> pList_ActiveIDs = new PhantomArrayList<int>();
            if( pList_MasterList_ActiveWatermarks.Size() > 0 ) pList_ActiveIDs = pList_MasterList_ActiveWatermarks.First();
            else if( pList_ActiveWatermarks.Size() > 0 ) pList_ActiveIDs = pList_ActiveWatermarks;

            return pList_ActiveIDs;
        }

        /// <summary>
        /// Appends to the end, while the create methods push to the front. Ids added here therefore
        /// sit after every created shape and pair with no mask or origin at the same index.
        /// </summary>
        public virtual void AddIDToActiveWatermarks( int iD )
        {
            pList_ActiveWatermarks.Add( iD );
        }
    }
}
