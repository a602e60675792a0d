namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
	/// <summary>
	/// The game's symbols by name, in the order of their ids (the order of the shadow symbols in
	/// ShojiAssetMap): the wild, the ten paying symbols, the bonus.
	/// </summary>
	public class ShojiEnums
	{
		public enum Symbols
		{
			WILD = ShojiSlotEnums.SYMBOL_WILD,
			SAMURIA,
			GIESHA,
			FISH,
			TREE,
			STATUE,
			ACE,
			KING,
			QUEEN,
			JACK,
			TEN,
			BONUS = ShojiSlotEnums.SYMBOL_BONUS,
		}
	}
}
