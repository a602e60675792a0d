#region File Description
//-----------------------------------------------------------------------------
// A module responsible for calling delegates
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
    /// Calls a delegate before the inner module starts and again before it is interrupted; every
    /// other call is passed straight to the inner module.
    /// </summary>
    public class DelegateCallModule : IModule
    {
        private Action action_Callable;
        private IModule module_InnerModule;

        public DelegateCallModule(Action action_ToCall, IModule module_Origin)
        {
            action_Callable = action_ToCall;
            module_InnerModule = module_Origin;
        }

        public void Init()
        {
            // The callback runs before the inner Init, so anything it sets up is already in place
            // when the inner module starts.
            action_Callable.Invoke();
            module_InnerModule.Init();
        }

        public void Update()
        {
            module_InnerModule.Update();
        }

        public bool IsFinished()
        {
            return module_InnerModule.IsFinished();
        }

        public void End()
        {
            module_InnerModule.End();
        }

        public void Reset()
        {
            module_InnerModule.Reset();
        }

        /// <summary>
        /// The same delegate is invoked again here, so a module that is started and then
        /// interrupted calls it twice.
        /// </summary>
        public void Interrupt()
        {
            action_Callable.Invoke();
            module_InnerModule.Interrupt();
        }

    }
}
