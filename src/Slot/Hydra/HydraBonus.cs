/*
 * Gathers one game's bonus and reel-set ids as const aliases of EurekaGoldmineSlotEnums, readable
 * under the HydraBonus name. Being const, their values are copied into the code that uses them at
 * compile time, and that code must be rebuilt when the source values change.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The bonus and reel-set indices Hydra games give their bonus information, by game.
	/// </summary>
	public class HydraBonus
	{
		public const int INDEX_EUREKAGOLDMINE_FREESPIN_INTRO		= EurekaGoldmine.EurekaGoldmineSlotEnums.BONUS_FREE_SPINS_INTRO;
		public const int INDEX_EUREKAGOLDMINE_FREESPIN				= EurekaGoldmine.EurekaGoldmineSlotEnums.BONUS_FREE_SPINS;
		public const int INDEX_EUREKAGOLDMINE_FREESPIN_OUTRO		= EurekaGoldmine.EurekaGoldmineSlotEnums.BONUS_FREE_SPINS_OUTRO;
		public const int INDEX_EUREKAGOLDMINE_RETRIGGER_SCREEN		= EurekaGoldmine.EurekaGoldmineSlotEnums.BONUS_RETRIGGER;
		public const int INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE		= EurekaGoldmine.EurekaGoldmineSlotEnums.BONUS_TUNNEL_FEATURE;
		public const int INDEX_EUREKAGOLDMINE_BASE_SET				= EurekaGoldmine.EurekaGoldmineSlotEnums.REEL_SET_MAIN;
		public const int INDEX_EUREKAGOLDMINE_FREESPIN_SET			= EurekaGoldmine.EurekaGoldmineSlotEnums.REEL_SET_FREE;
	}
}
