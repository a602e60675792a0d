/*
 * A single selectable item in a pick bonus: one clickable button plus up to seven optional sprite
 * layers, all centred on the button, whose fades and animations are scheduled as time-stamped
 * actions on each sprite's queue. Typical use is to construct, add layers with the Add methods,
 * call InitializePickemObject, then ActivateButton, which plays the intro and enables the button
 * once the hidden timer sprite's queue completes. A click schedules the reveal, plays the click
 * sound and reports event ID, prize value and reveal duration through the TransferPrizeInfo
 * callback. ShowUnpicked and FadeOutAssets handle the end of the round. With insta spins on, most
 * steps set fade levels at once instead of queueing; Update and Draw must run every frame for
 * queued actions to play.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraPickemObject
	{
		/// <summary>
		/// Receives the button's event ID, the prize value and the reveal duration, measured as a
		/// difference of PhantomGetTimeMS readings; the automated path passes 0.
		/// </summary>
		public delegate void TransferPrizeInfo(int iPrizeID, int iPrizeValue, float fRevealDuration);

		/// <summary>
		/// When true, most scheduling methods set fade levels directly and queue nothing, so
		/// visuals jump to their end state.
		/// </summary>
		protected bool							bInstaSpinsEnabled;
		protected HydraPhantomButton			pButton_Pickem;
		protected HydraPickemObject.TransferPrizeInfo			SendPrizeInfo;
		protected PhantomSprite					pSprite_IntroGraphic;
		protected PhantomSprite					pSprite_UnpickedGraphic;
		protected PhantomSprite					pSprite_UnpickedPrize;
		protected PhantomSprite					pSprite_Background;
		protected PhantomSprite					pSprite_Prize;
		protected PhantomSprite					pSprite_Overlay;
		protected PhantomSprite					pSprite_RevealSprite;
		/// <summary>
		/// Never drawn; it only carries a dummy action whose completion Update uses to decide when
		/// the button may be enabled.
		/// </summary>
		protected PhantomSprite					pSprite_Timer;
		/// <summary>
		/// Set by ActivateButton and cleared by Update on the frame the timer sprite's actions
		/// complete, at which point the button is enabled.
		/// </summary>
		protected bool							bQueueToEnableButton;
		protected int							iPrizeValue;
		protected PhantomSample					pSample_ButtonClicked;
		protected bool							bFadeRevealSpriteAtEnd;
		protected bool							bFadeBackgroundSpriteAtEnd;
		/// <summary>
		/// When true, ShowUnpicked plays the reveal sprite as the unpicked visual and leaves the
		/// unpicked graphic untouched.
		/// </summary>
		protected bool							bShowUnpickedPlaysRevealSprite;

		/// <summary>
		/// Returns the duration in milliseconds that the caller adds to its running time cursor.
		/// </summary>
		public delegate float FadeInAndAnimateFunc(float fTime, PhantomSprite pSprite);
		protected HydraPickemObject.FadeInAndAnimateFunc fadeInAndAnimateReveal;
		protected HydraPickemObject.FadeInAndAnimateFunc fadeInAndAnimatePrize;

		/// <summary>
		/// The button starts disabled and iPrizeID becomes its event ID, which is the ID reported
		/// back on a pick; both reveal callbacks default to BasicFadeInAndReveal until replaced.
		/// </summary>
		public HydraPickemObject(PhantomRect moRect, HydraPickemObject.TransferPrizeInfo transferInfoFunc, int iPrizeVal, int iPrizeID)
		{
			// The button must exist before any Add method runs, because each one centres its
			// sprite on the button's draw mid position.
			pButton_Pickem = new HydraPhantomButton(moRect, moRect.Center(), null, null, null, null);
			pButton_Pickem.buttonEventHandler = Handle_PickemClicked;
			pButton_Pickem.SetEventID(iPrizeID);
			pButton_Pickem.SetEnabled(false);

			pSprite_Timer = new PhantomSprite();

			bQueueToEnableButton = false;

			SendPrizeInfo					= transferInfoFunc;

			bFadeRevealSpriteAtEnd 			= true;
			bFadeBackgroundSpriteAtEnd 		= true;
			bShowUnpickedPlaysRevealSprite 	= false;

			iPrizeValue = iPrizeVal;

			fadeInAndAnimateReveal = BasicFadeInAndReveal;
			fadeInAndAnimatePrize = BasicFadeInAndReveal;
		}

		/// <summary>
		/// Read by each scheduling method when it runs, so set it before ActivateButton,
		/// RevealPrize or ShowUnpicked are reached.
		/// </summary>
		public void SetInstaSpinsEnabled(bool bSimulating)
		{
			bInstaSpinsEnabled = bSimulating;
		}

		/// <summary>
		/// In non-insta mode ActivateButtonVisually reads this sprite's animating tile map without
		/// a check, so the intro must be built from an animation; like every layer, it starts at
		/// fade level 0.
		/// </summary>
		public void AddIntroAnimation(AnimatingTileMap pAnim)
		{
			pSprite_IntroGraphic = new PhantomSprite();
			pSprite_IntroGraphic.CreateFromAnimatingTileMap(pAnim);
			pSprite_IntroGraphic.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_IntroGraphic.SetFadeLevel(0);
		}

		/// <summary>
		/// The three unpicked-graphic variants share one field, so a later Add call replaces an
		/// earlier one.
		/// </summary>
		public void AddUnpickedTexture(PhantomTexture pTexture)
		{
			pSprite_UnpickedGraphic = new PhantomSprite();
			pSprite_UnpickedGraphic.CreateFromPhantomTexture(pTexture);
			pSprite_UnpickedGraphic.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedGraphic.SetFadeLevel(0);
		}

		public void AddUnpickedAnimation(AnimatingTileMap pAnim)
		{
			pSprite_UnpickedGraphic = new PhantomSprite();
			pSprite_UnpickedGraphic.CreateFromAnimatingTileMap(pAnim);
			pSprite_UnpickedGraphic.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedGraphic.SetFadeLevel(0);
		}

		public void AddUnpickedTileMap(PhantomTileMap pTileMap)
		{
			pSprite_UnpickedGraphic = new PhantomSprite();
			pSprite_UnpickedGraphic.CreateFromTileMap(pTileMap);
			pSprite_UnpickedGraphic.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedGraphic.SetFadeLevel(0);
		}

		public void AddUnpickedPrizeTexture(PhantomTexture pTexture)
		{
			pSprite_UnpickedPrize = new PhantomSprite();
			pSprite_UnpickedPrize.CreateFromPhantomTexture(pTexture);
			pSprite_UnpickedPrize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedPrize.SetFadeLevel(0);
		}

		/// <summary>
		/// The text can be changed later through SetPrizeText, which updates this sprite and the
		/// picked prize sprite together.
		/// </summary>
		public void AddUnpickedPrizeSpriteText(string sText, PhantomFont pFont, float fScale)
		{
			pSprite_UnpickedPrize = new PhantomSprite();
			pSprite_UnpickedPrize.CreateFromText(sText, pFont);
			pSprite_UnpickedPrize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedPrize.SetScale(fScale);
			pSprite_UnpickedPrize.SetFadeLevel(0);
		}

		public void AddUnpickedPrizeTileMap(PhantomTileMap pTileMap)
		{
			pSprite_UnpickedPrize = new PhantomSprite();
			pSprite_UnpickedPrize.CreateFromTileMap(pTileMap);
			pSprite_UnpickedPrize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_UnpickedPrize.SetFadeLevel(0);
		}

		public void AddBackgroundTexture(PhantomTexture pTexture)
		{
			pSprite_Background = new PhantomSprite();
			pSprite_Background.CreateFromPhantomTexture(pTexture);
			pSprite_Background.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Background.SetFadeLevel(0);
		}

		public void AddBackgroundAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Background = new PhantomSprite();
			pSprite_Background.CreateFromAnimatingTileMap(pAnim);
			pSprite_Background.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Background.SetFadeLevel(0);
		}

		public void AddBackgroundTileMap(PhantomTileMap pTileMap)
		{
			pSprite_Background = new PhantomSprite();
			pSprite_Background.CreateFromTileMap(pTileMap);
			pSprite_Background.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Background.SetFadeLevel(0);
		}

		public void AddPrizeSpriteText(string sText, PhantomFont pFont, float fScale)
		{
			pSprite_Prize = new PhantomSprite();
			pSprite_Prize.CreateFromText(sText, pFont);
			pSprite_Prize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Prize.SetScale(fScale);
			pSprite_Prize.SetFadeLevel(0);
		}

		public void AddPrizeTexture(PhantomTexture pTexture)
		{
			pSprite_Prize = new PhantomSprite();
			pSprite_Prize.CreateFromPhantomTexture(pTexture);
			pSprite_Prize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Prize.SetFadeLevel(0);
		}

		public void AddPrizeAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Prize = new PhantomSprite();
			pSprite_Prize.CreateFromAnimatingTileMap(pAnim);
			pSprite_Prize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Prize.SetFadeLevel(0);
		}

		public void AddPrizeTileMap(PhantomTileMap pTileMap)
		{
			pSprite_Prize = new PhantomSprite();
			pSprite_Prize.CreateFromTileMap(pTileMap);
			pSprite_Prize.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Prize.SetFadeLevel(0);
		}

		public void AddOverlayTexture(PhantomTexture pTexture)
		{
			pSprite_Overlay = new PhantomSprite();
			pSprite_Overlay.CreateFromPhantomTexture(pTexture);
			pSprite_Overlay.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Overlay.SetFadeLevel(0);
		}

		public void AddOverlayAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Overlay = new PhantomSprite();
			pSprite_Overlay.CreateFromAnimatingTileMap(pAnim);
			pSprite_Overlay.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Overlay.SetFadeLevel(0);
		}

		public void AddOverlayTileMap(PhantomTileMap pTileMap)
		{
			pSprite_Overlay = new PhantomSprite();
			pSprite_Overlay.CreateFromTileMap(pTileMap);
			pSprite_Overlay.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_Overlay.SetFadeLevel(0);
		}

		public void AddRevealAnimation(AnimatingTileMap pAnim)
		{
			pSprite_RevealSprite = new PhantomSprite();
			pSprite_RevealSprite.CreateFromAnimatingTileMap(pAnim);
			pSprite_RevealSprite.SetMidPosition(pButton_Pickem.GetDrawMidPosition());
			pSprite_RevealSprite.SetFadeLevel(0);
		}

		public bool IsBeingMousedOver()
		{
			if(pButton_Pickem != null)
			{
				return pButton_Pickem.IsBeingMousedOver();
			}
			else
			{
				return false;
			}
		}

		public void SetUnpickedGraphicScale(float fScale)
		{
			if(pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.SetScale(fScale);
			}
		}

		public void SetBackgroundScale(float fScale)
		{
			if(pSprite_Background != null)
			{
				pSprite_Background.SetScale(fScale);
			}
		}

		public void SetOverlayScale(float fScale)
		{
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.SetScale(fScale);
			}
		}

		/// <summary>
		/// Scales all seven sprite layers that exist; the button's clickable rectangle is not
		/// changed.
		/// </summary>
		public void SetPickemScale(float fScale)
		{
			if(pSprite_Background != null)
			{
				pSprite_Background.SetScale(fScale);
			}
			if(pSprite_IntroGraphic != null)
			{
				pSprite_IntroGraphic.SetScale(fScale);
			}
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.SetScale(fScale);
			}
			if(pSprite_Prize != null)
			{
				pSprite_Prize.SetScale(fScale);
			}
			if(pSprite_RevealSprite != null)
			{
				pSprite_RevealSprite.SetScale(fScale);
			}
			if(pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.SetScale(fScale);
			}
			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.SetScale(fScale);
			}
		}

		public void SetPickemClickSound(PhantomSample pClickSound)
		{
			pSample_ButtonClicked = pClickSound;
		}

		public void SetRevealSpriteToFadeAfterReveal(bool bFade)
		{
			bFadeRevealSpriteAtEnd = bFade;
		}

		public void SetBackgroundToFadeAfterReveal(bool bFade)
		{
			bFadeBackgroundSpriteAtEnd = bFade;
		}

		public void SetShowUnpickedToPlayRevealSprite(bool bPlayRevealSprite)
		{
			bShowUnpickedPlaysRevealSprite = bPlayRevealSprite;
		}

		/// <summary>
		/// The tile setters call SetCurrentTile only when the tile differs, and do nothing when the
		/// layer has not been added.
		/// </summary>
		public void SetOverlayTile(int iTile)
		{
			if(pSprite_Overlay != null){
				if(pSprite_Overlay.GetCurrentTile() != iTile)
				{
					pSprite_Overlay.SetCurrentTile(iTile);
				}
			}
		}

		public void SetBackgroundTile(int iTile)
		{
			if(pSprite_Background != null)
			{
				if(pSprite_Background.GetCurrentTile() != iTile)
				{
					pSprite_Background.SetCurrentTile(iTile);
				}
			}
		}

		public void SetUnpickedGraphicTile(int iTile)
		{
			if(pSprite_UnpickedGraphic != null)
			{
				if(pSprite_UnpickedGraphic.GetCurrentTile() != iTile)
				{
					pSprite_UnpickedGraphic.SetCurrentTile(iTile);
				}
			}
		}

		public void SetPrizeValue(int iPrize)
		{
			iPrizeValue = iPrize;
		}

		public int GetPrizeValue()
		{
			return iPrizeValue;
		}

		/// <summary>
		/// Keeps the picked and unpicked prize sprites showing the same text.
		/// </summary>
		public void SetPrizeText(string sText)
		{
			if(pSprite_Prize != null)
			{
				pSprite_Prize.SetText(sText);
			}

			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.SetText(sText);
			}
		}

		public void SetPrizeTile(int iTile)
		{
			if(pSprite_Prize != null)
			{
				pSprite_Prize.SetCurrentTile(iTile);
			}

			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.SetCurrentTile(iTile);
			}
		}

		/// <summary>
		/// Sets the button state immediately, without waiting for the timer sprite as
		/// ActivateButton does.
		/// </summary>
		public void SetButtonEnabled(bool bEnable)
		{
			pButton_Pickem.SetEnabled(bEnable);
		}

		public bool GetButtonEnabled()
		{
			return pButton_Pickem.GetEnabled();
		}

		/// <summary>
		/// Schedules from the caller's fTime and returns how far the time cursor advanced. Example:
		/// an unpicked graphic whose animation ends on frame 32 advances the cursor by 1000*32/16 =
		/// 2000, so the unpicked prize fades in at fTime+2000 and 2000 is returned.
		/// </summary>
		public virtual float ShowUnpicked(float fTime)
		{
			// Standard behavior is to fade out the overlay and background sprites, fade in the unpicked graphic, and then display the unpicked prize
			float fStartTime = fTime;
			float fTotalAnimationDuration = 0;

			if(pSprite_Background != null)
			{
				if(bFadeBackgroundSpriteAtEnd)
				{
					if(!bInstaSpinsEnabled)
					{
						// The last QueueFade argument is the fade duration, as FadeOutAssets
						// shows, so 0 makes these queued fades instant cuts at fTime.
						pSprite_Background.QueueFade(fTime, pSprite_Background.GetFadeLevel(), 0, 0);
					}
					else
					{
						pSprite_Background.SetFadeLevel(0);
					}
				}
			}

			if(pSprite_Overlay != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Overlay.QueueFade(fTime, pSprite_Overlay.GetFadeLevel(), 0, 0);
				}
				else
				{
					pSprite_Overlay.SetFadeLevel(0);
				}
			}
			if(!bShowUnpickedPlaysRevealSprite)
			{
				if(pSprite_RevealSprite != null)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprite_RevealSprite.QueueFade(fTime, pSprite_RevealSprite.GetFadeLevel(), 0, 0);
					}
					else
					{
						pSprite_RevealSprite.SetFadeLevel(0);
					}
				}

				if(pSprite_UnpickedGraphic != null)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprite_UnpickedGraphic.QueueFade(fTime, 0, 1, 0);
					}
					else
					{
						pSprite_UnpickedGraphic.SetFadeLevel(1);
					}

					if(pSprite_UnpickedGraphic.GetAnimatingTileMap() != null)
					{
						// If animating, queue animation playing
						if(!bInstaSpinsEnabled)
						{
							pSprite_UnpickedGraphic.QueueStartAnimation(fTime);
						}

						// Runs in insta mode as well, so the returned duration still includes the
						// unpicked animation length even though nothing was queued.
						fTime += (1000*((float)pSprite_UnpickedGraphic.GetAnimatingTileMap().GetEndFrame()/16.0f));
					}
				}
			}
			else
			{ // play the reveal as an unpicked thing
				if(!bInstaSpinsEnabled)
				{
					pSprite_RevealSprite.QueueFade(fTime, 0, 1, 0);
					pSprite_RevealSprite.QueueStartAnimation(fTime);
					fTime += (1000*((float)pSprite_RevealSprite.GetAnimatingTileMap().GetEndFrame()/16.0f));
				}
				else
				{
					pSprite_RevealSprite.SetFadeLevel(1);
				}
			}

			if(pSprite_UnpickedPrize != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_UnpickedPrize.QueueFade(fTime, 0, 1, 0);
				}
				else
				{
					pSprite_UnpickedPrize.SetFadeLevel(1);
				}
			}

			fTotalAnimationDuration = fTime-fStartTime;

			return fTotalAnimationDuration;
		}

		/// <summary>
		/// Schedules from the current clock: the background cuts in and the overlay cuts out at the
		/// start, the reveal runs through fadeInAndAnimateReveal, and the prize begins when the
		/// reveal ends. The prize callback's duration is discarded, so the result covers only the
		/// reveal; a reveal ending on frame 24 makes the prize start 1500 later and returns 1500.
		/// </summary>
		protected float RevealPrize()
		{
			float fTimeStartAll = PhantomUtil.PhantomGetTimeMS();

			// Standard behavior is to hide overlay sprite and put up reveal sprite:
			float fTime = fTimeStartAll;
			float fTotalAnimationDuration = 0;

			if(pSprite_Background != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Background.QueueFade(fTimeStartAll, 0, 1, 0);
				}
				else
				{
					pSprite_Background.SetFadeLevel(1);
				}
			}

			if(pSprite_Overlay != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Overlay.QueueFade(fTimeStartAll, 1, 0, 0);
				}
				else
				{
					pSprite_Overlay.SetFadeLevel(0);
				}
			}

			if(pSprite_RevealSprite != null)
			{
				if(!bInstaSpinsEnabled)
				{
					fTime += fadeInAndAnimateReveal(fTime, pSprite_RevealSprite);

					if(bFadeRevealSpriteAtEnd)
					{
						pSprite_RevealSprite.QueueFade(fTime, pSprite_RevealSprite.GetFadeLevel(), 0, 0);
					}
				}
				else
				{
					// In insta mode the reveal sprite goes straight to its end state: shown, then
					// hidden again when bFadeRevealSpriteAtEnd is set.
					pSprite_RevealSprite.SetFadeLevel(1);
					if(bFadeRevealSpriteAtEnd)
					{
						pSprite_RevealSprite.SetFadeLevel(0);
					}
				}
			}

			if(pSprite_Prize != null)
			{
				if(!bInstaSpinsEnabled)
				{
					fadeInAndAnimatePrize(fTime, pSprite_Prize);
				}
				else
				{
					pSprite_Prize.SetFadeLevel(1);
				}
			}

			fTotalAnimationDuration = fTime-fTimeStartAll;

			return fTotalAnimationDuration;
		}

		/// <summary>
		/// Fades every existing layer from its current level to 0 over fFadeDuration starting at
		/// fTime; it returns nothing, so the caller must account for that time.
		/// </summary>
		public virtual void FadeOutAssets(float fTime, float fFadeDuration)
		{
			if(pSprite_RevealSprite != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_RevealSprite.QueueFade(fTime, pSprite_RevealSprite.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_RevealSprite.SetFadeLevel(0);
				}
			}

			if(pSprite_Prize != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Prize.QueueFade(fTime, pSprite_Prize.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_Prize.SetFadeLevel(0);
				}
			}

			if(pSprite_Overlay != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Overlay.QueueFade(fTime, pSprite_Overlay.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_Overlay.SetFadeLevel(0);
				}
			}

			if(pSprite_IntroGraphic != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_IntroGraphic.QueueFade(fTime, pSprite_IntroGraphic.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_IntroGraphic.SetFadeLevel(0);
				}
			}

			if(pSprite_Background != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Background.QueueFade(fTime, pSprite_Background.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_Background.SetFadeLevel(0);
				}
			}

			if(pSprite_UnpickedGraphic != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_UnpickedGraphic.QueueFade(fTime, pSprite_UnpickedGraphic.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_UnpickedGraphic.SetFadeLevel(0);
				}
			}

			if(pSprite_UnpickedPrize != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_UnpickedPrize.QueueFade(fTime, pSprite_UnpickedPrize.GetFadeLevel(), 0, fFadeDuration);
				}
				else
				{
					pSprite_UnpickedPrize.SetFadeLevel(0);
				}
			}
		}

		/// <summary>
		/// Disables the button and hides every layer; call it before ActivateButton for a fresh
		/// round.
		/// </summary>
		public void InitializePickemObject()
		{
			pButton_Pickem.SetEnabled(false);

			if(pSprite_Prize != null)
			{
				pSprite_Prize.SetFadeLevel(0);
			}
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.SetFadeLevel(0);
			}
			if(pSprite_Background != null)
			{
				pSprite_Background.SetFadeLevel(0);
			}
			if(pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.SetFadeLevel(0);
			}
			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.SetFadeLevel(0);
			}
			if(pSprite_IntroGraphic != null)
			{
				pSprite_IntroGraphic.SetFadeLevel(0);
			}
			if(pSprite_RevealSprite != null)
			{
				pSprite_RevealSprite.SetFadeLevel(0);
			}
		}

		/// <summary>
		/// The button is not enabled here: Update enables it once the timer sprite's actions are
		/// complete. In insta mode nothing is queued, so the next Update enables it.
		/// </summary>
		public void ActivateButton()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();

			ActivateButtonVisually(fStartTime);

			if(!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueueDummyAction(fStartTime, 1);		// The 'event' is activating the button, not the timer
			}

			bQueueToEnableButton = true;
		}

		/// <summary>
		/// The intro fades in and animates for its full length, then cuts out while the background
		/// and overlay appear at that same moment. Example: an intro ending on frame 48 puts the
		/// swap at fTimeToActivate+3000.
		/// </summary>
		public void ActivateButtonVisually(float fTimeToActivate)
		{
			// Standard behavior is to fade in intro graphic and play an animation then leave it displayed with the overlay graphic (self-animating to indicate it's clickable)
			float fTime = fTimeToActivate;

			if(pSprite_IntroGraphic != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_IntroGraphic.QueueFade(fTime, 0, 1, 0);
					pSprite_IntroGraphic.QueueStartAnimation(fTime);
					fTime += (1000*((float)pSprite_IntroGraphic.GetAnimatingTileMap().GetEndFrame()/16.0f));
					pSprite_IntroGraphic.QueueFade(fTime, 1, 0, 0);
				}
				else
				{
					pSprite_IntroGraphic.SetFadeLevel(0);
				}
			}

			if(pSprite_Background != null)
			{
				// Unlike the other layers, the background is queued in both modes, so in insta
				// mode it still depends on the sprite's queue being updated.
				pSprite_Background.QueueFade(fTime, 0, 1, 0);
			}

			if(pSprite_Overlay != null)
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Overlay.QueueFade(fTime, 0, 1, 0);

					// Only queue the animation if it's an animated sprite
					if(pSprite_Overlay.GetAnimatingTileMap() != null)
					{
						pSprite_Overlay.QueueStartAnimation(fTime);
					}
				}
				else
				{
					pSprite_Overlay.SetFadeLevel(1);
				}
			}
		}

		/// <summary>
		/// Sets fade levels immediately, bypassing any queued fades.
		/// </summary>
		public void SetPrizeVisibility(float fPrizeTargetFadeLevel, float fOverlayTargetFadeLevel)
		{
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.SetFadeLevel(fOverlayTargetFadeLevel);
			}
			if(pSprite_Prize != null)
			{
				pSprite_Prize.SetFadeLevel(fPrizeTargetFadeLevel);
			}
		}

		/// <summary>
		/// The button and timer update first so that the button is enabled on the same frame the
		/// timer's actions finish; each layer must then update to run its queued fades and
		/// animations.
		/// </summary>
		public virtual void Update()
		{
			pButton_Pickem.Update();
			pSprite_Timer.Update();

			if(pSprite_Timer.ActionsComplete())
			{
				if(bQueueToEnableButton)
				{
					bQueueToEnableButton = false;
					pButton_Pickem.SetEnabled(true);
				}
			}

			if(pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.Update();
			}
			if(pSprite_Background != null)
			{
				pSprite_Background.Update();
			}
			if(pSprite_RevealSprite != null)
			{
				pSprite_RevealSprite.Update();
			}
			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.Update();
			}
			if(pSprite_Prize != null)
			{
				pSprite_Prize.Update();
			}
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.Update();
			}
			if(pSprite_IntroGraphic != null)
			{
				pSprite_IntroGraphic.Update();
			}
		}

		/// <summary>
		/// Draws back to front: unpicked graphic, background, reveal, unpicked prize, prize,
		/// overlay, then the intro graphic on top.
		/// </summary>
		public virtual void Draw()
		{
			if(pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.Draw();
			}
			if(pSprite_Background != null)
			{
				pSprite_Background.Draw();
			}
			if(pSprite_RevealSprite != null)
			{
				pSprite_RevealSprite.Draw();
			}
			if(pSprite_UnpickedPrize != null)
			{
				pSprite_UnpickedPrize.Draw();
			}
			if(pSprite_Prize != null)
			{
				pSprite_Prize.Draw();
			}
			if(pSprite_Overlay != null)
			{
				pSprite_Overlay.Draw();
			}
			if(pSprite_IntroGraphic != null)
			{
				pSprite_IntroGraphic.Draw();
			}
		}

		/// <summary>
		/// Runs when the button is clicked. The reveal is scheduled first so its duration can be
		/// passed on through SendPrizeInfo together with this button's event ID and prize value.
		/// </summary>
		protected virtual void Handle_PickemClicked(ButtonEvent e)
		{
			float fTotalAnimationDuration = RevealPrize();

			if(pSample_ButtonClicked != null)
			{
				pSample_ButtonClicked.Play();
				pSample_ButtonClicked.SetFadeOut(1000);
			}

			// Send revealed prize information
			SendPrizeInfo(pButton_Pickem.GetEventID(), iPrizeValue, fTotalAnimationDuration);
		}

		/// <summary>
		/// Reports the pick with zero duration and schedules no reveal visuals; the button is
		/// disabled so it cannot be picked again.
		/// </summary>
		public virtual void Handle_AutomatedClick()
		{
			pButton_Pickem.SetEnabled(false);
			SendPrizeInfo(pButton_Pickem.GetEventID(), iPrizeValue, 0);
		}

		/// <summary>
		/// Replaces the reveal callback; its return value sets when the prize layer starts in
		/// RevealPrize.
		/// </summary>
		public void SetFadeInAndAnimateReveal(HydraPickemObject.FadeInAndAnimateFunc pFunc)
		{
			fadeInAndAnimateReveal = pFunc;
		}

		/// <summary>
		/// The prize callback's return value is ignored by RevealPrize.
		/// </summary>
		public void SetFadeInAndAnimatePrize(HydraPickemObject.FadeInAndAnimateFunc pFunc)
		{
			fadeInAndAnimatePrize = pFunc;
		}

		/// <summary>
		/// Shows the sprite at fStartTime with an instant fade and starts its animation. Returns
		/// 1000*endFrame/16 for animated sprites, so an end frame of 16 gives 1000, and 0 for
		/// sprites without an animating tile map.
		/// </summary>
		private float BasicFadeInAndReveal(float fStartTime, PhantomSprite pSprite)
		{
			float fTimeElapsed = 0.0f;

			pSprite.QueueFade(fStartTime, 0, 1, 0);
			pSprite.QueueStartAnimation(fStartTime);
			if(pSprite.GetAnimatingTileMap() != null)
			{
				fTimeElapsed += (1000*((float)pSprite.GetAnimatingTileMap().GetEndFrame()/16.0f));
			}

			return fTimeElapsed;
		}
	}
}
