/*
 * Part of the Super Jackpot Party game that binds loaded textures, tilemaps and fonts to their
 * sprites, and flushes the four asset bundles. InitPhantomSpritesOnFocus runs the base setup first
 * and then wires every sprite. CONFIG_useReducedGraphics chooses between static textures and
 * animated tilemaps for the banners, the characters and the pooper person. The nested
 * IrregularTilemap plays a frame animation in which each frame carries its own draw point. Update
 * advances the frame by wall-clock milliseconds, and Draw renders the current frame at its paired
 * point.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// The base call comes first, so anything it prepares is in place before these sprites are
		/// bound. Each sprite is reconfigured in place, except the game logo, which is built anew.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();

			// Indices into m_pBonusPresentTilemap, so that tilemap array needs at least four
			// entries.
			int red = 0;
			int blue = 1;
			int green = 2;
			int yellow = 3;
			
			// Each bonus present sprite, from index 42 down to 0, gets a fixed colour tilemap, so
			// the board's colour layout is hard-coded here.
			m_pBonusPresentSprite[42].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[41].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[40].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[39].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[38].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[37].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[36].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[35].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[34].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[33].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[32].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[31].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[30].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[29].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[28].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[27].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[26].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[25].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[24].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[23].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[22].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[21].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[20].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[19].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[18].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[17].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[16].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[15].SetPhantomTileMap(m_pBonusPresentTilemap[blue]);
			m_pBonusPresentSprite[14].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			// These two entries are indexed by the WHACK_STATE constants rather than by literals,
			// so changing those constants changes which present sprites get yellow and red.
			m_pBonusPresentSprite[WHACK_STATE_TRANS_OUT].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[WHACK_STATE_SELECTING].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[11].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[10].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[9].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[8].SetPhantomTileMap(m_pBonusPresentTilemap[red]);
			m_pBonusPresentSprite[7].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[6].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[5].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[4].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[3].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[2].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
			m_pBonusPresentSprite[1].SetPhantomTileMap(m_pBonusPresentTilemap[yellow]);
			m_pBonusPresentSprite[0].SetPhantomTileMap(m_pBonusPresentTilemap[green]);
		
			creditsTextSprite.SetFont(torvovanDashboardCreditsFont);
			// A new PhantomTexture wrapping textureDimCube is created on each call, rather than
			// reusing one.
			DimCube.SetPhantomTexture(new PhantomTexture(textureDimCube));
			MultPickText.SetFont(FavorFont);
			m_pBalloonMassSprite.SetPhantomTexture(m_pBalloonMassTexture);
			m_pBillyPartySprite.SetPhantomTileMap(m_pBillyPartyTilemap);
			m_pBonusCreditsWonSprite.SetFont(payInfoFont);
			m_pBonusTotalBetSprite.SetFont(payInfoFont);
			m_pCindyPartySprite.SetPhantomTileMap(m_pCindyPartyTilemap);
			m_pDancePartyBackgroundSprite.SetPhantomTexture(m_pDancePartyBackgroundTexture);
			m_pDancePartyCounterSprite.SetFont(m_pDanceFont);
			m_pDancePartyMeterSprite.SetPhantomTexture(m_pDancePartyMeterTexture);
		
			// The loop is bounded by the sprite array, so m_pExtraBalloonTexture must be at least
			// as long.
			for(int i=0; i<m_pExtraBalloonSprite.Length; i++)
			{
				m_pExtraBalloonSprite[i].SetPhantomTexture(m_pExtraBalloonTexture[i]);
				
			}
			
			// The logo field is replaced with a fresh sprite instead of being reconfigured, so any
			// earlier reference to the old sprite no longer matches this field.
			m_pGameLogoSprite = new PhantomSprite(m_pGameLogoTexture);
			
			// In reduced mode, two banner sprites share one tilemap and the three characters get
			// single textures. In full mode, one banner sprite is used and the characters get
			// animated tilemaps.
			if(CONFIG_useReducedGraphics)
			 {
			 	m_pInfoBannerSprite1.SetPhantomTileMap(m_pInfoBannerTilemap);
				m_pInfoBannerSprite2.SetPhantomTileMap(m_pInfoBannerTilemap);
				psTiffany.SetPhantomTexture(ptTiffany);
				psJohn.SetPhantomTexture(ptJohn);
				psJordy.SetPhantomTexture(ptJordy);
			 }
			 else 
			 {
				m_pInfoBannerSprite.SetPhantomTileMap(m_pInfoBannerTilemap);
				m_pJohnPartySprite.SetPhantomTileMap(m_pJohnPartyTilemap);
				m_pJordyPartySprite.SetPhantomTileMap(m_pJordyPartyTilemap);
				m_pTiffanyPartySprite.SetPhantomTileMap(m_pTiffanyPartyTilemap);
			}
			 
			m_pMultiplierBonusBackgroundSprite.SetPhantomTexture(pNextPickBox_Texture);
			m_pPartyFavorBackgroundSprite.SetPhantomTexture(pTexture_PickAPartyFavor);
			m_pPartyPickemBackgroundSprite.SetPhantomTexture(m_pPartyPickemBackgroundTexture);
			m_pPartyRoomSprite.SetPhantomTexture(m_pPartyRoomTexture);
			
			
			if(CONFIG_useReducedGraphics)
			{
				pSprite_Alien.SetPhantomTexture(pTextureAlien);
				pSprite_Boss.SetPhantomTexture(pTextureBoss);
				pSprite_Cop.SetPhantomTexture(pTextureCop);
				pSprite_Nerd.SetPhantomTexture(pTextureNerd);
				pSprite_Punk.SetPhantomTexture(pTexturePunk);
				// In reduced mode, the pooper person field is pointed at the alien sprite instead
				// of being given its own texture.
				m_pPooperPersonSprite = pSprite_Alien;
			} 
			else 
			{
				// Full graphics start the pooper person on the first of its animation tilemaps.
				m_pPooperPersonSprite.SetPhantomTileMap(m_pPooperAnimationTilemap[0]);
			}
			
			
			// The loop is bounded by the sprite array, so m_pTransitionLettersTexture must be at
			// least as long.
			for(int i=0; i<m_pTransitionLettersSprite.Length; i++)
			{
				m_pTransitionLettersSprite[i].SetPhantomTexture(m_pTransitionLettersTexture[i]);
			}
			
			p10x_Sprite.SetPhantomTexture(p10x_Texture);
			p3x_Sprite.SetPhantomTexture(p3x_Texture);
			p5X_Sprite.SetPhantomTexture(p5X_Texture);
			psDanceArmUpAnim.SetPhantomTileMap(ptmDanceArmUpAnim);
			psDanceCabbagePatchAnim.SetPhantomTileMap(ptmDanceCabbagePatchAnim);
			psDanceChinAnim.SetPhantomTileMap(ptmDanceChinAnim);
			psDanceHeadAnim.SetPhantomTileMap(ptmDanceHeadAnim);
			psDanceOuchAnim.SetPhantomTileMap(ptmDanceOuchAnim);
			psDancePoseAnim.SetPhantomTileMap(ptmDancePoseAnim);
			psDanceRunningAnim.SetPhantomTileMap(ptmDanceRunningAnim);
			psDanceSpinAnim.SetPhantomTileMap(ptmDanceSpinAnim);
			psDancetongueAnim.SetPhantomTileMap(ptmDancetongueAnim);
			psExitFromWapAnim.SetPhantomTileMap(ptmExitFromWapAnim);
			psGetReadyAnim.SetPhantomTileMap(ptmGetReadyAnim);
			psGetWapBoardAnim.SetPhantomTileMap(ptmGetWapBoardAnim);
			psIntroAnim.SetPhantomTileMap(ptmIntroAnim);
			psLightsOut.SetPhantomTexture(ptLightsOut);
			psPartyGuyAnim.SetPhantomTileMap(m_pPartyGuyAnimTilemap);
			// Both horn sprites share one tilemap.
			psPartyHornAnim[0].SetPhantomTileMap(m_pPartyHornAnimTilemap);
			psPartyHornAnim[1].SetPhantomTileMap(m_pPartyHornAnimTilemap);
			
			// The grey array is indexed by the same i, so presentPrizesSpritesGrey must be at
			// least as long as presentPrizesSprites.
			for(int i=0; i<presentPrizesSprites.Length; i++)
			{
				presentPrizesSprites[i].SetFont(m_pPresentFont);
				presentPrizesSpritesGrey[i].SetFont(m_pPresentFontGray);
			}
			
			pSprite_Alien_Icon.SetPhantomTexture(pTexture_Alien_Icon);
			pSprite_Alien_Icon_Gray.SetPhantomTexture(pTexture_Alien_Icon_Gray);
			pSprite_Boss_Icon.SetPhantomTexture(pTexture_Boss_Icon);
			pSprite_Boss_Icon_Gray.SetPhantomTexture(pTexture_Boss_Icon_Gray);
			pSprite_Cop_Icon.SetPhantomTexture(pTexture_Cop_Icon);
			pSprite_Cop_Icon_Gray.SetPhantomTexture(pTexture_Cop_Icon_Gray);
			pSprite_Dance_Bonus.SetPhantomTexture(pTexture_Dance_Bonus);
			pSprite_Dance_Bonus_Gray.SetPhantomTexture(pTexture_Dance_Bonus_Gray);
			pSprite_Multiplier_Bonus.SetPhantomTexture(pTexture_Multiplier_Bonus);
			pSprite_Multiplier_Bonus_Grey.SetPhantomTexture(pTexture_Multiplier_Bonus_Grey);
			pSprite_Nerd_Icon.SetPhantomTexture(pTexture_Nerd_Icon);
			pSprite_Nerd_Icon_Gray.SetPhantomTexture(pTexture_Nerd_Icon_Gray);
			pSprite_Nun_Icon.SetPhantomTexture(pTexture_Nun_Icon);
			pSprite_Nun_Icon_Gray.SetPhantomTexture(pTexture_Nun_Icon_Gray);
			pSprite_Partybkgrnd.SetPhantomTexture(pTexture_Partybkgrnd);
			pSprite_PartyFavorHat.SetPhantomTexture(pTexture_PartyFavorHat);
			pSprite_PartyFavorHatGray.SetPhantomTexture(pTexture_PartyFavorHatGray);
			pSprite_PartyFavorHorn.SetPhantomTexture(pTexture_PartyFavorHorn);
			pSprite_PartyFavorHornGray.SetPhantomTexture(pTexture_PartyFavorHornGray);
			pSprite_PartyFavorNoise.SetPhantomTexture(pTexture_PartyFavorNoise);
			pSprite_PartyFavorNoiseGray.SetPhantomTexture(pTexture_PartyFavorNoiseGray);
			pSprite_PartyFavorPopper.SetPhantomTexture(pTexture_PartyFavorPopper);
			pSprite_PartyFavorPopperGray.SetPhantomTexture(pTexture_PartyFavorPopperGray);
			pSprite_PartyFavorTickler.SetPhantomTexture(pTexture_PartyFavorTickler);
			pSprite_PartyFavorTicklerGray.SetPhantomTexture(pTexture_PartyFavorTicklerGray);
			pSprite_PartySaver.SetPhantomTexture(pTexture_PartySaver);
			pSprite_PartySavorGray.SetPhantomTexture(pTexture_PartySavorGray);
			pSprite_Party_Crowd_Surprised_Frame.SetPhantomTexture(pTexture_Party_Crowd_Surprised_Frame);
			pSprite_Punk_Icon.SetPhantomTexture(pTexture_Punk_Icon);
			pSprite_Punk_Icon_Gray.SetPhantomTexture(pTexture_Punk_Icon_Gray);
			pSprite_Serg_Icon.SetPhantomTexture(pTexture_Serg_Icon);
			pSprite_Serg_Icon_Gray.SetPhantomTexture(pTexture_Serg_Icon_Gray);
			pSprite_Whack_Pooper.SetPhantomTexture(pTexture_Whack_Pooper);
			pSprite_Whack_Pooper_Gray.SetPhantomTexture(pTexture_Whack_Pooper_Gray);
			pSprite_Whack_Pooper_Yellow.SetPhantomTexture(pTexture_Whack_Pooper_Yellow);
			pSprite_Worker_Icon.SetPhantomTexture(pTexture_Worker_Icon);
			pSprite_Worker_Icon_Gray.SetPhantomTexture(pTexture_Worker_Icon_Gray);
			psPushFavorBoardAnim.SetPhantomTileMap(ptmPushFavorBoardAnim);
			psSurpriseAnim.SetPhantomTileMap(ptmSurpriseAnim);
			psSurpriseBumpingAnim.SetPhantomTileMap(ptmSurpriseBumpingAnim);
			psThrowsMalletAnim.SetPhantomTileMap(ptmThrowsMalletAnim);
			psUpAnim.SetPhantomTileMap(ptmUpAnim);
			winTextSprite.SetFont(torvovanDashboardCreditsFont);			
		}

		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		
		/// <summary>
		/// Public static fields, so every instance shares them. Each one starts at 1.
		/// </summary>
		public static int SuperJackpotPartyBundleVersion1 = 1;
		public static int SuperJackpotPartyBundleVersion2 = 1;	
		public static int SuperJackpotPartyBundleVersion3 = 1;
		public static int SuperJackpotPartyBundleVersion4 = 1;
		

		/// <summary>
		/// A frame animation whose frames may differ in size, which is why each frame carries its
		/// own draw point. pal_frames and pal_drawPoints are parallel lists, and one index selects
		/// both the texture and the point it is drawn at.
		/// </summary>
		public class IrregularTilemap
		{
			private PhantomArrayList<PhantomTexture> pal_frames = new PhantomArrayList<PhantomTexture>();
			private PhantomArrayList<PhantomPoint> pal_drawPoints = new PhantomArrayList<PhantomPoint>();
		
			private int i_currentFrame, i_endFrame;
			/// <summary>
			/// All times here are milliseconds, from PhantomUtil.PhantomGetTimeMS.
			/// </summary>
			private float f_timePerFrame, f_lastFrameChangeTime, f_startTime, f_dummyActionTimeLength, f_dummyActionStartTime;
			private bool b_loop, b_animating, b_visible, b_doingDummyAction;
		
			public IrregularTilemap()
			{	
				i_currentFrame = 0;
				i_endFrame = 0;
				b_loop = false;
				// At 62.5 ms per frame the animation runs at 1000 / 62.5 = 16 frames per second.
				f_timePerFrame = 62.5f;
				b_visible = false;
				f_dummyActionTimeLength = 0f;
				// Starting from construction time means the first advance waits at least one frame
				// interval from when the object was built.
				f_lastFrameChangeTime = PhantomUtil.PhantomGetTimeMS();
			}
		
			public void Update()
			{
				// At most one frame advances per Update call, however much time has passed. For
				// example, if 200 ms elapse between calls, only one frame moves. The elapsed time
				// must exceed f_timePerFrame, not merely equal it.
				if(b_animating && PhantomUtil.PhantomGetTimeMS() - f_timePerFrame > f_lastFrameChangeTime)
				{
					i_currentFrame++;
					// A looping animation wraps by the list size and ignores i_endFrame. With 5
					// frames, frame 4 advances to 5 % 5 = 0.
					if(b_loop)
						i_currentFrame = i_currentFrame%pal_frames.Size();
					else if(i_currentFrame >= i_endFrame)
					{
						// Without looping, the animation stops once it reaches or passes i_endFrame
						// and rests on i_endFrame.
						i_currentFrame = i_endFrame;
						StopAnimation();
					}
					
					// The timestamp is reset to now rather than advanced by f_timePerFrame, so any
					// lateness in calling Update delays all later frames too.
					f_lastFrameChangeTime = PhantomUtil.PhantomGetTimeMS();
				}
			
				// The dummy action is tracked on its own and expires once f_dummyActionTimeLength
				// ms have passed, whether or not a frame animation is running.
				if(b_doingDummyAction && f_dummyActionStartTime+f_dummyActionTimeLength < PhantomUtil.PhantomGetTimeMS())
				{
					b_doingDummyAction = false;
				}
			}
		
			public void Draw()
			{
				if(b_visible)
				{
					// Both lists are indexed by i_currentFrame, so it must be a valid index into
					// each of them whenever the tilemap is visible.
					pal_frames[i_currentFrame].DrawMid(pal_drawPoints[i_currentFrame], null);
				}
			}
		
			public void SetVisible(bool vis)
			{
				b_visible = vis;
			}
			
			public bool GetVisible()
			{
				return b_visible;
			}
		
			/// <summary>
			/// The frame is not range-checked here. An out-of-range value fails only later, in
			/// Draw.
			/// </summary>
			public void SetCurrentFrame(int frame)
			{
				i_currentFrame = frame;
			}
			
			public int GetCurrentFrame()
			{
				return i_currentFrame;
			}
		
			/// <summary>
			/// Reports busy while frames are advancing or while a DummyAction window is still open.
			/// </summary>
			public bool DoingAction()
			{
				return b_animating || b_doingDummyAction;
			}		
		
			public void AddFrame(PhantomTexture newFrame, PhantomPoint drawPoint)
			{
				pal_frames.Add(newFrame);
				pal_drawPoints.Add(drawPoint);
			}
			
			/// <summary>
			/// The texture and its point are inserted at the same index, so the two lists stay
			/// paired.
			/// </summary>
			public void AddFrame(PhantomTexture newFrame, PhantomPoint drawPoint, int index)
			{
				pal_frames.Insert(index, newFrame);
				pal_drawPoints.Insert(index, drawPoint);
			}
			
			/// <summary>
			/// Drops the first draw point and appends the new one at the end, so every remaining
			/// point moves down one index. For example, points [a, b, c] become [b, c, d], while
			/// the frames stay where they were.
			/// </summary>
			public void ReplacePoint(PhantomPoint drawPoint)
			{
				pal_drawPoints.RemoveAt(0);
				pal_drawPoints.Add(drawPoint);
			}
		
			/// <summary>
			/// Both the frame list and the draw point list are replaced, so they stay paired.
			/// </summary>
			public void Clear()
			{
				pal_frames = new PhantomArrayList<PhantomTexture>();
				pal_drawPoints = new PhantomArrayList<PhantomPoint>();
			}
		
			public void StartAnimation(float startTime)
			{
				// These overloads default the end frame to the last index and turn looping off. On
				// an empty list the end frame becomes -1.
				StartAnimation(startTime, 0, pal_frames.Size()-1, false);
			}
		
			public void StartAnimation(float startTime, int startFrame)
			{
				StartAnimation(startTime, startFrame, pal_frames.Size()-1, false);
			}
			
			public void StartAnimation(float startTime, int startFrame, int endFrame)
			{
				StartAnimation(startTime, startFrame, endFrame, false);
			}
		
			/// <summary>
			/// The end frame is set to the last index, but the wrap in Update uses the list size
			/// when looping.
			/// </summary>
			public void StartAnimation(float startTime, int startFrame, bool loop)
			{
				StartAnimation(startTime, startFrame, pal_frames.Size()-1, loop);
			}
		
			public void StartAnimation(float startTime, int startFrame, int endFrame, bool loop)
			{
				f_startTime = startTime;
                #pragma warning disable 0219, 0168
                
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.NONE, "This value is not used "+f_startTime);
				
				// f_lastFrameChangeTime is not reset here. If the last change was long ago, the
				// first advance can happen on the very next Update.
				i_currentFrame = startFrame;
				i_endFrame = endFrame;
				b_loop = loop;
				
				b_animating = true;
			}
		
			public void StopAnimation()
			{
				b_animating = false;
			}
		
			/// <summary>
			/// Marks the tilemap as busy for lengthOfTime ms without touching any frames. Calling
			/// it again restarts the window from now.
			/// </summary>
			public void DummyAction(float lengthOfTime)
			{
				b_doingDummyAction = true;
				f_dummyActionTimeLength = lengthOfTime;
				f_dummyActionStartTime = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// The base flush runs first, then each of the four bundles is flushed.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle1.Flush();
			bundle2.Flush();
			bundle3.Flush();
			bundle4.Flush();
		}

		/// <summary>
		/// The display name that the base game reads for this slot.
		/// </summary>
		public override string GetSlotName()
		{
			return "Super Jackpot Party";
		}

	}
}
