using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Named tables of any kind (weight tables, value lists); Get gives null for a name never added.
	/// </summary>
	public class PhantomDictionary
	{
		private Dictionary<string, object> entries = new Dictionary<string, object>();

		public PhantomDictionary()
		{
		}

		/// <summary>
		/// Adding a name again replaces its entry.
		/// </summary>
		public void Add( string sKey, object value )
		{
			entries[sKey] = value;
		}

		public object Get( string sKey )
		{
			object value;
			entries.TryGetValue( sKey, out value );
			return value;
		}
	}
}
