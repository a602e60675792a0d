/*
 * Turns the reel positions of block symbols into drop-in tile sprites whose borders follow the
 * outline of each connected block group. The constructor caches a reel-by-row occupancy grid and
 * each cell's on-screen midpoint; CreateHotZones must run before the trigger, fade, update and
 * draw calls, since those only walk the list it rebuilds. For each occupied cell it derives a
 * 4-bit edge code from its neighbours and uses that code to look up a tile texture and flip mode.
 * Each hot zone starts offset above its cell and drops to the midpoint when TriggerDropAnimations
 * is called.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
	public class HydraActionBankHotZonesLogic
	{
		/// <summary>
		/// One shape per combination of the four exposed-edge bits (left 1, top 2, right 4, bottom
		/// 8) built in GetHotZoneShapeIdx.
		/// </summary>
		private const int _TOTAL_BLOCK_SHAPES = 16;
		private const int _BLOCK_NO_FLIP = 0,
			_BLOCK_HORIZONTAL_FLIP = 1,
			_BLOCK_VERTICAL_FLIP = 2;
		
		private List<HydraActionBankHotZone> _hotZones_Block;
		
		private PhantomTexture[] _textures_Block;
		private int[] 			 _iBlockTextureFlipModes;
		
		/// <summary>
		/// Indexed [reel][row] with zero-based rows, while SlotSymbolPosition and the hot zones use
		/// rows starting at 1, hence the -1 / +1 conversions throughout.
		/// </summary>
		private bool[][] _bBlockPositionsOccupied;
		private PhantomPoint[][] _points_BlockMidPoint;
	
		private HydraActionBankAssetMap _assetMap_ActionBank;
		
		/// <summary>
		/// Vertical distance each hot zone starts above its cell before dropping in.
		/// </summary>
		private float fOffScreenHeight;
		
		
		public HydraActionBankHotZonesLogic(HydraActionBankAssetMap assetMap_ActionBank, HydraReelSet reelSet_ActionBank)
		{
			_assetMap_ActionBank = assetMap_ActionBank;
			
			_bBlockPositionsOccupied = new bool[HydraReelSet.TOTAL_REELS][];
			_points_BlockMidPoint = new PhantomPoint[HydraReelSet.TOTAL_REELS][];
			
			for (int i = 0; i < HydraReelSet.TOTAL_REELS; ++i)
			{
				_bBlockPositionsOccupied[i] = new bool[HydraReelSet.TOTAL_VISIBLE_ROWS];
				_points_BlockMidPoint[i] = new PhantomPoint[HydraReelSet.TOTAL_VISIBLE_ROWS];
				
				for (int j = 0; j < HydraReelSet.TOTAL_VISIBLE_ROWS; ++j)
				{
					_bBlockPositionsOccupied[i][j] = false;
					
					// The reel set counts visible rows from 1, so grid row j maps to reel-set row
					// j + 1.
					PhantomPoint point_MidPoint = reelSet_ActionBank.GetSymbolMidPosition(i, j + 1);
					_points_BlockMidPoint[i][j] = point_MidPoint;
				}
			}
			
			InitializeBlockTextureMappings();
			
			// The height of coordinate rect 0 is used as the drop distance.
			fOffScreenHeight = _assetMap_ActionBank.Coords.GetRect(0).h;
			
			_hotZones_Block = new List<HydraActionBankHotZone>();
		}
		
		
		public List<HydraActionBankHotZone> hotZones_Block { get { return _hotZones_Block; } }
		
		
		public void CreateHotZones(List<SlotSymbolPosition> symbolPositions_Block)
		{
			// The grid is cleared first so cells from a previous call do not leak into this one's
			// edge codes.
			ResetBlockPositions();
			 _hotZones_Block.Clear();
			
			// Update the block positions occupied.
			for (int i = 0; i < symbolPositions_Block.Count; ++i)
				_bBlockPositionsOccupied[symbolPositions_Block[i].reel][symbolPositions_Block[i].row - 1] = true;
				
			for (int i = 0; i < HydraReelSet.TOTAL_REELS; ++i)
			{
				for (int j = 0; j < HydraReelSet.TOTAL_VISIBLE_ROWS; ++j)
				{
					if (_bBlockPositionsOccupied[i][j])
					{
						// Example: a lone cell exposes all edges, 1 + 2 + 4 + 8 = 15, and gets the
						// four-sided tile; a cell whose only neighbour is to its right gets 1 + 2
						// + 8 = 11.
						int iShapeIdx = GetHotZoneShapeIdx(i, j);
						
						// The start point shares the cell's x but is shifted by fOffScreenHeight
						// in negative y; MoveToDestination later tweens it to the midpoint.
						PhantomPoint point_Start = new PhantomPoint(_points_BlockMidPoint[i][j].x,
																	_points_BlockMidPoint[i][j].y - fOffScreenHeight);
						
						HydraActionBankHotZone hotZone_Instance = new HydraActionBankHotZone(i, j + 1, _textures_Block[iShapeIdx],
																							 point_Start, _points_BlockMidPoint[i][j],
																							 _assetMap_ActionBank.aeComp_SYM_HZ_Wild_Morph);
						
						    // Flips let one texture serve mirrored shapes, e.g. shape 4 (right
						    // edge only) reuses the left tile flipped horizontally.
						    if (_iBlockTextureFlipModes[iShapeIdx] == _BLOCK_HORIZONTAL_FLIP)
								hotZone_Instance.sprite_HotZone.SetHorizontalFlip(true);
							else if (_iBlockTextureFlipModes[iShapeIdx] == _BLOCK_VERTICAL_FLIP)
								hotZone_Instance.sprite_HotZone.SetVerticalFlip(true);
						
						_hotZones_Block.Add(hotZone_Instance);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Every zone's drop starts at the same fStartTime, and the value returned is the last
		/// zone's reported duration. With no hot zones it returns 0.
		/// </summary>
		public float TriggerDropAnimations(float fStartTime)
		{
			int i;
			float fTweenDuration = 0.0f;
			
			for (i = 0; i < _hotZones_Block.Count; ++i)
				fTweenDuration = _hotZones_Block[i].MoveToDestination(fStartTime);
				
			return fTweenDuration;
		}
		
		
		/// <summary>
		/// Like TriggerDropAnimations, this returns the duration reported by the last zone, or 0
		/// when the list is empty.
		/// </summary>
		public float TriggerWildHitAnimations(float fStartTime)
		{
			int i;
			float fAnimationDuration = 0.0f;
			
			for (i = 0; i < _hotZones_Block.Count; ++i)
				fAnimationDuration = _hotZones_Block[i].StartWildHitAnimation(fStartTime);
				
			return fAnimationDuration;
		}
		
		
		public void FadeBlockLayer(float fStartTime, float fStartFade, float fEndFade, float fDuration)
		{
			for (int i = 0; i < _hotZones_Block.Count; ++i)
				_hotZones_Block[i].sprite_HotZone.QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
		}
		
		
		public void FadeWildLayer(float fStartTime, float fStartFade, float fEndFade, float fDuration)
		{
			for (int i = 0; i < _hotZones_Block.Count; ++i)
				_hotZones_Block[i].sprite_WildHit.QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
		}
		
		
		/// <summary>
		/// The row is one-based. Either id being -1 means "no position" and reports unoccupied; a
		/// row of 0 would index -1.
		/// </summary>
		public bool IsPositionOccupied(int iReelId, int iRowId)
		{
			if (iReelId == -1 || iRowId == -1)
				return false;
				
			return _bBlockPositionsOccupied[iReelId][iRowId - 1];
		}
		
		
		public void UpdateBlockGraphcs()
		{
			for (int i = 0; i < _hotZones_Block.Count; ++i)
				_hotZones_Block[i].Update();
		}
		
		
		public void DrawBlockGraphics()
		{
			for (int i = 0; i < _hotZones_Block.Count; ++i)
				_hotZones_Block[i].Draw();
		}
		
		private void ResetBlockPositions()
		{
			for (int i = 0; i < HydraReelSet.TOTAL_REELS; ++i)
				for (int j = 0; j < HydraReelSet.TOTAL_VISIBLE_ROWS; ++j)
					_bBlockPositionsOccupied[i][j] = false;
		}
		
		
		/// <summary>
		/// Each side adds its bit when it is on the grid border or its neighbour is empty. The
		/// border checks use reel 4 and row 2 as the last indices, so the grid must be 5 reels by 3
		/// rows for neighbour lookups to stay in range.
		/// </summary>
		private int GetHotZoneShapeIdx(int iReelId, int iRowId)
		{
			int iHotZoneShapeIdx = 0;
			
			if (iReelId == 0 || !_bBlockPositionsOccupied[iReelId - 1][iRowId])
				iHotZoneShapeIdx += 1;
				
			if (iRowId == 0 || !_bBlockPositionsOccupied[iReelId][iRowId - 1])
				iHotZoneShapeIdx += 2;
				
			if (iReelId == 4 || !_bBlockPositionsOccupied[iReelId + 1][iRowId])
				iHotZoneShapeIdx += 4;
				
			if (iRowId == 2 || !_bBlockPositionsOccupied[iReelId][iRowId + 1])
				iHotZoneShapeIdx += 8;
				
			return iHotZoneShapeIdx;
		}
		
		
		/// <summary>
		/// Index 0 (all four neighbours occupied) is never assigned, so such a cell gets the
		/// array's default null texture and no flip.
		/// </summary>
		private void InitializeBlockTextureMappings()
		{
			 _textures_Block = new PhantomTexture[_TOTAL_BLOCK_SHAPES];
			_iBlockTextureFlipModes = new int[_TOTAL_BLOCK_SHAPES];
			
			_textures_Block[1] = _assetMap_ActionBank.texture_HZ_Tile_Left;
			_iBlockTextureFlipModes[1] = _BLOCK_NO_FLIP;
			
			_textures_Block[2] = _assetMap_ActionBank.texture_HZ_Tile_Top;
			_iBlockTextureFlipModes[2] = _BLOCK_NO_FLIP;
			
			_textures_Block[4] = _assetMap_ActionBank.texture_HZ_Tile_Left;
			_iBlockTextureFlipModes[4] = _BLOCK_HORIZONTAL_FLIP;
			
			_textures_Block[8] = _assetMap_ActionBank.texture_HZ_Tile_Top;
			_iBlockTextureFlipModes[8] = _BLOCK_VERTICAL_FLIP;
			
			_textures_Block[3] = _assetMap_ActionBank.texture_HZ_Tile_LeftTop;
			_iBlockTextureFlipModes[3] = _BLOCK_NO_FLIP;
			
			_textures_Block[6] = _assetMap_ActionBank.texture_HZ_Tile_LeftTop;
			_iBlockTextureFlipModes[6] = _BLOCK_HORIZONTAL_FLIP;
			
			// 12 = right + bottom. 9 = left + bottom reuses this tile mirrored horizontally; 6 =
			// top + right does the same with the left-top tile.
			_textures_Block[12] = _assetMap_ActionBank.texture_HZ_Tile_BottomRight;
			_iBlockTextureFlipModes[12] = _BLOCK_NO_FLIP;
			
			_textures_Block[9] = _assetMap_ActionBank.texture_HZ_Tile_BottomRight;
			_iBlockTextureFlipModes[9] = _BLOCK_HORIZONTAL_FLIP;
			
			_textures_Block[7] = _assetMap_ActionBank.texture_HZ_Tile_LeftTopRight;
			_iBlockTextureFlipModes[7] = _BLOCK_NO_FLIP;
			
			// 14 = top + right + bottom is the left-top-bottom tile mirrored horizontally. 13 =
			// left + right + bottom is the left-top-right tile flipped vertically.
			_textures_Block[14] = _assetMap_ActionBank.texture_HZ_Tile_LeftTopBottom;
			_iBlockTextureFlipModes[14] = _BLOCK_HORIZONTAL_FLIP;
			
			_textures_Block[13] = _assetMap_ActionBank.texture_HZ_Tile_LeftTopRight;
			_iBlockTextureFlipModes[13] = _BLOCK_VERTICAL_FLIP;
			
			_textures_Block[11] = _assetMap_ActionBank.texture_HZ_Tile_LeftTopBottom;
			_iBlockTextureFlipModes[11] = _BLOCK_NO_FLIP;
			
			_textures_Block[5] = _assetMap_ActionBank.texture_HZ_Tile_LeftRight;
			_iBlockTextureFlipModes[5] = _BLOCK_NO_FLIP;
			
			_textures_Block[10] = _assetMap_ActionBank.texture_HZ_Tile_TopBottom;
			_iBlockTextureFlipModes[10] = _BLOCK_NO_FLIP;
			
			_textures_Block[15] = _assetMap_ActionBank.texture_HZ_Tile_LeftTopRightBottom;
			_iBlockTextureFlipModes[15] = _BLOCK_NO_FLIP;
		}
	}
}
