/*
 * Runs the curtain transition into and out of a bonus, an eleven-item pick screen shown between
 * them, and a banner with the amount won. Each Start* override queues timed sprite actions from a
 * start time and returns the milliseconds it adds, so callers can chain them; Update and Draw then
 * run each frame to play the queues. The pick screen is a state machine in iPickemState, stepped
 * by StartPickem, WaitForPick, ChoosePickem, UpdatePickem and RemovePickem. With insta-spins on,
 * animations and delays are skipped and a pick is made automatically.
 */
using UnityEngine;
using System;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
	/// <summary>
	/// Every sprite is created in InitAssets, so InitAssets must run before any other member.
	/// </summary>
	public class GlitzTransition : HydraMoneyBurstTransition
	{
		private PhantomSprite pSprite_Curtain = null;

		private PhantomSprite pSprite_BonusWon = null;
		private PhantomSprite pSprite_BonusWonText = null;

		private PhantomSprite pSprite_PickLogo = null;
		private PhantomSprite pSprite_PickScreen = null;

		private GlitzAssetMap assetMap_Glitz = null;

		#region Pickem

		/// <summary>
		/// Prize taken by the last pick, from 1 to 11; the value 12 lies outside that range and
		/// marks no pick yet.
		/// </summary>
		int iPickemSymbol;

		GlitzPickemObject[] pPickem_Items;
		const int iTotalPickems = 11;

		/// <summary>
		/// Never drawn; one queued dummy action on it serves as the timer that UpdatePickem polls
		/// through ActionsComplete.
		/// </summary>
		PhantomSprite pSprite_DummyTimer = null;

		/// <summary>
		/// Set to 0 by InitAssets and RemovePickem, 2 by StartPickem, 3 by WaitForPick, 4 by
		/// ChoosePickem, and 1 by UpdatePickem when the post-pick delay ends.
		/// </summary>
		int iPickemState;

		const float fPulseTime = 1000;

		// If set to true, the pickem will simply show what it's hiding
		bool bDebugPickem = false;

		/// <summary>
		/// Item i's hidden prize is the entry at position i; InitAssets fills it with 1 to 11 and
		/// ScramblePickem only reorders it.
		/// </summary>
		protected PhantomArrayList<int> pListPickemPrizes = new PhantomArrayList<int>();
		#endregion
		public GlitzTransition()
		{
		}

		public override void InitAssets(AssetMap assetMap, PhantomRect[] sourceCoords, PhantomRect[] destinationCoords)
		{
			// Cast with as, so a map of any other type leaves this null and the first use below
			// throws NullReferenceException.
			assetMap_Glitz = assetMap as GlitzAssetMap;

			// Curtain
			pSprite_Curtain = new PhantomSprite();
			pSprite_Curtain.CreateFromTileMap(assetMap_Glitz.pTileMap_Transition);
			pSprite_Curtain.SetMidPosition(new PhantomPoint(0.5f, 0.5f));	// center:
			pSprite_Curtain.SetDesiredDimensions(1.0f, 1.0f);

			// Bonus Stuff
			pSprite_BonusWonText = new PhantomSprite();
			pSprite_BonusWonText.CreateFromText(string.Empty, assetMap_Glitz.pFont_Talley);
			pSprite_BonusWonText.SetMidPosition(assetMap_Glitz.cl_Glitz.GetMidPoint(3));
			pSprite_BonusWonText.SetDrawWithinWidth(assetMap_Glitz.cl_Glitz.GetRect(3).w);
			pSprite_BonusWonText.SetFadeLevel(0);
	
			pSprite_BonusWon = new PhantomSprite();
			pSprite_BonusWon.CreateFromPhantomTexture(assetMap_Glitz.pTexture_BonusWon);
			pSprite_BonusWon.SetMidPosition(assetMap_Glitz.cl_Glitz.GetMidPoint(2));
			pSprite_BonusWon.SetFadeLevel(0);

			// Pickem Screen
			pSprite_PickScreen = new PhantomSprite();
			pSprite_PickScreen.CreateFromPhantomTexture(assetMap_Glitz.pTexture_FreeSpinReelPlateDrawable);
			pSprite_PickScreen.SetMidPosition(destinationCoords[0].Center());
			pSprite_PickScreen.SetFadeLevel(0);

			// Pickem Logo
			pSprite_PickLogo = new PhantomSprite();
			pSprite_PickLogo.CreateFromPhantomTexture(assetMap_Glitz.pTexture_PickemBanner);
			pSprite_PickLogo.SetMidPosition(assetMap_Glitz.cl_Glitz.GetMidPoint(26));
			pSprite_PickLogo.SetFadeLevel(0);

			// Pickem Items
			iPickemState = 0;

			pPickem_Items = new GlitzPickemObject[iTotalPickems];

			// Item i uses layout rect 24 - 2i, so item 0 takes rect 24 and item 10 takes rect 4.
			// The last argument is the item's own index, which matches how ChoosePickem treats
			// iPrizeID.
			pPickem_Items[0] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(24), ChoosePickem, 0, 0);
			pPickem_Items[1] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(22), ChoosePickem, 0, 1);
			pPickem_Items[2] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(20), ChoosePickem, 0, 2);
			pPickem_Items[3] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(18), ChoosePickem, 0, 3);
			pPickem_Items[4] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(16), ChoosePickem, 0, 4);
			pPickem_Items[5] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(14), ChoosePickem, 0, 5);
			pPickem_Items[6] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(12), ChoosePickem, 0, 6);
			pPickem_Items[7] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(10), ChoosePickem, 0, 7);
			pPickem_Items[8] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(8), ChoosePickem, 0, 8);
			pPickem_Items[9] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(6), ChoosePickem, 0, 9);
			pPickem_Items[10] = new GlitzPickemObject(assetMap_Glitz.cl_Glitz.GetRect(4), ChoosePickem, 0, 10);

			for(int i = 0; i < iTotalPickems; i++)
			{
				pPickem_Items[i].AddOverlayTexture(assetMap_Glitz.pTexture_PickemUnpicked);
				pPickem_Items[i].AddBackgroundTexture(assetMap_Glitz.pTexture_PickemGlow);
				pPickem_Items[i].AddRevealAnimation(assetMap_Glitz.pAnimTileMap_PickemReveal);

				pPickem_Items[i].InitializePickemObject();

				pPickem_Items[i].SetFadeInAndAnimateReveal(FadeInAndRevealSpecial);
				pPickem_Items[i].SetRevealSpriteToFadeAfterReveal(true);
			}

			// Prizes are 1-11, Ho!
			for(int i = 1; i < 12; i++)
				pListPickemPrizes.Add(i);

			// So NGUI timer callbacks take too much time :)
			pSprite_DummyTimer = new PhantomSprite();

			ClearPickemSymbol();
			ClearActionQueuesOnAllComponents();
		}

		// if true, the pickems will simply reveal what they hide
		public void ShowDebugPickem()
		{
			bDebugPickem = true;
		}

		/// <summary>
		/// Starts the reveal sprite's fade and animation at fStartTime and reports 1250 ms
		/// (fPulseTime plus 250) as the reveal's length.
		/// </summary>
		float FadeInAndRevealSpecial(float fStartTime, PhantomSprite pSprite)
		{
			pSprite.QueueFade(fStartTime, 0, 1, 0);
			pSprite.QueueStartAnimation(fStartTime);

			return fPulseTime + 250;
		}

		public int GetPickemSymbol()
		{
			return iPickemSymbol;
		}

		public void ClearPickemSymbol()
		{
			iPickemSymbol = 12;
		}

		/// <summary>
		/// Random.Range with int bounds excludes the upper bound, so the list is shuffled 17 to 63
		/// times.
		/// </summary>
		public void ScramblePickem()
		{
			// Scramble the list
			int i, j, iRand = UnityEngine.Random.Range(17, 64);
		
			for(i = 0; i < iRand; i++)
				pListPickemPrizes.Shuffle();
		
			// Prep the pickem symbols
			iPickemSymbol = 12;

			// Item i gets the textures for prize pListPickemPrizes.At(i). Prizes run 1 to 11, so
			// both texture arrays need at least 12 entries.
			for(i=0; i<iTotalPickems; i++)
			{
				// Assign the textures
				j = pListPickemPrizes.At(i);
			
				pPickem_Items[i].AddPrizeTexture(assetMap_Glitz.pTexture_PrizePickems[j]);
				pPickem_Items[i].AddUnpickedPrizeTexture(assetMap_Glitz.pTexture_GrayPickems[j]);

				// The flag is read here, so ShowDebugPickem affects only scrambles that run after
				// it.
				if(bDebugPickem == true)
					pPickem_Items[i].AddOverlayTexture(assetMap_Glitz.pTexture_PrizePickems[j]);
			}
		}

		public void WaitForPick()
		{
			for(int i = 0; i < iTotalPickems; i++)
			{
				pPickem_Items[i].ActivateButton();
				pPickem_Items[i].SetButtonEnabled(true);
			}

			iPickemState = 3;

			// Every button was just enabled, so a random item is clicked for the player as soon as
			// the draw lands on one that reports enabled.
			if(bInstaSpinsEnabled == true)
			{
				int iRandomIndex;
				do
				{
					iRandomIndex = UnityEngine.Random.Range(0, pPickem_Items.Length);					
				}
				while(pPickem_Items[iRandomIndex].GetButtonEnabled() != true);

				pPickem_Items[iRandomIndex].Handle_AutomatedClick();
			}
		}

		public void StartPickem()
		{
			float fStart = PhantomUtil.PhantomGetTimeMS();

			ScramblePickem();

			iPickemState = 2;

			// Speed this show up, as the lag between access to animation & actual start is pretty dang annoying
			{
				pSprite_PickScreen.SetFadeLevel(1);
				pSprite_PickLogo.SetFadeLevel(1);

				// The timer is queued to end when the curtain is fully open, and at that point
				// UpdatePickem calls WaitForPick. Under insta-spins nothing is queued, so no delay
				// is added.
				fStart += QueueCurtainOpening(fStart);
			}

			pSprite_DummyTimer.ClearActionsQueue();
			if(bInstaSpinsEnabled != true)
				pSprite_DummyTimer.QueueDummyAction(fStart, 1);
		}

		public void RemovePickem(float fStartTime)
		{
			// In state 0 nothing happens, so a second call before the next StartPickem has no
			// effect.
			if(iPickemState != 0)
			{
				// Only fade them out if we're not insta-spinning..wouldn't want them to show at all!
				if(bInstaSpinsEnabled != true)
				{
					pSprite_PickScreen.QueueFade(fStartTime, 0, 1);
					pSprite_PickLogo.QueueFade(fStartTime, 0, 1);
				}
				else
				{
					pSprite_PickScreen.SetFadeLevel(0);
					pSprite_PickLogo.SetFadeLevel(0);
				}

				for(int i = 0; i < iTotalPickems; i++)
				{
					pPickem_Items[i].FadeOutAssets(fStartTime, 0);
				}

				iPickemState = 0;
			}
		}

		/// <summary>
		/// Call once per frame while the pick screen is up. It returns false only on the frame the
		/// post-pick delay ends and state 4 becomes 1; every other state, including 0 and 1,
		/// returns true.
		/// </summary>
		public bool UpdatePickem()
		{
			int i;
			int iHover = -1;

			if (iPickemState == 4)
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					iPickemState = 1;
					return false;
				}
				else
				{
					return true;
				}

			}
			else if (iPickemState == 2)
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					WaitForPick();
				}

				return true;
			}
			else if (iPickemState == 3)	// WaitingForPick
			{
				// Only the first hovered item counts. While it is hovered, the timer restarts
				// every frame for fPulseTime, so the idle pulse on all items resumes only
				// fPulseTime after the pointer leaves.
				for(i = 0; i < iTotalPickems; i++)
				{
					if(pPickem_Items[i].IsBeingMousedOver() == true)
					{
						pSprite_DummyTimer.ClearActionsQueue();
						if(bInstaSpinsEnabled != true)
							pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fPulseTime);

						iHover = i;
						break;
					}
				}

				for(i = 0; i < iTotalPickems; i++)
				{
					if(iHover == i)
					{
						pPickem_Items[i].PulseBackground(fPulseTime, 1.0f);
					}
					else if((iHover < 0) && (pSprite_DummyTimer.ActionsComplete() == true))	// Could possibly overlap
					{
						pPickem_Items[i].PulseBackground(fPulseTime, 0);
					}
					else
					{
						pPickem_Items[i].NoBackgroundPulse(0);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// iPrizeID is the chosen item's index, and iPrizeValue is not read. Example: a 1500 ms
		/// reveal shows the unpicked prizes at now + 2500 ms and ends the timer, and with it state
		/// 4, at now + 4500 ms.
		/// </summary>
		public void ChoosePickem(int iPrizeID, int iPrizeValue, float fRevealDuration)
		{
			// Grab the price is right!
			iPickemSymbol = pListPickemPrizes.At(iPrizeID);

			float fStartTime = PhantomUtil.PhantomGetTimeMS();
		
			// Set all button enabled values to false, and kill 'em ALL! EXCEPT THE ONE BEING CHOSEN!
			// We're only pulsing the background of the one we chose..as cliche as that sounds.
			for(int i = 0; i < iTotalPickems; i++)
			{
				pPickem_Items[i].NoBackgroundPulse(iPrizeID == i ? 1 : 0);
				pPickem_Items[i].SetButtonEnabled(false);

				if(iPrizeID == i)
				{
					pPickem_Items[i].KillAllButReveal();
				}
			}

			// ANNNNNND ACTION!
			assetMap_Glitz.pSample_PickemPicked.Play();

			// Now allow something after choosing, a pulse or small delay or something
			fStartTime += fRevealDuration;
			fStartTime += fPulseTime;	// Hug out the animation reveal!

			for(int i = 0; i < iTotalPickems; i++)
			{
				// Prizes are unique, so this skips only the chosen item.
				if(pListPickemPrizes.At(i) == iPickemSymbol)
					continue;
				pPickem_Items[i].ShowUnpicked(fStartTime);
			}
			
			fStartTime += 2000f;

			pSprite_DummyTimer.ClearActionsQueue();
			if(bInstaSpinsEnabled != true)
				pSprite_DummyTimer.QueueDummyAction(fStartTime, 1);
			
			iPickemState = 4;
		}

		private void ClearActionQueuesOnAllComponents()
		{
			pSprite_Curtain.ClearActionsQueue();
			pSprite_PickScreen.ClearActionsQueue();
			pSprite_BonusWon.ClearActionsQueue();
			pSprite_BonusWonText.ClearActionsQueue();
			pSprite_PickLogo.ClearActionsQueue();
			pSprite_DummyTimer.ClearActionsQueue ();
		}

		public override void Update()
		{
			pSprite_Curtain.Update();
			pSprite_BonusWon.Update();
			pSprite_BonusWonText.Update();
			pSprite_PickScreen.Update();
			pSprite_PickLogo.Update();

			pSprite_DummyTimer.Update();

			// The insta-spin flag is pushed into every item each frame, so a change mid-bonus
			// reaches them before they update.
			for(int i = 0; i < iTotalPickems; i++)
			{
				pPickem_Items[i].SetInstaSpinsEnabled(bInstaSpinsEnabled);
				pPickem_Items[i].Update();
			}
		}

		/// <summary>
		/// Shows the curtain at full level and plays its tile map forward at 16 frames per second.
		/// Its length is frames * 1000 / 16 ms; for example, 32 frames give 2000 ms. Under
		/// insta-spins it queues nothing and returns 0.
		/// </summary>
		private float QueueCurtainClosing(float fStartTime)
		{
			float fCurStart = fStartTime;
			
			if(bInstaSpinsEnabled != true)
			{
				pSprite_Curtain.QueueFade(fCurStart, 1.0f, 0.0f);
				pSprite_Curtain.QueueTileMapAnimation(fStartTime, 0, assetMap_Glitz.pTileMap_Transition.GetNumFrames() - 1, 16.0f);
				pSprite_Curtain.QueueFadeInSound(fStartTime, 0.0f, assetMap_Glitz.pSample_CurtainDown, false, 100);
				
				fCurStart += (assetMap_Glitz.pTileMap_Transition.GetNumFrames() * 1000) / 16.0f;
			}

			return fCurStart - fStartTime;
		}

		/// <summary>
		/// The animation runs backward, and the curtain fades out only after it ends, at fStartTime
		/// plus the same frames * 1000 / 16 ms.
		/// </summary>
		private float QueueCurtainOpening(float fStartTime)
		{
			float fCurStart = fStartTime;
			
			if(bInstaSpinsEnabled != true)
			{
				pSprite_Curtain.QueueBackwardsTileMapAnimation(fStartTime, 0, assetMap_Glitz.pTileMap_Transition.GetNumFrames() - 1, 16.0f);
				pSprite_Curtain.QueueFadeInSound(fStartTime, 0.0f, assetMap_Glitz.pSample_CurtainUp, false, 100);
				
				fCurStart += (assetMap_Glitz.pTileMap_Transition.GetNumFrames() * 1000) / 16.0f;
					
				pSprite_Curtain.QueueFade(fCurStart, 0.0f, 1.0f);
			}

			return fCurStart - fStartTime;
		}

		public override float StartTransInOpening(float fStartTime)
		{
			float fCurStart = fStartTime;

			fCurStart += QueueCurtainOpening(fCurStart);				

			return fCurStart - fStartTime;
		}

		/// <summary>
		/// The free-spin loop sound starts at fStartTime and repeats. The pick screen is removed
		/// only once the curtain has closed, so it disappears behind it; iFreeSpinCount and
		/// iBonusType are not read.
		/// </summary>
		public override float StartTransInClosing(float fStartTime, int iFreeSpinCount, int iBonusType)
		{
			float fCurStart = fStartTime;

			fCurStart += QueueCurtainClosing(fCurStart);
			
			pSprite_Curtain.QueueFadeInSound(fStartTime, 0.0f, assetMap_Glitz.pSample_FreeSpinLoop, true, 100);

			RemovePickem(fCurStart);

			return fCurStart - fStartTime;
		}

		public override float StartTransOutOpening(float fStartTime)
		{
			float fCurStart = fStartTime;
				
			fCurStart += QueueCurtainOpening(fCurStart);

			return fCurStart - fStartTime;
		}

		/// <summary>
		/// When animated, this returns the curtain time plus 4000 ms: the banner and amount fade in
		/// after the curtain closes, stay 3000 ms, fade out over 250 ms, and then fPulseTime is
		/// added. Under insta-spins the text is still set, but the banner ends hidden and 0 is
		/// returned.
		/// </summary>
		public override float StartTransOutClosing(float fStartTime, string sAmountWon)
		{
			float fCurStart = fStartTime;
			
			fCurStart += QueueCurtainClosing(fCurStart);

			pSprite_Curtain.QueueFadeOutSound(fStartTime, 0.0f, assetMap_Glitz.pSample_FreeSpinLoop, false);
			pSprite_Curtain.QueueFadeInSound(fStartTime, 0.0f, assetMap_Glitz.pSample_FreeSpinEnd, false, 100);
			
			if(bInstaSpinsEnabled != true)
			{
				// NOW Turn on the overall bonus won & amount
				pSprite_BonusWon.QueueFade(fCurStart, 1.0f, 250.0f);
				
				pSprite_BonusWonText.SetText(sAmountWon);
				pSprite_BonusWonText.QueueFade(fCurStart, 1.0f, 250.0f);
				
				// $$ Cha-ching
				fCurStart += 3000.0f;
				
				pSprite_BonusWon.QueueFade(fCurStart, 0.0f, 250.0f);
				pSprite_BonusWonText.QueueFade(fCurStart, 0.0f, 250.0f);
				
				fCurStart += fPulseTime;
			}
			else
			{
				pSprite_BonusWon.SetFadeLevel(1);
				
				pSprite_BonusWonText.SetText(sAmountWon);
				pSprite_BonusWonText.SetFadeLevel(1);			

				pSprite_BonusWon.SetFadeLevel(0);
				pSprite_BonusWonText.SetFadeLevel(0);
			}

			return fCurStart - fStartTime;
		}

		/// <summary>
		/// Draw order sets the layering: the curtain covers the pick screen and items, and the
		/// banner and amount stay above the curtain.
		/// </summary>
		public override void Draw()
		{
			pSprite_PickScreen.Draw();
			pSprite_PickLogo.Draw();

			for(int i = 0; i < iTotalPickems; i++)
			{
				pPickem_Items[i].Draw();
			}

			pSprite_Curtain.Draw();

			pSprite_BonusWon.Draw();

			pSprite_BonusWonText.Draw();
		}
	}
}
