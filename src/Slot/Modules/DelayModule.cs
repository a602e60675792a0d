#region File Description
//-----------------------------------------------------------------------------
// A fairly dumb module that adds a delay on top of another module
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Wraps a module and holds back its Init until a HydraTimer has run for fDelayTime. The inner
    /// module receives no Update until then, and this module reports unfinished until the delay has
    /// passed.
    /// </summary>
    public class DelayModule : IModule
    {
        private float fDelayTime;
        private IModule module_InnerModule;
        private HydraTimer hydraTimer_Timer;
        private bool bProcessCalls;
        private bool bInterrupted;

        public DelayModule(float fDelay, IModule module_Origin)
        {
            fDelayTime = fDelay;
            module_InnerModule = module_Origin;
            // The timer calls CallDelayedInit when it fires.
            hydraTimer_Timer = new HydraTimer(CallDelayedInit);
        }

        public void Init()
        {
            bInterrupted = false;
            bProcessCalls = false;
            hydraTimer_Timer.StartTimer(fDelayTime, false);
        }

        /// <summary>
        /// After this point, Update, IsFinished, End and Reset all reach the inner module.
        /// </summary>
        private void CallDelayedInit()
        {
            module_InnerModule.Init();
            bProcessCalls = true;
        }

        public void Update()
        {
            // The timer is advanced only from here, so the delay passes only while Update keeps
            // being called.
            hydraTimer_Timer.Update();

            if(bProcessCalls)
            {
                module_InnerModule.Update();
            }
        }

        public bool IsFinished()
        {
            // After Interrupt, this returns the inner module's state even if the delay never
            // elapsed and the inner Init never ran.
            if(bProcessCalls || bInterrupted)
            {
                return module_InnerModule.IsFinished();
            }
            else
            {
                return false;
            }
        }

        public void End()
        {
            if (bProcessCalls)
            {
                module_InnerModule.End();
            }
        }

        /// <summary>
        /// Reset ends the inner module rather than resetting it, and leaves the timer untouched.
        /// </summary>
        public void Reset()
        {
            if (bProcessCalls)
            {
                module_InnerModule.End();
                bProcessCalls = false;
            }
        }

        /// <summary>
        /// The inner module is interrupted even if its delayed Init has not yet happened.
        /// </summary>
        public void Interrupt()
        {
            bInterrupted = true;
            module_InnerModule.Interrupt();
        }
    }
}
