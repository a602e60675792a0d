/*
 * Fans operations out to a dictionary of NewGameInGame instances keyed by int, either to all of
 * them or to a single key. The dictionary passed to the constructor is stored by reference, so
 * AddGameInGame also changes the caller's dictionary. The per-key methods do nothing, return 0 or
 * return null when the key is absent. Update and Draw forward to each instance's reel-set update
 * and render.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class GameInGameManager
	{
		//
		// Members
		//
		private Dictionary<int, NewGameInGame> dict_GameInGames;

		//
		// Constructors
		//
		public GameInGameManager(Dictionary<int, NewGameInGame> gameInGamesToManage)
		{
			// Every member reads this field, so a null dictionary makes each of them throw.
			dict_GameInGames = gameInGamesToManage;
		}

		//
		// Properties
		//
		public int DictionaryOfGameInGamesLength
		{
			get
			{
				return dict_GameInGames.Count;
			}
		}

		//
		// Methods
		//
		public void ClearPaylinesOnAllGameInGames()
		{
			foreach (NewGameInGame gig in dict_GameInGames.Values)
			{
				gig.ClearWinningLines();
			}
		}
		
		public void ClearPaylinesOnSpecificGameInGame(int key)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				dict_GameInGames[key].ClearWinningLines();
			}
		}
		
		public void AddGameInGame(int key, NewGameInGame gig)
		{
			// A duplicate key is ignored, and the instance registered first is kept.
			if (!dict_GameInGames.ContainsKey(key))
			{
				dict_GameInGames.Add(key, gig);
			}
		}
		
		public void SpinAllGameInGames(float fSpinDuration = 500f)
		{
			foreach (NewGameInGame gig in dict_GameInGames.Values)
			{					
				gig.Spin(fSpinDuration);
			}
		}

		public void SpinSpecificGameInGame(int key)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				// No duration is passed here, so NewGameInGame.Spin uses its default of 500.
				dict_GameInGames[key].Spin();
			}
		}

		public long GetWinningsFromAllGameInGames()
		{
			long totalWinnings = 0;
			
			foreach (NewGameInGame gig in dict_GameInGames.Values)
			{
				// Each instance recomputes its total from its reel set's current winning lines.
				totalWinnings += gig.CalculateAndGetWinnings();
			}
			
			return totalWinnings;
		}
		
		public long GetWinningsFromSpecificGameInGame(int key)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				return dict_GameInGames[key].CalculateAndGetWinnings();
			}
			return 0;
		}
		
		public void ActivateGIG(bool bTurnActive, int key, float fDurationToActivate)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				// Fade and activation get the same duration, so the visibility and active toggle
				// happens when the fade ends. bTurnActive only picks the fade direction, because
				// Activate toggles the flags instead of setting them.
				dict_GameInGames[key].FadeGameInGame(bTurnActive, fDurationToActivate);
				dict_GameInGames[key].QueueActivation(fDurationToActivate);
			}
		}
		
		public void Update()
		{
			foreach (NewGameInGame gig in dict_GameInGames.Values)
			{
				gig.UpdateReelSetOwnedByGameInGame();
			}
		}
		
		public void Draw()
		{
			foreach (NewGameInGame gig in dict_GameInGames.Values)
			{
				gig.RenderReelSetOwnedByGameInGame();
			}
		}

		public void RepositionGIGAroundCenter(int key, PhantomPoint phantomPoint)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				dict_GameInGames[key].RepositionWithCenter(phantomPoint);
			}
		}
		
		public void DrawSpecificGameInGame(int key)
		{
			if (dict_GameInGames.ContainsKey(key))
			{
				dict_GameInGames[key].RenderReelSetOwnedByGameInGame();
			}
		}

		public HydraSymbol[][] GetSymbolsFromSpecificGameInGame(int key)
		{
			if (dict_GameInGames.ContainsKey(key) && dict_GameInGames[key].ReelSetForGameInGame != null)
			{
				HydraReelSet reelSet = dict_GameInGames[key].ReelSetForGameInGame;
				
				HydraSymbol[][] arrayReels = new HydraSymbol[reelSet.GetNumberOfReels()][];

				for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
				{
					// Each reel's array has one more entry than its visible rows. Index 0 is left
					// null and rows 1 through the visible count are filled. For example, 3 visible
					// rows give a length of 4 with slots 1 to 3 set.
					arrayReels[i] = new HydraSymbol[reelSet.GetNumberOfVisibleRowsForReel(i) + 1];

					for (int j = 1; j < reelSet.GetNumberOfVisibleRowsForReel(i) + 1; j++)
					{
						arrayReels[i][j] = reelSet.GetHydraSymbolImage(i, j);
					}
				}
				
				return arrayReels;
			}
			// Returns null when the key is unknown or the instance has no reel set.
			return null;
		}
	}
}
