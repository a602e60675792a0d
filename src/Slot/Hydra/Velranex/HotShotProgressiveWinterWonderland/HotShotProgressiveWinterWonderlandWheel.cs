namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
	/// <summary>
	/// One prize wheel of the wheel bonus (the credit wheel, the free spins wheel and the
	/// multiplier wheel are each one of these): its back and the face of the wedges it turns
	/// stand at the wheel's place under the pointer. A spin turns back and face together, three
	/// whole turns and on to the wedge the math drew; the wedges share the turn evenly and wedge
	/// 0 stands under the pointer at rest.
	/// </summary>
	public class HotShotProgressiveWinterWonderlandWheel
	{
		private const float SPIN_DURATION = 4000f;
		private const float SPIN_TURNS = 3f;

		private PhantomSprite pSprite_Back;
		private PhantomSprite pSprite_Face;
		private PhantomSprite pSprite_Pointer;
		private PhantomSprite pSprite_Timer;
		private PhantomPoint pMidPoint;
		private PhantomSample pSample_Loop;
		private PhantomSample pSample_Spin;
		private PhantomSample pSample_Hit;
		private bool bSpinning;

		public HotShotProgressiveWinterWonderlandWheel(AnimatingAEComposition pBack, AnimatingAEComposition pFace, AnimatingAEComposition pPointer, PhantomPoint pMid, PhantomSample pLoop, PhantomSample pSpin, PhantomSample pHit)
		{
			pMidPoint = pMid;
			pSprite_Back = PhantomSpriteFactory.CreateAnimatingAECompSprite(pBack.Clone() as AnimatingAEComposition, pMid, 0f);
			pSprite_Pointer = PhantomSpriteFactory.CreateAnimatingAECompSprite(pPointer.Clone() as AnimatingAEComposition, pMid, 0f);
			SetFace(pFace);
			pSprite_Timer = new PhantomSprite();
			pSample_Loop = pLoop;
			pSample_Spin = pSpin;
			pSample_Hit = pHit;
		}

		/// <summary>
		/// The wedges the wheel shows (the multiplier wheel's face follows the free spins won).
		/// </summary>
		public void SetFace(AnimatingAEComposition pFace)
		{
			pSprite_Face = PhantomSpriteFactory.CreateAnimatingAECompSprite(pFace.Clone() as AnimatingAEComposition, pMidPoint, 0f);
		}

		public void Show(bool bShow)
		{
			float fLevel = bShow ? 1f : 0f;
			pSprite_Back.ClearActionsQueue();
			pSprite_Face.ClearActionsQueue();
			pSprite_Back.SetRotation(0f);
			pSprite_Face.SetRotation(0f);
			pSprite_Back.SetFadeLevel(fLevel);
			pSprite_Face.SetFadeLevel(fLevel);
			pSprite_Pointer.SetFadeLevel(fLevel);
			if (bShow)
			{
				pSample_Loop.Loop();
			}
			else
			{
				pSample_Loop.Stop();
			}
		}

		public void Spin(float fTime, int iWedge, int iWedgeCount, bool bInstaSpins)
		{
			float fDuration = bInstaSpins ? 0f : SPIN_DURATION;
			float fEnd = SPIN_TURNS * 360f + iWedge * 360f / iWedgeCount;
			pSample_Loop.Stop();
			pSample_Spin.Play();
			pSprite_Back.QueueRotation(fTime, fDuration, 0f, fEnd);
			pSprite_Face.QueueRotation(fTime, fDuration, 0f, fEnd);
			pSprite_Timer.QueueDummyAction(fTime, fDuration);
			bSpinning = true;
		}

		public bool IsSpinning()
		{
			return bSpinning;
		}

		public void Update()
		{
			pSprite_Back.Update();
			pSprite_Face.Update();
			pSprite_Pointer.Update();
			pSprite_Timer.Update();
			if (bSpinning && pSprite_Timer.ActionsComplete())
			{
				bSpinning = false;
				pSample_Spin.Stop();
				pSample_Hit.Play();
			}
		}

		public void Draw()
		{
			pSprite_Back.Draw();
			pSprite_Face.Draw();
			pSprite_Pointer.Draw();
		}
	}
}
