/*
 * Shows the big-win overlay: a win banner, a dashboard overlay, an animated tile-map effect and
 * two roll-up number sprites. The constructor builds the rects, then the textures, tile map,
 * animation and sprites from the given JSON data, with every sprite starting at fade 0.
 * StartBigWin places the sprites at the base-game or free-spin rects and fades them in, Update
 * refreshes them each frame with the win text, Draw renders them, and StopBigWin clears their
 * queued actions and hides them.
 */
using System.Security.Cryptography;

namespace RENNOTIA.Foundation.Slot
{
	public class BigWinController 
	{

		/// <summary>
		/// BIG_WIN_TYPES_MAX_ENUM is the number of big-win types and the length of both overlay
		/// arrays, so iBigWinType must be 0; any other value throws IndexOutOfRangeException.
		/// </summary>
		protected const int BIG_WIN_TYPES_BIG			= 0;
		protected const int BIG_WIN_TYPES_MAX_ENUM		= 1;
		/// <summary>
		/// Indexes into pList_BigWinRects in the order InitCoords adds them: 0 to 2 for the base
		/// game and 3 to 5 for free spins, each free-spin rect sitting 3 after its base partner.
		/// </summary>
		protected const int BIG_WIN_RECTS_BASE_BIG_WIN_OVERLAY		= 0;
		protected const int BIG_WIN_RECTS_BASE_BIG_WIN_FONT			= 1;
		protected const int BIG_WIN_RECTS_BASE_BIG_WIN_EFX			= 2;
		protected const int BIG_WIN_RECTS_FS_BIG_WIN_OVERLAY		= 3;
		protected const int BIG_WIN_RECTS_FS_BIG_WIN_FONT			= 4;
		protected const int BIG_WIN_RECTS_FS_BIG_WIN_EFX			= 5;
		
		protected PhantomTexture[]			pTexture_BigWinOverlay		= new PhantomTexture[1];
		protected PhantomTexture			pTexture_DashOverlay;
		
		protected PhantomSprite[]			pSpr_BigWinOverlay			= new PhantomSprite[1];
		protected PhantomSprite				pSpr_DashOverlay;
		protected PhantomTileMap			pTileMap_WinEffectOverlay;
		protected AnimatingTileMap			pAnim_WinEffectOverlay;
		protected PhantomSprite				pSpr_WinEffectOverlay;

		protected PhantomFont				pFont_RollUpNumbers;
		protected PhantomSprite				pSpr_BigWinOverlayFont;
		protected PhantomSprite				pSpr_WinEffectOverlayFont;
		
		protected PhantomArrayList<PhantomRect>	pList_BigWinRects = new PhantomArrayList<PhantomRect>();
		
		/// <summary>
		/// Set by each Update; while it is false, Draw skips the dash and effect sprites.
		/// </summary>
		protected bool bUseInGameDash = true;
		
		protected PhantomSample				bigWinSample;
		protected PhantomSprite				pSprFadeInPayoutMusicTimer;
		private PhantomJSONData bigWinJsonData;


		public BigWinController(PhantomJSONData jsonData, PhantomFont pFont)
		{
			this.pFont_RollUpNumbers = pFont;
			this.bigWinJsonData = jsonData;
			// InitCoords must come first because InitPhantomSprites reads widths and centers from
			// these rects.
			InitCoords();
			InitGraphics();
		}
		

		protected void InitCoords()
		{
			// The order of adding fixes each rect's index and must match the BIG_WIN_RECTS_
			// constants; each free-spin rect keeps its base partner's last two values and differs
			// only in the first one or two.
			this.pList_BigWinRects.Add(new PhantomRect( 0.126562500f, 0.0166666675f, 0.496875000f, 0.211111113f ));
			this.pList_BigWinRects.Add(new PhantomRect( 0.215625003f, 0.0277777780f, 0.314062506f, 0.0888888910f ));
			this.pList_BigWinRects.Add(new PhantomRect( 0.0765625015f, 0.449999988f, 0.589843750f, 0.580555558f ));
			this.pList_BigWinRects.Add(new PhantomRect( 0.252343744f, 0.0166666675f, 0.496875000f, 0.211111113f ));
			this.pList_BigWinRects.Add(new PhantomRect( 0.341406256f, 0.0277777780f, 0.314062506f, 0.0888888910f ));
			this.pList_BigWinRects.Add(new PhantomRect( 0.201562494f, 0.413888896f, 0.589843750f, 0.580555558f ));
		}
		

