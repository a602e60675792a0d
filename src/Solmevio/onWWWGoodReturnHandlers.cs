/*
 * Success handler that takes raw text, a typed result callback and an error callback.
 */
using System;

namespace Solmevio
{
	public delegate void onWWWGoodReturnHandlers<T>(string data, Action<T> cbReturn, Action<BaseError> cbError);
}
