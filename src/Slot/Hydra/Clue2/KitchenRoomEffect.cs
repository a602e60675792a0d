/*
 * Runs a room bonus that turns single cells wild on reels 0 to 4 and rows 1 to 4. The cells are
 * those flagged in the wild grid for room 4, or in CheatedLocations when set. InitBonus does
 * everything: it starts a full-screen knife transition with a sound, changes the flagged symbols
 * at once, and queues a knife-hit animation on each flagged cell 700 ms later. A sprite that is
 * never drawn serves as a timer, and BonusIsFinished waits on its queue. Reset fades every knife
 * sprite out and drops the cheat grid.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class KitchenRoomEffect : IRoomEffect
	{
		private PhantomSprite pSprite_KitchenKnifeTrans;
		/// <summary>
		/// Indexed [reel][row], 5 by 5; row 0 is created, but InitBonus only reaches rows 1 to 4.
		/// </summary>
		private PhantomSprite[][] pSprites_KitchenKnivesArray;
		/// <summary>
		/// Gets one queued fade per wild cell; when no cell is wild or instant spins are on, it
		/// holds nothing.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer;	// to keep track of when the bonus is finished
		private HydraReelSet _pSet;
		private Clue2MathModel _pMathModel;
		private Clue2AssetMap Clue2Assets;
		
		private bool[] _bArray_TurnReelWild;
		private int[] replacementSymbolPays;

        private bool[][] cheatedLocations;

        private bool bInstaSpinsEnabled; 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KitchenRoomEffect"/> class.
		/// </summary>
		/// <param name="pSet">Reel set.</param>
		/// <param name="mathModel">Math model.</param>
		public KitchenRoomEffect(Clue2AssetMap assetMap, HydraReelSet pSet, Clue2MathModel mathModel, int[] replacementPays, bool bInstaSpinsEnabled)
		{			
			_pSet = pSet;
			_pMathModel = mathModel;
			replacementSymbolPays = replacementPays;
			
			_bArray_TurnReelWild = new bool[pSet.GetNumberOfReels()];
            this.bInstaSpinsEnabled = bInstaSpinsEnabled;
			for (int i = 0; i < _bArray_TurnReelWild.Length; i++)
			{
				_bArray_TurnReelWild[i] = false;
			}

			// Must be set before CreateAssets, which reads the animations from this field rather
			// than from its parameter.
			Clue2Assets = assetMap;
			
			CreateAssets(assetMap);
        }

        public bool[][] CheatedLocations
        {
            set { cheatedLocations = value; }
        }
		
		#region IRoomEffect Members
		
		public bool BonusIsFinished
		{
            get {
                return (pSprite_DummyTimer.ActionsComplete());
            }
        }

        /// <summary>
        /// IRoomEffect Interface Method
        /// </summary>
        public void InitBonus()
        {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if(!bInstaSpinsEnabled)
			{
				pSprite_KitchenKnifeTrans.QueueStartAnimation(fTime);
				pSprite_KitchenKnifeTrans.QueuePlaySound(fTime, Clue2Assets.pSample_KITCHEN_knives);
			}
			
			// Learn which reels to change to wild..
			bool[][] turnReelWild = _pMathModel.GetWildArrayForRoom(4);
            if (cheatedLocations != null)
            {
                turnReelWild = cheatedLocations;
            }
			// The bounds are fixed at 5 reels and rows 1 to 4, so the grid must have at least five
			// reels and five rows per reel.
			for (int i = 0; i < 5; i++)
			{
				for (int j = 1; j <= 4; j++)
				{
					if (turnReelWild[i][j])
					{
						if(!bInstaSpinsEnabled)
						{
							// Positioned at bonus time from the cell's current symbol position.
							pSprites_KitchenKnivesArray[i][j].SetMidPosition(_pSet.GetSymbolMidPosition(i,j));
							// Knife hits begin 700 ms after the transition starts, all at the same
							// moment.
							pSprites_KitchenKnivesArray[i][j].QueueFade(fTime + 700, 0f,1.0f,0.0f);
							pSprites_KitchenKnivesArray[i][j].QueueStartAnimation(fTime + 700);
						}
						_pSet.GetHydraSlotReel(i).GetReelSymbol(j).SetWildBehavior(true, true);
						_pSet.GetHydraSlotReel(i).GetReelSymbol(j).SetSymbolPay(replacementSymbolPays);
						// Each wild cell adds another timed action at fTime + 700, which keeps
						// BonusIsFinished false until the timer's queue has run.
						if(!bInstaSpinsEnabled)
							pSprite_DummyTimer.QueueFade(fTime + 700, 0f,0.0f, 2000f);
					}
				}
			}
        }

        /// <summary>
        /// IRoomEffect Interface Method
        /// </summary>
		public void UpdateBonus()
		{
            
        }

        /// <summary>
        /// IRoomEffect Interface Method
        /// </summary>
        public void EndBonus()
        {
		}

        public void Reset()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < pSprites_KitchenKnivesArray.Length; i++)
            {
                for (int j = 0; j < pSprites_KitchenKnivesArray[i].Length; j++)
                {
                    // Runs at the current time for every knife, including row 0, so the hits from
                    // the last bonus disappear.
                    pSprites_KitchenKnivesArray[i][j].QueueFade(fCurrentTime, 1f, 0f, 0f);
                }
            }

            cheatedLocations = null;
        }
		
		#endregion
		
		/// <summary>
		/// Updates the graphic objects necessary for this bonus (if any)
		/// </summary>
		public void UpdateGraphics()
		{
			int i = 0;
            int j = 0;
			// The timer sprite is updated here but never drawn, since it only tracks when the
			// bonus ends.
			pSprite_DummyTimer.Update();
            pSprite_KitchenKnifeTrans.Update();
            for (i = 0; i < pSprites_KitchenKnivesArray.Length; i++)
            {
                for (j = 0; j < pSprites_KitchenKnivesArray[i].Length; j++)
                {
                    pSprites_KitchenKnivesArray[i][j].Update();
                }
            }
			
        }
		
		/// <summary>
		/// Draws the graphics necessary for this bonus (if any)
		/// </summary>
		public void DrawGraphics()
		{
			 // The transition is drawn first, so the knife hits draw over it.
			 pSprite_KitchenKnifeTrans.Draw();
			for (int i = 0; i < pSprites_KitchenKnivesArray.Length; i++)
			{
				for (int j = 0; j < pSprites_KitchenKnivesArray[i].Length; j++)
				{
					pSprites_KitchenKnivesArray[i][j].Draw();
				}
			}
		}

        private void CreateAssets(Clue2AssetMap assetMap)
        {
			// Create the arrays of animsprites that each symbol will need
			pSprites_KitchenKnivesArray = new PhantomSprite[5][];
			for(int i = 0; i < 5; i++)
			{
				pSprites_KitchenKnivesArray[i] = new PhantomSprite[5];
				for(int j = 0; j < pSprites_KitchenKnivesArray[i].Length; j++)
				{
					// Reels 0 and 1 get the left-hit animation and reels 2 to 4 the right-hit one;
					// each sprite clones its animation so the sprites play independently.
					if(i < 2)
					{
						pSprites_KitchenKnivesArray[i][j] = new PhantomSprite();
						pSprites_KitchenKnivesArray[i][j].CreateFromAnimatingTileMap(Clue2Assets.pAEComp_KitchenKnifeHitLeftAnim.Clone());
						pSprites_KitchenKnivesArray[i][j].SetFadeLevel(0f);
					}
					else
					{
						pSprites_KitchenKnivesArray[i][j] = new PhantomSprite();
						pSprites_KitchenKnivesArray[i][j].CreateFromAnimatingTileMap(Clue2Assets.pAEComp_KitchenKnifeHitRightAnim.Clone());
						pSprites_KitchenKnivesArray[i][j].SetFadeLevel(0f);
					}
				}
			}
			
			// the splash that swipes across
			pSprite_KitchenKnifeTrans = new PhantomSprite();
			pSprite_KitchenKnifeTrans.CreateFromAnimatingTileMap(Clue2Assets.pAEComp_KitchenKnifeTransAnim.Clone());
			// Starts visible and centred at (0.5, 0.5), unlike the knife sprites, which stay at
			// fade level 0 until a hit fades them in.
			pSprite_KitchenKnifeTrans.SetFadeLevel(1.0f);
			pSprite_KitchenKnifeTrans.SetMidPosition(0.5f, 0.5f);
			
			// A sprite that enables us to queue the end of the bonus
			pSprite_DummyTimer = new PhantomSprite();
				
		}
	}
}