		protected void InitGraphics()
		{
			this.InitPhantomTextures();
			// The tile map must exist before InitAnimatingTileMaps wraps it, and all of them
			// before InitPhantomSprites builds sprites over them.
			this.InitPhantomTileMaps();
			this.InitAnimatingTileMaps();
			this.InitPhantomSprites();
		}

		
		protected void InitPhantomTextures()
		{
			this.pTexture_BigWinOverlay[0]			= new PhantomTexture(bigWinJsonData, "Bigwin", 1280, 720);
			
			this.pTexture_DashOverlay				= new PhantomTexture(bigWinJsonData, "DashOverlay",		1280, 720);
		}
		

		protected void InitPhantomTileMaps()
		{
			this.pTileMap_WinEffectOverlay			= new PhantomTileMap(bigWinJsonData,"WinEffect_", 1280, 720);
		}


		protected void InitAnimatingTileMaps()
		{
			this.pAnim_WinEffectOverlay				= new AnimatingTileMap(this.pTileMap_WinEffectOverlay, pTileMap_WinEffectOverlay, 0, 0, 21, 12.0f, true, 0.0f, 21, 4);
		}
		

		protected void InitPhantomSprites()
		{

			// Both font sprites start with empty text and fade 0, so nothing shows until
			// StartBigWin; Update supplies the text.
			this.pSpr_BigWinOverlayFont				= new PhantomSprite("", this.pFont_RollUpNumbers);
			this.pSpr_BigWinOverlayFont.SetFadeLevel(0.0f);
			this.pSpr_BigWinOverlayFont.SetScale(0.650f);
			int nRectIndex;
			// The limit comes from the base-game font rect and stays the same when StartBigWin
			// switches to the free-spin rects.
			this.pSpr_BigWinOverlayFont.SetDrawWithinWidth(pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_FONT].w);


			this.pSpr_WinEffectOverlayFont			= new PhantomSprite("", this.pFont_RollUpNumbers);
			this.pSpr_WinEffectOverlayFont.SetFadeLevel(0.0f);
			this.pSpr_WinEffectOverlayFont.SetScale(0.850f);
			this.pSpr_WinEffectOverlayFont.SetDrawWithinWidth(pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_EFX].w);
			
			
			for( nRectIndex = 0; nRectIndex < BIG_WIN_TYPES_MAX_ENUM; nRectIndex++)
			{
				pSpr_BigWinOverlay[nRectIndex]			= new PhantomSprite(pTexture_BigWinOverlay[nRectIndex]);
				pSpr_BigWinOverlay[nRectIndex].SetFadeLevel( 0.0f );
			}
			
			this.pSpr_WinEffectOverlay				= new PhantomSprite(this.pAnim_WinEffectOverlay);
			this.pSpr_WinEffectOverlay.SetFadeLevel( 0.0f );
			
