/*
 * Failure handler that takes the raw data and an error callback; the timeout flag, error code and
 * exception are optional.
 */
using System;

namespace Solmevio
{
    public delegate void onWWWBadReturnHandlers(string data, Action<BaseError> cbReturn, bool timeout = false, int errorCode = 0, Exception exception = null);
}
