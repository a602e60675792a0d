/*
 * Drives the sprites of one pick-em button through its states: idle, picked reveal, fade-out and
 * unselected reveal. The caller starts each state with a start time, and PlayPicked returns the
 * pick duration for scheduling what follows. Update ticks four sprites. Draw renders every sprite
 * except the winning one. DrawWinningAnim draws that one separately, so the caller chooses its
 * layer order.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
	public class QuickHitsWRFGFPickButton
	{
		private PhantomSprite idleAnimation;
		private PhantomSprite clickedIntroParticle1;
		private PhantomSprite clickedIntroParticle2;
		private PhantomSprite winningItemAnimation;
		private PhantomSprite pickedItemAnimation;
		private PhantomSprite unPickedBlankbutton;
		private PhantomSample clickedSound;
		private float pickAnimDuration;
		/// <summary>
		/// The rect argument is not stored. Every sprite and the sound come from the caller.
		/// </summary>
		public QuickHitsWRFGFPickButton(PhantomRect rect, PhantomSprite idle, PhantomSprite introParticle1, PhantomSprite introParticle2, PhantomSprite pickAnimation, PhantomSprite winAnimation, PhantomSprite unPickedButton, PhantomSample clickSound, float pickDuration)
		{
			this.idleAnimation = idle;
			this.clickedIntroParticle1 = introParticle1;
			this.clickedIntroParticle2 = introParticle2;
			this.winningItemAnimation = winAnimation;
			this.pickedItemAnimation = pickAnimation;
			this.unPickedBlankbutton = unPickedButton;
			this.clickedSound = clickSound;
			this.pickAnimDuration = pickDuration;
		}
		public void ChangeWinningItem(PhantomSprite winAnimation)
		{
			this.winningItemAnimation = winAnimation;
		}
		public void Update()
		{
			this.idleAnimation.Update();
			this.pickedItemAnimation.Update();
			this.unPickedBlankbutton.Update();
			this.winningItemAnimation.Update();
		}
		public void Draw()
		{
			this.idleAnimation.Draw();
			this.pickedItemAnimation.Draw();
			this.unPickedBlankbutton.Draw();
		}
		public void DrawWinningAnim()
		{
			this.winningItemAnimation.Draw();
		}
		public void PlayIdleButtons(float startTime)
		{
			// Sets the idle sprite fully visible at once, with zero fade duration, as its
			// animation starts.
			this.idleAnimation.QueueFade(startTime, 0f, 1f, 0f);
			this.idleAnimation.QueueStartAnimation(startTime);
		}
		/// <summary>
		/// Expects pickedAnimation to be an AnimatingAEComposition. It puts the two intro particles
		/// into layers 2 and 3 and a new winning sprite into layer 5, then starts them all at
		/// startTime. Because the winning sprite is rebuilt here, any sprite set earlier through
		/// ChangeWinningItem is replaced.
		/// </summary>
		public float PlayPicked(float startTime, AnimatingTileMap pickedAnimation, AnimatingTileMap winningAnimation)
		{
			AnimatingAEComposition animatingAEComposition = pickedAnimation as AnimatingAEComposition;
			animatingAEComposition.ReplaceLayerWithPhantomSprite(2, this.clickedIntroParticle1, false);
			animatingAEComposition.ReplaceLayerWithPhantomSprite(3, this.clickedIntroParticle2, false);
			this.clickedIntroParticle1.QueueStartAnimation(startTime);
			this.clickedIntroParticle2.QueueStartAnimation(startTime);
			this.clickedSound.Play();
			this.winningItemAnimation = new PhantomSprite();
			this.winningItemAnimation.CreateFromAnimatingTileMap(winningAnimation);
			// Starts invisible so that the queued fade at startTime controls when it appears.
			this.winningItemAnimation.SetFadeLevel(0f);
			this.winningItemAnimation.QueueFade(startTime, 0f, 1f, 0f);
			this.winningItemAnimation.QueueStartAnimation(startTime);
			animatingAEComposition.ReplaceLayerWithPhantomSprite(5, this.winningItemAnimation, false);
			this.pickedItemAnimation.QueueFade(startTime, 0f, 1f, 0f);
			this.pickedItemAnimation.CreateFromAnimatingTileMap(pickedAnimation);
			this.pickedItemAnimation.QueueStartAnimation(startTime);
			return this.pickAnimDuration;
		}
		public void FadePick(float startTime, float duration)
		{
			// Each sprite fades from its current level to zero over the same duration, so a sprite
			// that is already hidden stays hidden.
			this.idleAnimation.QueueFade(startTime, this.idleAnimation.GetFadeLevel(), 0f, duration);
			this.winningItemAnimation.QueueFade(startTime, this.winningItemAnimation.GetFadeLevel(), 0f, duration);
			this.pickedItemAnimation.QueueFade(startTime, this.pickedItemAnimation.GetFadeLevel(), 0f, duration);
			this.unPickedBlankbutton.QueueFade(startTime, this.unPickedBlankbutton.GetFadeLevel(), 0f, duration);
		}
		public void DeInit()
		{
			// Only the winning sprite is released here. The other sprites are left as they are.
			this.winningItemAnimation.nullPointers();
		}
		public void ShowUnselected(float startTime, float endFade, float duration)
		{
			// Hides and stops the idle animation at startTime with no fade duration.
			this.idleAnimation.QueueFade(startTime, this.idleAnimation.GetFadeLevel(), 0f, 0f);
			this.idleAnimation.QueueStopAnimation(startTime);
			// Needs winningItemAnimation to be backed by an AE composition, which holds after
			// PlayPicked.
			this.winningItemAnimation.GetAEComp().SetCurrentFrame(34);
			this.winningItemAnimation.QueueFade(startTime, this.winningItemAnimation.GetFadeLevel(), endFade, duration);
			// The blank button fades in over 250 regardless of the duration argument.
			this.unPickedBlankbutton.QueueFade(startTime, 0f, 1f, 250f);
		}
	}
}
