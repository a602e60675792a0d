using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
    #region CLASS:  AcornPixiePaylineRenderer
    /* Master class for handling multi-layered payline effects. Since we have multiple
	*	renderers per symbol set, this class will control the addition of sprites to
	*	the AEComps if used.
	*/
    class AcornPixiePaylineRenderer : HydraPaylineRendererHD
    {
		public const int PRE_RENDER = 0;
		public const int RENDER = 1;
		public const int POST_RENDER = 2;
		/// <summary>
		/// Number of render layers. The outer array of _sprites_Payline is sized with this same
		/// value and indexed by reel set, so only reel sets 0 to 2 exist.
		/// </summary>
		public const int RENDER_LAYERS = 3;

		private const int MAX_NUM_SYMBOLS = 23;
		/// <summary>
		/// Reel set used for every bonus line, whatever the active reel set is.
		/// </summary>
		private const int BONUS_REEL_SET = 2;

		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 12;

		private const int LAYERS_BONUS_FIRST = 0;
		private const int LAYERS_BONUS_LAST = 15;
		private const int LAYERS_WILD_FIRST = 11;
		/// <summary>
		/// Layer ranges are inclusive and are passed as AEComp layer indices to the colour shifts
		/// in QueueActionsForSprite.
		/// </summary>
		private const int LAYERS_WILD_LAST = 26;

		//---------MEMBERS---------
		private int											_iActiveReelSet;
		private PhantomArrayList<HydraSymbol>				_symbols_Winning;
		private bool										_bIsBonusLine;

		/// <summary>
		/// Indexed [reel set][render layer][effect], giving one sprite clone per payline position.
		/// </summary>
		private List<List<PhantomSprite[]>>[]				_sprites_Payline;
		private Dictionary<int, AnimatingAEComposition>	_aeComps_Payline;
		private Dictionary<int, PhantomSprite[]>			_sprites_Symbol_Payline;
		private int											_iPaylineLength;

		private RenderTransform							_renderTransform_Current;


		//---------FUNCTIONS---------
		/* Constructor:  Set up internal variables */
		public AcornPixiePaylineRenderer(AnimatingAEComposition[] aeComp_Animations, int iPaylineLength) : base(null, null)
		{
			_iActiveReelSet = 0;
			_symbols_Winning = null;
			// Must be set before any Add*Sprite call, since the clone arrays are sized from this
			// length.
			SetPaylineLength(iPaylineLength);

			_renderTransform_Current = new RenderTransform();

			// Create sprite lists for each reel set and set up
			// payline sprites for each reel set.
			_sprites_Payline = new List<List<PhantomSprite[]>>[RENDER_LAYERS];
			for(int i = 0; i < _sprites_Payline.Length; i++)
			{
				_sprites_Payline[i] = new List<List<PhantomSprite[]>>();
				for(int j = 0; j < RENDER_LAYERS; j++)
				{
					_sprites_Payline[i].Add(new List<PhantomSprite[]>());
				}
			}

			_aeComps_Payline = new Dictionary<int, AnimatingAEComposition>();
			_sprites_Symbol_Payline = new Dictionary<int, PhantomSprite[]>();

			// Clone the animating AEComps to create the payline version
			if(aeComp_Animations != null)
			{
				for(int i = 0; i < aeComp_Animations.Length; i++)
				{
					if(aeComp_Animations[i] != null)
					{
						// Keyed by symbol index; a symbol with an AEComp here takes priority over
						// any symbol sprite registered for it.
						_aeComps_Payline.Add(i, aeComp_Animations[i].Clone() as AnimatingAEComposition);
					}
				}
			}
		}

		/* Called when material is destroyed.
		 * Cleans up memory */
		public void Dispose()
		{
			// Dispose all payline sprites
			for(int i = 0; i < _sprites_Payline.Length; i++)
			{
				// For each render layer
				for(int j = 0; j < RENDER_LAYERS; j++)
				{
					for(int k = 0; k < _sprites_Payline[i][j].Count; k++)
					{
						for(int l = 0; l < _sprites_Payline[i][j][k].Length; l++)
						{
							_sprites_Payline[i][j][k][l].nullPointers();
							_sprites_Payline[i][j][k][l] = null;
						}
					}
				}

				_sprites_Payline[i].Clear();
			}

			_sprites_Payline = null;

			// Dispose aeComps
			_aeComps_Payline.Clear();
			_aeComps_Payline = null;

			// Dispose PhantomSprites
			int iSymbolIndex;
			PhantomSprite[] spriteActions = null;

			// Only symbol indices below MAX_NUM_SYMBOLS are visited.
			for(iSymbolIndex = 0; iSymbolIndex < MAX_NUM_SYMBOLS; iSymbolIndex++)
			{
				if(_sprites_Symbol_Payline.TryGetValue(iSymbolIndex, out spriteActions))
				{
					for(int j = 0; j < spriteActions.Length; j++)
					{
						spriteActions[j].nullPointers();
					}
					
					spriteActions = null;
				}
			}
			
			_sprites_Symbol_Payline.Clear();
			_sprites_Symbol_Payline = null;
		}

		/* Setup the desired transformation to render each frame */
		public void SetRenderTransform(RenderTransform renderTransform)
		{
			renderTransform.CopyTo(_renderTransform_Current);
			// Alpha is forced to 1 whatever the alpha of the transform passed in.
			_renderTransform_Current.color.a = 1.0f;
			
			UpdateRenderTransform();
		}

		public void SetPaylineLength(int iLength)
		{
			_iPaylineLength = iLength;
		}

		public void SetActiveReelSet(int iReelSet)
		{
			_iActiveReelSet = iReelSet;
		}

		private int ActiveReelSet()
		{
			//Note - This is an ugly exception because all bonus lines find the index of the highest symbol on each reel grouped together.
			// So using one prize for all symbols doesn't make sense for bonus lines. Also the current colors don't look good with a
			// group of payline sprites covering up all of the symbols.
			return _bIsBonusLine ? BONUS_REEL_SET : _iActiveReelSet;
		}

		/* Public function : Used to add layers of sprites to be rendered as part of this payline at once */
		public void AddRenderLayerSprite(global::RENNOTIA.Foundation.PhantomSprite sprite_ToAdd, int iReelSet, int iRenderLayer)
		{
			// One clone per payline position, so each winning symbol can animate on its own.
			global::RENNOTIA.Foundation.PhantomSprite[] spriteActions = new PhantomSprite[_iPaylineLength];
			
			for(int iSpriteIndex = 0; iSpriteIndex < _iPaylineLength; iSpriteIndex++)
			{
				spriteActions[iSpriteIndex] = sprite_ToAdd.Clone();
			}
			
			_sprites_Payline[iReelSet][iRenderLayer].Add(spriteActions);
		}

		/* Public function : Used to add sprite for a particular symbol/animation */
		public void AddSymbolSprite(global::RENNOTIA.Foundation.PhantomSprite sprite_ToAdd, int iSymbolType)
		{
			// The first sprite registered for a symbol wins; later calls, and null sprites, are
			// ignored.
			if(sprite_ToAdd == null || (_sprites_Symbol_Payline.ContainsKey(iSymbolType) && _sprites_Symbol_Payline[iSymbolType] != null))
			{
				return;
			}
			
			PhantomSprite[] spriteActions = new PhantomSprite[_iPaylineLength];
			AnimatingAEComposition aeComp;

			// One clone per payline position, allowing separate aeComps to run async.
			for(int iSpriteIndex = 0; iSpriteIndex < _iPaylineLength; ++iSpriteIndex)
			{
				spriteActions[iSpriteIndex] = sprite_ToAdd.Clone();
				aeComp = spriteActions[iSpriteIndex].GetAEComp();
				
				// Manual clone of the layer data of the AECOMP from the particle sprites
				if(aeComp != null)
				{
					for(int iLayerID=0; iLayerID < aeComp.GetLayers().Length; ++iLayerID)
					{
						if(aeComp.GetLayer(iLayerID).GetReplacementSprite() != null
						   && aeComp.GetLayer(iLayerID).GetReplacementSprite().GetParticleSystem() != null)
						{
							// Copies bKillOnStop from the source layers onto the clone. This
							// assumes both have the same layer layout, and that the source's
							// replacement sprite and particle system exist wherever the clone's
							// do.
							aeComp.GetLayer(iLayerID).GetReplacementSprite().GetParticleSystem().bKillOnStop =
								sprite_ToAdd.GetAEComp().GetLayer(iLayerID).GetReplacementSprite().GetParticleSystem().bKillOnStop;
						}
					}
				}
			}
			
			_sprites_Symbol_Payline.Add(iSymbolType, spriteActions);
		}

		public override void Reset()
		{
			base.Reset();

			// Stop animations
			if(_symbols_Winning != null)
			{
				int i, j;
				AnimatingAEComposition aeComp = null;
				PhantomSprite[] spriteActions = null;

				//Disable animation for all winning symbols
				for(j = 0; j < _symbols_Winning.Count; j++)
				{
					if(_symbols_Winning[j].GetAnimationEnabled())
					{
						// Payline aeComps for that symbol?
						if(_aeComps_Payline.TryGetValue(_symbols_Winning[j].GetIndex(), out aeComp))
						{
							if(aeComp.IsAnimating())
							{
								aeComp.StopAnimating();
							}
							_symbols_Winning[j].SetVisibility(true);
						}
						// Is it supposed to be using a sprite instead?
						else if(_sprites_Symbol_Payline.TryGetValue(_symbols_Winning[j].GetIndex(), out spriteActions))
						{
							// Sprite clones are indexed by the symbol's position in the winning
							// list, which must stay below the payline length.
							spriteActions[j].ClearActionsQueue();
							spriteActions[j].StopAnimation();
							_symbols_Winning[j].SetVisibility(true);
						}
					}
				}

				//Stop all payline sprites
				for(i = 0; i < RENDER_LAYERS; i++)
				{
					for(j = 0; j < _sprites_Payline[ActiveReelSet()][i].Count; j++)
					{
						for(int k = 0; k < _iPaylineLength; k++)
						{
							_sprites_Payline[ActiveReelSet()][i][j][k].StopAnimation();
						}
					}
				}

				// Clearing the winning list makes Update, UpdatePaylineLayers and Render do
				// nothing until the next CreatePayline.
				_symbols_Winning = null;
			}
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			base.CreatePayline(payline);

			// Must be set before StartPaylineAnimations, since ActiveReelSet() and the animation
			// start checks both read it.
			_bIsBonusLine = (payline.winningLineType == WinningLineTypes.BONUS);

			// Get winning symbols
			_symbols_Winning = payline.GetPayingSymbolsInPayline();

			// Start animations on the winning symbols
			StartPaylineAnimations();
		}

		/* Query all symbols, their animations and the payline sprites
		 * for events and state changes. Also update the animations.
		 * Meant to be called once per master core update. */
		public override void Update()
		{
			base.Update();
			
			if(_symbols_Winning == null)
				return;
			AnimatingAEComposition aeComp = null;
			PhantomSprite[] spriteActions = null;
			
			//Update animations for all winning symbols
			for(int i = 0; i < _symbols_Winning.Count; i++)
			{
				// Payline aeComps for that symbol?
				if(_aeComps_Payline.TryGetValue(_symbols_Winning[i].GetIndex(), out aeComp))
				{
					aeComp.Update();
				}
				// Is it supposed to be using a sprite instead?
				else if(_sprites_Symbol_Payline.TryGetValue(_symbols_Winning[i].GetIndex(), out spriteActions))
				{
					spriteActions[i].Update();
				}
			}
			
			UpdatePaylineLayers();
		}
		
		private void StartPaylineAnimations()
		{
			int i, j, k;
			PhantomSprite sprite = null;
			AnimatingAEComposition aeComp = null;
			PhantomSprite[] spriteActions = null;

			//Process each winning symbol to see if we need start any animations,
			//or if we need to hide the original sprite
			for(j = 0; j < _symbols_Winning.Count; j++)
			{
				// Animation enabled?
				if(_symbols_Winning[j].GetRenderTransform().color.a > 0f && _symbols_Winning[j].GetAnimationEnabled())
				{
					// Payline animation on this symbol?
					if(_aeComps_Payline.TryGetValue(_symbols_Winning[j].GetIndex(), out aeComp))
					{
						// On bonus lines the symbol is still hidden, but its animation is not
						// started.
						if(!aeComp.IsAnimating() && !_bIsBonusLine)
						{
							aeComp.StartAnimating();
						}
						_symbols_Winning[j].SetVisibility(false);
					}
					// Is it supposed to be using a sprite instead?
					else if(_sprites_Symbol_Payline.TryGetValue(_symbols_Winning[j].GetIndex(), out spriteActions))
					{
						if(spriteActions[j].ActionsComplete() && !_bIsBonusLine)
						{
							spriteActions[j].SetMidPosition(_symbols_Winning[j].GetMidPosition());
							spriteActions[j].StartAnimation();
							QueueActionsForSprite(_symbols_Winning[j].GetIndex(), spriteActions[j]);
						}
						_symbols_Winning[j].SetVisibility(false);
					}
				}
				
				//Start Payline sprites.
				for(k = 0; k < RENDER_LAYERS; k++)
				{
					for(i = 0; i < _sprites_Payline[ActiveReelSet()][k].Count; i++)
					{
						// Index j is the winning symbol's position, so no more symbols may win
						// than the payline length.
						sprite = _sprites_Payline[ActiveReelSet()][k][i][j];
						
						sprite.SetMidPosition(_symbols_Winning[j].GetMidPosition());
						sprite.StopAnimation();
						sprite.StartAnimation();
					}
				}
			}
		}
		
		private void QueueActionsForSprite(int iSymbolIndex, PhantomSprite sprite_Action)
		{
			float fCurTime = HydraTime.Time;

			switch (iSymbolIndex)
			{
				case SYMBOL_BONUS:
				{
					// Three colour shifts each lasting 0.33 of the animation: pink to white, white
					// to pink, pink to white, covering about 99% of it.
					float fTime = sprite_Action.GetAEComp().GetAnimationDuration() * 0.33f;

					for (int i = LAYERS_BONUS_FIRST; i <= LAYERS_BONUS_LAST; ++i)
					{
						// Time restarts for every layer, so all layers shift colour together.
						fCurTime = HydraTime.Time;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_PINK, AcornPixieSlotEnums.COLOR_WHITE, fTime, i);
						fCurTime += fTime;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_WHITE, AcornPixieSlotEnums.COLOR_PINK, fTime, i);
						fCurTime += fTime;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_PINK, AcornPixieSlotEnums.COLOR_WHITE, fTime, i);
					}
				}
				break;
				
				case SYMBOL_WILD:
				{
					float fTime = sprite_Action.GetAEComp().GetAnimationDuration() * 0.33f;
					
					for(int i = LAYERS_WILD_FIRST; i <= LAYERS_WILD_LAST; ++i)
					{
						fCurTime = HydraTime.Time;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_PINK, AcornPixieSlotEnums.COLOR_WHITE, fTime, i);
						fCurTime += fTime;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_WHITE, AcornPixieSlotEnums.COLOR_PINK, fTime, i);
						fCurTime += fTime;
						sprite_Action.QueueColorShiftOnAECompLayer(fCurTime, AcornPixieSlotEnums.COLOR_PINK, AcornPixieSlotEnums.COLOR_WHITE, fTime, i);
					}
				}
				break;
				
				default:
				{
					// Do nothing
				}
				break;
			}
		}

		private void UpdateRenderTransform()
		{
			//Update payline sprites
			int i, j;
			for(i = 0; i < RENDER_LAYERS; i++)
			{
				for(j = 0; j < _sprites_Payline[ActiveReelSet()][i].Count; j++)
				{
					for(int k = 0; k < _iPaylineLength; k++)
					{
						_sprites_Payline[ActiveReelSet()][i][j][k].SetRenderTransform(_renderTransform_Current);
					}
				}
			}
		}

		private void UpdatePaylineLayers()
		{
			int j, k;
			
			if(_symbols_Winning == null)
				return;

			//Update payline sprites
			for(j = 0; j < RENDER_LAYERS; j++)
			{
				for(k = 0; k < _sprites_Payline[ActiveReelSet()][j].Count; k++)
				{
					for(int i = 0; i < _symbols_Winning.Count; i++)
					{
						_sprites_Payline[ActiveReelSet()][j][k][i].Update();
					}
				}
			}
		}

		/* External call to render payline effect for specific payline
		 * layer for this frame. */
		public void RenderSpriteLayer(int iRenderLayer)
		{
			if(iRenderLayer == RENDER)
			{
				Render();
			}

			// Render() above runs even when there is nothing to draw in this layer.
			if(_sprites_Payline[ActiveReelSet()][iRenderLayer].Count <= 0 || _symbols_Winning == null)
				return;

			// Render each payline effect that we have, times how many winning symbols we have
			for(int j = 0; j < _sprites_Payline[ActiveReelSet()][iRenderLayer].Count; j++)
			{
				for(int i = 0; i < _symbols_Winning.Count; i++)
				{
					_sprites_Payline[ActiveReelSet()][iRenderLayer][j][i].Draw();
				}
			}
		}

		public void Render()
		{
			base.Draw();

			if(_symbols_Winning == null)
				return;
		
			int i;
			AnimatingAEComposition aeComp = null;
			PhantomSprite[] spriteActions = null;
			RenderTransform renderTransform = RenderTransform.Default;
			
			for(i = 0; i < _symbols_Winning.Count; i++)
			{
				if(_symbols_Winning[i].GetAnimationEnabled())
				{
					// Payline aeComps for that symbol?
					if(_aeComps_Payline.TryGetValue(_symbols_Winning[i].GetIndex(), out aeComp))
					{
						renderTransform = _symbols_Winning[i].GetRenderTransform();
						aeComp.Draw(_symbols_Winning[i].GetMidPosition().x, _symbols_Winning[i].GetMidPosition().y, renderTransform);
					}
					// Is it supposed to be using a sprite instead?
					else if(_sprites_Symbol_Payline.TryGetValue(_symbols_Winning[i].GetIndex(), out spriteActions))
					{
						spriteActions[i].Draw();
					}
				}
			}
		}

    }   // end of class AcornPixiePaylineRenderer
    #endregion 
}
