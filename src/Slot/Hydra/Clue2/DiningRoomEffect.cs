/*
 * Plays a room bonus in which a bottle sprite visits the reels from reel 4 down to reel 0, pausing
 * over each one. Every reel whose row-1 flag is set in the wild grid is turned fully wild.
 * InitBonus does all the work at once: it flips the symbols immediately and queues every rotation,
 * move, fade and sound on a timeline that advances reel by reel, so UpdateBonus and EndBonus have
 * nothing to do. BonusIsFinished follows only the bottle sprite's queue. The per-reel sprite
 * arrays hold five entries, so the loops over GetNumberOfReels rely on there being at most five
 * reels.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class DiningRoomEffect : IRoomEffect
	{
		private PhantomSprite pSprite_PoisonBottle;
		/// <summary>
		/// Index i belongs to reel i but is placed at _pPointArray_ReelMidPositions[4 - i].
		/// </summary>
		private PhantomSprite[] pSprites_Wild = new PhantomSprite[5];
		private PhantomSprite[] pSprites_AEComp = new PhantomSprite[5];
		private HydraReelSet _pSet;
		private Clue2MathModel _pMathModel;
		private bool[] _bArray_TurnReelWild;
		private Clue2AssetMap Clue2Assets;
		
		private int[] replacementSymbolPays;
		
		/// <summary>
		/// Entry k holds coordinate 50 + k from the asset map.
		/// </summary>
		private PhantomPoint[] _pPointArray_ReelMidPositions = new PhantomPoint[5];
		
		private PhantomSample[] BottleTipDownSounds;
		private PhantomSample[] BottleTipUpSounds;

		private PhantomSprite Sounds = new PhantomSprite();
		
		/// <summary>
		/// Default pause per reel, in milliseconds, when that reel is not turned wild.
		/// </summary>
		private const float TIME_TO_FILL = 1200f;
		private const float TOTAL_ANIMATION_TIME = 1700f;
		/// <summary>
		/// Length of each slide between reels; the final return slide uses 250 ms instead.
		/// </summary>
		private const float BOTTLE_MOVEMENT_DURATION = 450f;
		
		bool[][] cheatedLocations;
		
		private bool bInstaSpinsEnabled; 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DiningRoomEffect"/> class.
		/// </summary>
		/// <param name="pSet">Reel set.</param>
		/// <param name="mathModel">Math model.</param>
		public DiningRoomEffect(Clue2AssetMap assetMap, HydraReelSet pSet, Clue2MathModel mathModel, int[] replacementPays, bool bInstaSpinsEnabled)
		{
			_pSet = pSet;
			_pMathModel = mathModel;
			_bArray_TurnReelWild = new bool[pSet.GetNumberOfReels()];
			
			Clue2Assets = assetMap;
			
			replacementSymbolPays = replacementPays;
			this.bInstaSpinsEnabled = bInstaSpinsEnabled;
			
			for (int i = 0; i < _bArray_TurnReelWild.Length; i++)
			{
				_bArray_TurnReelWild[i] = false;
			}
			
			// These points are filled before CreateAssets, which reads them to place the per-reel
			// sprites.
			for (int i = 0; i < _pPointArray_ReelMidPositions.Length; i++)
			{
				_pPointArray_ReelMidPositions[i] = assetMap.pCoords.GetMidPoint(50 + i);
			}
			
			CreateAssets(Clue2Assets);
			
			// Both sound arrays read Clue2Assets, so they depend on the assignment above.
			CreateBottletTipUpSoundsArray();
			CreateBottleTipDownSoundsArray();
		}
		
		public bool[][] CheatedLocations
		{
			set { cheatedLocations = value; }
		}
		
		#region IRoomEffect Members
		
		/// <summary>
		/// Gets a value indicating whether this <see cref="DiningRoomEffect"/> room bonus is finished.
		/// </summary>
		/// <value><c>true</c> if room bonus is finished; otherwise, <c>false</c>.</value>
		public bool BonusIsFinished
		{
			get {
				// With instant spins on, InitBonus queues nothing on the bottle, so this depends
				// only on what the bottle already holds.
				return (pSprite_PoisonBottle.ActionsComplete());
			}
		}
		
		public void InitBonus()
		{
		
			// Only row 1 of each reel is checked; a reel is wild or not as a whole.
			bool[][] turnReelWild = _pMathModel.GetWildArrayForRoom(5);
            if (cheatedLocations != null)
            {
                turnReelWild = cheatedLocations;
            }
			int i = 0, j = 0;
			float queueTime = PhantomUtil.PhantomGetTimeMS();
			
			// The bottle starts from coordinate 84, and each move begins where the previous one
			// ended.
			PhantomPoint prevWildReelMidpoint = Clue2Assets.pCoords.GetMidPoint(84);
			
			// The bottle is made visible even when instant spins skip all the queued animation.
			pSprite_PoisonBottle.SetFadeLevel(1.0f);
			
			// Counts down so the bottle works from reel 4 to reel 0.
			for(i = 4 ; i > -1 ; i--)
			{
				float particleDuration = TIME_TO_FILL;
				
				PhantomPoint tempPos;
				
				if (turnReelWild[i][1])
				{
					if(!bInstaSpinsEnabled)
					{
						// A wild reel waits 60% of its landing animation instead of the fixed 1200
						// ms; the pour starts at queueTime and the landing animation starts at
						// queueTime + 1200.
						particleDuration = pSprites_AEComp[i].GetAnimatingTileMap().GetAnimationDuration() * 0.6f;
						pSprites_Wild[i].QueueFade(queueTime, 0f, 1.0f, 0.0f);			
						pSprites_Wild[i].QueueStartAnimation(queueTime);
						pSprites_Wild[i].QueuePlaySound(queueTime, Clue2Assets.pSample_DINING_pour);
						pSprites_AEComp[i].QueueFade(queueTime + TIME_TO_FILL, 0f, 1.0f, 0.0f);
						pSprites_AEComp[i].QueueStartAnimation(queueTime + TIME_TO_FILL);
					}
					
					// Symbols change at once, independent of the queued visuals.
					ChangeReelToWild(i);
					j++;
				}
				
				if(!bInstaSpinsEnabled)
				{
					pSprite_PoisonBottle.QueueRotation(queueTime, 250f, 0f, -15f);
					Sounds.QueuePlaySound(queueTime, BottleTipDownSounds[i]);
					
					// The bottle tips back after the reel's wait, and the move to the next reel
					// follows 250 ms later.
					pSprite_PoisonBottle.QueueRotation(queueTime + particleDuration, 250f, -15f, 0f);
					pSprite_PoisonBottle.QueuePlaySound(queueTime + particleDuration, BottleTipUpSounds[i]);
					
					float additionalTime = particleDuration + 250f;
					
					if( i > 0)
					{
						// For reel i the target is coordinate 85 + (4 - i), so reel 4 goes to 85
						// and reel 1 goes to 88.
						tempPos = Clue2Assets.pCoords.GetMidPoint(84 + (4-i) + 1);
						pSprite_PoisonBottle.QueueMove(queueTime + additionalTime, prevWildReelMidpoint, tempPos, BOTTLE_MOVEMENT_DURATION);
						pSprite_PoisonBottle.QueuePlaySound(queueTime + additionalTime, Clue2Assets.pSample_DINING_slide);
					}
					else
					{
						// After reel 0 the bottle returns to its starting coordinate without the
						// slide sound.
						tempPos = Clue2Assets.pCoords.GetMidPoint(84);
						pSprite_PoisonBottle.QueueMove(queueTime + additionalTime, prevWildReelMidpoint, tempPos, 250f);
					}
					
					prevWildReelMidpoint = Clue2Assets.pCoords.GetMidPoint(84 + (4-i) + 1);
					
					// For example, a reel that is not wild advances the timeline by 1200 + 500 =
					// 1700 ms.
					queueTime += (particleDuration + 500f);
				}
			}
		}
		
		public void UpdateBonus()
		{
		}
		
		public void EndBonus()
		{
		}

        public void Reset()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;
            for (i = 0; i < _pSet.GetNumberOfReels(); i++)
            {
                // Hides every per-reel sprite and the bottle so nothing from the last bonus stays
                // on screen.
                pSprites_Wild[i].QueueKillParticles(fCurrentTime);
                pSprites_Wild[i].SetFadeLevel(0f);
                pSprites_AEComp[i].SetFadeLevel(0f);
            }

            pSprite_PoisonBottle.SetFadeLevel(0f);

            cheatedLocations = null;
        }
		
		#endregion
		/// <summary>
		/// Updates the graphic objects necessary for this bonus (if any)
		/// </summary>
		public void UpdateGraphics()
		{
			int i = 0;
			for (i = 0; i < _pSet.GetNumberOfReels(); i++)
			{
				pSprites_Wild[i].Update();
				pSprites_AEComp[i].Update();
			}
			pSprite_PoisonBottle.Update();
			Sounds.Update();
		}
		
		/// <summary>
		/// Draws the graphics necessary for this bonus (if any)
		/// </summary>
		public void DrawGraphics()
		{
			int i = 0;
			for (i = 0; i < _pSet.GetNumberOfReels(); i++)
			{
				pSprites_Wild[i].Draw();
				pSprites_AEComp[i].Draw();
			}
			pSprite_PoisonBottle.Draw();
		}
		
		#region Housekeeping
		private void CreateAssets(Clue2AssetMap assetMap)
		{
			int i = 0;
			for (i = 0; i < _pSet.GetNumberOfReels(); i++)
			{
                pSprites_Wild[i] = new PhantomSprite(assetMap.pParticle_LiquidPouring.Clone());
                // Placement is mirrored: reel 0's sprites sit at coordinate 54 and reel 4's at 50.
                pSprites_Wild[i].SetMidPosition(_pPointArray_ReelMidPositions[4 - i]);
                pSprites_Wild[i].SetFadeLevel(0f);

                pSprites_AEComp[i] = new PhantomSprite(assetMap.pAEComp_DiningWildAnim.Clone());
                pSprites_AEComp[i].SetMidPosition(_pPointArray_ReelMidPositions[4 - i]);
                pSprites_AEComp[i].SetFadeLevel(0f);
				
				// The bottle is created on every pass of the loop, and the one from the final pass
				// is kept.
				pSprite_PoisonBottle = new PhantomSprite(assetMap.pTexture_DiningRoomBottle);
				pSprite_PoisonBottle.SetMidPosition(assetMap.pCoords.GetMidPoint(84));
				pSprite_PoisonBottle.SetFadeLevel(0f);
			}
		}
		#endregion
		
		private void ChangeReelToWild(int iReelID)
		{
			int i;
			HydraSlotReel pReelSet = _pSet.GetReel(iReelID);
			// Covers rows 1 through the visible-row count, inclusive; row 0 is left alone.
			for (i = 1; i <= pReelSet.GetNumberOfVisibleRows(); i++)
			{
				pReelSet.slotSymbols[i].SetWildBehavior(true, true);
				pReelSet.slotSymbols[i].SetSymbolPay(replacementSymbolPays);
			}
		}
		
		/// <summary>
		/// Creates the bottle tip down sounds array.
		/// </summary>
		private void CreateBottleTipDownSoundsArray()
		{
			// Indexed by reel number; reels 0 and 4 share the first sample.
			BottleTipDownSounds = new PhantomSample[]{Clue2Assets.pSample_DINING_tip_down,
												Clue2Assets.pSample_DINING_tip_down_2,
												Clue2Assets.pSample_DINING_tip_down_3,
												Clue2Assets.pSample_DINING_tip_down_4,
												Clue2Assets.pSample_DINING_tip_down};
		}
		
		/// <summary>
		/// Creates the bottle tip up sounds array.
		/// </summary>
		private void CreateBottletTipUpSoundsArray()
		{
			BottleTipUpSounds = new PhantomSample[]{Clue2Assets.pSample_DINING_tip_up,
													Clue2Assets.pSample_DINING_tip_up_2,
													Clue2Assets.pSample_DINING_tip_up_3,
													Clue2Assets.pSample_DINING_tip_up_4,
													Clue2Assets.pSample_DINING_tip_up};
		}
	}
}
