#region File Description
//-----------------------------------------------------------------------------
// A module that plays a sequence, with an outro sequence on interrupt
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Plays a main sequence, and on interrupt switches to an outro sequence. Completion follows
    /// whichever of the two is active; the sequences advance on their own timing, so Update has
    /// nothing to do.
    /// </summary>
    public class PlayableAnimationModule : IModule
    {
        private IPlayableSequence playableSequence_SequenceToPlay;
        private IPlayableSequence playableSequence_OutroSequence;
        /// <summary>
        /// When false, Interrupt does nothing and the main sequence plays to the end.
        /// </summary>
        private bool bCanInterrupt;
        private bool bInterrupted;

        public PlayableAnimationModule(IPlayableSequence playableSequence_StartSeq, IPlayableSequence playableSequence_StopSeq, bool bInterruptable = true)
        {
            playableSequence_SequenceToPlay = playableSequence_StartSeq;
            playableSequence_OutroSequence = playableSequence_StopSeq;
            bCanInterrupt = bInterruptable;
            bInterrupted = false;
        }

        public void Init()
        {
            // Clears any earlier interrupt, so a restart is again judged by the main sequence.
            bInterrupted = false;
            playableSequence_SequenceToPlay.Play();
        }

        public void Update()
        {

        }

        public bool IsFinished()
        {
            // Once interrupted, only the outro decides completion, whatever the state of the main
            // sequence.
            return !bInterrupted ? playableSequence_SequenceToPlay.IsFinished() : playableSequence_OutroSequence.IsFinished();
        }

        public void End()
        {

        }

        public void Reset()
        {

        }

        /// <summary>
        /// The main sequence is interrupted before the outro starts. Each further interrupt plays
        /// the outro again.
        /// </summary>
        public void Interrupt()
        {
            if(bCanInterrupt)
            {
                bInterrupted = true;
                playableSequence_SequenceToPlay.Interrupt();
                playableSequence_OutroSequence.Play();
            }
        }
    }
}
