/*
 * Drives a pair of stacked sprites, a bottom one tinted from a fixed palette and a top one, as a
 * single lightning effect. Each call forwards to both sprites in bottom-then-top order, so they
 * share position, queued timing and animation state. Only the fade paths treat the layers
 * differently: a full fade level is capped below 1 for the top sprite. The owner calls Update and
 * Draw every frame, and calls Reset to return to palette entry 0, empty queues, stopped animations
 * and fade level 0.
 */
using UnityEngine;

/// <summary>
/// Class. Handles Lightning animations for bonus and respin.
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD
{
	public class KronosFatherOfZeusHDLightning
	{
		private const float _FLOAT0 = 0.00f;
		private const float _FLOAT1 = 1.00f;
		private const float _FLOAT_HALF = 0.50f;

		private PhantomSprite		pSprite_Bot;
		private PhantomSprite		pSprite_Top;
		/// <summary>
		/// Palette chosen by SetColorType; it tints only the bottom sprite.
		/// </summary>
		private PhantomColor[]		pColors_Tint;



		public KronosFatherOfZeusHDLightning(PhantomSprite sprite_Bot, PhantomSprite sprite_Top)
		{
			pSprite_Bot				= sprite_Bot;
			pSprite_Top				= sprite_Top;

			// Set lightning color index.
			pColors_Tint			= new PhantomColor[6];	
			pColors_Tint[0]			= new PhantomColor(0.007843138f,
													   0.6627451f,
													   1.000000000f,
													   1.00f);

			pColors_Tint[1]			= new PhantomColor(0.007843138f,
													   1.0000000f,
													   0.4941176600f,
													   1.00f);

			pColors_Tint[2]			= new PhantomColor(0.5568628100f,
													   0.007843138f,
													   1.0000000f,
													   1.00f);

			pColors_Tint[3]			= new PhantomColor(1,
													   0.007843138f,
													   0.24705882f,
													   1.00f);

			pColors_Tint[4]			= new PhantomColor(1,
													   1,
													   0.007843138f,
													   1.00f);
		}



		/// <summary>
		/// Indexes outside the array are ignored, leaving the current tint in place.
		/// </summary>
		public void SetColorType(int colorIdx)
		{
			if (colorIdx >= 0 && colorIdx < 6)
			{
				pSprite_Bot.SetColor(pColors_Tint[colorIdx]);
			}
		}



		/// <summary>
		/// The bottom sprite gets the requested fade unchanged; only an end value of exactly 1.0 is
		/// lowered to 0.8 for the top sprite, so 0→1 gives bottom 0→1 and top 0→0.8, while 0→0.9
		/// reaches both unchanged.
		/// </summary>
		public void QueueFade(float startTime, float startFade, float endFade, float duration)
		{
			pSprite_Bot.QueueFade(startTime, startFade, endFade, duration);

			if (endFade == 1.0f)
			{
				endFade	= 0.8f;
			}

			pSprite_Top.QueueFade(startTime, startFade, endFade, duration);
		}

		public void QueueStartAnimation(float startTime)
		{
			pSprite_Bot.QueueStartAnimation(startTime);
			pSprite_Top.QueueStartAnimation(startTime);
		}

		public void QueueStopAnimation(float startTime)
		{
			pSprite_Bot.QueueStopAnimation(startTime);
			pSprite_Top.QueueStopAnimation(startTime);
		}

		public void ClearActionQueue()
		{
			pSprite_Bot.ClearActionsQueue();
			pSprite_Top.ClearActionsQueue();
		}

		public void SetMidPosition(PhantomPoint midPoint)
		{
			pSprite_Bot.SetMidPosition(midPoint);
			pSprite_Top.SetMidPosition(midPoint);
		}

		public void SetMidPositionX(float x)
		{
			pSprite_Bot.SetMidPositionXY(x, pSprite_Bot.GetMidPosition().y);
			pSprite_Top.SetMidPositionXY(x, pSprite_Top.GetMidPosition().y);
		}

		/// <summary>
		/// Same cap as QueueFade, applied at once instead of queued.
		/// </summary>
		public void SetFadeLevel(float fadeLevel)
		{
			pSprite_Bot.SetFadeLevel(fadeLevel);

			if (fadeLevel == 1.0f)
			{
				fadeLevel = 0.8f;
			}

			pSprite_Top.SetFadeLevel(fadeLevel);
		}

		/// <summary>
		/// Reads the top sprite, so it reports the capped level rather than the bottom one's.
		/// </summary>
		public float GetFadeLevel()
		{
			return pSprite_Top.GetFadeLevel();
		}


		public void StopAnimation()
		{
			pSprite_Bot.StopAnimation();
			pSprite_Top.StopAnimation();
		}

		/// <summary>
		/// Uses the top sprite's particle system estimate when it has one, otherwise its AE
		/// component duration; the bottom sprite is not consulted.
		/// </summary>
		public float GetAnimationDuration()
		{
			if (pSprite_Top.GetNewPhantomParticleSystem() != null)
			{
				return pSprite_Top.GetNewPhantomParticleSystem().GetEstimatedDuration();
			}

			return pSprite_Top.GetAEComp().GetAnimationDuration();
		}

		/// <summary>
		/// Fade level 0 is not capped, so both layers end at the same level.
		/// </summary>
		public void Reset()
		{
			SetColorType(0);
			pSprite_Bot.ClearActionsQueue()	;
			pSprite_Top.ClearActionsQueue() ;
			pSprite_Bot.StopAnimation()		;
			pSprite_Top.StopAnimation()		;
			SetFadeLevel(0f);
		}

		public void Update()
		{
			pSprite_Bot.Update();
			pSprite_Top.Update();
		}

		public void Draw()
		{
			pSprite_Bot.Draw();
			pSprite_Top.Draw();
		}
	}
}
