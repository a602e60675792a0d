#region File Description
//-----------------------------------------------------------------------------
// Module to sequential run internal modules in order
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Runs its modules one at a time in list order. Each module gets Init, then Update calls until
    /// it reports finished, then End, and only then does the next module get Init.
    /// </summary>
    public class ConsecutiveModule : IModule
    {
        /// <summary>
        /// Position of the running module; it equals the list Count once every module has ended or
        /// after a forced interrupt.
        /// </summary>
        private int iCurrentIndex;
        private List<IModule> modules_OwnedModules;
        private bool bEnabled;
        /// <summary>
        /// When true, Interrupt also interrupts every module not yet reached and ends the sequence
        /// at once.
        /// </summary>
        private bool bForceEndOnInterrupt;

        /// <summary>
        /// The list is kept by reference, not copied, so changes the caller makes to it affect this
        /// sequence.
        /// </summary>
        public ConsecutiveModule(List<IModule> modules_ConsecModulesToFire, bool bForceStopOnInterrupt = false)
        {
            modules_OwnedModules = modules_ConsecModulesToFire;
            bForceEndOnInterrupt = bForceStopOnInterrupt;
            iCurrentIndex = 0;
        }

        /// <summary>
        /// Restarts from the first module. An empty list throws ArgumentOutOfRangeException here.
        /// Update does nothing until Init has set bEnabled.
        /// </summary>
        public void Init()
        {
            iCurrentIndex = 0;
            modules_OwnedModules[iCurrentIndex].Init();
            bEnabled = true;
        }

        public void Update()
        {
            if(!bEnabled)
            {
                return;
            }

            // A module that finishes in this Update is ended, and the next one gets Init in the
            // same call, but that next module's first Update happens on the following call.
            modules_OwnedModules[iCurrentIndex].Update();

            if (modules_OwnedModules[iCurrentIndex].IsFinished())
            {
                modules_OwnedModules[iCurrentIndex].End();
                iCurrentIndex++;

                if (iCurrentIndex < modules_OwnedModules.Count)
                {
                    modules_OwnedModules[iCurrentIndex].Init();
                }
                else
                {
                    bEnabled = false;
                }
            }
        }

        public bool IsFinished()
        {
            // Also true before the first Init and after Reset, because both leave bEnabled false.
            return ((!bEnabled) || (iCurrentIndex == modules_OwnedModules.Count));
        }

        /// <summary>
        /// Nothing to do here: each child's End was already called as it finished.
        /// </summary>
        public void End()
        {

        }

        /// <summary>
        /// Only the position and the enabled flag are cleared; the children's own Reset is not
        /// called.
        /// </summary>
        public void Reset()
        {
            iCurrentIndex = 0;
            bEnabled = false;
        }

        /// <summary>
        /// Without the force flag, only the current module is interrupted and the sequence keeps
        /// running, moving on once that module reports finished. With the flag, later modules are
        /// interrupted without ever getting Init.
        /// </summary>
        public void Interrupt()
        {
            if(bEnabled)
            {
                modules_OwnedModules[iCurrentIndex].Interrupt();

                if (bForceEndOnInterrupt)
                {
                    for (int i = iCurrentIndex + 1; i < modules_OwnedModules.Count; i++)
                    {
                        modules_OwnedModules[i].Interrupt();
                    }
                    iCurrentIndex = modules_OwnedModules.Count;
                    bEnabled = false;
                }
            }
        }

    }
}
