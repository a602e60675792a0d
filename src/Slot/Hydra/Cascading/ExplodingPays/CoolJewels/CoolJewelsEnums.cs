namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
	/// <summary>
	/// The special events (achievements) Cool Jewels broadcasts: five and six of a kind of each
	/// jewel, the enhancement feature and a free spins award of 20 or more.
	/// </summary>
	public enum COOL_JEWELS_SPECIAL_EVENT_TYPE
	{
		GET_5OAKIND_PURPLE = 0,
		GET_5OAKIND_ORANGE,
		GET_5OAKIND_BLUE,
		GET_5OAKIND_YELLOW,
		GET_5OAKIND_PINK,
		GET_5OAKIND_AQUA,
		GET_5OAKIND_GREEN,
		GET_5OAKIND_RED,
		GET_6OAKIND_PURPLE,
		GET_6OAKIND_ORANGE,
		GET_6OAKIND_BLUE,
		GET_6OAKIND_YELLOW,
		GET_6OAKIND_PINK,
		GET_6OAKIND_AQUA,
		GET_6OAKIND_GREEN,
		GET_6OAKIND_RED,
		INCREMENT_ENHANCE_FEATURE_TRIGGERED,
		FREE_SPINS_20_PLUS
	}
}
