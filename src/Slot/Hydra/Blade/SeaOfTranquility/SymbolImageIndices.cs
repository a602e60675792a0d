namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	/// <summary>
	/// The symbol ids of the game, in the order of its symbol tile maps (SeaOfTranquilityAssetMap):
	/// 0 the wild, 18 the bonus and scatter symbol (CS).
	/// </summary>
	public enum SymbolImageIndices
	{
		IMAGE_INDEX_WILD = 0,
		IMAGE_INDEX_WOMAN_TOP,
		IMAGE_INDEX_WOMAN_MIDDLE,
		IMAGE_INDEX_WOMAN_BOTTOM,
		IMAGE_INDEX_SHIP_TOP,
		IMAGE_INDEX_SHIP_MIDDLE,
		IMAGE_INDEX_SHIP_BOTTOM,
		IMAGE_INDEX_OWL_TOP,
		IMAGE_INDEX_OWL_MIDDLE,
		IMAGE_INDEX_OWL_BOTTOM,
		IMAGE_INDEX_SUN_DISK,
		IMAGE_INDEX_FIREFLIES,
		IMAGE_INDEX_HAT,
		IMAGE_INDEX_ACE,
		IMAGE_INDEX_KING,
		IMAGE_INDEX_QUEEN,
		IMAGE_INDEX_JACK,
		IMAGE_INDEX_TEN,
		IMAGE_INDEX_CS,
	}
}
