/*
 * Draws the dashboard meters for credits, total bet and win, and steps a 13-frame win animation
 * over them. Where the meters sit, and which win value is shown, depend on whether free spins are
 * running. The other overrides extend reel stop times during anticipation and respins, bind this
 * game's tile maps and fonts when focus returns, and flush both asset bundles. The update, timing,
 * focus and flush overrides call their base first, then add this game's settings.
 */
namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	using UnityEngine;

	public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
	{
		public enum BrazilianBeautySlotGameStates
		{
			INITIAL_STATE = 0,   
			//End of enums       
		}

		public static int BrazilianBeautyBundleVersion1 = 1;
		public static int BrazilianBeautyBundleVersion2 = 1;

		public override void RenderCreditAndBetInformation() 
		{
			// With retail dashboard text off, nothing below is drawn, including the win animation.
			if(!CONFIG_ShowRetailDashboardText)
				return;

			// Free spins use a different dashboard layout, so the meters' anchor points move.
			if (m_bDoingFreeSpins)
				creditsText.SetAnchorPosition (new PhantomPoint (0.5414063f, 0.7951389f));
			else
				creditsText.SetAnchorPosition (new PhantomPoint (0.4375f, 0.80277777f));
			// The usingCredits setting is passed both negated and as-is, so exactly one of those
			// two flags is true for any config.
			creditsText.SetText (PhantomSlotUtil.GetCreditsString (m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			creditsText.Draw (null);

			if (m_bDoingFreeSpins)
				betText.SetAnchorPosition (new PhantomPoint (0.6390625f, 0.7951389f));
			else
				betText.SetAnchorPosition (new PhantomPoint (0.57421875f, 0.80277777f));
			// Scaling x by 0.8 narrows only the bet meter's text, not its height.
			RenderTransform denomFontTransform = new RenderTransform();
			denomFontTransform.xScale = 0.8f;
			// Total bet is the per-line bet times the lines bet, e.g. 5 per line on 20 lines shows
			// 100.
			betText.SetText (PhantomSlotUtil.GetCreditsString (m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			betText.Draw (denomFontTransform);
            
			//Rendering win animation
			if (bShowingWinAnimation)
			{
				// One call advances at most one frame, and only once more than 77 has passed since
				// the last step, however long the gap.
				if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f) 
				{
					currentWinAnimFrame++;
					// Frames run 0 to 12; after 12 the counter wraps to 0 and the fade-in pass
					// ends.
					if(currentWinAnimFrame >= 13)
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}

					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}

				if (bWinAnimFirstLoop)
				{
					RenderTransform winAnimTransform = new RenderTransform();
					// On the first pass alpha is frame/12, so frame 6 is half-transparent and
					// frame 12 is opaque; later loops draw with no transform.
					winAnimTransform.color.a = (currentWinAnimFrame / 12f);
					// During free spins the animation is not drawn, but the frame counter above
					// keeps advancing.
					if ( !m_bDoingFreeSpins )
						torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], winAnimTransform);
				}
				else
				{
					if ( !m_bDoingFreeSpins )
						torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame]);
				}
			}

            string winAmountText;

			// Without an offset, the base game shows m_iWinAmount and free spins show the
			// free-spin total. With an offset, the base game shows the offset alone and free spins
			// add it, e.g. offset 200 plus 50 won in free spins shows 250.
			if(!bHasFreeSpinWinOffset)
			{
				if ( !m_bDoingFreeSpins )
					winAmountText = PhantomSlotUtil.GetCreditsString (m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
				else
					winAmountText = PhantomSlotUtil.GetCreditsString (m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			}
			else
			{
				if ( !m_bDoingFreeSpins)
					winAmountText = PhantomSlotUtil.GetCreditsString (iFreeSpinWinOffset, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
				else
					winAmountText = PhantomSlotUtil.GetCreditsString (iFreeSpinWinOffset+m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			}

			// The font shrinks as the formatted text grows: up to 3 characters is large, 4 is
			// medium, 5 or more is small. Only winText gets this font, and winText is drawn only
			// outside free spins.
			if(winAmountText.Length <= 3)
				winText.SetFont(winMeterLargeFont);
			else if(winAmountText.Length <= 4)
				winText.SetFont(winMeterMediumFont);
			else
				winText.SetFont(winMeterSmallFont);

			// Free spins draw the win through a sprite at its own position and also show how many
			// free spins remain.
			if (m_bDoingFreeSpins)
            {
				winTextSprite.SetMidPosition (0.73710936f, 0.79444444f);
                winTextSprite.SetText(winAmountText);
				winTextSprite.Update();
				winTextSprite.Draw();
				remainingFreeSpinsText.SetText("" + m_iNumberOfFreeSpins);
				remainingFreeSpinsText.Draw(null);
			}
			else
			{
				winText.SetAnchorPosition (new PhantomPoint (0.71054685f, 0.7777778f));
                winText.SetText(winAmountText);
				winText.Draw(null);
			}
		}

		public override PhantomSample GetWinningWildSoundFilename ()
		{
			return this.m_pSampleRS_WILD;
		}

        public override void UpdateSlot()
        {
            base.UpdateSlot();
            // Logs only when bDreamWorld is set, at the trivial debug level.
            if (bDreamWorld)
                PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "BB DreamWorld Odds: " + bDreamWorld);
        }

        public override float GetNorvaTixDuration(int reel)
        {
            float duration = base.GetNorvaTixDuration(reel);
            // The two extensions add up, so a respin reel during anticipation stops 4500 later
            // than the base time.
            if (bDoingAnticipation)
            {
                duration += 1500f;
            }
            // bRespinThisReel is read only while the respin bonus runs, indexed by the reel passed
            // in.
            if (m_bDoingRespinBonus && bRespinThisReel[reel])
            {
                duration += 3000f;
            }

            return duration;
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            // Indices 0 to 10 use the basic animation map. Free-spin symbols use the free-spin
            // map, and respin symbols use the respin map. The second map is given only for index
            // 6, the wild, the free-spin logo, the free-spin wild and the respin sun god; the rest
            // pass null.
            animatingSymbols[0].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[1].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[2].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[3].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[4].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[5].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[6].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);
            animatingSymbols[7].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[8].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[9].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_WILD].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);

            animatingSymbols[11].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_CITY].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO].SetPhantomTileMap(m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD].SetPhantomTileMap(m_pSymbolFreeSpinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_WILD].SetPhantomTileMap(m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim);

            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_CITY].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE].SetPhantomTileMap(m_pSymbolRespinAnim, null);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD].SetPhantomTileMap(m_pSymbolRespinAnim, m_pSymbolRespinAnim);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_WILD].SetPhantomTileMap(m_pSymbolRespinAnim, null);

            // Each effect animation is rebound to its tile map; the title enter and exit
            // animations share one map.
            m_pBonusBeautyAnimTilemap.SetPhantomTileMap(m_pBonusBeautyTilemap);
            m_pBonusPulseMeterAnimTilemap.SetPhantomTileMap(m_pBonusPulseMeterTilemap);
            m_pFSMessageFireAnimTilemap.SetPhantomTileMap(m_pFSMessageFireTilemap);
            m_pGlowHeartAnimTilemap.SetPhantomTileMap(m_pGlowHeartTilemap);
            m_pLightingLoopAnimTilemap.SetPhantomTileMap(m_pLightingLoopTilemap);
            m_pMeterEffectAnimTilemap.SetPhantomTileMap(m_pMeterEffectTilemap);
            m_pSunGodFlameAnimTilemap.SetPhantomTileMap(m_pSymbolBasicSunGodAnim);
            m_pTitleInfoEnterAnimTilemap.SetPhantomTileMap(m_pTitleInfoTilemap);
            m_pTitleInfoExitAnimTilemap.SetPhantomTileMap(m_pTitleInfoTilemap);

            // Five entries are bound in this array and in the respin-fire and symbol-land arrays,
            // and every entry shares the same map.
            for (int i = 0; i < 5; i++)
            {
                m_pBeautyLandAnimTilemap[i].SetPhantomTileMap(m_pBeautyLandTilemap);
            }

            for (int i = 0; i < 5; i++)
            {
                m_pRespinFireAnimTilemap[i].SetPhantomTileMap(m_pRespinFireTilemap);
            }

            // Each of the four gem animations gets its own gem tile map at the same index.
            for (int i = 0; i < 4; i++)
            {
                m_pGemAnimTilemap[i].SetPhantomTileMap(m_pGemTilemap[i]);
            }

            for (int i = 0; i < 5; i++)
            {
                m_pSymbolLandAnimTilemap[i].SetPhantomTileMap(m_pSymbolLandTilemap);
            }
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
            // The remaining free spins counter shares the credits meter font, set after the base
            // so this choice stands.
            remainingFreeSpinsText.SetFont(torvovanDashboardCreditsFont);            
        }

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            // Both bundles are flushed after the base textures.
            bundle1.Flush();
            bundle2.Flush();
        }

        public override string GetSlotName()
        {
            return "Brazilian Beauty";
        }
    }
}
