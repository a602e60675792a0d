using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	/// <summary>
	/// Celebrations of the GPlus five-by-three games: the GPlus bangups and big win count of the
	/// five-by-four games, with a single big win sound, a big win panel carrying a text of its own
	/// (pSprite_BigWinText, shown and hidden with the panel), and free spin music ducked during a
	/// count to the volume GetFreeSpinFadeVolumeDuringBangup gives, through SetFreeSpinMusicVolume.
	/// </summary>
	public class HydraGPlusFiveByThreeSlotCelebrations : HydraGPlusFiveByFourSlotCelebrations
	{
		protected enum CELEBRATION_LEVEL : byte
		{
			BIG_WIN = (byte)WIN_LEVEL1
		}

		protected const int FREE_SPIN_MUSIC_FULL_VOLUME = 100;

		protected PhantomSprite pSprite_BigWinText;
		protected PhantomRect pRect_BigWinText;

		public HydraGPlusFiveByThreeSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		/// <summary>The one big win sound, played for every big win level.</summary>
		public void SetBigWinSounds(PhantomSample pBigWin)
		{
			SetBigWinSounds(pBigWin, pBigWin, pBigWin);
		}

		/// <summary>The panel of a celebration level and the text drawn over it.</summary>
		public void AddMainAreaTileMap(PhantomTileMap pTileMap, PhantomTileMap pTileMap_Text, int celebrationLevel, PhantomRect pRect, PhantomRect pRect_Text)
		{
			AddMainAreaTileMap(pTileMap, celebrationLevel, pRect);

			pRect_BigWinText = pRect_Text;
			pSprite_BigWinText = new PhantomSprite(pTileMap_Text);
			pSprite_BigWinText.SetMidPosition(pRect_Text.Center());
			pSprite_BigWinText.SetFadeLevel(0f);
		}

		/// <summary>Free spin music volume (0 to 100) while a win counts up.</summary>
		protected virtual int GetFreeSpinFadeVolumeDuringBangup()
		{
			return 1;
		}

		protected virtual void SetFreeSpinMusicVolume(float volume)
		{
			if (pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetVolume(volume);
			}
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);

			if (m_bDoingFreeSpins)
			{
				SetFreeSpinMusicVolume(GetFreeSpinFadeVolumeDuringBangup());
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			if (m_bDoingFreeSpins)
			{
				SetFreeSpinMusicVolume(FREE_SPIN_MUSIC_FULL_VOLUME);
			}
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (pSprite_BigWinText != null && iCurrentCelebrationLevel >= (int)CELEBRATION_LEVEL.BIG_WIN
				&& pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_BigWinText.ClearActionsQueue();
				pSprite_BigWinText.SetMidPosition(pRect_BigWinText.Center());
				pSprite_BigWinText.QueueFade(fTime, pSprite_BigWinText.GetFadeLevel(), 1f, 0f);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			if (pSprite_BigWinText != null)
			{
				pSprite_BigWinText.ClearActionsQueue();
				pSprite_BigWinText.SetFadeLevel(0f);
			}
		}

		public override void Update()
		{
			base.Update();
			if (pSprite_BigWinText != null)
			{
				pSprite_BigWinText.Update();
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			if (m_bShowCelebrations && pSprite_BigWinText != null)
			{
				pSprite_BigWinText.Draw();
			}
		}
	}
}
