/*
 * Timed actions bound to a HydraSprite. HydraSpriteAction binds the sprite, then maps the generic
 * begin, continue and finish calls onto FireAction, UpdateAction and EndAction, and gives
 * subclasses the elapsed fraction of the duration. The fade and move actions interpolate linearly
 * and snap to their end values on finish. The text, start and stop actions have zero duration and
 * do all their work when fired.
 */
using System;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public abstract class HydraSpriteAction : HydraAction
	{
		HydraSprite _sprite_Parent;

		public HydraSpriteAction(float fStartTime, float fDuration) : base(fStartTime, fDuration)
		{
		}

		protected HydraSprite Parent
		{
			get{return _sprite_Parent;}
		}

		public override void BeginAction(object pParent)
		{
			// Subclasses of HydraSprite pass this check too; a null parent throws from GetType
			// before the check runs.
			if(typeof(HydraSprite).IsAssignableFrom(pParent.GetType()))
			{
				_sprite_Parent = pParent as HydraSprite;

				FireAction();
			}
			else
			{
				throw new System.Exception("Trying to queue a hydra sprite action on a non-hydra sprite");
			}
		}

		public override void ContinueAction(object pParent)
		{
			UpdateAction();
		}

		public override void FinishAction(object pParent)
		{
			EndAction();
		}

		protected float GetInterpAmount()
		{
			// Fraction of the duration elapsed since startTime, not clamped: starting at 2 with
			// duration 4, time 3 gives 0.25. With a zero duration the division gives infinity or
			// NaN, which the zero-length actions avoid by never calling this.
			float fInterpAmount = ( (HydraTime.Time - startTime) / duration);
			return fInterpAmount;
		}
		
		protected abstract void FireAction();
		protected abstract void UpdateAction();
		protected abstract void EndAction();
	}

	/************************/

	public class HydraSpriteQueueFade : HydraSpriteAction
	{
		float _fStartFade;
		float _fEndFade;

		public HydraSpriteQueueFade(float fStartTime, float fStartFade, float fEndFade, float fDuration) : base(fStartTime, fDuration)
		{
			_fStartFade = fStartFade;
			_fEndFade = fEndFade;
		}

		protected override void FireAction()
		{
			Parent.FadeLevel = _fStartFade;
		}

		protected override void UpdateAction()
		{
			// Example: fading from 1 to 0 at fraction 0.25 sets 0.75; FadeLevel clamps anything
			// below 0.
			Parent.FadeLevel = _fStartFade + ( (_fEndFade - _fStartFade) * GetInterpAmount());
		}

		protected override void EndAction()
		{
			// Snapping to the exact end value covers a last update whose fraction fell short of 1.
			Parent.FadeLevel = _fEndFade;
		}
	}

	/************************/

	public class HydraSpriteQueueMove : HydraSpriteAction
	{
		PhantomPoint _point_Start;
		PhantomPoint _point_End;

		public HydraSpriteQueueMove(float fStartTime, PhantomPoint pPoint_Start, PhantomPoint pPoint_End, float fDuration) : base(fStartTime, fDuration)
		{
			_point_Start = pPoint_Start;
			_point_End = pPoint_End;
		}

		protected override void FireAction()
		{
			Parent.MidPosition = _point_Start;
		}

		protected override void UpdateAction()
		{
			float xPos = _point_Start.x + ( (_point_End.x - _point_Start.x) * GetInterpAmount());
			float yPos = _point_Start.y + ( (_point_End.y - _point_Start.y) * GetInterpAmount());

			// Each axis is interpolated separately with the same fraction; (0,0) to (10,4) at 0.5
			// gives (5,2).
			Parent.MidPosition = new PhantomPoint(xPos, yPos);
		}

		protected override void EndAction()
		{
			// Snaps to the end point for the same reason as the fade.
			Parent.MidPosition = _point_End;
		}
	}

	/************************/

	public class HydraSpriteQueueSetText : HydraSpriteAction
	{
		string _sText;

		public HydraSpriteQueueSetText(float fStartTime, string sText) : base(fStartTime, 0)
		{
			_sText = sText;
		}

		protected override void FireAction()
		{
			// Only a HydraText asset takes the text; other assets ignore this action.
			if( Parent.Asset is HydraText)
			{
				(Parent.Asset as HydraText).SetText(_sText);
			}
		}

		protected override void UpdateAction()
		{

		}

		protected override void EndAction()
		{

		}
	}

	/************************/

	public class HydraSpriteQueueStart : HydraSpriteAction
	{
		public HydraSpriteQueueStart(float fStartTime) : base(fStartTime, 0)
		{
		}

		protected override void FireAction()
		{
			Parent.Start();
		}

		protected override void UpdateAction()
		{

		}

		protected override void EndAction()
		{

		}
	}

	/************************/

	public class HydraSpriteQueueStop : HydraSpriteAction
	{
		public HydraSpriteQueueStop(float fStartTime) : base(fStartTime, 0)
		{
		}

		protected override void FireAction()
		{
			Parent.Stop();
		}

		protected override void UpdateAction()
		{

		}

		protected override void EndAction()
		{
			
		}
	}

	/************************/
}
