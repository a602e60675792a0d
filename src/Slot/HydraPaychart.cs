/*
 * Drives a paytable overlay: a payglass sprite slides and fades in from an off-screen rect,
 * previous and next controls cycle through pages with wraparound, and layered elements show only
 * on their own page. Pages are either textures swapped into one sprite or separate sprites swapped
 * in whole, and whichever Add call ran last decides the mode. Slot events and navigation buttons
 * drive page changes and opening and closing. A per-frame Update advances the payglass's queued
 * actions and the INITIAL, OPENING, OPENED, CLOSING, CLOSED state cycle. During slides, elements
 * are shifted by the payglass's displacement from its resting centre, and Draw paints layers in a
 * fixed back-to-front order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraPaychart
	{
		/// <summary>
		/// The sprite currently drawn as the page. In texture mode each AddPaychartPage rebuilds
		/// it; in sprite mode it is replaced by the selected page sprite.
		/// </summary>
		protected PhantomSprite pSprite_Payglass;
		protected List<PhantomSprite> pList_PayglassPageSprites = new List<PhantomSprite>();

		/// <summary>
		/// Texture pages, indexed by m_iCurrentPaychartIndex when bUsingSpritesAsPages is false.
		/// </summary>
		protected PhantomArrayList<PhantomTexture> pList_PayglassDrawables = new PhantomArrayList<PhantomTexture>();

		/// <summary>
		/// Index of the shown page in whichever page list the mode selects; opening and
		/// return-to-game reset it to 0.
		/// </summary>
		protected int m_iCurrentPaychartIndex;
		/// <summary>
		/// Resting rect of the payglass. The open move ends at its centre, and every previous or
		/// next page change snaps the sprite back there.
		/// </summary>
		protected PhantomRect prPayglassDrawRect = new PhantomRect(0f, 0f, 1f, 1f);
		/// <summary>
		/// Start point of the open slide and end point of the close slide. SetPayglassDrawRect
		/// overwrites it with the draw rect, so set it after that call.
		/// </summary>
		protected PhantomRect pRect_OffScreen = new PhantomRect(0f, 0f, 1f, 1f);

		/// <summary>
		/// Displacement of the payglass from the draw rect centre, recomputed each frame of a slide
		/// and applied to the elements.
		/// </summary>
		protected PhantomPoint pPoint_MovingOffset = new PhantomPoint();

		/// <summary>
		/// Slots indexed by the BUTTON_NAVIGATION constants and filled by ActivateNavigationButton.
		/// </summary>
		protected HydraPhantomButton[] pButtons_Navigation = new HydraPhantomButton[4];
		protected HydraPhantomButtonPalette pPalette_PayglassNavigation;
		
		/// <summary>
		/// Set by whichever of AddPaychartPage or AddPaychartPageSprite ran last. It chooses the
		/// page list and how pages are swapped.
		/// </summary>
		protected bool bUsingSpritesAsPages = false;

		/// <summary>
		/// These durations use the same unit as PhantomGetTimeMS, because the close fade is started
		/// at the current time plus fMoveDuration.
		/// </summary>
		protected float fMoveDuration;
		protected float fFadeDuration;

		/// <summary>
		/// Turned on by UpdateTransitionInformation and turned off only when closing completes.
		/// While it is on, elements are offset and are drawn outside the OPENED state.
		/// </summary>
		protected bool isTransitioning = false;

		protected PhantomArrayList<HydraPaychartElement> pList_BkgdLayerElements = new PhantomArrayList<HydraPaychartElement>();
		protected PhantomArrayList<HydraPaychartElement> pList_AnimatingSymbols = new PhantomArrayList<HydraPaychartElement>();
		protected PhantomArrayList<HydraPaychartDynamicPayout> pList_DynamicPayouts = new PhantomArrayList<HydraPaychartDynamicPayout>();
		protected PhantomArrayList<HydraPaychartElement> pList_PreButtonLayerElements = new PhantomArrayList<HydraPaychartElement>();
		protected PhantomArrayList<HydraPaychartElement> pList_TopLayerElements = new PhantomArrayList<HydraPaychartElement>();

		// Sound
		protected PhantomSample pSample_PaychartOpen;

		/// <summary>
		/// Holds one of the STATE_PAY_CHARTS constants from HydraPaychartEnums and starts at 0, the
		/// INITIAL state.
		/// </summary>
		protected int ePaychartState;

		/// <summary>
		/// Calls virtual setup methods, so overrides run before a derived constructor's body. The
		/// listeners stay registered until RemoveSlotEventListeners is called.
		/// </summary>
		public HydraPaychart()
		{
			InitAssets();
			AddSlotEventListeners();
		}

		protected virtual void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleOpenPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandleExternalPreviousButton);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleExternalReturnToGameButton);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleExternalNextButton);
		}

		/// <summary>
		/// Passes the same handlers that AddSlotEventListeners registered, so each registration is
		/// matched and removed.
		/// </summary>
		public virtual void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleOpenPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandleExternalPreviousButton);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleExternalReturnToGameButton);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleExternalNextButton);
		}

		public virtual void InitAssets()
		{
			InitButtons();
		}

		/// <summary>
		/// The palette is active and visible from the start, but HandleInput only updates it in the
		/// OPENED state.
		/// </summary>
		public virtual void InitButtons()
		{
			pPalette_PayglassNavigation = new HydraPhantomButtonPalette();
			pPalette_PayglassNavigation.SetActive(true);
			pPalette_PayglassNavigation.SetVisible(true);
		}

		/// <summary>
		/// Builds a button from the first four textures in pTextures and, when given, the first
		/// three sounds in sample_ButtonSounds, then stores it at index iButtonType, which must fit
		/// the four-slot array. A type with no handler, such as BUTTON_NAVIGATION_DASH, still gets
		/// a button, with a null handler and an empty control name.
		/// </summary>
		public void ActivateNavigationButton(int iButtonType, PhantomTexture[] pTextures, PhantomRect prMouseOver, PhantomPoint ppMidPosition, PhantomSample[] sample_ButtonSounds = null)
		{
			HydraPhantomButton newButton = new HydraPhantomButton(
				prMouseOver,
				ppMidPosition,
				pTextures[0],
				pTextures[1],
				pTextures[2],
				pTextures[3]);

			newButton.buttonEventHandler = GetButtonHandler(iButtonType);
			newButton.SetControlName(GetButtonControlName(iButtonType));
			newButton.SetEnabled(true);
			newButton.SetVisible(true);

			if (sample_ButtonSounds != null)
			{
				newButton.SetEventSounds(sample_ButtonSounds[0], sample_ButtonSounds[1], sample_ButtonSounds[2]);
			}

			// A value of 256 or more means no key binding. As GetButtonKeyBind stands, every type
			// gets 256, so no key is bound.
			uint kiKeyBind = GetButtonKeyBind(iButtonType);
			if (kiKeyBind < 256u)
			{
				newButton.SetKeybind(kiKeyBind);
			}

			pButtons_Navigation[iButtonType] = newButton;
			pPalette_PayglassNavigation.AddButton(newButton, true);
		}

		/// <summary>
		/// Maps the previous, return and next types to their handlers; any other type yields null.
		/// </summary>
		protected HydraPhantomButton.HandleButtonEvent GetButtonHandler(int iButtonType)
		{
			switch (iButtonType)
			{
				case HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS: return HandlePreviousButton;
				case HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME: return HandleReturnToGameButton;
				case HydraPaychartEnums.BUTTON_NAVIGATION_NEXT: return HandleNextButton;
			}
			return null;
		}

		protected string GetButtonControlName(int iButtonType)
		{
			switch (iButtonType)
			{
				case HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS: return "Previous";
				case HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME: return "ReturnToGame";
				case HydraPaychartEnums.BUTTON_NAVIGATION_NEXT: return "Next";
			}
			return string.Empty;
		}

		protected uint GetButtonKeyBind(int iButtonType)
		{
			switch (iButtonType)
			{
				case HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS: return 256u;
				case HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME: return 256u;
				case HydraPaychartEnums.BUTTON_NAVIGATION_NEXT: return 256u;
			}
			return 256u;
		}

		public virtual void SetPaychartOpenSound(PhantomSample pSampleIn)
		{
			pSample_PaychartOpen = pSampleIn;
		}

		/// <summary>
		/// Each texture page builds a fresh payglass sprite from the newest texture, and later page
		/// changes swap textures into that one sprite.
		/// </summary>
		public virtual void AddPaychartPage(PhantomTexture texture)
		{
			pList_PayglassDrawables.Add(texture);

			pSprite_Payglass = new PhantomSprite();
			pSprite_Payglass.CreateFromPhantomTexture(texture);

			bUsingSpritesAsPages = false;
		}

		/// <summary>
		/// The newest sprite becomes the payglass until a page change selects another one from the
		/// list.
		/// </summary>
		public virtual void AddPaychartPageSprite(PhantomSprite sprite)
		{
			pList_PayglassPageSprites.Add(sprite);

			pSprite_Payglass = sprite;

			bUsingSpritesAsPages = true;
		}

		/// <summary>
		/// Builds white text that lists each count with a positive pay, from the highest count
		/// down, as "count pay" on its own line. For iPays {0, 5, 20}, i=3 gives "3 20", i=2
		/// appends "\n2 5", and i=1 is skipped, giving "3 20\n2 5". An empty or all-zero array
		/// gives empty text.
		/// </summary>
		public virtual void AddDynamicSymbolPay(PhantomRect pRect, int iPage, int[] iPays, int iAlignment, PhantomFont pFont)
		{
			string payText = string.Empty;
			int numOfPays = iPays.Length;
			bool firstPass = true;

			numOfPays = iPays.Length;
			for (int i = numOfPays; i > 0; i--)
			{
				if (iPays[i - 1] > 0)
				{
					if (firstPass)
					{
						firstPass = false;
					}
					else
					{
						payText += "\n";
					}

					payText += i.ToString() + " " + iPays[i - 1].ToString();
				}
			}		

			PhantomWordWrapText newText = new PhantomWordWrapText(pFont, pRect);
			newText.SetTextOrientation(iAlignment);
			newText.SetText(payText);
			newText.SetColor(new PhantomColor(1f, 1f, 1f, 1f));

			HydraPaychartDynamicPayout newPaychartElement = new HydraPaychartDynamicPayout();
			newPaychartElement.SetText(newText);
			newPaychartElement.SetPageToDraw(iPage);

			pList_DynamicPayouts.Add(newPaychartElement);
		}

		public virtual void ClearDynamicPayoutsList()
		{
			pList_DynamicPayouts.Clear();
		}

		/// <summary>
		/// The symbol animates on mouse-over, and the particle, if given, plays once per
		/// mouse-over.
		/// </summary>
		public virtual void AddAnimatingSymbol(PhantomSprite sprite, PhantomRect MOrect, int page, NewPhantomParticleSystem particle, bool showOnAllPages)
		{
			HydraPaychartAnimatingSymbol newSymbol = new HydraPaychartAnimatingSymbol(sprite);
			newSymbol.SetRect(MOrect);
			newSymbol.SetPageToDraw(page);
			newSymbol.SetShowOnAllPages(showOnAllPages);

			if(particle != null)
			{
				newSymbol.AddParticleToAnimatingSymbol(particle);
			}

			pList_AnimatingSymbols.Add(newSymbol);
		}

		public virtual void ClearAnimatingSymbolsList()
		{
			pList_AnimatingSymbols.Clear();
		}

		public virtual void AddElementSprite(PhantomSprite sprite, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
		{
			HydraPaychartElement newElement = new HydraPaychartElement();
			newElement.SetSprite(sprite);
			newElement.SetRect(rect);
			newElement.SetPageToDraw(page);
			newElement.SetShowOnAllPages(showOnAllPages);
			AddElementToLayer(newElement, whichLayer);
		}

		public virtual void AddElementTexture(PhantomTexture texture, PhantomRect rect, int page = 0, bool showOnAllPages = false, int whichLayer = 0)
		{
			HydraPaychartElementTexture newPaychartElement = new HydraPaychartElementTexture(texture);
			newPaychartElement.SetRect(rect);
			newPaychartElement.SetPageToDraw(page);
			newPaychartElement.SetShowOnAllPages(showOnAllPages);
			AddElementToLayer(newPaychartElement, whichLayer);
		}

		public virtual void AddElementAnimatingTileMap(AnimatingTileMap animTileMap, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
		{
			HydraPaychartElementAnimatingTileMap newPaychartElement = new HydraPaychartElementAnimatingTileMap(animTileMap);
			newPaychartElement.SetRect(rect);
			newPaychartElement.SetPageToDraw(page);
			newPaychartElement.SetShowOnAllPages(showOnAllPages);
			AddElementToLayer(newPaychartElement, whichLayer);
		}

		public virtual void AddElementParticleSystem(PhantomParticleSystem particle, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
		{
			HydraPaychartElementParticleSystem newPaychartElement = new HydraPaychartElementParticleSystem(particle);
			newPaychartElement.SetRect(rect);
			newPaychartElement.SetPageToDraw(page);
			newPaychartElement.SetShowOnAllPages(showOnAllPages);

			AddElementToLayer(newPaychartElement, whichLayer);
		}

		/// <summary>
		/// A layer value other than the three LAYER constants drops the element without error.
		/// Animating symbols and dynamic payouts have their own lists and never pass through here.
		/// </summary>
		protected virtual void AddElementToLayer(HydraPaychartElement element, int layer)
		{
			switch (layer)
			{
				case HydraPaychartEnums.LAYER_BACKGROUND:
					pList_BkgdLayerElements.Add(element);
				break;
				case HydraPaychartEnums.LAYER_PRE_BUTTON:
					pList_PreButtonLayerElements.Add(element);
				break;
				case HydraPaychartEnums.LAYER_TOP:
					pList_TopLayerElements.Add(element);
				break;
			}
		}

		public virtual void ClearBkgdLayerObjects()
		{
			pList_BkgdLayerElements.Clear();
		}

		public virtual void ClearPreButtonLayerObjects()
		{
			pList_PreButtonLayerElements.Clear();
		}

		public virtual void ClearTopLayerObjects()
		{
			pList_TopLayerElements.Clear();
		}

		/// <summary>
		/// Always opens on page 0. Dimensions and page are set along with the opening move,
		/// so the first page is visible during the slide.
		/// </summary>
		protected virtual void HandleOpenPaycharts(SlotEvent e)
		{
			m_iCurrentPaychartIndex = 0;
			PlayPaychartOpenSound();

			SetPayGlassDesiredDimension();
			SetPageOnExtraElements();
			// Throws if no page has been added, because index 0 is read from an empty list. A sprite
			// page becomes the payglass that the opening move slides; a texture page is queued after
			// the move, which clears the payglass's queue.
			if (bUsingSpritesAsPages)
			{
				ChangePaychartPage();
			}
			HandlePageOpenMovement();
			if (!bUsingSpritesAsPages)
			{
				ChangePaychartPage();
			}
		}

		protected void PlayPaychartOpenSound()
		{
			if (pSample_PaychartOpen != null)
			{
				pSample_PaychartOpen.Play();
			}
		}

		/// <summary>
		/// Parks the payglass at the off-screen centre and clears its queue. It then queues a fade
		/// up to 1 and a move to the draw rect centre, both starting now. Without a payglass the
		/// state is left as it was and no opening happens.
		/// </summary>
		protected void HandlePageOpenMovement()
		{
			if (pSprite_Payglass != null)
			{
				float currTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_Payglass.SetMidPosition(pRect_OffScreen.Center());
				pSprite_Payglass.ClearActionsQueue();
				pSprite_Payglass.QueueFade(currTime, pSprite_Payglass.GetFadeLevel(), 1, fFadeDuration);
				pSprite_Payglass.QueueMove(currTime, pRect_OffScreen.Center(), prPayglassDrawRect.Center(), fMoveDuration);

				ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_OPENING;
			}
		}

		/// <summary>
		/// Needs a texture page already added, because it reads pSprite_Payglass directly. Only
		/// texture pages are stretched to the draw rect; sprite pages keep their own size.
		/// </summary>
		protected void SetPayGlassDesiredDimension()
		{
			if (!bUsingSpritesAsPages)
			{
				pSprite_Payglass.SetDesiredDimensions(prPayglassDrawRect.w, prPayglassDrawRect.h);
			}
		}

		/// <summary>
		/// External requests pass a null ButtonEvent, and the button handlers do not read it.
		/// </summary>
		protected virtual void HandleExternalPreviousButton(SlotEvent e)
		{
			HandlePreviousButton(null);
		}

		protected virtual void HandleExternalReturnToGameButton(SlotEvent e)
		{
			HandleReturnToGameButton(null);
		}

		protected virtual void HandleExternalNextButton(SlotEvent e)
		{
			HandleNextButton(null);
		}

		/// <summary>
		/// Steps back with wraparound: with three pages, index 0 becomes -1 and then 2. The final
		/// re-centre snaps the payglass to its resting spot, cutting short any slide in progress.
		/// </summary>
		protected virtual void HandlePreviousButton(ButtonEvent e)
		{
			m_iCurrentPaychartIndex--;
			if (m_iCurrentPaychartIndex < 0)
			{
				if (!bUsingSpritesAsPages)
				{
					m_iCurrentPaychartIndex = pList_PayglassDrawables.Size() - 1;
				}
				else
				{
					m_iCurrentPaychartIndex = pList_PayglassPageSprites.Count - 1;
				}
			}
			SetPageOnExtraElements();
			ChangePaychartPage();
			pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
		}

		/// <summary>
		/// Steps forward with wraparound: with three pages, index 2 becomes 3, which equals the
		/// count, so it resets to 0.
		/// </summary>
		protected virtual void HandleNextButton(ButtonEvent e)
		{
			m_iCurrentPaychartIndex++;
			if (!bUsingSpritesAsPages)
			{
				if (m_iCurrentPaychartIndex == pList_PayglassDrawables.Size())
				{
					m_iCurrentPaychartIndex = 0;
				}
			}
			else if (m_iCurrentPaychartIndex == pList_PayglassPageSprites.Count)
			{
				m_iCurrentPaychartIndex = 0;
			}
			SetPageOnExtraElements();
			ChangePaychartPage();
			pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
		}

		/// <summary>
		/// Resets to page 0 so the elements and the payglass show the first page while sliding out.
		/// </summary>
		protected virtual void HandleReturnToGameButton(ButtonEvent e)
		{
			m_iCurrentPaychartIndex = 0;
			SetPageOnExtraElements();
			ChangePaychartPage();

			HandlePageCloseMovement();
		}

		/// <summary>
		/// Queues the slide to the off-screen centre, then a fade to 0 that starts once the move's
		/// duration has passed. For example, at time 1000 with a 400 move, the fade starts at 1400.
		/// With no payglass, or on a request made while already closing, it closes at once: the
		/// state becomes CLOSED and the close event is broadcast.
		/// </summary>
		protected void HandlePageCloseMovement()
		{
			float currTime = PhantomUtil.PhantomGetTimeMS();

			if (pSprite_Payglass != null && ePaychartState != HydraPaychartEnums.STATE_PAY_CHARTS_CLOSING)
			{
				pSprite_Payglass.ClearActionsQueue();
				pSprite_Payglass.QueueMove(currTime, prPayglassDrawRect.Center(), pRect_OffScreen.Center(), fMoveDuration);
				currTime = (currTime + fMoveDuration);
				pSprite_Payglass.QueueFade(currTime, pSprite_Payglass.GetFadeLevel(), 0, fFadeDuration);

				ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_CLOSING;
			}
			else
			{
				ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_CLOSED;
				SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
				isTransitioning = false;
			}
		}

		/// <summary>
		/// Tells every element in all five lists the current page, so each decides its own
		/// visibility and, in some subclasses, stops animations or kills particles.
		/// </summary>
		protected virtual void SetPageOnExtraElements()
		{
			// background layer
			for (int kiCount = 0; kiCount < pList_BkgdLayerElements.Size(); kiCount++)
			{
				if (pList_BkgdLayerElements[kiCount] != null)
				{
					pList_BkgdLayerElements[kiCount].ChangeCurrentPage(m_iCurrentPaychartIndex);
				}
			}

			// animating symbols
			for (int kiCount = 0; kiCount < pList_AnimatingSymbols.Size(); kiCount++)
			{
				if (pList_AnimatingSymbols[kiCount] != null)
				{
					pList_AnimatingSymbols[kiCount].ChangeCurrentPage(m_iCurrentPaychartIndex);
				}
			}

			// payout elements
			for (int kiCount = 0; kiCount < pList_DynamicPayouts.Size(); kiCount++)
			{
				if (pList_DynamicPayouts[kiCount] != null)
				{
					pList_DynamicPayouts[kiCount].ChangeCurrentPage(m_iCurrentPaychartIndex);
				}
			}

			// pre buttin layer
			for (int kiCount = 0; kiCount < pList_PreButtonLayerElements.Size(); kiCount++)
			{
				if (pList_PreButtonLayerElements[kiCount] != null)
				{
					pList_PreButtonLayerElements[kiCount].ChangeCurrentPage(m_iCurrentPaychartIndex);
				}
			}

			// top layer
			for (int kiCount = 0; kiCount < pList_TopLayerElements.Size(); kiCount++)
			{
				if (pList_TopLayerElements[kiCount] != null)
				{
					pList_TopLayerElements[kiCount].ChangeCurrentPage(m_iCurrentPaychartIndex);
				}
			}
		}

		/// <summary>
		/// Texture mode queues the new texture onto the one payglass sprite at the current time.
		/// Sprite mode swaps in the page's sprite and centres it. A null entry leaves the current
		/// page showing.
		/// </summary>
		protected virtual void ChangePaychartPage()
		{
			float currTime = PhantomUtil.PhantomGetTimeMS();
			if (!bUsingSpritesAsPages)
			{
				if (pList_PayglassDrawables.At(m_iCurrentPaychartIndex) != null)
				{
					pSprite_Payglass.QueueChangeTexture(currTime, pList_PayglassDrawables.At(m_iCurrentPaychartIndex));
				}
			}
			else
			{
				if (pList_PayglassPageSprites[m_iCurrentPaychartIndex] != null)
				{
					pSprite_Payglass = pList_PayglassPageSprites[m_iCurrentPaychartIndex];
					pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
				}
			}
		}

		/// <summary>
		/// Sets both the resting rect and the off-screen rect to copies of pRect. Slides therefore
		/// have zero distance until SetOffScreenDrawRectAndMoveDuration is called after this.
		/// </summary>
		public virtual void SetPayglassDrawRect(PhantomRect pRect)
		{
			prPayglassDrawRect = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);
			pRect_OffScreen = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);

			if (pSprite_Payglass != null)
			{
				pSprite_Payglass.SetMidPosition(pRect.Center());
			}
		}

		/// <summary>
		/// Also parks the payglass at the off-screen centre, where it waits for the opening slide.
		/// </summary>
		public void SetOffScreenDrawRectAndMoveDuration(PhantomRect pRect, float fDuration)
		{
			pRect_OffScreen = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);
			fMoveDuration = fDuration;

			if (pSprite_Payglass != null)
			{
				pSprite_Payglass.SetMidPosition(pRect.Center());
			}
		}

		public void SetFadeDuration(float fDuration)
		{
			fFadeDuration = fDuration;
		}

		/// <summary>
		/// Navigation reacts only in OPENED, so clicks during a slide are ignored; the method
		/// always returns false.
		/// </summary>
		public virtual bool HandleInput()
		{
			if ((ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_OPENED) &&
				(pPalette_PayglassNavigation != null))
			{
				pPalette_PayglassNavigation.Update();
			}
			return false;
		}

		/// <summary>
		/// State is updated first, so the offset computed this frame is applied to the elements in
		/// the same frame.
		/// </summary>
		public virtual void Update()
		{
			UpdatePaychartState();
			UpdateAllPaychartelements();
		}

		protected void UpdateAllPaychartelements()
		{
			UpdatePaychartElements(pList_BkgdLayerElements);
			UpdatePaychartElements(pList_AnimatingSymbols);
			UpdatePaychartElements(pList_PreButtonLayerElements);
			UpdatePaychartElements(pList_TopLayerElements);
			UpdatePaychartDynamicPayouts(pList_DynamicPayouts);
		}

		/// <summary>
		/// While isTransitioning is on, each element on its page is shifted by the payglass's
		/// offset after its own update.
		/// </summary>
		protected virtual void UpdatePaychartElements(PhantomArrayList<HydraPaychartElement> paychartStuff)
		{
			for (int kiCount = 0; kiCount < paychartStuff.Size(); kiCount++)
			{
				if (paychartStuff[kiCount] != null)
				{
					paychartStuff[kiCount].Update();
					if (isTransitioning)
					{
						paychartStuff[kiCount].UpdateOffset(pPoint_MovingOffset);
					}
				}
			}
		}

		protected virtual void UpdatePaychartDynamicPayouts(PhantomArrayList<HydraPaychartDynamicPayout> paychartStuff)
		{
			for (int kiCount = 0; kiCount < paychartStuff.Size(); kiCount++)
			{
				if (paychartStuff[kiCount] != null)
				{
					paychartStuff[kiCount].Update();
				}
			}
		}

		/// <summary>
		/// OPENING becomes OPENED, and CLOSING becomes CLOSED, when the payglass finishes its
		/// queued actions. CLOSED lasts a single update before returning to INITIAL. The
		/// transitional states are only entered while a payglass exists, which the direct reads
		/// rely on.
		/// </summary>
		protected virtual void UpdatePaychartState()
		{
			if (pSprite_Payglass != null)
			{
				pSprite_Payglass.Update();
			}

			if (ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_OPENING)
			{
				UpdateTransitionInformation();
				if (pSprite_Payglass.ActionsComplete())
				{
					ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_OPENED;
				}
			}
			else if (ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_CLOSING)
			{
				UpdateTransitionInformation();
				if (pSprite_Payglass.ActionsComplete())
				{
					ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_CLOSED;
					SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
					isTransitioning = false;
				}
			}
			else if (ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_CLOSED)
			{
				ePaychartState = HydraPaychartEnums.STATE_PAY_CHARTS_INITIAL;
			}
		}

		/// <summary>
		/// For example, a payglass centre at (500, 300) and a draw rect centre at (400, 300) give
		/// an offset of (100, 0).
		/// </summary>
		public virtual void UpdateTransitionInformation()
		{
			pPoint_MovingOffset = pSprite_Payglass.GetMidPosition();
			pPoint_MovingOffset.x -= prPayglassDrawRect.Center().x;
			pPoint_MovingOffset.y -= prPayglassDrawRect.Center().y;
			isTransitioning = true;
		}

		/// <summary>
		/// The payglass is drawn in every state. Everything else is drawn only when OPENED or
		/// during a slide, back to front: background, animating symbols, payouts, pre-button
		/// elements, buttons, then top elements.
		/// </summary>
		public virtual void Draw()
		{
			if (pSprite_Payglass != null)
			{
				pSprite_Payglass.Draw();
			}

			if (ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_OPENED ||
				isTransitioning)
			{
				// background layer
				for (int kiCount = 0; kiCount < pList_BkgdLayerElements.Size(); kiCount++)
				{
					if (pList_BkgdLayerElements[kiCount] != null)
					{
						pList_BkgdLayerElements[kiCount].Draw();
					}
				}

				// animating symbols
				for (int kiCount = 0; kiCount < pList_AnimatingSymbols.Size(); kiCount++)
				{
					if (pList_AnimatingSymbols[kiCount] != null)
					{
						pList_AnimatingSymbols[kiCount].Draw();
					}
				}

				// payout elements
				for (int kiCount = 0; kiCount < pList_DynamicPayouts.Size(); kiCount++)
				{
					if (pList_DynamicPayouts[kiCount] != null)
					{
						pList_DynamicPayouts[kiCount].Draw();
					}
				}

				// pre button layer
				for (int kiCount = 0; kiCount < pList_PreButtonLayerElements.Size(); kiCount++)
				{
					if (pList_PreButtonLayerElements[kiCount] != null)
					{
						pList_PreButtonLayerElements[kiCount].Draw();
					}
				}

				// buttons
				if (pPalette_PayglassNavigation != null)
				{
					pPalette_PayglassNavigation.Draw(null);
				}
				
				// top layer
				for (int kiCount = 0; kiCount < pList_TopLayerElements.Size(); kiCount++)
				{
					if (pList_TopLayerElements[kiCount] != null)
					{
						pList_TopLayerElements[kiCount].Draw();
					}
				}
			}
		}

	}
}
