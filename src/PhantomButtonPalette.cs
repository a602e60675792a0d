/*
 * Groups PhantomButton children so they are drawn, updated, faded and flashed together. The
 * visible flag gates drawing and the mouse-over and click queries, while the active flag gates
 * per-frame child updates. Update can let only the first hovered child stay moused over. It also
 * runs a prompt-flash cycle: once the palette is visible, active and no child has been hovered for
 * more than 750 ms, enabled children start flashing until one is hovered. Hovering a child then
 * stops the flashing and restarts the idle timer.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation {
    /*
     * The purpose of a PhantomButtonPalette is to keep track of several
     * buttons at one time, and make them jibe together somehow (like
     * an option menu that rolls in from the side or a focused set
     * of buttons that you want to animate together.
     */
    public class PhantomButtonPalette
    {
        protected bool m_bVisible;
        protected bool m_bActive;
        /// <summary>
        /// List order is update order, so earlier children win the single mouse-over when stacking
        /// is off.
        /// </summary>
        protected PhantomArrayList<PhantomButton> m_children;
        protected bool m_bAllowMultipleMouseovers = true;  //Do Mouseovers Stack, or Can Only One Be Moused Over at a Time?
        protected bool m_bFlashesForPrompt;   //Do I want all buttons in this palette to flash until someone touches the palette?
        protected bool m_bFlashingMouseOversForPrompt; //Am I flashing my children hoping they get hit?
        protected float m_fPromptFadeInOutTime; // How long does it take for children to flash?
        /// <summary>
        /// Compared against PhantomUtil.PhantomGetTimeMS, so it is in milliseconds.
        /// </summary>
        protected float m_fLastChildMouseOverTime; //To keep from flashing too quickly (and to my detriment)

        public PhantomButtonPalette() {
            m_bVisible = false;
            m_bActive = false;
            m_bFlashesForPrompt = false;
            m_bFlashingMouseOversForPrompt = false;
            // Default flash fade time, replaced by the value passed to SetFlashesForPrompt.
            m_fPromptFadeInOutTime = 500;
            m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
            m_children = new PhantomArrayList<PhantomButton>();
            m_children.Clear();
        }

        public void SetAllowMultipleMouseovers(bool bAllow)
        {
            m_bAllowMultipleMouseovers = bAllow;
        }

        //Add this child either at the end of the list, OR to the very front of the list.  Priority
        public void AddButton(PhantomButton pChild) {
            AddButton(pChild, false);
        }
        /// <summary>
        /// Adding to the front makes the child the first one updated, giving it priority when only
        /// one mouse-over is allowed.
        /// </summary>
        public void AddButton(PhantomButton pChild, bool bAddToFront) {
            if (bAddToFront)            
                m_children.PushFront(pChild);            
            else {
                m_children.PushBack(pChild);
            }
        }

        public void RemoveButton(PhantomButton pChild) {
            m_children.Remove(pChild);
        }

        /// <summary>
        /// pChild is an index into the child list, not a button.
        /// </summary>
        public void SetChildActive(int pChild, bool bActive) {
			m_children[pChild].SetEnabled(bActive);
		}

        public void RemoveAllChildren()
        {
            // Walks backwards so that each removal does not shift the indexes still to be visited.
            for (int i = m_children.Count-1; i >= 0; i--)
            {
                m_children.Remove(m_children[i]);
            }
        }

        public void Draw(RenderTransform transform = null)
        {
            for (int i = 0; i < m_children.Count; i++)
            {
                // An invisible palette draws nothing even though the loop still runs.
                if (m_bVisible)
                {

                    // Only the alpha of the transform color is used, as a fade level; its other
                    // fields are ignored.
                    if (transform != null)
                        m_children[i].DrawFaded(transform.color.a);
                    else
                        m_children[i].Draw();
                        
                }
                
            }
        }

        public void Update() {
            if (m_bActive) {
                int i;
                bool bOneGuyMousedOver = false;
                for (i = 0; i < m_children.Count; i++) {
                    // While stacking is off, every child after the first hovered one updates with
                    // its mouse-over sounds muted. Sounds are re-enabled right after so the mute
                    // does not persist.
                    if(!m_bAllowMultipleMouseovers)
                        m_children[i].SetAllowMOSounds(!bOneGuyMousedOver);
                    m_children[i].Update();
                    if (!m_bAllowMultipleMouseovers)
                        m_children[i].SetAllowMOSounds(true);
                    // Example: for children A, B and C with B and C under the mouse, B keeps its
                    // mouse-over and C has it cleared.
                    if (m_children[i].IsBeingMousedOver()) {
                        if (bOneGuyMousedOver) {
                            if (!m_bAllowMultipleMouseovers)
                                m_children[i].SetMousedOver(false);
                        }
                        else
                            bOneGuyMousedOver = true;
                    }
                }
            }

            // The prompt-flash cycle only runs when prompting is enabled and the palette is
            // active.
            if (m_bFlashesForPrompt && m_bActive) {
                // While flashing, any hovered child ends the flash.
                if (m_bFlashingMouseOversForPrompt) {
                    if(IsAChildMousedOver())
                        StopFlashing();
                }
                else {
					// Returning here is safe because nothing else follows in Update on this
					// branch.
					if (!m_bVisible)
						return;
                    if (!IsAChildMousedOver()) {
                        // The timestamp is refreshed every frame a child is hovered, so the 750 ms
                        // count starts when the hover ends.
                        if (PhantomUtil.PhantomGetTimeMS() - m_fLastChildMouseOverTime > 750)
                            StartFlashing();
                    }
                    else
                        m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
                    
                }
            } else if (m_bFlashesForPrompt && !m_bActive && m_bFlashingMouseOversForPrompt)
                StopFlashing();
        }

        public void SetFlashesForPrompt(bool bFlashes, float fFadeInOutTime)
        {
            m_bFlashesForPrompt = bFlashes;
            m_fPromptFadeInOutTime = fFadeInOutTime;
            // Enabling resets the idle timer, so flashing starts no sooner than 750 ms later.
            // Disabling switches flashing off on visible, enabled children.
            if (bFlashes)
                m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
            else
            {
                m_bFlashingMouseOversForPrompt = false;
                for (int i = 0; i < m_children.Count; i++)
                {
					if(m_bVisible && m_children[i].GetEnabled())
						m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
                }
            }
        }

        public void StartFlashing()
        {
            m_bFlashingMouseOversForPrompt = true;
            // Only enabled children are told to flash, using the stored fade time.
            for (int i = 0; i < m_children.Count; i++)
            {
				if(m_children[i].GetEnabled())
                	m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
            }
        }

        public void StopFlashing() {
            m_bFlashingMouseOversForPrompt = false;
            for (int i = 0; i < m_children.Count; i++)
            {
                if (m_bVisible && m_children[i].GetEnabled())
                    m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
            }
            // Restarting the idle timer keeps flashing from resuming for another 750 ms.
            m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
        }

        public bool IsAChildMousedOver() {
            int i;
            bool bChildMousedOver = false;
            // The loop stops at the first hit; an invisible palette always reports false.
            for (i = 0; !bChildMousedOver && i < m_children.Count; i++) {
                if (m_bVisible && m_children[i].IsBeingMousedOver())
                    bChildMousedOver = true;
            }
            return bChildMousedOver;
        }

        public bool IsAChildBeingClicked() {
            int i;
            bool bChildMousedOver = false;
            // Same scan as IsAChildMousedOver, but it tests clicks instead of hovers.
            for (i = 0; !bChildMousedOver && i < m_children.Count; i++) {
                if (m_bVisible && m_children[i].IsBeingClicked())
                    bChildMousedOver = true;
            }
            return bChildMousedOver;
        }

        public void ResetButtons() {
            for (int i = 0; i < m_children.Count; i++) 
                m_children[i].ResetButton();
        }

        /// <summary>
        /// Passes the fade level straight to every child.
        /// </summary>
        public void SetFadeLevel(float fVal) {
            for (int i = 0; i < m_children.Count; i++) {
                m_children[i].SetFadeLevel(fVal);
            }
        }

        //Activate this Palette
        public void SetActive(bool bVal) {
            m_bActive = bVal;
        }
        
        public bool GetActive() {
            return m_bActive;
        }

        //Basic setters/getters

        public void SetVisible(bool bVal) {
            m_bVisible = bVal;                        
        }
        
        public bool GetVisible() {
            return m_bVisible;
        }
    }
}
