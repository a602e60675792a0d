/*
 * Runs a Chance feature. It plays a spinning question mark and falling particles, puts overlay
 * sprites on reel positions flagged by the math model, and then sets those positions to symbol
 * type 0. InitBonus moves the state to playing animation. Later UpdateBonus calls step it to
 * changing symbols and then to end. An empty timer sprite holding one queued dummy action gates
 * the first step. The caller must also call UpdateBonusGraphics, DrawBonusGraphics and
 * RenderSymbolWilds each frame for anything to appear, and ClearWildList to drop overlays from an
 * earlier run.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
public class MonopolyPartyTrainChanceBonus 
{
	private const int _STATE_INITIAL = 0;
	private const int _STATE_PLAYING_ANIMATION = 1;
	private const int _STATE_CHANGING_SYMBOLS = 2;
	private const int _STATE_END = 3;
	
	private const float _CHANCE_SYMBOL_MOVE_DURATION = 2000.0f;
	
	private int _iState;
	
	private MonopolyPartyTrainMathModel _pMathModel = null;
	private MonopolyPartyTrainAssetMap _pAssetMap = null;
	private HydraReelSet _pSet = null;
	
	/// <summary>
	/// Indexed [reel][position]. True marks a symbol that becomes wild.
	/// </summary>
	bool[][] _bArray_SymbolsToTurnWild = null;
	
	private PhantomSprite _pSprite_Timer = null;
	private PhantomSprite _pSprite_SpinningQMark = null;
	private PhantomSprite _pSprite_ParticleFalls = null;
	private List<PhantomSprite> _pSpriteList_SymbolOverlays = null;
	
	private PhantomSample[]	_pSampleArray_ChanceVoices = null;
	private PhantomSample _pSample_ChanceHarp = null;
	private PhantomSample _pSample_ChancePoof = null;
	private PhantomSample _pSample_ChancePoof2 = null;
	
	bool _bInstaSpinsEnabled = false;
	
	public MonopolyPartyTrainChanceBonus( HydraReelSet pSet, MonopolyPartyTrainMathModel mathModel, MonopolyPartyTrainAssetMap pAssetMap, bool bInstaSpinning )
	{
		_pSet = pSet;
		_pMathModel = mathModel;
		_pAssetMap = pAssetMap;
		_bInstaSpinsEnabled = bInstaSpinning;
		
		//+ Init 2D array of bools to determine
		_bArray_SymbolsToTurnWild = new bool[_pSet.GetNumberOfReels()][];
		for(int r = 0; r < _bArray_SymbolsToTurnWild.Length; ++r )
		{
			// Sized to the visible rows plus two. InitBonus replaces this grid with the math
			// model's array, and from then on that array's sizes drive both loops below.
			_bArray_SymbolsToTurnWild[r] = new bool[pSet.GetReel(r).GetNumberOfVisibleRows() + 2];
		    for(int i = 0; i < _bArray_SymbolsToTurnWild[r].Length; ++i )
		    {
		        _bArray_SymbolsToTurnWild[r][i] = false;
		    }
		}
		_iState = _STATE_INITIAL;
		SetupBonus();
	}
	
	public bool IsFinished
	{
		get{ return _iState == _STATE_END; }
	}
	
	
	public void InitBonus()
	{
		float fTime = PhantomUtil.PhantomGetTimeMS( );
		_iState =_STATE_INITIAL;
		_bArray_SymbolsToTurnWild = _pMathModel.ChanceWildReplacementResult();
		if( !_bInstaSpinsEnabled )
		{
			// PlayAnimation runs right away and queues every sprite action at absolute times. It
			// returns the total length, which becomes the dummy action's duration, so the timer
			// completes when the animation does. With insta-spins nothing is queued and no
			// overlays are added, so the timer completes at once.
			_pSprite_Timer.QueueDummyAction( fTime, PlayAnimation( fTime ) );
		}
		_iState =_STATE_PLAYING_ANIMATION;
	}
	
	public void UpdateBonus()
	{
		//+Update timer
		_pSprite_Timer.Update();
		// Each call advances at most one state. The symbols change on the call after the timer
		// completes, and the state reaches end on that same call.
		if(_iState == _STATE_PLAYING_ANIMATION && _pSprite_Timer.ActionsComplete() )
		{
			_iState = _STATE_CHANGING_SYMBOLS;
		}
		//+Change the symbol data to be wild for the wild symbol replacement
		else if(_iState == _STATE_CHANGING_SYMBOLS)
		{
			ChangeSymbolsToWild();
			_iState = _STATE_END;
		}
	}
	
	public void	EndBonus()
	{
		float fTime = PhantomUtil.PhantomGetTimeMS();
		// Only stops the particles. The state and overlay list stay as they are.
		_pSprite_ParticleFalls.QueueStopAnimation( fTime );
	}
	
	public void ClearWildList()
	{
		// PlayAnimation only ever adds overlays and RenderSymbolWilds draws them all, so without
		// this call overlays from one run stay on screen in the next.
		_pSpriteList_SymbolOverlays.Clear();
	}
	
	
	public void UpdateBonusGraphics()
	{	
		_pSprite_ParticleFalls.Update();
		_pSprite_SpinningQMark.Update();
		for( int i = 0; i < _pSpriteList_SymbolOverlays.Count; i++)
		{
			PhantomSprite ps = _pSpriteList_SymbolOverlays[i];
			ps.Update();
		}
	}
	
	/// <summary>
	/// Overlays are not drawn here. RenderSymbolWilds draws them in a separate call the caller
	/// places.
	/// </summary>
	public void DrawBonusGraphics()
	{
		_pSprite_ParticleFalls.Draw();
		_pSprite_SpinningQMark.Draw();
	}
	
	public void RenderSymbolWilds()
	{
		for(int i = 0; i < _pSpriteList_SymbolOverlays.Count; i++)
		{
			_pSpriteList_SymbolOverlays[i].Draw();
		}
	}
	
	private void SetupBonus()
	{
		_pSprite_Timer = new PhantomSprite();
		_pSprite_ParticleFalls = _pAssetMap.GetChanceParticle();
		_pSprite_SpinningQMark = _pAssetMap.GetChanceSpinningQuestionMark();
		_pSampleArray_ChanceVoices = _pAssetMap.GetChanceVoiceOvers();
		_pSample_ChanceHarp = _pAssetMap.GetChanceHarpSample();
		_pSample_ChancePoof = _pAssetMap.GetChancePoofSound(0);
		_pSample_ChancePoof2 = _pAssetMap.GetChancePoofSound(1);
		_pSpriteList_SymbolOverlays = new List<PhantomSprite>();
	}
	
	/// <summary>
	/// Timeline: at t0 the question mark appears and animates. At +250 ms the particles and a voice
	/// start. The question mark then plays for its full length (end frame × 1000 / frame rate) and
	/// fades over 250 ms. After +1000 ms the harp plays, and after another +1000 ms the overlays
	/// start, 300 ms apart. A 2750 ms tail follows. For example, a 2000 ms animation with 3 flagged
	/// positions gives 250 + 2000 + 1000 + 1000 + 900 + 2750 = 7900 ms.
	/// </summary>
	private float PlayAnimation( float fTime )
	{
		float startTime = fTime;
		int i;
		
		//+Initial Vocal and transition in of Question marks
		int soundCounter = 0;
		_pSprite_SpinningQMark.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
		_pSprite_SpinningQMark.QueueStartAnimation( fTime );
		fTime += 250.0f;
		
		//+Particle FallIn
		_pSprite_ParticleFalls.QueueStartAnimation( fTime );
		
		
		//+PlaySound of Chance Voice
		_pSprite_SpinningQMark.QueuePlaySound( fTime, _pSampleArray_ChanceVoices[UnityEngine.Random.Range(0, _pSampleArray_ChanceVoices.Length)] );
		fTime += _pSprite_SpinningQMark.GetAnimatingTileMap().GetEndFrame() * 1000.0f/_pSprite_SpinningQMark.GetAnimatingTileMap().GetFrameRate();
		//+Start Question Marks Transition Out
		_pSprite_SpinningQMark.QueueFade( fTime, 1.0f, 0.0f, 250.0f );
		
		fTime += 1000.0f;
		_pSprite_SpinningQMark.QueuePlaySound( fTime, _pSample_ChanceHarp );
		fTime += 1000.0f;
		
		//+Start Animation Overlay on Wildified symbols
		
		for( i = 0; i < _bArray_SymbolsToTurnWild.Length; ++i)
		{
			for(int k = 0; k < _bArray_SymbolsToTurnWild[i].Length; ++k )
			{
				if( _bArray_SymbolsToTurnWild[i][k])
				{
					PhantomSprite ps;
					PhantomPoint pp = _pSet.GetReel( i ).GetSymbolMidPosition( k );
					
					ps = _pAssetMap.GetChanceSymbolOverlay();
					ps.SetMidPosition( pp );
					ps.QueueStartAnimation( fTime );
					//+Toggle poof sounds with each symbol
					if( soundCounter % 2 == 0)
					{
						ps.QueuePlaySound( fTime, _pSample_ChancePoof );
					}
					else
					{
						ps.QueuePlaySound( fTime, _pSample_ChancePoof2 );
					}
					soundCounter++;
					fTime = fTime + 300.0f;
					_pSpriteList_SymbolOverlays.Add( ps );
					
				}
			}
		}
		//+Wait till symbolwild animation is done before starting wildification
		fTime += 2750.0f;
		// Returns a duration, not an end time, because QueueDummyAction takes it as a length.
		return fTime - startTime;

	}
	
	private void ChangeSymbolsToWild()
	{
		//+In this case, changing the symbol data to change the symbol sprite
		
		for( int i = 0; i < _bArray_SymbolsToTurnWild.Length; ++i)
		{
			for( int j = 0; j < _bArray_SymbolsToTurnWild[i].Length; ++j )
			{
				if( _bArray_SymbolsToTurnWild[i][j])
				{
					// This happens only after the timer finishes, so the reel data changes after
					// the overlay poofs have played.
					_pSet.GetReel(i).SetSymbolType(j, 0);
				}
			}
		}
	}
	
}
}
