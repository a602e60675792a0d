namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
	// Constants of the game: the colours the winning payline's layers shift between.
	public class AcornPixieSlotEnums
	{
		public static readonly PhantomColor COLOR_PINK = new PhantomColor(1f, 0.4f, 0.8f, 1f);
		public static readonly PhantomColor COLOR_WHITE = new PhantomColor(1f, 1f, 1f, 1f);
	}
}
