#region File Description
//-----------------------------------------------------------------------------
// An ILongProvider implementation using a Func<long> delegate as a provider
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Adapts a Func&lt;long&gt; to ILongProvider. The delegate is invoked on every request, so
    /// callers always get the current value rather than one captured at construction.
    /// </summary>
    public class DelegateLongProvider : ILongProvider
    {
        private Func<long> func_LongProvider;

        public DelegateLongProvider(Func<long> func_Provider)
        {
            func_LongProvider = func_Provider;
        }

        public long GetLongValue()
        {
            // A null delegate is only discovered here, as a NullReferenceException, not when the
            // object is constructed.
            return func_LongProvider();
        }
    }
}
