namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/** \ingroup PhantomUsage
	*   @class JackpotBlockParty96Percent
	*   The game's math as its math file gives it: the main and free reel strips, the trigger
	*   pays, the party prize lists and the weights that choose among them.
	*/
	public class JackpotBlockParty96Percent : JackpotBlockPartyMathClass
	{
		public JackpotBlockParty96Percent()
		{
			m_iNumberOfReels = NUM_REELS;
		}

		public override void InitWeightTables()
		{
			pwtPunchPooperIdx			= mathLoader.GetWeightTable("PunchPooperIndex");
			pwtThreeTriggerIdx			= mathLoader.GetWeightTable("ThreeTriggerIndex");
			pwtSuperPlungerIsAvailable	= mathLoader.GetWeightTable("SuperPlungerAvailable");
		}

		public override void InitValueTables()
		{
			InitArrayLists();
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}

		/** InitArrayLists
		*	The trigger pays (three lists for three triggers, one each for four and five), the
		*	super party and the four zones' prize lists, the punch-a-pooper lists and the private
		*	party's values.
		*/
		protected override void InitArrayLists()
		{
			palThreeTriggerPayArray = new PhantomArrayList<int>[3];
			for (int i = 0; i < palThreeTriggerPayArray.Length; i++)
			{
				palThreeTriggerPayArray[i] = mathLoader.GetValueTable("ThreeTriggerPay" + i);
			}
			palFourTriggerPay = mathLoader.GetValueTable("FourTriggerPay");
			palFiveTriggerPay = mathLoader.GetValueTable("FiveTriggerPay");

			palSuperPartyPrizes = mathLoader.GetValueTable("SuperPartyPrizes");
			for (int i = 0; i < palNonSuperPartyPrizesArrayIndexedByZone.Length; i++)
			{
				palNonSuperPartyPrizesArrayIndexedByZone[i] = mathLoader.GetValueTable("PartyZonePrizes" + i);
			}

			palPunchPooperVals_0			= mathLoader.GetValueTable("PunchPooperValues0");
			palPunchPooperVals_1			= mathLoader.GetValueTable("PunchPooperValues1");
			palPunchPooperVals_Consolation	= mathLoader.GetValueTable("PunchPooperConsolation");

			palPrivatePartyValues = mathLoader.GetValueTable("PrivatePartyValues");
		}
	}
}
