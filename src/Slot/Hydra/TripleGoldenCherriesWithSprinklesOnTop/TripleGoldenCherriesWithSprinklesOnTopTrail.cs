using System.Collections.Generic;
using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;

namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	/// <summary>
	/// The game piece on the dice board. It walks the math model's trails as GetMoveList does:
	/// each space steps onto the next node of the current section (trail), a junction ends the
	/// walk until SetNextSection picks one of its forks, and the top tile (100) ends it for good.
	/// Section n's highlight layers are indexed by node, its shadow layer is one per section.
	/// </summary>
	public class TripleGoldenCherriesWithSprinklesOnTopTrail
	{
		private const int START_SECTION = 0;
		private const int START_NODE = 3;
		private const int TOP_TILE = 100;

		private Node[][] pTrail;
		private Dictionary<int, List<int>> pDict_HighlightLayers = new Dictionary<int, List<int>>();
		private Dictionary<int, int> pDict_ShadowLayers = new Dictionary<int, int>();

		private int nCurrentSection;
		private int nCurrentIncrement;
		private int nNextNode;
		private int nLandedValue;

		private bool bAtJunctionMoveNotComplete;
		private bool bAtJunctionMoveComplete;
		private JunctionNode pJunction;
		private int nJunctionLayer = -1;

		private List<int> pList_NextSections = new List<int>();
		private List<int> pList_NextSectionIncrements = new List<int>();
		private List<int> pList_NextSectionShadowLayers = new List<int>();

		/// <summary>
		/// The trail's JSON (as the math model reads it), or empty when SetTrail gives it later.
		/// </summary>
		public TripleGoldenCherriesWithSprinklesOnTopTrail(string json)
		{
			if (!string.IsNullOrEmpty(json))
			{
				SetTrail(JSONObjectCreator.Parse(json, typeof(Node[][])) as Node[][]);
			}

			ResetTrailVariables();
		}

		public void SetTrail(Node[][] trail)
		{
			pTrail = trail;
		}

		public void SetHighlightLayers(int section, List<int> layers)
		{
			pDict_HighlightLayers[section] = layers;
		}

		public void SetShadowLayers(int section, int layer)
		{
			pDict_ShadowLayers[section] = layer;
		}

		/// <summary>
		/// Back to the start: section 0, the next space its fourth node, walking up the trail.
		/// </summary>
		public void ResetTrailVariables()
		{
			nCurrentSection = START_SECTION;
			nCurrentIncrement = 1;
			nNextNode = START_NODE;
			nLandedValue = 0;
			bAtJunctionMoveNotComplete = false;
			bAtJunctionMoveComplete = false;
			pJunction = null;
			nJunctionLayer = -1;
			ResetNextSectionLists();
		}

		/// <summary>
		/// Steps the piece up to numberOfSpaces nodes and returns the highlight layers of the nodes
		/// it lands on. A junction is a space of its own but not in the list: the walk stops there
		/// (the move complete when it was the last space) and its forks become the next sections.
		/// </summary>
		public List<int> GetHighlightLayersForMove(int numberOfSpaces)
		{
			List<int> pList_Layers = new List<int>();

			for (int ii = 0; ii < numberOfSpaces; ++ii)
			{
				Node node = pTrail[nCurrentSection][nNextNode];
				nLandedValue = node.value;

				if (node.value == TripleGoldenCherriesWithSprinklesOnTopSlotEnums.BOARD_JUNCTION)
				{
					pJunction = node as JunctionNode;
					nJunctionLayer = pDict_HighlightLayers[nCurrentSection][nNextNode];
					bAtJunctionMoveComplete = (ii == numberOfSpaces - 1);
					bAtJunctionMoveNotComplete = !bAtJunctionMoveComplete;

					ResetNextSectionLists();
					foreach (Fork fork in pJunction.forkArray)
					{
						pList_NextSections.Add(fork.trail);
						pList_NextSectionIncrements.Add(fork.increment);
						pList_NextSectionShadowLayers.Add(pDict_ShadowLayers[fork.trail]);
					}
					break;
				}

				pList_Layers.Add(pDict_HighlightLayers[nCurrentSection][nNextNode]);

				if (node.value == TOP_TILE)
				{
					break;
				}

				nNextNode += nCurrentIncrement;
			}

			return pList_Layers;
		}

		/// <summary>
		/// Takes the fork of the junction the piece stands on that leads into the given section.
		/// </summary>
		public void SetNextSection(int section)
		{
			if (pJunction == null)
			{
				return;
			}

			foreach (Fork fork in pJunction.forkArray)
			{
				if (fork.trail == section)
				{
					nCurrentSection = fork.trail;
					nCurrentIncrement = fork.increment;
					nNextNode = fork.node;
				}
			}
		}

		public int GetCurrentSection()
		{
			return nCurrentSection;
		}

		public int GetCurrentIncrement()
		{
			return nCurrentIncrement;
		}

		public int GetCurrentSectionShadowId()
		{
			return pDict_ShadowLayers[nCurrentSection];
		}

		public int GetJunctionFlashingLayer()
		{
			return nJunctionLayer;
		}

		/// <summary>
		/// The value of the node the piece landed on: a prize, or one of the board codes.
		/// </summary>
		public int GetCurrentNodePrizeValue()
		{
			return nLandedValue;
		}

		public int GetCurrentPrizeValue()
		{
			return GetCurrentNodePrizeValue();
		}

		public List<int> GetPossibleNextSections()
		{
			return pList_NextSections;
		}

		public List<int> GetPossibleNextSectionIncrements()
		{
			return pList_NextSectionIncrements;
		}

		public List<int> GetPossibleNextSectionShadowLayers()
		{
			return pList_NextSectionShadowLayers;
		}

		public void ResetNextSectionLists()
		{
			pList_NextSections = new List<int>();
			pList_NextSectionIncrements = new List<int>();
			pList_NextSectionShadowLayers = new List<int>();
		}

		public bool IsAtJunctionMoveNotComplete()
		{
			return bAtJunctionMoveNotComplete;
		}

		public bool IsAtJunctionMoveComplete()
		{
			return bAtJunctionMoveComplete;
		}

		public void SetIsAtJunctionMoveNotComplete(bool value)
		{
			bAtJunctionMoveNotComplete = value;
		}

		public void SetIsAtJunctionMoveComplete(bool value)
		{
			bAtJunctionMoveComplete = value;
		}
	}
}
