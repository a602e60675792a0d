/*
 * Drives a loading screen made of sprites through four states. It enters FADING_IN after
 * ShowLoadingScreen, moves to SHOWING once every sprite's queued actions have finished, and moves
 * to FADING_OUT when Update reports 100 percent. It returns to IDLE when those actions finish.
 * Update must be called each frame with the load percentage, and that percentage also sets the
 * width of the clip rect used for loading-bar sprites. All times are in the units returned by
 * PhantomGetTimeMS.
 */
namespace RENNOTIA.Foundation
{
public class PhantomLoadingScreen
{
	public const int FADING_IN = 0;
	public const int SHOWING = 1;
	public const int FADING_OUT = 2;
	public const int IDLE = 3;
	
	protected int iUpdatePct;
	protected int currentState;
	
	protected PhantomRect rBaseClipRect; // This is the clip rect area defined at 100%
	protected PhantomRect rCurrentClipRect; // This is the clip rect area defined by the partial change in game load state
	
	public class LoadingScreenInfo
	{
		public PhantomSprite sprite;
		public PhantomPoint pStartLoc;
		public PhantomPoint pEndLoc;
		public bool bIsLoadingBar;
		/// <summary>
		/// Until SetMovement is called, start and end are the same point, so the queued move leaves
		/// the sprite in place.
		/// </summary>
		public float fMoveDuration;

		public LoadingScreenInfo(PhantomSprite sprite)
		{
			this.sprite = sprite;
			pStartLoc = new PhantomPoint(0.5f, 0.5f);
			pEndLoc = new PhantomPoint(0.5f, 0.5f);
			bIsLoadingBar = false;
			fMoveDuration = 0;
		}

		public void SetMovement(PhantomPoint start, PhantomPoint end, float fDuration)
		{
			pStartLoc = start;
			pEndLoc = end;
			fMoveDuration = fDuration;
		}
	}

	protected PhantomArrayList<LoadingScreenInfo> m_pDisplaySprites = new PhantomArrayList<LoadingScreenInfo>();

