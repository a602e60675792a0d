/*
 * Integer codes for coin denominations; the values are not consecutive.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class SlotMachineDenominationsEnum
	{
		public const int PENNY = 0;
		public const int TWO_CENTS = 1;
		public const int NICKEL = 3;
		public const int DIME = 4;
		public const int QUARTER = 6;
	}
}
