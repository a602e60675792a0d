/*
 * Computes one particle's state for the current moment from its spawn values and its parent
 * emitter's settings, instead of adding small steps each frame. Update reads the clock and marks
 * the particle expired once its lifetime has passed. Otherwise it turns elapsed time into a 0–1
 * fraction that drives position, an optional pull toward a gravity point, rotation, color,
 * opacity, scale, a sideways wave offset and the tilemap frame. Every option is a flag read from
 * parent, so the emitter must be set before Update runs. The spawn fields (createTime, lifetime,
 * velocities, start/end values) are never set here and must be filled in before the first Update.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
public class NewPhantomUnityParticle
{
    /// <summary>
    /// Recomputed from initialPosition on every Update rather than accumulated, so earlier results
    /// never feed into the next call.
    /// </summary>
    public PhantomPoint position;
    public PhantomPoint initialPosition;
    public PhantomPoint offset;
    public float scale, fade, rotate;
    public bool bExpired;
	public float lastUpdateTime;
	public float xVel, xAcceleration;
	public float yVel, yAcceleration;
	
	public float startScale, endScale;
	public float startRotation, rotateRate;
	public float startFade, endFade;
	public PhantomColor startColor, endColor;
	public PhantomColor color;
	
	public float createTime, lifetime;
	public float width, height;
    public float localXAccel;
    public float localYAccel;
	public float gravityXPos;
	public float gravityYPos;
	/// <summary>
	/// Index of the tilemap frame being shown; it wraps back to 0 at the parent's frame count.
	/// </summary>
	public int tilemapCurrentFrame;
	/// <summary>
	/// Despite its name this holds the clock reading at the last frame change, not a duration.
	/// </summary>
	public float timeSinceLastFrameUpdate;
    public float interp;
    public int opacityIndex, colorIndex, scaleIndex, positionIndex;

    public NewPhantomParticleEmitter parent;
	
	/// <summary>
	/// Only links the emitter; every other field keeps its default until assigned.
	/// </summary>
	public NewPhantomUnityParticle(NewPhantomParticleEmitter newParent)
	{
		parent = newParent;
	}
	
	public void Update()
	{
		float angle = 0;

        float time = PhantomUtil.PhantomGetTimeMS();

        // Reached the end of its lifetime?
        if ((time - createTime) > lifetime)
        {
            bExpired = true;
        }
        else
        {
            // Example: createTime 1000, lifetime 2000 and a clock of 1500 give 0.25.
            float normalizedTime = (time - createTime) / lifetime; // Normalized clock
            if (normalizedTime > 1.0f) { normalizedTime = 1.0f; }
            if (normalizedTime < 0f) { normalizedTime = 0f; }

            // Reversal plays every property driven by this fraction backward, so 0.25 becomes
            // 0.75.
            if (parent.bReverse)
            {
                normalizedTime = 1f - normalizedTime;
            }

            // Converts the fraction back to elapsed seconds, treating lifetime as milliseconds
            // like the clock: 0.25 of 2000 gives 0.5 s.
            float timeSeconds = normalizedTime * lifetime / 1000;

            // Need angle to calculate wave or to face particle(if needed)...
            if (parent.bWavy || parent.bMatchRotationToDirection)
            {
                float velX = xVel + (xAcceleration * timeSeconds) + (localXAccel * timeSeconds);
                float velY = yVel + (yAcceleration * timeSeconds) + (localYAccel * timeSeconds);
                // Uses the velocity at this moment, including both accelerations, so the wave and
                // facing follow a curving path.
                angle = Mathf.Atan2(velY, velX); // Calculate the initial travel angle of the particle
            }

            // Update particle's position via gradient?
            if (parent.bUsePositionGradient)
            {
                // The gradient value replaces elapsed time in the velocity term only; the
                // acceleration terms still use real seconds.
                float moveGradientValue = parent.positionGradient.GetGradientValue(normalizedTime, positionIndex, 4);
                position.x = initialPosition.x + xVel * moveGradientValue + 0.5f * xAcceleration * timeSeconds * timeSeconds + 0.5f * localXAccel * timeSeconds * timeSeconds;
                position.y = initialPosition.y + yVel * moveGradientValue + 0.5f * yAcceleration * timeSeconds * timeSeconds + 0.5f * localYAccel * timeSeconds * timeSeconds;
            }
    	    else
    	    {
                // Closed-form motion x0 + v·t + ½·a·t² with both accelerations; xVel 10,
                // xAcceleration 4 and t 0.5 put x at x0 + 5.5.
                position.x = initialPosition.x + (xVel * timeSeconds) + (0.5f * xAcceleration * timeSeconds * timeSeconds) + (0.5f * localXAccel * timeSeconds * timeSeconds);
                position.y = initialPosition.y + (yVel * timeSeconds) + (0.5f * yAcceleration * timeSeconds * timeSeconds) + (0.5f * localYAccel * timeSeconds * timeSeconds);
    	    }
			
			// Deal with gravity if needed...
			if (parent.bUseGravity == true)
			{
                // Horizontal gaps are stretched by the emitter's width/height ratio before the
                // straight-line distance is taken.
                float gravityDistance = Mathf.Pow(Mathf.Pow((gravityXPos - initialPosition.x) * parent.emitterResolutionWidth / parent.emitterResolutionHeight, 2f) + Mathf.Pow(gravityYPos - initialPosition.y, 2f), 0.5f); // Initial distance from gravity point
                float duration = gravityDistance / parent.gravityPower * parent.gravityStrength;
                // Example: distance 100, gravityPower 50 and gravityStrength 1 give duration 2; at
                // t = 1 the fraction is 0.5, squared to 0.25, so the particle moves a quarter of
                // its remaining gap toward the point.
                float timeNormal = timeSeconds / duration;
                timeNormal *= timeNormal; // Bend the time curve toward the acceleration at which the particle will reach the gravitational point
                position.x += (gravityXPos - position.x) * timeNormal;
                position.y += (gravityYPos - position.y) * timeNormal;
                gravityDistance = Mathf.Pow(Mathf.Pow((gravityXPos - position.x) * parent.emitterResolutionWidth / parent.emitterResolutionHeight, 2f) + Mathf.Pow(gravityYPos - position.y, 2f), 0.5f); // Calculate current distance to gravity point
                // Once t passes duration, timeNormal exceeds 1 and the pull overshoots the point.
                // Only black-hole emitters act on arrival; other emitters let the particle carry
                // on.
                if (gravityDistance < parent.gravityRadius || timeNormal > 1)
                {
                    if (parent.bBlackHole == true)
                    {
                        bExpired = true;
                        // Returns before lastUpdateTime is written and before rotation, color,
                        // opacity and scale are refreshed.
                        return;
                    }
                }
			}

            // Update particle's rotation
            if (parent.bMatchRotationToDirection == true)
            {
                // Converts the Atan2 radians to degrees and adds a quarter turn; motion straight
                // along +y (angle π/2) gives 180.
                rotate = angle * 180f / Mathf.PI + 90f;
            }
            else
            {
                rotate = startRotation + rotateRate * timeSeconds;
            }

            // Update particle's color
            if (parent.bUseColorGradient == true)
            {
                color.r = parent.colorGradient.GetGradientValue(normalizedTime, colorIndex, 0);
                color.g = parent.colorGradient.GetGradientValue(normalizedTime, colorIndex, 1);
                color.b = parent.colorGradient.GetGradientValue(normalizedTime, colorIndex, 2);
            }
            else
            {
                color.r = startColor.r + ((endColor.r - startColor.r) * normalizedTime);
                color.g = startColor.g + ((endColor.g - startColor.g) * normalizedTime);
                color.b = startColor.b + ((endColor.b - startColor.b) * normalizedTime);
            }

            // Update particle's opacity
            if (parent.bUseOpacityGradient == true)
            {
                fade = parent.opacityGradient.GetGradientValue(normalizedTime, opacityIndex, 3);
            }
            else
            {
                fade = startFade + ((endFade - startFade) * normalizedTime);
            }

            // Update particle's scale
            scale = startScale + ((endScale - startScale) * normalizedTime);
            // The gradient multiplies the linear start–end scale rather than replacing it.
            if (parent.bUseScaleGradient == true)
            {
                scale *= parent.scaleGradient.GetGradientValue(normalizedTime, scaleIndex, 5);
            }

            // Deal with the wavy path...
            if (parent.bWavy == true)
            {
                // Calculate particle's location along wavy path
                offset.x = 0; // How far along direct path
                // Uses raw elapsed milliseconds, so the wave ignores bReverse and the normalized
                // clock.
                float normalClock = PhantomUtil.PhantomGetTimeMS() - createTime; // Time since creation
                float radiansOsci = 2 * Mathf.PI * (normalClock / parent.period);
                offset.y = parent.amplitude * Mathf.Sin(radiansOsci); // Deviation from direct path
                // Rotating by the travel angle turns the sideways deviation perpendicular to the
                // motion; with period 1000, 250 ms in gives sin(π/2) = 1, the full amplitude.
                offset = offset.RotateAroundPoint(new PhantomPoint(0, 0), angle);
            }
            else
            {
                // No wavy path calculations
                offset.x = 0;
                offset.y = 0;
            }

            // Determine if we have changed the particle's animation frame
            if (parent.bUsesTilemap == true && timeSinceLastFrameUpdate + parent.tileMapUpdateInterval < PhantomUtil.PhantomGetTimeMS())
            {
                tilemapCurrentFrame++;
                if (tilemapCurrentFrame >= parent.tilemapFrameCount)
                {
                    tilemapCurrentFrame = 0;
                }
                timeSinceLastFrameUpdate = PhantomUtil.PhantomGetTimeMS();
            }
        }

        // Written on the normal path and on the just-expired path alike.
        lastUpdateTime = time;
	}
}
}