	public PhantomLoadingScreen()
	{
		m_pDisplaySprites.Clear();
		iUpdatePct = 100;
		currentState = IDLE;
		
		rBaseClipRect = new PhantomRect(0, 0, 1, 1);
		rCurrentClipRect = new PhantomRect(0, 0, 1, 1);
	}
	public void ShowLoadingScreen(bool bFaded)
	{
		float showTime = 0;
		float fadeTime = 350;
		
		// A pre-faded show starts sprites fully visible and queues no fade, so the move begins at
		// once. Otherwise sprites start invisible, fade in over 350, and the move starts when the
		// fade ends.
		if (bFaded)
		{
			showTime = 1;
			fadeTime = 0;
		}
		
		float t = PhantomUtil.PhantomGetTimeMS();
		
		currentState = FADING_IN;
		iUpdatePct = 0;
		
		CalculateClipRect(0);
		
		for (int i = 0; i < m_pDisplaySprites.Count; i++)
		{
			LoadingScreenInfo sprInfo = m_pDisplaySprites[i];
			
			PhantomSprite spr = sprInfo.sprite;
			spr.ClearActionsQueue();
			spr.SetFadeLevel(showTime);
			spr.SetMidPosition(sprInfo.pStartLoc);
			if (!bFaded)
			{
				spr.QueueFade(t, 1, fadeTime);
			}
			spr.QueueMove(t + fadeTime, sprInfo.pEndLoc, sprInfo.fMoveDuration);
			spr.Update();
		}
	}
	public void CalculateClipRect(int pct)
	{
		float update = pct / 100.0f;
		// Held at 0 during FADING_IN so the bar stays empty until the fade-in finishes.
		if (currentState == FADING_IN)
		{
			update = 0;
		}
		if (update > 1)
		{
			update = 1;
		}
		if (update < 0)
		{
			update = 0;
		}
		rCurrentClipRect.x = rBaseClipRect.x;
		rCurrentClipRect.y = rBaseClipRect.y;
		rCurrentClipRect.h = rBaseClipRect.h;
		// Only the width follows progress: pct 40 with a base width of 0.5 gives 0.2, and values
		// outside 0..100 are clamped.
		rCurrentClipRect.w = rBaseClipRect.w * update;
	}
	public void Update(int pctComplete)
	{
		float t = PhantomUtil.PhantomGetTimeMS();
		CalculateClipRect(pctComplete);
		bool bKeepLoading = false;
		
		for (int i = 0; i < m_pDisplaySprites.Count; i++)
		{
			LoadingScreenInfo sprInfo = m_pDisplaySprites[i];
			PhantomSprite spr = sprInfo.sprite;
			
			spr.Update();
			// With no sprites this stays false, so FADING_IN becomes SHOWING on the next Update.
			if (!spr.ActionsComplete())
			{
				bKeepLoading = true;
			}
		}
		
		if (currentState == FADING_IN)
		{
			// If all the animations are complete, show the loading screen
			if (!bKeepLoading)
			{
				currentState = SHOWING;
			}
		}
		else if (currentState == SHOWING)
		{
			// The fade-out actions are queued to start 50 after the current time.
			t += 50;
			// Transition to fade out
			float maxDuration = 0;
			// Only exactly 100 starts the fade-out; a larger value does not.
			if (pctComplete == 100)
			{					
				currentState = FADING_OUT;
				for (int i = 0; i < m_pDisplaySprites.Count; i++)
				{
					LoadingScreenInfo sprInfo = m_pDisplaySprites[i];
					
					PhantomSprite spr = sprInfo.sprite;
					spr.ClearActionsQueue();
					spr.SetFadeLevel(1);
					spr.SetMidPosition(sprInfo.pEndLoc);
					spr.QueueMove(t, sprInfo.pStartLoc, sprInfo.fMoveDuration);
					if (sprInfo.fMoveDuration > maxDuration)
					{
						maxDuration = sprInfo.fMoveDuration;
					}
				}	
				// Fades start after the longest move. With move durations 200 and 500, every fade
				// is queued at now + 50 + 500.
				for (int i = 0; i < m_pDisplaySprites.Count; i++)
				{
					LoadingScreenInfo sprInfo = m_pDisplaySprites[i];
					
					PhantomSprite spr = sprInfo.sprite;
					spr.SetFadeLevel(1);
					spr.QueueFade(t + maxDuration, 0, 350);
					spr.Update();
				}
			}
		}
		else if (currentState == FADING_OUT)
		{
			// If all the animations are complete, hide the loading screen
			if (!bKeepLoading)
			{
				currentState = IDLE;
			}
		}
	}

	public void Draw()
	{
		
		if (!IsShowing())
		{
			return;
		}
		for (int i = 0; i < m_pDisplaySprites.Count; i++)
		{
			LoadingScreenInfo sprInfo = m_pDisplaySprites[i];
			
			PhantomSprite spr = sprInfo.sprite;
			if (sprInfo.bIsLoadingBar)
			{				
				// Loading-bar sprites are clipped to the progress rect. The clip is cleared right
				// after so that later sprites draw in full.
				DrawUtils.SetClipRect(rCurrentClipRect);
				spr.Draw();
				DrawUtils.UnSetClipRect();
			}
			else
			{
				spr.Draw();
			}
		}
	}
	public bool IsShowing()
	{
		return (currentState != IDLE);
	}
	
	public bool ReadyToLoad()
	{
		// Loading may proceed in every state except FADING_IN.
		return !(currentState == FADING_IN);
	}
	
	public void AddSprite(LoadingScreenInfo sprite)
	{
		m_pDisplaySprites.PushBack(sprite);
	}
	
	public void SetLoadingBarArea(PhantomRect rClipRect)
	{
		rBaseClipRect = rClipRect;
	}
};
}
