namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes
{
	/// <summary>
	/// Symbol indices the game names, in the order of its asset map's symbol list: the FuBat wild
	/// is 0 and the gong is 12.
	/// </summary>
	public enum EightyEightFortuneSymbols
	{
		SYM_WILD = 0,
		SYM_GONG_TOP = 12
	}
}
