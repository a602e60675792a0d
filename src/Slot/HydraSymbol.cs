using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraSymbol
	{
		/** Milliseconds to cycle through the entire payline animation */
		protected const float CONST_PAYLINE_CYCLE_RATE = 1500.0f;
		
		protected AnimatingTileMap pAnimation;
		protected float fSymbolWidth, fSymbolHeight;
		
		protected bool bRendersOnSecondLayer;
		protected bool bAnimatesOnSecondLayer;
	
		protected bool bAnimateOnce = false;
		protected bool bHasAnimated = false;
		protected bool bIsAnimating = false;
	
		protected bool bSymbolIsWild = false;
		protected bool bIsScatterSymbol = false;
		protected bool bIsBonusSymbol = false;
	
		//payout
		protected int[] iSymbolPay;
		protected int[] iWildOnlySymbolPay;
		protected int[] iAnySymbolPay;
	
		protected bool bScattersMustBeAdjacent = false;
		protected bool bOneScatterPerReel = false; // scatters only pay on multiple symbols if they are on different reels
	
		protected PhantomSample pSample_WinningSymbol = null;
		
		protected bool bReelSetAlsoControlsFadeLevel;
		
		public const int PARTICLE_LAYER_PRE_SYMBOL = 0; //layer 0 is underneath symbols
		public const int PARTICLE_LAYER_MID_SYMBOL = 1; //layer 1 is on top of symbols but underneath overlay animations
		public const int PARTICLE_LAYER_AFTER_SYMBOL = 2; //layer 2 is on top of symbols and overlay animations
		
		//particle pools for layer 0, 1 and 2
		private Dictionary<int, List<AssetPool>> particles_ParticlePools;
		private Dictionary<int, List<HydraSprite>> particles_ParticleSprites;

		private Dictionary<WinningLineTypes, AnimatingTileMap> pDict_LineTypeSymbolAnimationOverrides;
		private PhantomSprite pSprite_SymbolAnimationOverride;
		
		protected SymbolInfo m_pSymbolInfo = null;

		public HydraSymbol(int index, AnimatingTileMap animation, float width, float height)
		{   
			iSymbolIndex = index;
			SetAnimatingTileMap(animation);
			fSymbolWidth = width;
			fSymbolHeight = height;

			// All three layers are created up front, because rendering and particle starts index
			// these dictionaries by layer without adding keys.
			particles_ParticlePools = new Dictionary<int, List<AssetPool>>();
			particles_ParticlePools.Add(PARTICLE_LAYER_PRE_SYMBOL, new List<AssetPool>());
			particles_ParticlePools.Add(PARTICLE_LAYER_MID_SYMBOL, new List<AssetPool>());
			particles_ParticlePools.Add(PARTICLE_LAYER_AFTER_SYMBOL, new List<AssetPool>());

			particles_ParticleSprites = new Dictionary<int, List<HydraSprite>>();
			particles_ParticleSprites.Add(PARTICLE_LAYER_PRE_SYMBOL, new List<HydraSprite>());
			particles_ParticleSprites.Add(PARTICLE_LAYER_MID_SYMBOL, new List<HydraSprite>());
			particles_ParticleSprites.Add(PARTICLE_LAYER_AFTER_SYMBOL, new List<HydraSprite>());
		
			pDict_LineTypeSymbolAnimationOverrides = new Dictionary<WinningLineTypes, AnimatingTileMap>();
			
			// A single override sprite is rebuilt from the matching tile map on each
			// StartAnimation instead of keeping one per line type.
			pSprite_SymbolAnimationOverride = new PhantomSprite();
			
			// A temporary info exists from construction so Draw can use slotRenderable before
			// SetupSymbolInfo replaces it.
			m_pSymbolInfo = SymbolInfo.CreateTemp(iSymbolIndex, fSymbolWidth, fSymbolHeight);
		}
		
		public Dictionary<int, List<AssetPool>> ParticlePoolDictionary
		{
			get { return particles_ParticlePools;  }
			set { particles_ParticlePools = value; }
		}
		
		/// <summary>
		/// Stack shared by every symbol cloned from the same source; see CopyInto_Cheap.
		/// </summary>
		protected Stack<HydraSymbol> pHydraSymbolPool = new Stack<HydraSymbol>();
		protected int iSymbolIndex = -1;

		protected int iPositionIndex = -1;
		
		public SlotSymbolPosition SymbolPosition
		{
			get { return pSlotSymbolPosition; }
			set { pSlotSymbolPosition = value; }
		}

		public SymbolInfo pSymbolInfo { get { return m_pSymbolInfo; } }

		protected PhantomPoint midPosition = new PhantomPoint();
		
		/** Companion composition animations (that will play in addition to the symbol's animation) */
		protected PhantomArrayList<PhantomSprite> pListSprites_AECompAsSymbolAnimation = new PhantomArrayList<PhantomSprite>();
		
		/** AE Composition Point offsets associated with the composition animations (pListSprites_AECompAsSymbolAnimation) */
		protected PhantomArrayList<PhantomPoint> pListPoints_AECompOffsets = new PhantomArrayList<PhantomPoint>();

		protected bool bAnimationEnabled = true;
		protected float fAnimationDuration = CONST_PAYLINE_CYCLE_RATE;
	
		protected bool bWildCountsForThisSymbol = true;
		protected bool bSymbolUsesMultiplierWithMaxPay = true;
		protected bool bSymbolIsAdjustable = true;
	
		// wilds are always part of a winline amungst any other symbol
		protected PhantomArrayList<int> pListAnyPaySymbols = new PhantomArrayList<int>();
		protected PhantomArrayList<int> pList_TallSymbolPieces = new PhantomArrayList<int>();
		protected int iPaylineMultiplier = 1;
		protected bool bPaylineMultiplierCumulative = true;
		protected bool bMultiplierIsMultiplicative = true; // additive or multiplicative
		protected int iWildOnlyMultiplier = 1;
		protected bool bWildOnlyMultiplierIsCumulative = true;
	
		protected int iSymbolRank = -1;
		protected int iAnyPaySymbolRank = -1;
	
		protected bool bIsSymbolVisible = true;

		//SLOTS-155: Render Transform on individual symbols
		protected RenderTransform pRenderTransform = new RenderTransform();

		protected PhantomArrayList<PhantomSprite> pList_OverlayAnimations
			= new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pList_PersistentOverlayAnimations
			= new PhantomArrayList<PhantomSprite>();
		
		private HydraActionQueue pHAQ = new HydraActionQueue();

		public PhantomSprite pSprite_Controller = new PhantomSprite();
		
		protected bool bIsSymbolClean = true;

		// SLOTS-293: Support for BonusGames containing variable number of symbols
		public HydraSymbol Clone(bool getFreshClone = false)
		{
			// Newer symbol model - try to re-use symbols as much as possible
			if(!getFreshClone && (pHydraSymbolPool.Count > 0))
			{
				HydraSymbol pSymbol = pHydraSymbolPool.Pop();
				CopyInto_Cheap(pSymbol);
				
				return pSymbol;
			}
			// Old method - clone an entire new symbol
			else
			{
				HydraSymbol pNewSymbol = GetNewInstaceOfSymbolForCloning();
				CopyInto_Cheap(pNewSymbol);
				CopyInto_Expensive(pNewSymbol);

				return pNewSymbol;
			}
		}
		
		protected virtual HydraSymbol GetNewInstaceOfSymbolForCloning()
		{
			return new HydraSymbol(index: iSymbolIndex, animation: pAnimation, width: fSymbolWidth, height: fSymbolHeight);
		}
		
		protected virtual void CopyInto_Expensive(HydraSymbol newSymbol)
		{
			// All of this is possibly problematic
			CloneOverlayPersistentSpriteList(newSymbol);
			CloneOverlaySpriteList(newSymbol);
			// Overlays added here get no mid position of their own until SetMidPosition is next
			// called, because the cheap copy set it while the lists were still empty.
			CloneAnimationOverrides(newSymbol);
			
			for (int i = 0; i < pListSprites_AECompAsSymbolAnimation.Size(); i++)
			{
				PhantomSprite aeSprite = pListSprites_AECompAsSymbolAnimation.At(i);

				if (aeSprite != null)
				{
					newSymbol.SetAECompAsSymbolAnimationWithOffset
					(
						aeComp: aeSprite.GetAnimatingTileMap() as AnimatingAEComposition,
						pPoint_Offset: pListPoints_AECompOffsets.At(i)
					);
				}
			}
		}
		
		protected virtual void CopyInto_Cheap(HydraSymbol pNewSymbol)
		{
			// When the references differ, the tile map is cloned into the target, and
			// SetAnimatingTileMap also resets its duration.
			if((pNewSymbol.pAnimation != pAnimation))
			{
				pNewSymbol.SetAnimatingTileMap(pAnimation); // Deep copy occurs here
			}
			
			pNewSymbol.bRendersOnSecondLayer = bRendersOnSecondLayer;
			pNewSymbol.bAnimatesOnSecondLayer = bAnimatesOnSecondLayer;
	
			pNewSymbol.bSymbolIsWild = bSymbolIsWild;
			pNewSymbol.bSymbolIsAdjustable = bSymbolIsAdjustable;
			pNewSymbol.bWildCountsForThisSymbol = bWildCountsForThisSymbol;
			
			pNewSymbol.bIsScatterSymbol = bIsScatterSymbol;
			pNewSymbol.bIsBonusSymbol = bIsBonusSymbol;
		
			// Pay arrays, any-pay and tall-piece lists are shared by reference, not copied, so
			// AddAnyPaySymbol or AddTallSymbolPiece on any clone changes this symbol and every
			// other clone.
			pNewSymbol.iSymbolPay = iSymbolPay;
			pNewSymbol.iWildOnlySymbolPay = iWildOnlySymbolPay;
			pNewSymbol.iAnySymbolPay = iAnySymbolPay;
			
			pNewSymbol.pListAnyPaySymbols = pListAnyPaySymbols;
			pNewSymbol.pList_TallSymbolPieces = pList_TallSymbolPieces;
			
			pNewSymbol.iPaylineMultiplier = iPaylineMultiplier;
			pNewSymbol.bPaylineMultiplierCumulative = bPaylineMultiplierCumulative;
			pNewSymbol.bMultiplierIsMultiplicative = bMultiplierIsMultiplicative;
			pNewSymbol.iWildOnlyMultiplier = iWildOnlyMultiplier;
			pNewSymbol.bWildOnlyMultiplierIsCumulative = bWildOnlyMultiplierIsCumulative;
		
			pNewSymbol.bScattersMustBeAdjacent = bScattersMustBeAdjacent;
			pNewSymbol.bOneScatterPerReel = bOneScatterPerReel;
			
			pNewSymbol.iSymbolRank = iSymbolRank;
			pNewSymbol.iAnyPaySymbolRank = iAnyPaySymbolRank;
			
			pNewSymbol.pSample_WinningSymbol = pSample_WinningSymbol;
			
			// Boolean and value 'component' behaviors that need to be manually implemented
			pNewSymbol.SetMidPosition(midPosition);
			pNewSymbol.bAnimateOnce = bAnimateOnce;
			// Cleared so a reused animate-once symbol plays again on its next StartAnimation.
			pNewSymbol.bHasAnimated = false;
		
			pNewSymbol.bSymbolUsesMultiplierWithMaxPay = bSymbolUsesMultiplierWithMaxPay;
		
			pNewSymbol.bAnimationEnabled = bAnimationEnabled;
			// This runs after SetAnimatingTileMap, which reset the duration from the tile map
			// alone, so the source's duration wins, including any length added by composition
			// animations. For example, 1500 from the tile map but 3000 on the source gives 3000.
			pNewSymbol.fAnimationDuration = fAnimationDuration;
			
			pNewSymbol.bIsSymbolVisible = bIsSymbolVisible;
			
			pNewSymbol.bReelSetAlsoControlsFadeLevel = bReelSetAlsoControlsFadeLevel;
			
			// The pool dictionary is shared by reference; only the particle sprites list stays per
			// symbol.
			pNewSymbol.ParticlePoolDictionary = ParticlePoolDictionary;

			// Exists to propagate the symbol pooling mechanic
			pNewSymbol.pHydraSymbolPool = pHydraSymbolPool;
		}
		
		public void SetReelSetAlsoControlsFadeLevel(bool option)
		{
			bReelSetAlsoControlsFadeLevel = option;
		}
		
		public void SetSymbolPay(int[] symbolPay) { iSymbolPay = symbolPay; }
		public int[] GetSymbolPayArray() { return iSymbolPay; }

		public int GetSymbolPay(int count)
		{
			// Counts are 1-based: a count of 3 reads iSymbolPay[2]. A count of 0, or more than the
			// array holds, pays 0. SetSymbolPay must have been called first, because a null array
			// throws here.
			if (count == 0 || count > iSymbolPay.Length)
			{
				return 0;
			}
			return iSymbolPay[count-1];
		}
	

		public void SetWildOnlySymbolPay(int[] symbolPay) { iWildOnlySymbolPay = symbolPay; }

		public int GetWildOnlySymbolPay(int count)
		{
			// assume no pay if unpopulated or short
			if (iWildOnlySymbolPay != null)
			{
				if (count == 0 || count > iWildOnlySymbolPay.Length)
				{
					return 0;
				}
				return iWildOnlySymbolPay[count-1];
			}
		
			// no wild pay, just return the normal pay for wild symbol
			return GetSymbolPay(count);
		}


		public void SetAnySymbolPay(int[] anySymbolPay) { iAnySymbolPay = anySymbolPay; }

		public int GetAnySymbolPay(int count)
		{
			// assume no pay if unpopulated or short
			if (iAnySymbolPay != null)
			{
				if (count == 0 || count > iAnySymbolPay.Length)
				{
					return 0;
				}
				return iAnySymbolPay[count-1];
			}
			
			// no any pay, just return the normal pay for symbol
			return GetSymbolPay(count);
		}
	
		public void SetRenderBehavior(bool rendersOnSecondLayer)
		{
			SetRenderBehavior(rendersOnSecondLayer, rendersOnSecondLayer);
		}

		public void SetRenderBehavior(bool rendersOnSecondLayer, bool animatesOnSecondLayer)
		{
			bRendersOnSecondLayer = rendersOnSecondLayer;
			bAnimatesOnSecondLayer = animatesOnSecondLayer;
		}
	
		public void SetToAnimateOnce() { bAnimateOnce = true; }
	
		/**
		*  Allows a run-once symbol animation to play again.
		*/
		public void ResetAnimateOnce() { bHasAnimated = false; }
	
		public void SetAnimationDuration(float fDuration) { fAnimationDuration = fDuration; }
	
		public void SetWildBehavior(bool symbolIsWild, bool wildCountsAsThisSymbol = true)
		{
			bSymbolIsWild = symbolIsWild;
			bWildCountsForThisSymbol = wildCountsAsThisSymbol;
		}
	
		public int GetIndex() { return iSymbolIndex; }
		public AnimatingTileMap GetAnimatingTileMap() { return pAnimation; }
	
		public void SetAnimatingTileMap(AnimatingTileMap animation)
		{
			// A null animation leaves both the previous tile map and the previous duration in
			// place.
			if (animation != null)
			{
				pAnimation = animation.Clone();
				
				// Make sure the symbol animation duration is at least the length of a payline rotation
				fAnimationDuration = Math.Max(pAnimation.GetAnimationDuration(), CONST_PAYLINE_CYCLE_RATE);
			}
		}
		
		/*
		 * Adds Vegas 2 - ActionScript3 SR4.1 FTF #!25460 support for "AfterEffects composition" animations as symbol animations.
		 * - Accepts offset point args in addition to animation composition args 
		 */
		public virtual void SetAECompAsSymbolAnimation(AnimatingAEComposition aeComp)
		{
			SetAECompAsSymbolAnimationWithOffset(aeComp, new PhantomPoint(0, 0));
		}
		
		public virtual void SetAECompAsSymbolAnimationWithOffset(AnimatingAEComposition aeComp, PhantomPoint pPoint_Offset)
		{
			// Add the composition animation to the growing list of composition animations to be played in addition to symbol animations
			PhantomSprite newAEComp = new PhantomSprite();

			//SLOTS-FTF#!25460 --> New way of testing: move responsibility of "Cloning one animating tile map at a time to the individual symbol"
			newAEComp.CreateFromAnimatingTileMap(aeComp.Clone());
			// The sprite and offset lists are parallel by index; Draw and CopyInto_Expensive read
			// both with the same i, so they must be added and cleared together.
			pListSprites_AECompAsSymbolAnimation.Add(newAEComp);
			// The point is stored by reference, and clones receive the same point object.
			pListPoints_AECompOffsets.Add(pPoint_Offset);
		
			//SLOTS-FTF#!25460 - Update the total symbol animation duration with the length of the composition animation
			fAnimationDuration = Math.Max(aeComp.GetAnimationDuration(),  fAnimationDuration);
		}
		
		public virtual PhantomArrayList<PhantomSprite> GetAECompSymbolAnimations()
		{
			return pListSprites_AECompAsSymbolAnimation;
		}
		
		public void ClearListOfAECompsAsSymbolsAnimations()
		{
			pListSprites_AECompAsSymbolAnimation.Clear();
			pListPoints_AECompOffsets.Clear();
		}
	
		public float GetSymbolWidth() { return fSymbolWidth; }
		public float GetSymbolHeight() { return fSymbolHeight; }
	
		public bool DoesSymbolRenderOnSecondLayer() { return bRendersOnSecondLayer; }
		public bool DoesSymbolAnimateOnSecondLayer() { return bAnimatesOnSecondLayer; }
	
		public bool SymbolIsWild() { return bSymbolIsWild; }
		public bool WildsCountAsThis() { return bWildCountsForThisSymbol; }
	
		public void AddAnyPaySymbol(int symbolIndex) { pListAnyPaySymbols.Add(symbolIndex); }
		public bool SymbolCountsAsSymbol(int symbolToCheck)
		{
			for (int i = 0; i < pListAnyPaySymbols.Size(); i++)
			{
				if (symbolToCheck == pListAnyPaySymbols[i] || symbolToCheck == iSymbolIndex)
				{
					return true;
				}
			}
		
			return false;
		}
	
		public void AddTallSymbolPiece(int symbolIndex) { pList_TallSymbolPieces.Add(symbolIndex); }
		public bool SymbolIsTallSymbol(int symbolToCheck)
		{
			for (int i = 0; i < pList_TallSymbolPieces.Size(); i++)
			{
				if (symbolToCheck == pList_TallSymbolPieces.At(i) || symbolToCheck == iSymbolIndex)
				{
					return true;
				}
			}
		
			return false;
		}

		public void SetIsScatterSymbol(bool isScatter) { bIsScatterSymbol = isScatter; }
		public void SetIsBonusSymbol(bool isBonus) { bIsBonusSymbol = isBonus; }
	
		public bool IsScatterSymbol() { return bIsScatterSymbol; }
		public bool IsBonusSymbol() { return bIsBonusSymbol; }

		public void SetIsAdjustable(bool isAdjustable) { bSymbolIsAdjustable = isAdjustable; }
		public bool IsAdjustableSymbol() { return bSymbolIsAdjustable; }

		public void SetPaylineMultiplierBehavior(int paylineMultiplier, bool isCumulative)
		{
			iPaylineMultiplier = paylineMultiplier;
			bPaylineMultiplierCumulative = isCumulative;
		}

		public void SetMultiplierBehaviorAdditive() { bMultiplierIsMultiplicative = false; }
	
		public int GetPaylineMultiplier() { return iPaylineMultiplier; }
		public bool PaylineMultiplierIsCumulative() { return bPaylineMultiplierCumulative; }
		public bool MultiplierIsMultiplicative() { return bMultiplierIsMultiplicative; }

		public void SetWildOnlyMultiplierBehavior(int wildOnlyMultiplier, bool isCumulative)
		{
			iWildOnlyMultiplier = wildOnlyMultiplier;
			bWildOnlyMultiplierIsCumulative = isCumulative;
		}

		public int GetWildOnlyMultiplier() { return iWildOnlyMultiplier; }
		public bool WildMultiplierIsCumulative() { return bWildOnlyMultiplierIsCumulative; }
	
		public void SetScattersMustBeAdjacentBehavior(bool bScattersAdjacent) { bScattersMustBeAdjacent = bScattersAdjacent; }
		public bool ScatterPayMustBeAdjacent() { return bScattersMustBeAdjacent; }
	
		public void SetScatterCountingBehavior(bool bOnePerReel) { bOneScatterPerReel = bOnePerReel; }
		public bool CountOneScatterPerReel() { return bOneScatterPerReel; }
	
		// Ranks are assigned at load time with no concern about enabling/disabling wins (which
		// will wreak havok on ranks) if there's ever a need to do that, the ranks will probably need to be
		// dynamically re-evaluated every time wins are re-enabled or disabled.
		public void SetSymbolRank(int newRank) { iSymbolRank = newRank; }
		public int GetSymbolRank() { return iSymbolRank; }
	
		public void SetAnyPaySymbolRank(int newRank) { iAnyPaySymbolRank = newRank; }
		public int GetAnyPaySymbolRank() { return iAnyPaySymbolRank; }
	
		public void SetWinningSound(PhantomSample pWinningSound) { pSample_WinningSymbol = pWinningSound; }
		public PhantomSample GetWinningSymbolSound() { return pSample_WinningSymbol; }

		private SlotSymbolPosition pSlotSymbolPosition = new SlotSymbolPosition();
		
		public virtual void SetMidPosition(PhantomPoint pMidPoint)
		{
			midPosition = pMidPoint;
			SetMidPositionOnPersistentOverlaySprites();
			SetMidPositionOnOverlaySprites();
		}
		public PhantomPoint GetMidPosition(){return midPosition;}
	
		public PhantomRect GetRectAtCurrentPosition()
		{
			return PhantomUtil.CreateRectFromCenterCoord(GetMidPosition(), GetSymbolWidth(), GetSymbolHeight());
		}
		
		public virtual void StartAnimation(WinningLineTypes lineType = WinningLineTypes.NORMAL_PAYLINE)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
		
			if (bAnimationEnabled)
			{
				// Set the flag to indicate the symbol sprite is animating
				bIsAnimating = true;
		
				if (!bHasAnimated)
				{
					if (bAnimateOnce)
					{
						// Marked before anything starts, so later calls do nothing until
						// ResetAnimateOnce or the symbol is reused from the pool.
						bHasAnimated = true;
					}
		
					// An override for this line type replaces the base tile map; composition
					// animations, particles and overlays still start.
					if(pDict_LineTypeSymbolAnimationOverrides.ContainsKey(lineType))
					{
						pSprite_SymbolAnimationOverride.CreateFromAnimatingTileMap(pDict_LineTypeSymbolAnimationOverrides[lineType]);
						pSprite_SymbolAnimationOverride.StartAnimation();
					}
					else if(pAnimation != null)
					{
            			pAnimation.StartAnimating();
					}
		
					//SLOTS-144: Adds "each symbol will animate its own composition" interface to IHAL
					int iAECompSize = pListSprites_AECompAsSymbolAnimation.Size();
					for (int i = 0; i < iAECompSize; i++)
					{
						PhantomSprite sprite = pListSprites_AECompAsSymbolAnimation.At(i); 
						if (sprite != null)
						{
							sprite.QueueStartAnimation(currentTime);
						}
					}
					
					// Each call adds one new sprite per pool, and only StopAnimation releases
					// them, so calling it twice without a stop leaves two sets drawing.
					StartAnimatingParticles();
					
					StartAnimatingOverlaySprites();
				}
			}
		}
		
		public void StopAnimation()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			
			// Set the flag to indicate the symbol sprite is no longer animating
			bIsAnimating = false;
		
			if (pAnimation != null)
			{
				pAnimation.StopAnimating();
			}
			
			foreach (var pOverrideTileMap in pDict_LineTypeSymbolAnimationOverrides.Values)
			{
				pOverrideTileMap.StopAnimating();
			}
		
			//SLOTS-144: Adds "each symbol will animate its own composition" interface to IHAL
			int iAECompSize = pListSprites_AECompAsSymbolAnimation.Size();
			for (int i = 0; i < iAECompSize; i++)
			{
				PhantomSprite sprite = pListSprites_AECompAsSymbolAnimation.At(i); 

				if (sprite != null)
				{
					sprite.QueueStopAnimation(currentTime);
				}
			}
			
			// Persistent overlays are not stopped here; they stop only through
			// StopAnimatingPersistentOverlaySprites.
			ReleaseParticleSprites();
			
			StopAnimatingOverlaySprites();
		}
	
		//SLOTS-FTF#!25460 - Adds state manager to turn on and off any active composition animations as a symbol animation
		public bool AECompSymbolAnimationsAreAnimating()
		{
			int i = 0;
		
			// A local that hides the field of the same name; it reports only the composition
			// sprites. It is false for an empty list.
			bool bIsAnimating = false;
		
			for ( i = 0; i < pListSprites_AECompAsSymbolAnimation.Size(); i++)
			{
				//Stop as soon as you see that at least 1 composition is animating.
				if (!pListSprites_AECompAsSymbolAnimation.At(i).ActionsComplete())
				{
					bIsAnimating = true;
					break;
				}
			}
		
			return bIsAnimating;
		}
		
		/**
		* SLOTS-155: Allows symbols to be scaled individually, using RenderTransforms.
		*/
		public RenderTransform GetRenderTransform()
		{
			return pRenderTransform;
		}

		public void AddHydraActionToQueue(HydraAction pAction)
		{
			pHAQ.AddAction(pAction);
		}

		public void EndAllActions()
		{
			pHAQ.EndAllActions(this);
		}		

		public void Update()
		{
			pHAQ.Update(this);
			pSprite_SymbolAnimationOverride.Update();
		}

		public virtual void Draw(RenderTransform trans)
		{	
			// Updates first so queued actions have moved the fade level before it is read below.
			Update();
			pSprite_Controller.Update();
		
			if (trans != null)
			{
				trans.CopyTo(pRenderTransform);
				// With the flag set, the fade multiplies into the symbol's own copy: a reel alpha
				// of 0.5 and a fade of 0.8 give 0.4.
				if (bReelSetAlsoControlsFadeLevel)
				{
					trans = pRenderTransform;
					trans.color.a *= pSprite_Controller.GetFadeLevel();
				}
				else
				{
					trans = pRenderTransform;
					trans.color.a = pSprite_Controller.GetFadeLevel();
				}
			}
			
			if (pAnimation != null)
			{
				pAnimation.Update();
			}
		
			//SLOTS-144: Adds "each symbol will animate its own composition" interface to IHAL
			int iAECompSize = pListSprites_AECompAsSymbolAnimation.Size();	
			for (int i = 0; i < iAECompSize; i++)
			{
				PhantomSprite aeCompAsSymbolAnimation = pListSprites_AECompAsSymbolAnimation.At(i);
				PhantomPoint aeOffsetPoint = pListPoints_AECompOffsets.At(i);
				
				float midPointX = midPosition.x;
				float midPointY = midPosition.y;
				
				//SLOTS-149: RenderTransform support for composition animations as symbol animations
				float scaleX = 1.0f;
				float scaleY = 1.0f;
				
				if (aeCompAsSymbolAnimation != null)
				{
					if (trans != null)
					{
						scaleX = scaleX * trans.xScale * trans.globalScale;
						scaleY = scaleY * trans.yScale * trans.globalScale;
					}
					
					//Apply an optional offset to the composition animation.
					//Note, this will not perfectly cover the symbol --> See FTF #!25460
					midPointX = midPointX + (aeOffsetPoint.x * scaleX);
					midPointY = midPointY + (aeOffsetPoint.y * scaleY);
					
					aeCompAsSymbolAnimation.SetMidPosition(new PhantomPoint(midPointX, midPointY));
					aeCompAsSymbolAnimation.SetRenderTransform(trans);
					
					aeCompAsSymbolAnimation.Update();
				}
			}
		
			// Draw order from bottom to top: pre-symbol particles, the base or override animation,
			// composition animations, mid particles, persistent overlays, overlays, after-symbol
			// particles, then the symbol info renderable.
			if (bIsSymbolVisible)
			{
				RenderParticleSprites(PARTICLE_LAYER_PRE_SYMBOL);
				
				bool isLineTypeSymbolOverridePlaying = false;
				// The first override that is animating hides both the base animation and the
				// composition animations for this frame.
				foreach (var pTileMap in pDict_LineTypeSymbolAnimationOverrides.Values)
				{
					if(pTileMap.IsAnimating())
					{
						isLineTypeSymbolOverridePlaying = true;
						pSprite_SymbolAnimationOverride.Draw();
						pSprite_SymbolAnimationOverride.SetMidPosition(midPosition);
						break;
					}
				}
				
				if (pAnimation != null && !isLineTypeSymbolOverridePlaying)
				{
					pAnimation.DrawMid(pPoint: midPosition, pRenderTransform: trans);
				}

				//SLOTS-144: Adds "each symbol will animate its own composition" interface to IHAL
				if(!isLineTypeSymbolOverridePlaying)
				{
					for (int i = 0; i < iAECompSize; i++)
					{
						var sprite = pListSprites_AECompAsSymbolAnimation.At(i);
						if (sprite != null)
							sprite.Draw();
					}
				}

				RenderParticleSprites(PARTICLE_LAYER_MID_SYMBOL);
				RenderOverlayPersistentAnimationSprites();
				RenderOverlayAnimationSprites();
				RenderParticleSprites(PARTICLE_LAYER_AFTER_SYMBOL);
				
				// A fresh transform each frame, so the renderable cannot change the caller's
				// transform or pRenderTransform.
				RenderTransform childTransform = new RenderTransform();
				if(trans != null)
				{
					trans.CopyTo(childTransform);
				}
		
				m_pSymbolInfo.slotRenderable.Draw(midPosition.x, midPosition.y, childTransform);
			}
		}

		public bool GetVisibility()
		{
			return bIsSymbolVisible;
		}

		public void SetVisibility(bool bIsVisible)
		{
			bIsSymbolVisible = bIsVisible;
		}
	
		public void SetUsesMultiplierWithMaxPay(bool bUseMultiplier) { bSymbolUsesMultiplierWithMaxPay = bUseMultiplier; }
		public bool GetUsesMultiplierWithMaxPay() { return bSymbolUsesMultiplierWithMaxPay; }

		public void SetAnimationEnabled(bool bEnableAnimation) { bAnimationEnabled = bEnableAnimation; }
		public bool GetAnimationEnabled() { return bAnimationEnabled; }
	
		public float GetAnimationDuration() { return fAnimationDuration; }

		/**
		* Adds an overlay animation that will play/render over symbol.
		*/
		public void AddOverlayAnimationSprite(PhantomSprite pSprite)
		{
			pList_OverlayAnimations.Add(pSprite);
		}

		public void AddOverlayPersistentAnimationSprite(PhantomSprite pSprite)
		{
			pList_PersistentOverlayAnimations.Add(pSprite);
		}

		public void ClearOverlayAnimationSprites()
		{
			pList_OverlayAnimations.Clear();
		}

		public void ClearOverlayPersistentAnimationSprites()
		{
			pList_PersistentOverlayAnimations.Clear();
		}

		public PhantomArrayList<PhantomSprite> GetOverlayAnimationSprites()
		{
			return pList_OverlayAnimations;
		}

		/**
		* GetOverlayPersistentAnimationSprites - Returns Overlay animation collection that will be preflighted
		* for full Platform Vegas deployment.
		*/
		public PhantomArrayList<PhantomSprite> GetOverlayPersistentAnimationSprites()
		{
			return pList_PersistentOverlayAnimations;
		}

		protected void RenderOverlayAnimationSprites()
		{
			for (int i=0; i<pList_OverlayAnimations.Size(); i++)
			{
				//SLOTS-FTF - An overlay animation's render transform [this overlay's scaleX/Y] is it's own
				//specific render transform, not the base (passed in) transformation.
				RenderTransform overlayTransform = pList_OverlayAnimations.At(i).GetRenderTransform();
				
				// Only scale, alpha and rotation come from the overlay and symbol transforms;
				// every other field keeps the RenderTransform defaults.
				RenderTransform combinedTransform = new RenderTransform();
				
				combinedTransform.xScale = overlayTransform.xScale * GetRenderTransform().xScale;
				combinedTransform.yScale = overlayTransform.yScale * GetRenderTransform().yScale;
				combinedTransform.globalScale = overlayTransform.globalScale * GetRenderTransform().globalScale;
				
				combinedTransform.color.a = overlayTransform.color.a * GetRenderTransform().color.a;
				
				combinedTransform.rotate = overlayTransform.rotate * GetRenderTransform().rotate;

				pList_OverlayAnimations.At(i).Update();
				if (pList_OverlayAnimations.At(i).GetAnimatingTileMap() != null)
				{
					pList_OverlayAnimations.At(i).GetAnimatingTileMap().DrawMid(midPosition, combinedTransform);
				}
				else
				{
					pList_OverlayAnimations.At(i).Draw();
				}
			}
		}
		
		protected void RenderParticleSprites(int iParticleLayer)
		{
			if (particles_ParticleSprites.ContainsKey(iParticleLayer))
			{
				foreach (HydraSprite pParticleSprite in particles_ParticleSprites[iParticleLayer])
				{
					pParticleSprite.Update();
					pParticleSprite.Draw();
				}
			}
		}

		protected void RenderOverlayPersistentAnimationSprites()
		{
			for (int i=0; i<pList_PersistentOverlayAnimations.Size(); i++)
			{
				pList_PersistentOverlayAnimations.At(i).Update();
				if (pList_PersistentOverlayAnimations.At(i).GetAnimatingTileMap() != null)
				{
					// Persistent overlays are drawn with no transform, so the symbol's scale and
					// alpha do not reach them.
					pList_PersistentOverlayAnimations.At(i).GetAnimatingTileMap().DrawMid(midPosition, null);
				}
				else
				{      
					pList_PersistentOverlayAnimations.At(i).Draw();
				}
			}
		}	
		
		/**
		* Start the animation for the symbol overlays.
		*/
		protected void StartAnimatingOverlaySprites()
		{
			int i;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
		
			for (i = 0; i < pList_OverlayAnimations.Size(); i++)
			{
				pList_OverlayAnimations.At(i).QueueStartAnimation(currentTime);
			}
		}
		protected void StartAnimatingParticles()
		{
			HydraSprite pNewParticle;
			
			float currentTime = HydraTime.Time; //start them right away
			
			if (particles_ParticlePools != null)
			{
				foreach (int keyLayer in particles_ParticlePools.Keys)
				{
					// Keys must be one of the three layer constants, because the sprite dictionary
					// only holds those three lists.
					foreach (AssetPool particlePool in particles_ParticlePools[keyLayer])
					{
						//create a sprite that uses a texture from the Pool and is drawn at the symbol
						pNewParticle = PhantomSpriteFactory.CreateSpriteFromIAsset(particlePool.GetAvailableAsset(), midPosition);
						//play particle when the animation starts
						pNewParticle.ActionQueue.AddAction(new HydraSpriteQueueStart(currentTime));
						particles_ParticleSprites[keyLayer].Add(pNewParticle);
					}
				}
			}
		}
		protected void StartAnimatingPersistentOverlaySprites()
		{
			int i;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
		
			for (i = 0; i < pList_PersistentOverlayAnimations.Size(); i++)
			{
				pList_PersistentOverlayAnimations.At(i).QueueStartAnimation(currentTime);
			}
		}
	
		/**
		* Stop the animation for the symbol overlays.
		*/
		protected void StopAnimatingOverlaySprites()
		{
			int i;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
		
			for (i = 0; i < pList_OverlayAnimations.Size(); i++)
			{
				pList_OverlayAnimations.At(i).QueueStopAnimation(currentTime);
			}
		}
	
		public void StopAnimatingPersistentOverlaySprites()
		{
			int i;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
		
			for (i = 0; i < pList_PersistentOverlayAnimations.Size(); i++)
			{
				pList_PersistentOverlayAnimations.At(i).QueueStopAnimation(currentTime);
			}
		}
	
		protected void SetMidPositionOnOverlaySprites()
		{
			for (int i = 0; i < pList_OverlayAnimations.Size(); i++)
			{
				pList_OverlayAnimations.At(i).SetMidPosition(midPosition);
			}
		}
	
		protected void SetMidPositionOnPersistentOverlaySprites()
		{
			for (int i = 0; i < pList_PersistentOverlayAnimations.Size(); i++)
			{
				pList_PersistentOverlayAnimations.At(i).SetMidPosition(midPosition);
			}
		}

		// This symbol has been 'dirtied' by laying an overlay sprite on it, do not return it to the pool
		public void SetSymbolAsDirty() { bIsSymbolClean = false; }

		protected void CloneOverlaySpriteList(HydraSymbol newSymbol)
		{
			for (int i = 0; i < pList_OverlayAnimations.Size(); i++)
			{
				PhantomSprite newSprite = CreateCloneOfOverlayAnimationSprite(pList_OverlayAnimations.At(i));
				if (newSprite != null)
				{
					newSymbol.AddOverlayAnimationSprite(newSprite);
				}
			}
		}
	
		protected void CloneOverlayPersistentSpriteList(HydraSymbol newSymbol)
		{
			for (int i = 0; i < pList_PersistentOverlayAnimations.Size(); i++)
			{
				PhantomSprite newSprite = CreateCloneOfOverlayAnimationSprite(pList_PersistentOverlayAnimations.At(i));
				if (newSprite != null)
				{
					newSymbol.AddOverlayPersistentAnimationSprite(newSprite);
				}
			}
		}

		private void CloneAnimationOverrides(HydraSymbol newSymbol)
		{
			foreach (var lineType in pDict_LineTypeSymbolAnimationOverrides.Keys)
			{
				newSymbol.AddSymbolAnimationOverrideforLineType(lineType: lineType, pAnimTileMap: pDict_LineTypeSymbolAnimationOverrides[lineType].Clone());
			}
		}
		
		private PhantomSprite CreateCloneOfOverlayAnimationSprite(PhantomSprite target)
		{
			// Tile maps are cloned, but a texture is shared. A sprite with neither is dropped, so
			// the clone's list can be shorter than this one.
			if (target != null && (target.GetAnimatingTileMap() != null || target.GetPhantomTexture() != null))
			{
				PhantomSprite newSprite = new PhantomSprite();
				if (target.GetAnimatingTileMap() != null)
				{
					// SLOT-FTF: Try to clone "one animating tile map at a time"
					newSprite.CreateFromAnimatingTileMap(target.GetAnimatingTileMap().Clone());
				}
				else if (target.GetPhantomTexture() != null)
				{
					newSprite.CreateFromPhantomTexture(target.GetPhantomTexture());
				}
				return newSprite;
			}
			return null;
		}

		public bool HasNormalPay()
		{
			if (iSymbolPay != null)
			{
				for (int i = 0; i < iSymbolPay.Length; i++)
				{
					if (iSymbolPay[i] > 0)
					{
						return true;
					}
				}
			}
		
			return false;
		}
	
		public bool HasWildOnlyPay()
		{
			if (iWildOnlySymbolPay != null)
			{
				for (int i = 0; i < iWildOnlySymbolPay.Length; i++)
				{
					if (iWildOnlySymbolPay[i] > 0)
					{
						return true;
					}
				}
			}
		
			// Unlike GetWildOnlySymbolPay, this falls back whenever no entry is positive,
			// including a non-null array of zeros.
			return HasNormalPay();
		}

		public bool HasAnyPay()
		{
			if (iAnySymbolPay != null)
			{
				for (int i = 0; i < iAnySymbolPay.Length; i++)
				{
					if (iAnySymbolPay[i] > 0)
					{
						return true;
					}
				}
			}
		
			return HasNormalPay();
		}

		public bool IsAnyPaySymbol() { return pListAnyPaySymbols.Size() > 0; }
		
		public void SetPositionOnReelStrip(int iPosID) { iPositionIndex = iPosID; }
		
		public void SetupSymbolInfo(int StopID, int SetID, int RowID, int ReelID, int SubReelID = 63)
		{
			iPositionIndex = StopID;
			// Replaces the info made by the constructor; the reel strip position becomes the stop
			// ID.
			m_pSymbolInfo = SymbolInfo.Create(SetID, ReelID, SubReelID, StopID, RowID, iSymbolIndex, fSymbolWidth, fSymbolHeight);
		}
		
		public int GetPositionOnReelStrip() { return iPositionIndex; }
		
		public virtual void CopyAnimationStateInto(HydraSymbol targetSymbol)
		{
			// Copy meta states
			targetSymbol.bHasAnimated = this.bHasAnimated;
			targetSymbol.bIsAnimating = this.bIsAnimating;
			
			// Copy symbol animation
			targetSymbol.pAnimation.CopyAnimationStateFrom(pAnimationFrom: this.pAnimation);

			// Copy any animations associated with this symbol's content: i.e. flames
			CopyAnimationStatesFromSpriteListTo(this.pListSprites_AECompAsSymbolAnimation, targetSymbol.pListSprites_AECompAsSymbolAnimation);

			// Copy overlay animations
			CopyAnimationStatesFromSpriteListTo(this.pList_OverlayAnimations, targetSymbol.pList_OverlayAnimations);
			CopyAnimationStatesFromSpriteListTo(this.pList_PersistentOverlayAnimations, targetSymbol.pList_PersistentOverlayAnimations);
		}
		
		private void CopyAnimationStatesFromSpriteListTo(PhantomArrayList<PhantomSprite> from, PhantomArrayList<PhantomSprite> to)
		{
			// Copy lengths do not match; fresh-clone lists
			if(from.Size() != to.Size())
			{
				to.Clear();
				foreach(var aeCompAsSymbol in from)
				{
					if((aeCompAsSymbol != null) && (aeCompAsSymbol.GetAnimatingTileMap() != null))
					{
						var newSprite = new PhantomSprite();
						newSprite.CreateFromAnimatingTileMap(aeCompAsSymbol.GetAnimatingTileMap().Clone());
						newSprite.SetMidPosition(aeCompAsSymbol.GetMidPosition());
						to.Add(newSprite);
					}
				}
			}
			// Copy lengths match; copy animation states stepwise
			else
			{
				for(int i=0; i < from.Size(); i++)
				{
					var fromSpriteTile = from.At(i);
					
					// Ignore NULL entries
					if(fromSpriteTile != null)
					{
						var toSpriteTile = to.At(i);
						// Pending actions on the target are dropped so they cannot override the
						// copied animation state.
						toSpriteTile.ClearActionsQueue();

						var fromMap = fromSpriteTile.GetAnimatingTileMap();
						if((fromMap != null) && (toSpriteTile.GetAnimatingTileMap() != null))
						{
							toSpriteTile.GetAnimatingTileMap().CopyAnimationStateFrom(pAnimationFrom: fromMap);
						}
					}
				}
			}
		}
		
		/*
		 * SLOTS-523: Circular reference; existed in v1 as well
		 * See FTF #!35603
		 */		 
		public void ReleaseToPool()
		{			
			// -1 marks the symbol as no longer placed on any reel or row.
			pSlotSymbolPosition.reel = -1;
			pSlotSymbolPosition.row = -1;
			
			if (bIsSymbolClean)
			{
				// A dirty symbol is never pushed. Calling this twice on one clean symbol pushes it
				// twice, and Clone would then return the same instance for two positions.
				pHydraSymbolPool.Push(this);
			
				StopAnimation();
				EndAllActions();
			}
		}
		
		public void EmptyPool()
		{
			pHydraSymbolPool.Clear();
		}
	
		protected void ReleaseParticleSprites()
		{
			foreach (var layerKey in particles_ParticleSprites.Keys)
			{
				foreach (HydraSprite pParticle in particles_ParticleSprites[layerKey])
				{
					pParticle.PrepareDestroy();
				}
				particles_ParticleSprites[layerKey].Clear();
			}
		}
		
		public void AddSymbolAnimationOverrideforLineType(WinningLineTypes lineType, AnimatingTileMap pAnimTileMap)
		{
			// Dictionary.Add throws if this line type already has an override. The tile map is
			// stored without cloning, and fresh clones receive their own copy.
			pDict_LineTypeSymbolAnimationOverrides.Add(lineType, pAnimTileMap);
		}
	}
}
