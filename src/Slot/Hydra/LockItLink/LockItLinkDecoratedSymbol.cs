using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	/// <summary>
	/// A small derivative of DecoratedHydraSymbol. In 
	/// this class we add underlay animatons, landing and
	/// trigger animations and also give the LockItLink
	/// decorated symbol the ability to auto-update the
	/// credit text, which most of our LockItLink games
	/// have.
	/// </summary>
	public class LockItLinkDecoratedSymbol : DecoratedHydraSymbol
	{
		//Convenience delegates to make our lack of available references
		//less noticeable...
		public delegate long DelegateGetTotalBet(bool bIncludeFeatureBet);
		/// <summary>
		/// Both delegates must be attached before Draw runs with auto-matched text, or the call
		/// throws.
		/// </summary>
		public DelegateGetTotalBet getTotalBet;
		public delegate long DelegateGetBetPerLine();
		public DelegateGetBetPerLine getBetPerLine;
		
		//Different types of animations - in general, for our games, the
		//Landing animation will start after the symbols are all landed, pauses.
		//The Symbol's ordinary 'landed' animation can play, and then the 
		//Trigger animation will start.
		private PhantomSprite pSprite_LandingAnim;
		private PhantomSprite pSprite_TriggerAnim;
		private PhantomSprite pSprite_BackdropHighlight;
		//A list of animations that will run 'underneath' the symbol, starting
		//whenever the bonus starts...
		private PhantomArrayList<PhantomSprite> pList_UnderlayAnimations = new PhantomArrayList<PhantomSprite>();
		
		//Some basic boolean state info
		private bool bUnderlayDrawnInPresymbolLayer;
		private bool bIsNotBeingClipped;
		private bool bAutoMatchTextToCredit;
		private bool bCreditValueChanged;
		//Basic starting value for the symbol - what credit value does this
		//symbol start out with?
		private long lBaseCreditValue;
		private bool bBetLevelChanged;

		/// <summary>
		/// Standard HydraDecoratedSymbol  constructor.
		/// </summary>
		/// <param name="decoratorFont">Decorator font</param>
		/// <param name="fontOffsetRect">UV offset for decorator font</param>
		/// <param name="decoratorTileMap">Decorator for the landed symbols</param>
		/// <param name="tileMapOffsetRect">UV offset for Decorator tilemap</param>
		/// <param name="index">The symbol ID</param>
		/// <param name="animation">The default symbol animation</param>
		/// <param name="width">Symbol width</param>
		/// <param name="height">Symbol height</param>
		public LockItLinkDecoratedSymbol( PhantomFont decoratorFont, PhantomRect fontOffsetRect, PhantomTileMap decoratorTileMap, PhantomRect tileMapOffsetRect, int index, AnimatingTileMap animation, float width, float height) : base ( decoratorFont, fontOffsetRect, decoratorTileMap, tileMapOffsetRect, index, animation, width, height)
		{
		
		}
		
		//Auto-matches the inner text to the given credit...
		public bool AutoMatchTextToCredit
		{
			set {bAutoMatchTextToCredit = value;}
			get {return bAutoMatchTextToCredit;}
		}
		
		public long BaseCreditValue
		{
			get {return lBaseCreditValue;}
			// Any set, even to the same value, marks the text for rebuilding on the next Draw.
			set {lBaseCreditValue = value; bCreditValueChanged = true;}
		}
		
		public bool BetLevelChanged
		{
			set {bBetLevelChanged = value;}
			get {return bBetLevelChanged;}
		}
		
		//For our bonus animations, quite a few of the related animations
		//all have to start at the same time, so we need to be able to draw
		//these symbold in the PreDraw() stage, so that the animations will
		//have enough time to get warmed up before we call StartAnimation()
		//on them...
		public void SetUnderlayDrawnInPresymbolLayer(bool bUnder)
		{
			bUnderlayDrawnInPresymbolLayer = bUnder;
		}
		
		//The method LockItReelFrontLayer.PreDrawSymbol() call this method -
		//it allows us to draw the underlay animation sprites.
		public void RenderUnderlayLayer()
		{
			RenderUnderlayAnimationSprites();
		}
		
		public void SetBackdropHighlight(PhantomSprite pSprite)
		{
			pSprite_BackdropHighlight = pSprite;
		}
		
		public void ClearBackdropHighlight()
		{
			pSprite_BackdropHighlight = null;
		}

		//Tell the Decorated symbol not to try and clip it's content to the reel
		//area. Sometimes this is quite important - we will need to spill out over
		//our reel or region sometimes...
		public void UnclipSymbol()
		{
			bIsNotBeingClipped = true;
		}
		
		public void ClipSymbol()
		{
			bIsNotBeingClipped = false;
		}
		
		//Adds a sprite that will be rendered 'underneath' the current symbol - it needs
		//to be set up with a recycled Animating TileMap Composition.
		public void AddUnderlayAnimationSprite(AnimatingAEComposition aeComp)
		{
			PhantomSprite pSprite = new PhantomSprite ();
			// The composition is cloned, so each symbol animates its own copy.
			pSprite.CreateFromAnimatingTileMap(aeComp.Clone());
			pList_UnderlayAnimations.Add(pSprite);
		}
		
		public void SetLandingAimationSprite(AnimatingAEComposition aeComp)
		{
			PhantomSprite newSprite = new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap(aeComp.Clone());
			pSprite_LandingAnim = newSprite;
		}
		
		public void SetTriggerAimationSprite(AnimatingAEComposition aeComp)
		{
			PhantomSprite newSprite = new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap(aeComp.Clone());
			// Starts fully transparent; StartTriggerAnimationSprite fades it in.
			newSprite.SetFadeLevel(0.0f);
			pSprite_TriggerAnim = newSprite;
		}
		
		protected override void CopyInto_Expensive(HydraSymbol newSymbol)
		{
			base.CopyInto_Expensive(newSymbol);
			(newSymbol as LockItLinkDecoratedSymbol).SetUnderlayDrawnInPresymbolLayer(bUnderlayDrawnInPresymbolLayer);
			for (int i = 0; i < pList_UnderlayAnimations.Size(); i++)
			{
				PhantomSprite pSprite = pList_UnderlayAnimations.At(i);
				if (pSprite != null)
				{
					(newSymbol as LockItLinkDecoratedSymbol).AddUnderlayAnimationSprite(pSprite.GetAEComp());
				}
			}
			if (pSprite_LandingAnim != null)
			{
				(newSymbol as LockItLinkDecoratedSymbol).SetLandingAimationSprite(pSprite_LandingAnim.GetAEComp());			
			}
			
			if (pSprite_TriggerAnim != null)
			{
				(newSymbol as LockItLinkDecoratedSymbol).SetTriggerAimationSprite(pSprite_TriggerAnim.GetAEComp());
			}
		}
		
		//Convenience methods for starting / stopping our animations...
		public void StartUnderlayAnimationSprites()
		{
			for (int i = 0; i < pList_UnderlayAnimations.Size(); i++)
			{
				// Animations already running are left alone, so calling this again does not
				// restart them.
				if (!pList_UnderlayAnimations.At(i).GetAEComp().IsAnimating())
				{
					pList_UnderlayAnimations.At(i).StartAnimation();
				}
			}
		}
		
		public void StopUnderlayAnimationSprites()
		{
			for (int i = 0; i < pList_UnderlayAnimations.Size(); i++)
			{
				pList_UnderlayAnimations.At(i).StopAnimation();
			}
		}
		
		public void StartLandingAnimationSprite(float fTime)
		{
			// Throws if no landing sprite was set; the render methods check for null, these do
			// not.
			pSprite_LandingAnim.QueueStartAnimation(fTime);
		}
		
		public void StopLandingAnimationSprite(float fTime)
		{
			pSprite_LandingAnim.QueueStopAnimation(fTime);
		}
		
		public void StartTriggerAnimationSprite(float fTime)
		{
			pSprite_TriggerAnim.QueueFadeFromCurrent(fTime, 1.0f, 0.0f);
			pSprite_TriggerAnim.QueueStartAnimation(fTime);
		}
		
		public void StopTriggerAnimationSprite(float fTime)
		{
			pSprite_TriggerAnim.QueueFadeFromCurrent(fTime, 0.0f, 0.0f);
			pSprite_TriggerAnim.QueueStopAnimation(fTime);
		}
		
		//Utility class to remove some of the coupling from the implementation, or
		//to perform code as desired
		public void AttachGetTotalBetDelegate(DelegateGetTotalBet delegateMethod)
		{
			this.getTotalBet = delegateMethod;
		}
		public void AttachGetBetPerLineDelegate(DelegateGetBetPerLine delegateMethod)
		{
			this.getBetPerLine = delegateMethod;
		}
		
		protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
		{
			return new LockItLinkDecoratedSymbol(pFont_DecoratorText, pRect_FontOffset, pTileMap_Decorator, pRect_TileMapOffset, iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight);
		}
		
		protected override void CopyInto_Cheap(HydraSymbol pNewSymbol)
		{
			base.CopyInto_Cheap(pNewSymbol);
			LockItLinkDecoratedSymbol lockitNewSymbol = pNewSymbol as LockItLinkDecoratedSymbol;
			lockitNewSymbol.BaseCreditValue = this.BaseCreditValue;
			// Setting BaseCreditValue also raises the copy's changed flag, so the copy rebuilds
			// its text on its first Draw.
			lockitNewSymbol.bAutoMatchTextToCredit = this.bAutoMatchTextToCredit;
			lockitNewSymbol.AttachGetTotalBetDelegate(this.getTotalBet);
			lockitNewSymbol.AttachGetBetPerLineDelegate(this.getBetPerLine);
			lockitNewSymbol.SetUnderlayDrawnInPresymbolLayer(bUnderlayDrawnInPresymbolLayer);
			// Starts the underlays on this source symbol, not on the copy.
			this.StartUnderlayAnimationSprites();
		}

		/// <summary>
		/// HydraSymbol.Draw() override: renders in the following
		/// order:
		/// 	1. Underlay
		/// 	2. Landing
		/// 	3. Trigger
		/// 	4. Regular LockItLink op (background, backdrop highlight if
		/// there is one)
		/// 	5. If the AutoMatch flag has been triggered, dynamically
		/// update the display text
		/// </summary>
		/// <param name="trans"></param>
		//An override is needed here - we need to be able to clip / unclip the LockItLink
		//symbol in certain cases...
		public override void Draw(RenderTransform trans)
		{
			//Underlays, landing, trigger animations are done in this class...
			if (!bUnderlayDrawnInPresymbolLayer)
			{
				RenderUnderlayAnimationSprites();
			}
			RenderLandingAnimationSprites();
			RenderTriggerAnimationSprites();
			//Draw Backdrop underneath - this will make it so
			//that the background of the symbol bonus can be facilitated by
			//settting this decoratedhydrasymbol to draw it's background in
			//either presymbol or background layers, and adding it's background
			//in an appropriate way. Note, we only want to add backdrops to
			//the ordinary LockItLink symbol behavior, not to the animations...
			if (pSprite_BackdropHighlight != null)
			{
				pSprite_BackdropHighlight.Update();
				pSprite_BackdropHighlight.Draw();
			}
			//Unclipped symbols are drawn without the reel clip rect, which is restored afterwards
			PhantomRect pOldClipRect = DrawUtils.GetClipRect();
			bool bUsingClipRect = DrawUtils.GetUsingClipRect();
			if (bIsNotBeingClipped)
			{
				DrawUtils.UnSetClipRect();
			}
			base.Draw(trans);
			if (bIsNotBeingClipped && bUsingClipRect)
			{
				DrawUtils.SetClipRect(pOldClipRect);
			}
			
			// Both flags stay set while auto-match is off, so turning it on later updates the text
			// on the next Draw.
			if(bCreditValueChanged || bBetLevelChanged)
			{
				if (bAutoMatchTextToCredit)
				{
					// The shown value is the base credit times the total bet including any feature
					// bet; a base of 5 with a total bet of 50 gives 250 pennies.
					this.SetText(HydraUtil.GetMoneyStringFromPennies(lBaseCreditValue * this.getTotalBet(true), true, (this.getBetPerLine() >= 100), false, 1));
					bCreditValueChanged = false;
					bBetLevelChanged = false;
				}
			}
		}
		
		private void RenderUnderlayAnimationSprites()
		{
			for (int i = 0; i < pList_UnderlayAnimations.Size(); i++)
			{
				pList_UnderlayAnimations.At(i).SetMidPosition(this.midPosition);
				pList_UnderlayAnimations.At(i).Update();
			    pList_UnderlayAnimations.At(i).Draw();
			}
		}
		
		//Real simple...
		private void RenderLandingAnimationSprites()
		{
			if (pSprite_LandingAnim != null)
			{
				pSprite_LandingAnim.SetMidPosition(this.midPosition);
				pSprite_LandingAnim.Update();
                pSprite_LandingAnim.Draw();
			}			
		}
		
		private void RenderTriggerAnimationSprites()
		{
			if (pSprite_TriggerAnim != null)
			{
				pSprite_TriggerAnim.SetMidPosition(this.midPosition);
				pSprite_TriggerAnim.Update();
				pSprite_TriggerAnim.Draw();
			}			
		}		
	}	
}
