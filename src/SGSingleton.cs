namespace RENNOTIA
{
	/// <summary>
	/// Holds the one instance of a plain (non-component) class, made on first use.
	/// </summary>
	public static class SGSingleton<T> where T : class, new()
	{
		private static T s_instance = null;

		public static T Instance
		{
			get
			{
				if(s_instance == null)
				{
					s_instance = new T();
				} // if

				return s_instance;
			}
		} // Instance property
	} // SGSingleton
} // RENNOTIA
