/*
 * Extends PhantomSprite with per-piece labels for corner status, corner kind and travel direction,
 * held in plain fields that callers set freely.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.LockItLink;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
  public class LockItLinkRopeSprite : PhantomSprite
  {
    //direction of each individual rope piece
    public const int GOING_TO_RIGHT = 0;
    public const int GOING_TO_BOTTOM = 1;
    public const int GOING_TO_LEFT = 2;
    public const int GOING_TO_TOP = 3;

    //corners used by outer ropesprite pieces
    public const int TOP_LEFT_CORNER = 0;
    public const int TOP_RIGHT_CORNER = 1;
    public const int BOTTOM_RIGHT_CORNER = 2;
    public const int BOTTOM_LEFT_CORNER = 3;

    bool bIsCorner;
    bool bIsInnerCorner;
    /// <summary>
    /// Minus one matches no corner or direction constant, so an unset sprite fails every comparison
    /// against them.
    /// </summary>
    int iCornerLocation = -1;
    int iDirection = -1;

    public bool IsCorner { get { return bIsCorner; }  set { bIsCorner = value; } }
    public bool IsInnerCorner { get { return bIsInnerCorner; } set { bIsInnerCorner = value; } }
    public int CornerLocation { get { return iCornerLocation; } set { iCornerLocation = value; } }
    public int Direction { get { return iDirection; } set { iDirection = value; } }

    public LockItLinkRopeSprite()
    {
    }
  }
}
