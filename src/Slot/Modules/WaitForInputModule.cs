#region File Description
//-----------------------------------------------------------------------------
// A module that finishes when the mouse button is released
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Runs an inner module but finishes only when the mouse button is released. The inner module's
    /// own finished state is never consulted.
    /// </summary>
    public class WaitForInputModule : IModule
    {
        private IModule module_InnerModule;

        public WaitForInputModule(IModule module_Origin)
        {
            module_InnerModule = module_Origin;
        }

        public void Init()
        {
            module_InnerModule.Init();
        }

        public void Update()
        {
            module_InnerModule.Update();
        }

        public bool IsFinished()
        {
            // A parent moves on during the Update in which the button comes up, even if the inner
            // module is still running; this is true even in the very first Update after Init.
            return PhantomUtil.IsMouseButtonUp();
        }

        public void End()
        {
            module_InnerModule.End();
        }

        public void Reset()
        {
            module_InnerModule.Reset();
        }

        public void Interrupt()
        {
            module_InnerModule.Interrupt();
        }

    }
}
