/*
 * Serializable start kinds, with NONE at zero as the default.
 */
using System;

namespace Solmevio
{
    [Serializable]
    public enum StartType
    {
        NONE,
        STANDARD,
        LOYALTY,
        LOGIN_ONLY
    }
}
