/*
 * Simulates one round of a dice board game. SetTrail loads the board as one node array per trail.
 * GetMoveList then rolls a die for each move and walks the current trail node by node. Junction
 * nodes pick a fork by weighted draw, and question-mark nodes pick continue or stop the same way.
 * Once play stops or 50 moves are made, a bonus chosen from the BonusCredits list by whole tens of
 * moves is added.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;


namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	public class TripleGoldenCherriesWithSprinklesOnTopMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// Indexed by trail number (0 is the start trail), then by node position; SetTrail must run
		/// before GetMoveList reads it.
		/// </summary>
		public Node[][] tripleGoldenTrail;
		/// <summary>
		/// Reset at the start of each GetMoveList call.
		/// </summary>
		public int prizeTotal = 0;
		public TripleGoldenCherriesWithSprinklesOnTopMathModel()
		{
			bEvaluatePayoutsInMathModel = true;
			
			sReelProbKeys.Add("Main");
			// The key GetMoveList and GetRollBonusPrize read through GetArrayListValueAt.
			sValueKeys.Add("BonusCredits");
		}
		
		public void SetTrail(string json) 
		{
			tripleGoldenTrail = JSONObjectCreator.Parse(json, typeof(Node[][])) as Node[][];		
		}
		
		// Generate a sequence of moves for the round, including mid trail tiles and achieving the end somewhere along the trail
		
		public List<TripleGoldenCherriesWithSprinklesOnTopMove> GetMoveList()
		{
			List<TripleGoldenCherriesWithSprinklesOnTopMove> moveList = new List<TripleGoldenCherriesWithSprinklesOnTopMove>();

			TripleGoldenCherriesWithSprinklesOnTopMove move;
			
			int nums = 1;
			
			// user/choice dice roll
			
			int roll = 0;

			int numMoves;

			bool continuePlay = true;

			prizeTotal = 0;

			// start each round with a dice roll and process the trail
		
			roll = RollDice();

			int trailNo = 0; // initially 0 means start trail
			
			int trailNode = 2;
			
			int trailIncrement = 1;

			// The walk begins at node 3 of trail 0.
			int nodeValue = tripleGoldenTrail[trailNo][trailNode = trailNode + 1].value;

			do 
			{
				move = new TripleGoldenCherriesWithSprinklesOnTopMove();
				
				move.spaces = roll = RollDice();

				move.continueChoice = true;
				
				// Only a junction changes the trail, so each move inherits the previous one.
				move.trailChoice = moveList.Count == 0 ? 0 : moveList[moveList.Count - 1].trailChoice;
				
				do 
				{
					Node node = tripleGoldenTrail[trailNo][trailNode];

					// Reset at every step, so the outer loop sees only the outcome of the roll's
					// final node.
					continuePlay = true;
				
					switch (node.value)
					{
						default:
							nodeValue = tripleGoldenTrail[trailNo][trailNode = trailNode + trailIncrement].value;
							// Each step overwrites the prize, so a move pays the value of the last
							// node it passes.
							move.prize = node.value;
							break;
							
						case TripleGoldenCherriesWithSprinklesOnTopSlotEnums.BOARD_JUNCTION:
							{
								JunctionNode junction = node as JunctionNode;
								
								int fork = junction.forkWeights.GetRandomID();
								
								trailNo = move.trailChoice = junction.forkArray[fork].trail;
								trailIncrement = junction.forkArray[fork].increment;
								// Subtracting the increment before the shared advance lands
								// exactly on the fork's start node.
								trailNode = junction.forkArray[fork].node - trailIncrement;
								nodeValue = tripleGoldenTrail[trailNo][trailNode = trailNode + trailIncrement].value;  // Advance the trail as we start at value 0 already
								move.prize = 0;
								// roll still counts this step, so 1 means the last step; then no
								// move is deducted from the bonus count.
								nums = roll == 1 ? 0 : 1; // Junction reached on the last step of the roll
							}
							break;

						case TripleGoldenCherriesWithSprinklesOnTopSlotEnums.BOARD_QUESTION_MARK:
							{
								ChoiceNode choice = node as ChoiceNode;

								// Draw 0 continues; another draw ends play only if this is the
								// roll's final step.
								move.continueChoice = continuePlay = (0 == choice.choiceWeights.GetRandomID());
								
								nodeValue = tripleGoldenTrail[trailNo][trailNode = trailNode + trailIncrement].value;
								move.prize = 0;
							}
							break;

						case TripleGoldenCherriesWithSprinklesOnTopSlotEnums.BOARD_COLLECT:
							{
								nodeValue = tripleGoldenTrail[trailNo][trailNode = trailNode + trailIncrement].value;
								move.continueChoice = continuePlay = false;
								move.prize = 0;
							}
							break;

						case 100:
							{
								nodeValue = 0;
								// The decrement below takes roll to -1 and ends the inner loop at
								// once.
								roll = 0;
								continuePlay = false;
								move.prize = 100;
								nums = 0;
							}
							break;
					}
				
					roll--;

				} while (0 < roll);
				
				prizeTotal += move.prize;
				
				moveList.Add(move);
				
				numMoves = moveList.Count;

			} while (continuePlay && (numMoves < 50)); // They've chosen to continue and can still progress
			
			numMoves -= nums;

			// Round 3 extra credits for every full 10 moves

			numMoves -= numMoves % 10;

			// Example: 37 moves with nums 1 gives 36, rounded to 30, reading index 1; under 20
			// pays nothing.
			if (20 <= numMoves)
			{
				int bonus = this.GetArrayListValueAt("BonusCredits", (numMoves - 20) / 10);
				
				prizeTotal += bonus;
				
				// Folding the bonus into the last move keeps the move prizes summing to
				// prizeTotal.
				moveList[moveList.Count - 1].prize += bonus;
			}
			
			return moveList;
		}
		
		public int RollDice()
		{
			// Unity's integer Range excludes the maximum, giving 1 to 6.
			return Random.Range(1, 7);
		}
		
		public int GetRollBonusPrize(int numberOfMoves)
		{
			// Same rounding without the nums deduction: 25 becomes 20 and reads index 0.
			numberOfMoves -= numberOfMoves % 10;
			
			if (20 <= numberOfMoves)
			{
				return this.GetArrayListValueAt("BonusCredits", (numberOfMoves - 20) / 10);
			}
			
			return 0;
		}
	}
}
