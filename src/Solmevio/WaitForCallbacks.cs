/*
 * Runs a callback once every guard handed out by CreateGuard has completed. Await stores the
 * callback and runs it at once if no guards are outstanding. Otherwise the last guard's Complete
 * runs it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Solmevio
{
    public class WaitForCallbacks
    {
        Action callback;
        List<CallbackGuard> guards = new List<CallbackGuard>();

        public CallbackGuard CreateGuard()
        {
            var guard = new CallbackGuard(this);
            guards.Add(guard);
            return guard;
        }

        public void Await(Action callback)
        {
            this.callback = callback;
            if (guards.Count == 0)
            {
                callback();
            }
        }

        void Complete(CallbackGuard guard)
        {
            guards.Remove(guard);
            // The null check lets guards finish before Await is called. Await then finds no guards
            // left and runs the callback itself.
            if (guards.Count == 0 && callback != null)
            {
                callback();
            }
        }

        public class CallbackGuard
        {
            WaitForCallbacks owner;

            public CallbackGuard(WaitForCallbacks owner)
            {
                this.owner = owner;
            }

            public void Complete()
            {
                owner.Complete(this);
            }
        }
    }
}
