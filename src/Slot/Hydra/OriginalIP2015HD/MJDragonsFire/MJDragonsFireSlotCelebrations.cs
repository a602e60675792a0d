/*
 * Celebrations that can swap the usual countup duration for one set from outside.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
public class MJDragonsFireSlotCelebrations : OriginalIPSlotCelebrations2015HD
{
    private bool bUseReplicationDurationNextCountup;

    private float fReplicationCountupDuration = 7500f;

    public MJDragonsFireSlotCelebrations(bool showingCash, int iGraphicsMode) : base(showingCash, iGraphicsMode)
		{
		}

    protected override float GetCountupDuration(long betAmount, long totalWinAmount)
    {
        if (bUseReplicationDurationNextCountup)
        {
            return fReplicationCountupDuration;
        }
        return base.GetCountupDuration(betAmount, totalWinAmount);
    }

    /// <summary>
    /// The duration is cycleRate times iLengthOfPaylines, e.g. 500 × 15 gives 7500, and the flag
    /// holds until this is called again with false.
    /// </summary>
    public void SetReplicationCountupDuration(bool bUseThis, int iLengthOfPaylines, float cycleRate)
    {
        bUseReplicationDurationNextCountup = bUseThis;
        fReplicationCountupDuration = cycleRate * iLengthOfPaylines;
    }
}
}
