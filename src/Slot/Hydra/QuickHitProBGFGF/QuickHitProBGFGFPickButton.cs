namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// One pick of the pick bonus: its idle animation with an appear particle, the prize revealed
	/// when picked (with a star burst), the dimmed look of a pick not won and the glow of a winning
	/// pick.
	/// </summary>
	public class QuickHitProBGFGFPickButton
	{
		private PhantomRect clickRect;
		private PhantomSprite idleSprite;
		private PhantomSprite appearParticle;
		private PhantomSprite pickedSprite;
		private PhantomSprite nonPickedSprite;
		private PhantomSprite winningParticle;
		private PhantomSprite pickedParticle;
		private PhantomSample clickSound;
		private bool isPicked;

		public QuickHitProBGFGFPickButton(PhantomRect rect, PhantomSprite idle, PhantomSprite appear, PhantomSprite picked, PhantomSprite nonPicked, PhantomSprite winning, PhantomSprite pickParticle, PhantomSample sound)
		{
			clickRect = rect;
			idleSprite = idle;
			appearParticle = appear;
			pickedSprite = picked;
			nonPickedSprite = nonPicked;
			winningParticle = winning;
			pickedParticle = pickParticle;
			clickSound = sound;
		}

		public void Update()
		{
			idleSprite.Update();
			appearParticle.Update();
			pickedSprite.Update();
			nonPickedSprite.Update();
			winningParticle.Update();
			pickedParticle.Update();
		}

		public void Draw()
		{
			idleSprite.Draw();
			nonPickedSprite.Draw();
			pickedSprite.Draw();
			appearParticle.Draw();
			pickedParticle.Draw();
			winningParticle.Draw();
		}

		public void PlayIdleButtons(float startTime)
		{
			appearParticle.QueueStartAnimation(startTime);
			idleSprite.QueueFade(startTime, 0f, 1f, 0f);
			idleSprite.QueueStartAnimation(startTime);
		}

		/// <summary>
		/// The idle look is swapped at once for the prize's composition, which plays from the start.
		/// </summary>
		public void PlayPicked(float startTime, AnimatingTileMap prizeAnimation)
		{
			isPicked = true;
			clickSound.Play();
			idleSprite.QueueFade(startTime, idleSprite.GetFadeLevel(), 0f, 0f);
			idleSprite.QueueStopAnimation(startTime);
			pickedSprite.CreateFromAnimatingTileMap(prizeAnimation);
			pickedSprite.QueueFade(startTime, 0f, 1f, 0f);
			pickedSprite.QueueStartAnimation(startTime);
			pickedParticle.QueueStartAnimation(startTime);
		}

		/// <summary>
		/// A pick not won: the idle look goes, a picked prize dims to endFade over duration and the
		/// unpicked look fades in.
		/// </summary>
		public void ShowUnselected(float startTime, float endFade, float duration)
		{
			idleSprite.QueueFade(startTime, idleSprite.GetFadeLevel(), 0f, duration);
			if (isPicked)
			{
				pickedSprite.QueueFade(startTime, 1f, endFade, duration);
			}
			else
			{
				nonPickedSprite.QueueFade(startTime, 0f, 1f, duration);
			}
		}

		public void PlayWinningOutlineParticle(float startTime)
		{
			winningParticle.QueueStartAnimation(startTime);
		}

		public void FadePick(float startTime, float duration)
		{
			idleSprite.QueueFade(startTime, idleSprite.GetFadeLevel(), 0f, duration);
			pickedSprite.QueueFade(startTime, pickedSprite.GetFadeLevel(), 0f, duration);
			nonPickedSprite.QueueFade(startTime, nonPickedSprite.GetFadeLevel(), 0f, duration);
			winningParticle.QueueKillParticles(startTime + duration);
		}

		/// <summary>
		/// Readies the pick for the next bonus: hidden, unpicked, its particles stopped.
		/// </summary>
		public void DeInit()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			isPicked = false;
			idleSprite.SetFadeLevel(0f);
			pickedSprite.SetFadeLevel(0f);
			nonPickedSprite.SetFadeLevel(0f);
			appearParticle.QueueKillParticles(currentTime);
			winningParticle.QueueKillParticles(currentTime);
			pickedParticle.QueueKillParticles(currentTime);
		}
	}
}
