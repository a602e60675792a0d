#region File Description
//-----------------------------------------------------------------------------
// A Module that does absolutely nothing
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// A module that does nothing. IsFinished always returns true, so a ConsecutiveModule moves
    /// past it on the first Update after its Init, and a SimultaneousModule never waits for it.
    /// </summary>
    public class NullModule : IModule
    {
        /// <summary>
        /// When set in the constructor, every member call writes one Debug.Log line naming the
        /// method.
        /// </summary>
        bool bTraceCalls;

        public NullModule(bool bTrace = false)
        {
            bTraceCalls = bTrace;
        }

        public void Init()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of Init - NullModule");
        }

        public void Update()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of Update - NullModule");
        }

        /// <summary>
        /// Always true, whether or not Init has been called.
        /// </summary>
        public bool IsFinished()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of IsFinished - NullModule");
            return true;
        }

        public void End()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of End - NullModule");
        }

        public void Reset()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of Reset - NullModule");
        }

        public void Interrupt()
        {
            if (bTraceCalls)
                UnityEngine.Debug.Log("Inside of Interrupt - NullModule");
        }
    }
}
