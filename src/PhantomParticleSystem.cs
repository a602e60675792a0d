
/*
 * Extends the base particle system with layered drawing and with an aspect correction applied to
 * rotated emitter rectangles.
 */
namespace RENNOTIA.Foundation
{
	public class PhantomParticleSystem : NewPhantomParticleSystem
	{
		protected bool _bLayered;
	
		public void SetLayeredRendering(bool bLayered)
		{
			_bLayered = bLayered;
		}
		
	
		public override void RotateRectAroundPoint(NewPhantomParticleEmitter emitter, float rotate, PhantomPoint center, PhantomPoint[] points)
		{
			base.RotateRectAroundPoint(emitter, rotate, center, points);
				
			for (int i = 0; i < points.Length; i++)
			{
				points[i].x -= center.x;
				// After the base rotation, each x offset from center is scaled by the emitter's
				// width/height over the target screen's width/height. An emitter aspect of 1 on a
				// 2:1 screen halves the offsets.
				points[i].x *= ((emitter.emitterResolutionWidth / emitter.emitterResolutionHeight) / 
					(DrawUtils.GetGameRenderer().TargetScreenSize.x / DrawUtils.GetGameRenderer().TargetScreenSize.y));
				points[i].x += center.x;
			}
		}
		
		public override void Draw (float x, float y) 
		{
			for (int i = 0; i < emitters.Size(); ++i) 
			{
				// x and y are ignored; in layered mode each emitter's Draw receives false.
				emitters[i].Draw(!_bLayered);
			}
		}

	}
}
