#region File Description
//-----------------------------------------------------------------------------
// Module to fire multiple modules sumultaneously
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
    /// Starts every module at once and is finished only when all of them have reported finished.
    /// Each module stops receiving Update once it has reported finished.
    /// </summary>
    public class SimultaneousModule : IModule
    {
        private List<IModule> modules_OwnedModules;
        /// <summary>
        /// Modules already seen as finished. They are skipped by Update and not checked again.
        /// Reset and Interrupt clear this list, but Init does not.
        /// </summary>
        private List<IModule> modules_FinishedModules;

        public SimultaneousModule(List<IModule> modules_SimulModulesToFire)
        {
            modules_OwnedModules = modules_SimulModulesToFire;
            modules_FinishedModules = new List<IModule>();
        }

        /// <summary>
        /// Because the finished list is not cleared here, restarting without Reset leaves earlier
        /// finishers excluded from Update.
        /// </summary>
        public void Init()
        {
            foreach(var module in modules_OwnedModules)
            {
                module.Init();
            }
        }

        public void Update()
        {
            foreach (var module in modules_OwnedModules)
            {
                if(!modules_FinishedModules.Contains(module))
                {
                    module.Update();
                }
            }
        }

        public bool IsFinished()
        {
            bool bIsFinished = true;

            // The loop stops at the first unfinished module, so later modules that have finished
            // are recorded on a later call. An empty list returns true.
            for (int i = 0; bIsFinished && (i < modules_OwnedModules.Count); i++)
            {
                if (!modules_FinishedModules.Contains(modules_OwnedModules[i]))
                {
                    if (!modules_OwnedModules[i].IsFinished())
                    {
                        bIsFinished = false;
                    }
                    else
                    {
                        modules_FinishedModules.Add(modules_OwnedModules[i]);
                    }
                }
            }

            return bIsFinished;
        }

        /// <summary>
        /// End is called on every module together, including those that finished earlier.
        /// </summary>
        public void End()
        {
            foreach (var module in modules_OwnedModules)
            {
                module.End();
            }
        }

        public void Reset()
        {
            foreach (var module in modules_OwnedModules)
            {
                module.Reset();
            }
            modules_FinishedModules.Clear();
        }

        /// <summary>
        /// Clearing the list after interrupting means every module gets Update again and is checked
        /// afresh.
        /// </summary>
        public void Interrupt()
        {
            foreach (var module in modules_OwnedModules)
            {
                module.Interrupt();
            }
            modules_FinishedModules.Clear();
        }
    }
}
