/*
 * Pairs a reel and row position with an integer type; Clone builds a new instance carrying the
 * same type, reel and row.
 */
namespace RENNOTIA.Foundation.Slot 
{
	public class TypedSymbolPosition : SlotSymbolPosition, global::IPrize<TypedSymbolPosition>
	{
		protected int _iType;
		
		public TypedSymbolPosition(int iTypeIn, int reel, int row) 
			: base(reel, row)
		{
			_iType = iTypeIn;
		}
		
		public int iType
		{
			get
			{
				return _iType;
			}
		}
		
		public TypedSymbolPosition Clone() {
			return new TypedSymbolPosition(_iType, reel, row);
		}
		
	}

}
