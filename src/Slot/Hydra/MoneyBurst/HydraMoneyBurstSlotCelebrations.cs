using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst
{
	/// <summary>
	/// Celebrations of the money burst games: the bang-up and stinger the game hands over, and from
	/// the big win level on the family's big win animation with its fireworks over the reels.
	/// </summary>
	public class HydraMoneyBurstSlotCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// The celebration level from which a win shows the big win.
		/// </summary>
		public const int BIG_WIN_CELEBRATION_LEVEL = 3;

		protected PhantomSample pSample_Bangup;
		protected PhantomSample pSample_Stinger;

		protected PhantomSprite pSprite_BigWin;
		protected PhantomSprite pSprite_Fireworks;
		protected PhantomSample pSample_Fireworks;
		protected bool bDisplayingBigWin = false;

		public HydraMoneyBurstSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		/// <summary>
		/// The bang-up the game plays while a win counts up.
		/// </summary>
		public virtual void SetBangup(PhantomSample pSample)
		{
			pSample_Bangup = pSample;
		}

		/// <summary>
		/// The stinger the game plays when a count-up ends.
		/// </summary>
		public virtual void SetStinger(PhantomSample pSample)
		{
			pSample_Stinger = pSample;
		}

		/// <summary>
		/// The family's big win animation, shown hidden at the given mid position until a big win.
		/// </summary>
		public virtual void InitBigWin(HydraMoneyBurstAssetMap assetMap, PhantomPoint pMid)
		{
			pSprite_BigWin = new PhantomSprite(assetMap.pAnim_BigWin.Clone());
			pSprite_BigWin.SetMidPosition(pMid);
			pSprite_BigWin.SetFadeLevel(0f);
		}

		/// <summary>
		/// The family's fireworks and their sequence sound; a game without fireworks makes none.
		/// </summary>
		public virtual void InitFireworks(AssetMap assetMap)
		{
			HydraMoneyBurstAssetMap pMap = assetMap as HydraMoneyBurstAssetMap;
			pSprite_Fireworks = new PhantomSprite(pMap.pAnim_Fireworks.Clone());
			pSprite_Fireworks.SetFadeLevel(0f);
			if (pSprite_BigWin != null)
			{
				pSprite_Fireworks.SetMidPosition(pSprite_BigWin.GetMidPosition());
			}
			pSample_Fireworks = pMap.pSample_MBFireworksSequence;
		}

		/// <summary>
		/// Shows the big win and starts the fireworks; returns the time the big win's sound starts.
		/// </summary>
		public virtual float StartBigWinAnimation()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bDisplayingBigWin = true;
			if (pSprite_BigWin != null)
			{
				pSprite_BigWin.ClearActionsQueue();
				pSprite_BigWin.QueueFade(fTime, 0f, 1f, 250f);
				pSprite_BigWin.QueueStartAnimation(fTime);
			}
			StartFireworks(fTime);
			return fTime;
		}

		protected virtual void StartFireworks(float fTime)
		{
			if (pSprite_Fireworks == null)
			{
				return;
			}
			pSprite_Fireworks.ClearActionsQueue();
			pSprite_Fireworks.QueueFade(fTime, 0f, 1f, 0f);
			pSprite_Fireworks.QueueStartAnimation(fTime);
			if (pSample_Fireworks != null)
			{
				pSprite_Fireworks.QueuePlaySound(fTime, pSample_Fireworks, false);
			}
		}

		protected virtual void StopFireworks()
		{
			if (pSprite_Fireworks == null)
			{
				return;
			}
			pSprite_Fireworks.ClearActionsQueue();
			pSprite_Fireworks.SetFadeLevel(0f);
			if (pSample_Fireworks != null)
			{
				pSample_Fireworks.Stop();
			}
		}

		/// <summary>
		/// A level's particles are also its award, shown over the big win's place (the games may
		/// scale it).
		/// </summary>
		public override void AddMainParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite(pParticle);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(pSprite_BigWin != null ? pSprite_BigWin.GetMidPosition() : new PhantomPoint(0.5f, 0.5f));
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();
			if (iCurrentCelebrationLevel >= BIG_WIN_CELEBRATION_LEVEL)
			{
				StartBigWinAnimation();
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			if (bDisplayingBigWin)
			{
				bDisplayingBigWin = false;
				if (pSprite_BigWin != null)
				{
					pSprite_BigWin.ClearActionsQueue();
					pSprite_BigWin.SetFadeLevel(0f);
				}
				StopFireworks();
			}
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			return pSample_Bangup != null ? pSample_Bangup : base.GetCelebrationSample(iCelebrationLevel);
		}

		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			return pSample_Stinger != null ? pSample_Stinger : base.GetCelebrationStinger(iCelebrationLevel);
		}

		public override void Update()
		{
			base.Update();
			if (pSprite_BigWin != null)
			{
				pSprite_BigWin.Update();
			}
			if (pSprite_Fireworks != null)
			{
				pSprite_Fireworks.Update();
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			if (m_bShowCelebrations && bDisplayingBigWin)
			{
				if (pSprite_Fireworks != null)
				{
					pSprite_Fireworks.Draw();
				}
				if (pSprite_BigWin != null)
				{
					pSprite_BigWin.Draw();
				}
			}
		}
	}
}
