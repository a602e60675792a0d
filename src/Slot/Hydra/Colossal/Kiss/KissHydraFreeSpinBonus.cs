/*
 * Runs the presentation for a free-spin bonus: the transition into it, its bonus-symbol landing
 * effects, the end tally and the transition out. InitBonus starts a phase by queuing timed fades,
 * moves, animations and sounds on overlay sprites, and Update then polls each frame until the
 * shared dummy timer sprite finishes its actions. When that happens it hands control back to the
 * slot game through CalibrateFreeSpins or CheckPayoutStatus. Every phase reads and advances the
 * fTime field, which Init and Update reset to the current time before each call. The Render
 * methods must be called every frame so the queued actions can run and be drawn.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	public class KissHydraFreeSpinBonus
	{
		public const int BONUSID_FREE_SPIN_TRIGGERED = HydraColossalSlotGame.BONUSID_FREE_SPIN_TRIGGERED;
		public const int BONUSID_FREE_SPIN_RETRIGGERED = HydraColossalSlotGame.BONUSID_FREE_SPIN_RETRIGGERED;
		/// <summary>
		/// Public and unused within this class.
		/// </summary>
		public const float _BONUSID_FREE_SPIN_TRIGGERED_DURATION_INSTA = 5f;
		public PhantomSample pSample_WinLine;
		private const float _FLOAT0 = 0f;
		private const float _FLOAT1 = 1f;
		private const float _FLOAT_HALF = 0.5f;
		private const float _SEC2MS = 1000f;
		private const float _STANDARD_FRAMERATE = 16f;
		private const float _STANDARD_DURATION = 250f;
		private const float _MUSIC_FADE_DURATION = 150f;
		private const float _TALLY_FADE_IN_DURATION = 100f;
		private const float _BONUS_HIT_DELAY = 375f;
		private const float _FRAME_WAIT_20 = 20f;
		private const float _FIREBALL_SCALE = 6f;
		private const float _TRANS_OUT_DELAY = 4000f;
		private const float _FS_WON_FRAME_DELAY = 5000f;
		private const float _FS_WON_FRAME_MOVE_DURATION_START = 500f;
		private const float _VIDEO_SCALE = 2.6666667f;
		private const float _SOUND_FADE_DURATION = 1000f;
		private const float _TALLY_STALL_DURATION = 6000f;
		private const float _TALLY_MOVE_DURATION = 500f;
		private const bool playVideos = true;
		/// <summary>
		/// The sprite positions used in SetupAssets come from this map's coordloader_Kiss.
		/// </summary>
		private KissHydraAssetMap assetMap;
		private KissHydraSlotGame slotGame;
		private KissHydraData data;
		/// <summary>
		/// A sprite owned by the caller that is used only as a timer: each phase queues a dummy
		/// action at its end time, and the Update methods wait for ActionsComplete on it.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer;
		private PhantomSprite pSprite_TransitionInAnim;
		private PhantomSprite pSprite_TallyFrame;
		private PhantomSprite pSprite_TallyText;
		private PhantomSprite pSprite_TallyFont;
		private PhantomSprite pSprite_Fireball;
		private PhantomSprite pSprite_TransOutImg;
		private PhantomSprite pSprite_ShowFreeSpinsWon_Frame;
		private PhantomSprite pSprite_ShowFreeSpinsWon_Font;
		/// <summary>
		/// The free-spins-won frame moves from Start to OverShoot and then settles at End.
		/// </summary>
		private PhantomPoint pPoint_ShowFreeSpinsWon_Start;
		private PhantomPoint pPoint_ShowFreeSpinsWon_OverShoot;
		private PhantomPoint pPoint_ShowFreeSpinsWon_End;
		private PhantomSprite pSprite_Dropdown;
		/// <summary>
		/// Landing effects stay in these lists until ClearOverlaysAndSetSymbolTypes removes the
		/// ones whose queued actions have finished.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_NormalBonusLandingSprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_ColossalBonusLandingSprites = new PhantomArrayList<PhantomSprite>();
		private RandomWithoutRepeat pRWR_TransOut;
		private float videoDuration;
		/// <summary>
		/// A timeline cursor in milliseconds. Phase methods add delays to it as they queue steps,
		/// so each step is scheduled after the one before.
		/// </summary>
		private float fTime;
		/// <summary>
		/// When true, the phases skip every queued animation, sound and timer, but still make their
		/// game-state calls.
		/// </summary>
		private bool bInstaSpinsEnabled;
		/// <summary>
		/// Reassigned at random in InitTransInBonus. InitTallyBonus reads it to pick the matching
		/// out sample.
		/// </summary>
		public bool useSoundPackageRR = true;
		
		public KissHydraFreeSpinBonus(KissHydraAssetMap assetMap_Kiss, KissHydraData data_Kiss, PhantomSprite dummyTimer, KissHydraSlotGame kissHydraSlotGame)
		{
			assetMap = assetMap_Kiss;
			data = data_Kiss;
			slotGame = kissHydraSlotGame;
			pSprite_DummyTimer = dummyTimer;
			// Each trans-out quip index is drawn from 0 up to the length of
			// pSamples_TransOutQuips.
			pRWR_TransOut = new RandomWithoutRepeat(0, assetMap_Kiss.pSamples_TransOutQuips.Length);
			
			// SetupAssets reads assetMap, so that field must be assigned before this call.
			SetupAssets();
		}
		
		public void SetInstaSpinsEnabled(bool bSimulating)
		{
			bInstaSpinsEnabled = bSimulating;
		}
		
		/// <summary>
		/// Builds every overlay sprite once. All of them except the tally frame start at fade 0, so
		/// they stay hidden until a phase queues a fade-in.
		/// </summary>
		public void SetupAssets()
		{
			CoordLoader coordloader = assetMap.coordloader_Kiss;
			
			// transition in sprites
			pSprite_TransitionInAnim = new PhantomSprite();
			pSprite_TransitionInAnim.CreateFromAnimatingTileMap(assetMap.pAnims_Video);
			pSprite_TransitionInAnim.SetFadeLevel(_FLOAT0);
			pSprite_TransitionInAnim.SetMidPositionXY(_FLOAT_HALF, _FLOAT_HALF);
			pSprite_TransitionInAnim.SetScale(_VIDEO_SCALE);
			// Converts the video's frame count into milliseconds. For example, 120 frames at 24
			// fps gives 5000 ms. InitTransInBonus uses this to set the dummy timer.
			videoDuration = assetMap.pAnims_Video.GetEndFrame() / assetMap.pAnims_Video.GetFrameRate() * _SEC2MS;
			
			// tally sprites
			pSprite_TallyFrame = new PhantomSprite();
			pSprite_TallyFrame.CreateFromPhantomTexture(assetMap.pTexture_DropDownPanel);
			pSprite_TallyFrame.SetMidPosition(coordloader.GetMidPoint(0x10));
			
			pSprite_TallyText = new PhantomSprite();
			pSprite_TallyText.CreateFromPhantomTexture(assetMap.pTexture_TallyText);
			pSprite_TallyText.SetMidPosition(coordloader.GetMidPoint(0x11));
			pSprite_TallyText.SetFadeLevel(_FLOAT0);
			
			pSprite_TallyFont = new PhantomSprite();
			pSprite_TallyFont.CreateFromText(string.Empty, assetMap.pFont_Dropdown);
			pSprite_TallyFont.SetMidPosition(coordloader.GetMidPoint(0x12));
			pSprite_TallyFont.SetFadeLevel(_FLOAT0);
			
			pSprite_Fireball = new PhantomSprite();
			pSprite_Fireball.CreateFromAnimatingTileMap(assetMap.pAnim_FireballTransition);
			pSprite_Fireball.SetMidPosition(coordloader.GetMidPoint(0x11));
			pSprite_Fireball.SetFadeLevel(_FLOAT0);
			pSprite_Fireball.SetScale(_FIREBALL_SCALE);
			
			// trans out sprites
			pSprite_TransOutImg = new PhantomSprite();
			pSprite_TransOutImg.CreateFromPhantomTexture(assetMap.pTexture_TransOut);
			pSprite_TransOutImg.SetMidPosition(coordloader.GetMidPoint(0x11));
			pSprite_TransOutImg.SetFadeLevel(_FLOAT0);
			
			// show free spins won sprites
			pPoint_ShowFreeSpinsWon_Start = coordloader.GetMidPoint(0x13);
			pPoint_ShowFreeSpinsWon_OverShoot = coordloader.GetMidPoint(0x14);
			pPoint_ShowFreeSpinsWon_End = coordloader.GetMidPoint(0x15);
			pSprite_ShowFreeSpinsWon_Frame = new PhantomSprite();
			pSprite_ShowFreeSpinsWon_Frame.CreateFromPhantomTexture(assetMap.pTexture_FreeSpinsAwarded);
			pSprite_ShowFreeSpinsWon_Frame.SetMidPosition(pPoint_ShowFreeSpinsWon_Start);
			pSprite_ShowFreeSpinsWon_Frame.SetFadeLevel(_FLOAT0);
			
			pSprite_ShowFreeSpinsWon_Font = new PhantomSprite();
			pSprite_ShowFreeSpinsWon_Font.CreateFromText(string.Empty, assetMap.pFont_BigWin);
			pSprite_ShowFreeSpinsWon_Font.SetMidPosition(coordloader.GetMidPoint(0x16));
			pSprite_ShowFreeSpinsWon_Font.SetFadeLevel(_FLOAT0);
			
			// retrigger sprites
			pSprite_Dropdown = new PhantomSprite();
			pSprite_Dropdown.CreateFromPhantomTexture(assetMap.pTexture_DropDownPanel);
			pSprite_Dropdown.SetMidPosition(coordloader.GetMidPoint(0x11));
			pSprite_Dropdown.SetFadeLevel(_FLOAT0);
		}
		
		/// <summary>
		/// Must be called every frame while the retrigger dropdown is in use, because actions
		/// queued by MoveRetriggerFrame only advance inside Update.
		/// </summary>
		public void RenderRetriggerGraphics()
		{
			pSprite_Dropdown.Update();
			pSprite_Dropdown.Draw();
		}
		
		/// <summary>
		/// Updates and draws the overlays in this fixed order, with the fireball last.
		/// </summary>
		public void RenderSuperGameOverlay()
		{
			pSprite_TransitionInAnim.Update();
			pSprite_TransitionInAnim.Draw();
			
			pSprite_ShowFreeSpinsWon_Frame.Update();
			pSprite_ShowFreeSpinsWon_Frame.Draw();
			
			pSprite_ShowFreeSpinsWon_Font.Update();
			pSprite_ShowFreeSpinsWon_Font.Draw();
			
			pSprite_TallyFrame.Update();
			pSprite_TallyFrame.Draw();
			
			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();
			
			pSprite_TallyFont.Update();
			pSprite_TallyFont.Draw();
			
			pSprite_TransOutImg.Update();
			pSprite_TransOutImg.Draw();
			
			pSprite_Fireball.Update();
			pSprite_Fireball.Draw();
		}
		
		/// <summary>
		/// Each set of landing sprites is clipped to its own reel rectangle, and the clip is
		/// cleared afterwards so later drawing is not affected.
		/// </summary>
		public void RenderBonusHits()
		{
			PhantomSprite pSprite;
			
			// normal
			if (pList_NormalBonusLandingSprites.Size() > 0)
			{
				DrawUtils.SetClipRect(data.pRect_MainSet);
				for (int i = 0; i < pList_NormalBonusLandingSprites.Size(); i++)
				{
					pSprite = pList_NormalBonusLandingSprites.At(i);
					pSprite.Update();
					pSprite.Draw();
				}
				DrawUtils.UnSetClipRect();
			}
			
			// colossal
			if (pList_ColossalBonusLandingSprites.Size() > 0)
			{
				DrawUtils.SetClipRect(data.pRect_ColossalSet);
				for (int i = 0; i < pList_ColossalBonusLandingSprites.Size(); i++)
				{
					pSprite = pList_ColossalBonusLandingSprites.At(i);
					pSprite.Update();
					pSprite.Draw();
				}
				DrawUtils.UnSetClipRect();
			}
		}
		
		/// <summary>
		/// The fTime parameter hides the field of the same name, so the timing here does not move
		/// the shared phase timeline.
		/// </summary>
		public void PlayBonusLanding(int iReelID, float fTime, int bonusHitCount)
		{
			AnimatingTileMap pAnim_Local;
			PhantomSprite pSprite;
			PhantomPoint pPoint = slotGame.GetBonusOverlayPoint(iReelID);
			
			// normal hits
			if (iReelID < 5)
			{
				pAnim_Local = assetMap.pAnims_MainBonusHit.Clone();
			}
			
			// colossal hits
			else
			{
				pAnim_Local = assetMap.pAnims_ColossalBonusHit.Clone();
			}
			
			// show normal or colossal bonus hit animation
			pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap(pAnim_Local);
			pSprite.SetMidPosition(pPoint);
			pSprite.SetFadeLevel(_FLOAT0);
			
			// In insta mode the sprite is still added to a list, but it stays at fade 0 with
			// nothing queued.
			if (!bInstaSpinsEnabled)
			{
				fTime += _BONUS_HIT_DELAY;
				// bonusHitCount must be at least 1 and no larger than the pSamples_BonusTrigs
				// length. For example, a third hit plays index 2.
				pSprite.QueuePlaySound(fTime, assetMap.pSamples_BonusTrigs[bonusHitCount - 1]);
				pSprite.QueueFade(fTime, _FLOAT0, _FLOAT1, _FLOAT1);
				pSprite.QueueStartAnimation(fTime);			
				
				// The fade-out starts when the animation ends. For example, a call at t with 30
				// frames at 30 fps starts the animation at t+375 and fades out at t+1375.
				fTime += _SEC2MS * pAnim_Local.GetEndFrame() / pAnim_Local.GetFrameRate();
	 			pSprite.QueueFade(fTime, _FLOAT1, _FLOAT0, _FLOAT1);
			}
			
			if (iReelID < 5)
			{
				pList_NormalBonusLandingSprites.Add(pSprite);
			}
			else
			{
				pList_ColossalBonusLandingSprites.Add(pSprite);
			}
			
			// broadcast the number of hits achievement
			if (bonusHitCount > 4)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(24, 1));
				Debug.Log("Achievement Broadcast: 24 Hit the 5 or More Bonus Symbols");
			}
		}
		
		public void ClearOverlaysAndSetSymbolTypes()
		{
			PhantomSprite pSprite;
			
			// normal
			for (int i = 0; i < pList_NormalBonusLandingSprites.Size(); i++)
			{
				pSprite = pList_NormalBonusLandingSprites.At(i);
				if (pSprite.ActionsComplete())
				{
					// Stepping i back keeps the element that shifts into slot i from being
					// skipped.
					pList_NormalBonusLandingSprites.RemoveAt(i);
					i--;
				}
			}
			
			// colossal
			for (int i = 0; i < pList_ColossalBonusLandingSprites.Size(); i++)
			{
				pSprite = pList_ColossalBonusLandingSprites.At(i);
				if (pSprite.ActionsComplete())
				{
					pList_ColossalBonusLandingSprites.RemoveAt(i);
					i--;
				}
			}
		}
		
		private void TriggerTransInBonus()
		{
			assetMap.pSample_BonusTriggered.Play();
		}
		
		/// <summary>
		/// fTime was set to the current time by InitBonus, so every step here is scheduled relative
		/// to that moment.
		/// </summary>
		private void InitTransInBonus()
		{
			slotGame.SetFreeSpinWinOffset();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_Fireball.ClearActionsQueue();
				pSprite_Fireball.QueueFade(fTime, _FLOAT0, _FLOAT1, _FLOAT0);				
				pSprite_Fireball.QueueStartAnimation(fTime);				
				pSprite_Fireball.QueuePlaySound(fTime, assetMap.pSample_GENE_BACKGROUND_FIRE);
				// Twenty frames at 16 fps, which is 1000 × 20 / 16 = 1250 ms, before the video
				// begins.
				fTime += (1000f * _FRAME_WAIT_20) / _STANDARD_FRAMERATE;
			}

			pSprite_TransitionInAnim.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				pSprite_TransitionInAnim.QueueFade(fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
				pSprite_TransitionInAnim.QueueStartAnimation(fTime);
				pSprite_TransitionInAnim.QueuePlaySound(fTime, assetMap.pSample_BonusTransitionIn);
				// The dummy timer ends when the video ends, and that is what UpdateTransInBonus
				// waits for.
				pSprite_DummyTimer.QueueDummyAction(fTime + videoDuration, _FLOAT1);
			}

			pSprite_ShowFreeSpinsWon_Frame.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				// The frame appears 5000 ms after the video starts, moves to the overshoot point
				// over 500 ms, and then settles at the end point over 250 ms.
				pSprite_ShowFreeSpinsWon_Frame.QueueFade(fTime + _FS_WON_FRAME_DELAY, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
				pSprite_ShowFreeSpinsWon_Frame.QueueMove(fTime + _FS_WON_FRAME_DELAY, pPoint_ShowFreeSpinsWon_Start, pPoint_ShowFreeSpinsWon_OverShoot, _FS_WON_FRAME_MOVE_DURATION_START);
				pSprite_ShowFreeSpinsWon_Frame.QueueMove(fTime + _FS_WON_FRAME_DELAY + _FS_WON_FRAME_MOVE_DURATION_START, pPoint_ShowFreeSpinsWon_OverShoot, pPoint_ShowFreeSpinsWon_End, _STANDARD_DURATION);
			}
			
			// set up free spins won
			pSprite_ShowFreeSpinsWon_Font.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				// The count text fades in at +5750 ms, once the frame's settle move has finished.
				pSprite_ShowFreeSpinsWon_Font.QueueFade(fTime + _FS_WON_FRAME_DELAY + _FS_WON_FRAME_MOVE_DURATION_START + _STANDARD_DURATION, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_ShowFreeSpinsWon_Font.SetText(slotGame.GetNumberOfFreeSpinsWon(false).ToString());
				
				fTime += (1000f * _FRAME_WAIT_20) / _STANDARD_FRAMERATE;
				// The fireball fades out a further 1250 ms later, so it covers the start of the
				// video.
				pSprite_Fireball.QueueFade(fTime, _FLOAT1, _FLOAT0, _FLOAT0);
			}
			
			// decide which music package to use
			useSoundPackageRR = (Random.Range(0f, 1f) < 0.5f);
			
			if (useSoundPackageRR)
			{
				data.celebrationManager.InitFreeSpinSamples(assetMap.pSample_RR_LOOPED, 
					assetMap.pSample_RR_BANGUP_EQ3, 
					assetMap.pSamples_Stingers[0]);
				pSample_WinLine = assetMap.pSample_RR_WINLINES;
			}
			else
			{
				data.celebrationManager.InitFreeSpinSamples(assetMap.pSample_DETROIT_LOOPED, 
					assetMap.pSample_DETROIT_BANGUP, 
					assetMap.pSamples_Stingers[0]);
				pSample_WinLine = assetMap.pSample_DETROIT_WINLINES;
			}
		}
		
		private void UpdateTransInBonus()
		{
			// Once the video timer has finished, the overlays fade out from the current frame time
			// and free-spin music starts. The win-line loop starts at volume 0.
			if (pSprite_DummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_TransitionInAnim.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
					pSprite_ShowFreeSpinsWon_Frame.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
					pSprite_ShowFreeSpinsWon_Font.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);	
				}
				
				data.celebrationManager.StartFreeSpinMusic();
				pSample_WinLine.Loop();
				pSample_WinLine.SetVolume(_FLOAT0);
				
				slotGame.CalibrateFreeSpins();
				slotGame.CheckPayoutStatus();
			}
		}
		
		private void TriggerRetriggerBonus()
		{
			assetMap.pSample_BonusTriggeredCrowd.Play();
		}
		
		/// <summary>
		/// Always returns the move duration, even in insta mode, so the caller's timeline advances
		/// by the same amount either way.
		/// </summary>
		private float MoveTallyFrame(float fStartTime, bool bMoveOnScreen)
		{
			if (!bInstaSpinsEnabled)
			{
				if (bMoveOnScreen)
				{
					pSprite_TallyFrame.QueueMove(fStartTime, data.pPoint_DropDownStart, data.pPoint_DropDownEnd, _TALLY_MOVE_DURATION);
				}
				else
				{
					pSprite_TallyFrame.QueueMove(fStartTime, data.pPoint_DropDownEnd, data.pPoint_DropDownStart, _TALLY_MOVE_DURATION);
				}
			}
			return _TALLY_MOVE_DURATION;
		}
		
		/// <summary>
		/// Moving on screen slides the panel in, shows it and plays the retrigger sound. Moving off
		/// screen slides it back and hides it once the 500 ms move is over.
		/// </summary>
		public float MoveRetriggerFrame(float fStartTime, bool bMoveOnScreen)
		{
			if (!bInstaSpinsEnabled)
			{
				if (bMoveOnScreen)
				{
					pSprite_Dropdown.QueueMove(fStartTime, data.pPoint_DropDownStart, data.pPoint_DropDownEnd, _TALLY_MOVE_DURATION);
					pSprite_Dropdown.QueueFade(fStartTime, _FLOAT0, _FLOAT1, _FLOAT1);
					pSprite_Dropdown.QueuePlaySound(fStartTime, assetMap.pSample_BonusRetrigger);
				}
				else
				{
					pSprite_Dropdown.QueueMove(fStartTime, data.pPoint_DropDownEnd, data.pPoint_DropDownStart, _TALLY_MOVE_DURATION);
					pSprite_Dropdown.QueueFade(fStartTime + _TALLY_MOVE_DURATION, _FLOAT1, _FLOAT0, _FLOAT1);
				}
			}
			return _TALLY_MOVE_DURATION;
		}
		
		/// <summary>
		/// Free-spin music fades out over 150 ms, and the out sample is queued to fade in on the
		/// tally frame right after that.
		/// </summary>
		private void InitTallyBonus()
		{
			data.celebrationManager.StopFreeSpinMusic(_MUSIC_FADE_DURATION);
			pSample_WinLine.Stop();
			
			fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_TallyFrame.ClearActionsQueue();
			pSprite_TallyText.ClearActionsQueue();
			pSprite_TallyFont.ClearActionsQueue();
	
			PhantomSample sound = useSoundPackageRR ? assetMap.pSample_RR_OUT : assetMap.pSample_DETROIT_OUT;
			if (!bInstaSpinsEnabled)
			{
				pSprite_TallyFrame.QueueFadeInSound(fTime + _MUSIC_FADE_DURATION, _TALLY_FADE_IN_DURATION, sound, false, (int)_TALLY_FADE_IN_DURATION);
				// The tally frame slides on screen over 500 ms, and then the label and amount fade
				// in.
				fTime += MoveTallyFrame(fTime, true);
				pSprite_TallyText.QueueFade(fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
				pSprite_TallyFont.QueueFade(fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
				
				// The amount shown is the free-spin win plus the offset that SetFreeSpinWinOffset
				// recorded during the transition in.
				pSprite_TallyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(slotGame.GetFreeSpinWinAmount() + slotGame.GetFreeSpinWinOffset(), slotGame.GetBetPerLine() >= 100, true, 1));
				
				// The tally stays on screen for 6000 ms. With the slide in, the dummy timer ends
				// 6500 ms after this call.
				fTime += _TALLY_STALL_DURATION;
				pSprite_DummyTimer.QueueDummyAction(fTime, _FLOAT1);
			}
		}
		
		private void UpdateTallyBonus()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				// Clears the tally queues and then fades only the label and amount. The frame
				// stays until InitTransOutBonus slides it off.
				pSprite_TallyFrame.ClearActionsQueue();
				pSprite_TallyText.ClearActionsQueue();
				pSprite_TallyFont.ClearActionsQueue();
				
				if (!bInstaSpinsEnabled)
				{
					pSprite_TallyText.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
					pSprite_TallyFont.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);				
					fTime += _STANDARD_DURATION;
				}
				
				slotGame.CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// The trans-out image is shown for 4000 ms and fades out over 250 ms. The fireball then
		/// plays, and the dummy timer ends 1250 ms later, at +5500 ms.
		/// </summary>
		private void InitTransOutBonus()
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_TransOutImg.QueueFade(fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
				pSprite_TransOutImg.QueuePlaySound(fTime, GetTransOutSound());
				
				fTime += _TRANS_OUT_DELAY;
				
				pSprite_TransOutImg.QueueFade(fTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
				fTime += _STANDARD_DURATION;
				
				pSprite_Fireball.QueueFade(fTime, _FLOAT0, _FLOAT1, _FLOAT0);				
				pSprite_Fireball.QueueStartAnimation(fTime);				
				pSprite_Fireball.QueuePlaySound(fTime, assetMap.pSample_GENE_BACKGROUND_FIRE);
				
				fTime += (1000f * _FRAME_WAIT_20) / _STANDARD_FRAMERATE;
				pSprite_DummyTimer.QueueDummyAction(fTime, _FLOAT1);
			}
			
			// Runs after the timeline has advanced, so the tally frame slides off as the fireball
			// finishes. In insta mode fTime has not advanced, and MoveTallyFrame queues nothing
			// anyway.
			MoveTallyFrame(fTime, false);
		}
		
		private PhantomSample GetTransOutSound()
		{
			int iIndex = pRWR_TransOut.GetNextIndex();
			return assetMap.pSamples_TransOutQuips[iIndex];
		}
		
		private void UpdateBonusTransOut()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_Fireball.QueueFade(fTime, _FLOAT1, _FLOAT0, _FLOAT0);
					fTime += (1000f * _FRAME_WAIT_20) / _STANDARD_FRAMERATE;
				}
				
				slotGame.CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Resets the timeline to the current time in milliseconds and then runs the setup for the
		/// matching phase. IDs not listed do nothing.
		/// </summary>
		public void InitBonus(int bonusID)
		{
			fTime = PhantomUtil.PhantomGetTimeMS();
			
			switch (bonusID)
			{
				case 95:
					InitTransInBonus();
					break;
				case 98:
					InitTallyBonus();
					break;
				case 96:
					InitTransOutBonus();
					break;
			}
		}
		
		/// <summary>
		/// Called every frame during a phase. fTime is reset to the current time first, so any
		/// steps queued once the timer finishes start immediately.
		/// </summary>
		public void Update(int bonusID)
		{
			fTime = PhantomUtil.PhantomGetTimeMS();
			
			switch (bonusID)
			{
				case 95:
					UpdateTransInBonus();
					break;
				case 96:
					UpdateBonusTransOut();
					break;
				case 98:
					UpdateTallyBonus();
					break;
			}
		}
		
		/// <summary>
		/// Only plays the trigger or retrigger sound. All other IDs are ignored.
		/// </summary>
		public void Triggered(int bonusID)
		{
			switch (bonusID)
			{
				case 95:
					TriggerTransInBonus();
					break;
				case 97:
					TriggerRetriggerBonus();
					break;
			}
		}
	}
}
