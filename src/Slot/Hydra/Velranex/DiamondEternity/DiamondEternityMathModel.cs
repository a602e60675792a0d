/*
 * Registers this game's reel, weight, value and free-spin table keys with the base math model and
 * draws the game's random bonus outcomes. InitMathVars must run before GetPickemPickList, since it
 * caches the PickMapping array that turns a pick ID into one of four prize indexes.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	public class DiamondEternityMathModel : HydraPhantomMathModel
	{
		public DiamondEternityMathModel()
		{
			this.sReelProbKeys.Add("Main");
			this.sReelProbKeys.Add("Free");
			this.sWeightKeys.Add("Pickem_Picks");
			this.sWeightKeys.Add("JackpotTrigger");
			this.sValueKeys.Add("Diamond_Multiplier");
			this.sValueKeys.Add("Jackpot_Values");
			this.sValueKeys.Add("PickMapping");
			this.sFSKeys.Add("FS_Count");
			this.sFSKeys.Add("FS_Count");
		}

		public Int64 _lFinalPrizeValue { get; private set; }

		public override void InitMathVars()
		{
			base.InitMathVars();
			this.ints_PickMapping = this.GetArrayList("PickMapping").ToArray();
		}

		public PhantomPickemPrizeList GetPickemPickList()
		{
			Int32[] array = new Int32[]
			{
			   3,
			   3,
			   3,
			   3
			};
			Int32 num;
			Int32 index;
			PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
			PhantomWeightTable phantomWeightTable = this.GetWeightTable("Pickem_Picks").Clone();
			// Picks without replacement from a copy of the Pickem_Picks table, so the stored table
			// is untouched. Each pick lowers its prize's counter from 3, and the prize that
			// reaches three picks first ends the list; _lFinalPrizeValue then holds that prize's
			// value.
			while (0 < array[0] * array[1] * array[2] * array[3])
			{
				index = this.ints_PickMapping[num = phantomWeightTable.GetRandomID()];
				phantomWeightTable.Remove(num);
				array[index]--;
				phantomPickemPrizeList.Add(new global::PhantomPickemPrize(this._lFinalPrizeValue = this.GetArrayListValueAt("Jackpot_Values", index), index));
			}
			return phantomPickemPrizeList;
		}

		public Int32 GetDiamondMultiplier()
		{
			return this.GetArrayListValueAt("Diamond_Multiplier", 0);
		}

		public Boolean ShouldTriggerPickem(Int32 iBonusSymbolsLanded)
		{
			Boolean flag = false;
			// Makes one JackpotTrigger draw per bonus symbol. Any draw of ID 1 triggers, and zero
			// symbols never trigger.
			for (; 0 < iBonusSymbolsLanded; iBonusSymbolsLanded--)
			{
				flag |= (this.GetWeightTable("JackpotTrigger").GetRandomID() == 1);
			}
			return flag;
		}

		public Int32[] GetJackpotValues()
		{
			return this.GetArrayList("Jackpot_Values").ToArray();
		}

		private Int32[] ints_PickMapping;
	}
}
