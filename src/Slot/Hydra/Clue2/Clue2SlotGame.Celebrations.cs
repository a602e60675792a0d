using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// The game's celebrations (its bang-ups, stingers and the rooms' free spin music) and the
	/// rooms' infotexts.
	/// </summary>
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		public override void InitCelebrations()
		{
			base.InitCelebrations();

			PhantomSprite pSprite_Countup = new PhantomSprite();
			pSprite_Countup.CreateFromText(string.Empty, pAssetMap.pFont_WinMeter);
			pSprite_Countup.SetMidPosition(pAssetMap.pCoords.GetMidPoint(118));
			pSprite_Countup.SetFadeLevel(0f);

			// The intro delay and the counter loop's fade in are made for this build. The end of
			// a celebration hands its length to QueueUpTimer.
			Clue2SlotCelebrations pCelebrations = new Clue2SlotCelebrations(m_bShowAsCash,
				pAssetMap.pSamples_Intros, pAssetMap.pSamples_Bangups, pAssetMap.pSamples_Stingers,
				pAssetMap.pSamples_CelebrationBackground, 500f, 250f,
				pSprite_Countup,
				pAssetMap.pSamples_RoomSpinLoops, pAssetMap.pSamples_RoomBangups, pAssetMap.pDict_RoomSpinIntros,
				new Clue2SlotCelebrations.FloatEvent(QueueUpTimer));
			pCelebrations.InitBaseSamples(pAssetMap.pSamples_Bangups, pAssetMap.pSamples_Stingers);

			// the big wins (levels 1 and 2) bring in the chasing magnifier
			for (int iLevel = 1; iLevel <= 2; iLevel++) {
				PhantomSprite pSprite_BigWin = new PhantomSprite();
				pSprite_BigWin.CreateFromAnimatingTileMap(pAssetMap.pAEComp_BigWinChasingAnim.Clone());
				pSprite_BigWin.SetMidPosition(pAssetMap.pCoords.GetMidPoint(0));
				pSprite_BigWin.SetFadeLevel(0f);
				pCelebrations.AddSpriteCelebration(pSprite_BigWin, iLevel, 0f, 0f,
					StartCelebrationSprite, EndCelebrationSprite, FadeOutCelebrationSprite);
			}

			pSlotCelebrationManager = pCelebrations;
		}

		private void StartCelebrationSprite(PhantomSprite pSprite, float fTime)
		{
			if (pSprite.GetAnimatingTileMap().IsFlippedPlayback()) {
				pSprite.GetAnimatingTileMap().FlipPlayback();
			}
			pSprite.QueueStartAnimation(fTime);
		}

		// plays the animation back out; its length is how long the celebration still shows
		private float EndCelebrationSprite(PhantomSprite pSprite, float fTime)
		{
			pSprite.QueueFlipAnimationPlayback(fTime);
			pSprite.QueueStartAnimation(fTime);
			return pSprite.GetAnimatingTileMap().GetAnimationDuration();
		}

		private void FadeOutCelebrationSprite(PhantomSprite pSprite, float fTime)
		{
			pSprite.QueueFade(fTime, pSprite.GetFadeLevel(), 0f, 250f);
		}

		/// <summary>
		/// Each room shows the free games' common line and its own, one after the other, moving on
		/// with the special event broadcast as a room spin ends. They show only while their room is
		/// in play.
		/// </summary>
		public override void InitInfotexts()
		{
			base.InitInfotexts();

			pDict_RoomInfotexts = new Dictionary<int, SpecialEventInfotext>();
			pDict_RoomInfotextSprites = new Dictionary<int, PhantomArrayList<PhantomSprite>>();

			foreach (int iRoom in pAssetMap.pDict_RoomInfotextTileMaps.Keys) {
				SpecialEventInfotext pInfotext = new SpecialEventInfotext(HydraInfotextEnums.UPDATE_STYLE_SEQUENTIAL, 1, 98754);
				PhantomArrayList<PhantomSprite> pSprites = new PhantomArrayList<PhantomSprite>();

				for (int iTile = 0; iTile < 2; iTile++) {
					PhantomSprite pSprite = new PhantomSprite();
					pSprite.CreateFromTileMap(pAssetMap.pDict_RoomInfotextTileMaps[iRoom]);
					pSprite.SetCurrentTile(iTile);
					pSprite.SetMidPosition(pAssetMap.pCoords.GetMidPoint(69));
					pInfotext.AddInfotextSpriteAndTransitionDelegates(pSprite, null, null);
					pSprites.Add(pSprite);
				}

				pInfotext.SetEnabled(false);
				pDict_RoomInfotexts.Add(iRoom, pInfotext);
				pDict_RoomInfotextSprites.Add(iRoom, pSprites);
			}
		}
	}
}
