#region File Description
//-----------------------------------------------------------------------------
// An IPlayableSequence that does nothing
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// A sequence with no effect whose IsFinished always returns true; used as a
    /// PlayableAnimationModule outro, the module finishes as soon as it is interrupted.
    /// </summary>
    public class NullSequence : IPlayableSequence
    {
        public NullSequence()
        {

        }

        public void Play()
        {

        }

        public void Stop()
        {

        }

        public void Interrupt()
        {

        }

        public bool IsFinished()
        {
            return true;
        }
    }
}