			this.pSpr_DashOverlay					= new PhantomSprite(this.pTexture_DashOverlay);
			this.pSpr_DashOverlay.SetFadeLevel( 0.0f );
			this.pSpr_DashOverlay.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_EFX].Center() );



		}	

		public bool BigWinSoundIsPlaying()
		{
			// Short-circuits on a null sample, so a controller without a sample never reports
			// playing.
			return (bigWinSample != null && bigWinSample.IsPlaying() && !bigWinSample.IsFading());
		}
		
		public bool NeedToFadeInPayoutMusic()
		{
			// The timer sprite is only read while the sample plays; when both conditions hold, the
			// sample gets a 1500.0f fade-out and true tells the caller to bring in the payout
			// music.
			if( BigWinSoundIsPlaying() && pSprFadeInPayoutMusicTimer.ActionsComplete() )
			{		
				bigWinSample.SetFadeOut(1500.0f);
				return true;
				
				
			}
			
			return false;
		}
		
		public void StartBigWin( bool bDoingFreeSpins, int iBigWinType )
		{
			// Free spins use the second set of rects, indexes 3 to 5; in both branches the dash
			// follows the effect rect's center.
			if( !bDoingFreeSpins )
			{
				this.pSpr_BigWinOverlay[iBigWinType].SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_OVERLAY].Center() );
				this.pSpr_BigWinOverlayFont.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_FONT].Center() );
				this.pSpr_WinEffectOverlay.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_EFX].Center() );
				this.pSpr_WinEffectOverlayFont.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_EFX].Center() );
				
				this.pSpr_DashOverlay.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_BASE_BIG_WIN_EFX].Center() );
				
			}
			else
			{
				this.pSpr_BigWinOverlay[iBigWinType].SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_FS_BIG_WIN_OVERLAY].Center() );
				this.pSpr_BigWinOverlayFont.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_FS_BIG_WIN_FONT].Center() );
				this.pSpr_WinEffectOverlay.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_FS_BIG_WIN_EFX].Center() );
				this.pSpr_WinEffectOverlayFont.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_FS_BIG_WIN_EFX].Center() );
				this.pSpr_DashOverlay.SetMidPosition( this.pList_BigWinRects[BIG_WIN_RECTS_FS_BIG_WIN_EFX].Center() );
				
			}
			// Only the dash fades in, over 250.0f from the current time; every other sprite jumps
			// straight to full fade level.
			this.pSpr_DashOverlay.QueueFadeFromCurrent(PhantomUtil.PhantomGetTimeMS(), 1.0f, 250.0f);
			this.pSpr_BigWinOverlayFont.SetFadeLevel( 1.0f );
			this.pSpr_WinEffectOverlayFont.SetFadeLevel( 1.0f );
			this.pSpr_WinEffectOverlay.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			this.pSpr_WinEffectOverlay.SetFadeLevel( 1.0f );
			this.pSpr_BigWinOverlay[iBigWinType].SetFadeLevel( 1.0f );
		}
		
		public void StopBigWin()
		{
			int i;
			for(i = 0; i < BIG_WIN_TYPES_MAX_ENUM; i++)
			{
				// Clearing the queue first drops any action still pending from StartBigWin before
				// the sprite is set to 0.
				this.pSpr_BigWinOverlay[i].ClearActionsQueue();
				this.pSpr_BigWinOverlay[i].SetFadeLevel( 0.0f );
			}
			this.pSpr_WinEffectOverlay.ClearActionsQueue();
			this.pSpr_WinEffectOverlay.SetFadeLevel( 0.0f );
			// The stop is queued after the clear, so it stays in the queue.
			this.pSpr_WinEffectOverlay.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			this.pSpr_BigWinOverlayFont.ClearActionsQueue();
			this.pSpr_BigWinOverlayFont.SetFadeLevel( 0.0f );
			this.pSpr_WinEffectOverlayFont.ClearActionsQueue();
			this.pSpr_WinEffectOverlayFont.SetFadeLevel( 0.0f );
			this.pSpr_DashOverlay.ClearActionsQueue();
			this.pSpr_DashOverlay.SetFadeLevel( 0.0f );
		}
		
		public void Update(string winMeterText, bool bInGameDashBoardEnabled)
		{
			// Draw reads this flag, so a change takes effect from the next Draw after this Update.
			bUseInGameDash = bInGameDashBoardEnabled;
			int i;
			for(i = 0; i < BIG_WIN_TYPES_MAX_ENUM; i++)
			{
				this.pSpr_BigWinOverlay[i].Update();
			}
			this.pSpr_DashOverlay.Update();
			this.pSpr_WinEffectOverlay.Update();
			
			this.pSpr_BigWinOverlayFont.SetText(winMeterText);
			this.pSpr_BigWinOverlayFont.Update();
			this.pSpr_WinEffectOverlayFont.SetText(winMeterText);
			this.pSpr_WinEffectOverlayFont.Update();
		}
		
		public void SetBigWinTexture(int iBigWinType, PhantomTexture pTexture)
		{
			this.pTexture_BigWinOverlay[iBigWinType] = pTexture;
			// The array keeps the new texture while the sprite's switch is queued at the current
			// time.
			this.pSpr_BigWinOverlay[iBigWinType].QueueChangeTexture(PhantomUtil.PhantomGetTimeMS(), pTexture);
		}
		
		public void Draw()
		{
			int i;
			for(i = 0; i < BIG_WIN_TYPES_MAX_ENUM; i++)
			{
			this.pSpr_BigWinOverlay[i].Draw();
			}
			// Without the in-game dash, only the banner and its number sprite are drawn, with the
			// number drawn last.
			if(bUseInGameDash)
			{
				this.pSpr_DashOverlay.Draw();
				this.pSpr_WinEffectOverlay.Draw();
				this.pSpr_WinEffectOverlayFont.Draw();
			}
			this.pSpr_BigWinOverlayFont.Draw();
		}

	}
}
