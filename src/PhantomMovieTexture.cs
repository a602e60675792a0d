/*
 * Plays a movie file through a mesh renderable. Init creates and opens the renderable, and the
 * other methods forward playback, looping, color, scale and drawing to it. Init must run before
 * any method other than Unload, because those methods dereference the renderable.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{	
	public class PhantomMovieTexture
	{
		protected PhantomMovieTextureMeshRenderable renderable;
		
		public PhantomMovieTexture ()
		{
			
		}
		
		public void Init(string filename, float fps, int newScreenWidth, int newScreenHeight, bool absolutePath = true)
		{
			renderable = PhantomMovieTextureMeshRenderable.Create("Movie: " + filename);
			renderable.Parent = this;
			renderable.ScreenSize = new Vector2(newScreenWidth, newScreenHeight);
			
			SetLoopCount(1);
			// The path is always built under Application.persistentDataPath, and the loop count
			// starts at 1 unless SetLoopCount is called again.
			renderable.Open(Application.persistentDataPath + "/" + filename, true);
		}
		
		public void Unload()
		{
			if (renderable != null)
			{
				renderable.Unload();
			}
		}
		
		public void Play(bool restart = false)
		{
			if (restart)
			{
				Stop();
			}
			renderable.MobileMovieTexture.Play();
		}
		
		public void SetLoopCount(int count)
		{
			// 0 requests endless looping; any other count is passed through unchanged, negative
			// values included.
			if (count == 0)
			{
				renderable.MobileMovieTexture.LoopCount = -1; // Infinite Loop
			}
			else
			{
				renderable.MobileMovieTexture.LoopCount = count;
			}
		}
		
		public void Pause()
		{
			// Each call toggles the pause flag, so a second call resumes playback.
			renderable.MobileMovieTexture.Pause = !renderable.MobileMovieTexture.Pause;
		}
		
		public void Stop()
		{
			renderable.MobileMovieTexture.Stop();
		}

		public void SetScale(float xScale, float yScale)
		{
			renderable.rt.xScale = xScale;
			renderable.rt.yScale = yScale;
		}
		
		public void SetColor(PhantomColor color)
		{
			renderable.rt.color = color;
			// The color is written to both the render target and the renderable.
			renderable.Color = new Color(color.r, color.g, color.b, color.a);
		}

		public void DrawMid(PhantomPoint pos)
		{
            DrawMid(pos.x, pos.y);
		}

        public void DrawMid(float x, float y)
        {
            // Position is given as a fraction of screen size, and y is negated: (0.5, 0.25) on a
            // 1024 by 768 screen draws at (512, -192).
            renderable.Draw(new Vector2(x * renderable.ScreenSize.x, -y * renderable.ScreenSize.y));
        }
	}
}
