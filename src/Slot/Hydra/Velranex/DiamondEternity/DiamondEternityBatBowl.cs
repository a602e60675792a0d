/*
 * Animates a pot that fills with coins as bat animations fly into it, then closes and bursts.
 * StartBatAnim queues a bat sprite for a reel position. Update advances every sprite, counts each
 * finished bat, and raises the shared coin level once per _iBatsFlyPerFill bats, which enables one
 * more coin layer on the idle pot. PlayPotCloseAnimation copies that level onto the closing pot
 * and swaps the idle, closing and closed-idle pots on the timeline. StartPotBurstAnimation follows
 * with the burst after one closed-idle cycle, and ResetBowl returns everything to an empty open
 * pot. Update and Draw must run each frame for queued actions and bat counting to happen.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	public class DiamondEternityBatBowl
	{
		public DiamondEternityBatBowl
		(
			DiamondEternityAssetMap assetMap,
			Int32                   batsFlyPerFill,
			Boolean                 bInstaSpinsEnabled
		)
		{
			this.assetMap_DE = assetMap;
			this._iBatsFlyPerFill = batsFlyPerFill;
			this._iBatsFlyInBowlCount = 0;
			this.bInstaSpinsEnabled = bInstaSpinsEnabled;
			Single pTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Only the open pot starts visible at fade level 1. The other sprites are created at
			// the default fade 0 and are faded in later by the close and burst sequences.
			this.pSprite_Pot = this.CreateAnimatingAECompSprite(assetMap_DE.ae_PotIdle, 1f);
			this.pSprite_Pot.QueueStartAnimation(pTimeMS);
			// Needs pSprite_Pot to exist already, since it toggles that sprite's coin layers.
			this.ResetPotCoinLevels();
			this.pSprite_PotClose = CreateAnimatingAECompSprite(assetMap.ae_PotClose);
			this.pSprite_PotCloseIdle = CreateAnimatingAECompSprite(assetMap.ae_PotIldeClose);
			this.pSprite_PotBurst = CreateAnimatingAECompSprite(assetMap.ae_FuBatIntro);
			// The particle sprite takes the place of layer 31 of the burst composition and is set
			// to animate with it, so the explosion plays as part of the burst. ResetBowl and
			// StartPotBurstAnimation still fade it separately.
			this.pSprite_ParticleIntroPotBurst = PhantomSpriteFactory.CreateParticleSprite(assetMap.pPart_PotBurstExplosion, DiamondEternitySlotGame.pScreenMidPoint, 0f, true, true);
			(this.pSprite_PotBurst.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(31, this.pSprite_ParticleIntroPotBurst, false);
			(this.pSprite_PotBurst.GetAnimatingTileMap() as AnimatingAEComposition).SetAttachedLayersToAnimateSimultaneously(true);
			// Maps reel and row to an entry of ae_FuBatAnims. Reels 0 and 4 and rows 0 and 4 have
			// no bat, while reels 1 to 3, rows 1 to 3 give indexes 0 to 8; for example, reel 2,
			// row 3 gives 5.
			this._iFuBatAEIndexes[0] = null;
			this._iFuBatAEIndexes[1] = new Int32[]
			{
			   -1,
			   0,
			   1,
			   2,
			   -1
			};
			this._iFuBatAEIndexes[2] = new Int32[]
			{
			   -1,
			   3,
			   4,
			   5,
			   -1
			};
			this._iFuBatAEIndexes[3] = new Int32[]
			{
			   -1,
			   6,
			   7,
			   8,
			   -1
			};
			this._iFuBatAEIndexes[4] = null;
			this._pList_FuBatsSprites = new PhantomArrayList<PhantomSprite>();
		}

		public void StartBatAnim(Single startTime, Int32 reelID, Int32 rowID)
		{
			// reelID and rowID must be within 0 to 4 or the array access throws, and unmapped
			// positions add no bat. The bat starts 350 after startTime and fades in at once from 0
			// to 1.
			if ((this._iFuBatAEIndexes[reelID] != null) && (this._iFuBatAEIndexes[reelID][rowID] != -1))
			{
				Int32 aniEngineIndex = this._iFuBatAEIndexes[reelID][rowID];
				PhantomSprite pSprite_FuBatAnim = CreateAnimatingAECompSprite(assetMap_DE.ae_FuBatAnims[aniEngineIndex]);
				Single fBatTime = startTime + 350f;
				pSprite_FuBatAnim.QueueFade(fBatTime, 0f, 1f, 0f);
				pSprite_FuBatAnim.QueueStartAnimation(fBatTime);
				this._pList_FuBatsSprites.Add(pSprite_FuBatAnim);
			}
		}

		public void Update()
		{
			Int32 i = 0;
			this.pSprite_Pot.Update();
			this.pSprite_PotClose.Update();
			this.pSprite_PotCloseIdle.Update();
			this.pSprite_PotBurst.Update();
			// A bat counts as landed once all its queued actions are complete. With
			// _iBatsFlyPerFill of 3, the 3rd, 6th and 9th landed bats each raise the coin level,
			// and a value of 0 makes the modulo throw. After RemoveAt, i is stepped back so the
			// sprite that moves into slot i is not skipped.
			for (i = 0; i < this._pList_FuBatsSprites.Size(); i++)
			{
				this._pList_FuBatsSprites.At(i).Update();
				if (this._pList_FuBatsSprites.At(i).ActionsComplete())
				{
					this._iBatsFlyInBowlCount++;
					if ((this._iBatsFlyInBowlCount % this._iBatsFlyPerFill) == 0)
					{
						this.AddCoinsToBowl();
					}
					this._pList_FuBatsSprites.RemoveAt(i);
					i--;
				}
			}
		}

		public void Draw()
		{
			Int32 i = 0;
			this.pSprite_Pot.Draw();
			this.pSprite_PotClose.Draw();
			this.pSprite_PotCloseIdle.Draw();
			this.pSprite_PotBurst.Draw();
			// Bats are drawn after the pot sprites, in the same order Update uses.
			for (i = 0; i < this._pList_FuBatsSprites.Size(); i++)
			{
				this._pList_FuBatsSprites.At(i).Draw();
			}
		}

		public void SetBatsFlyPerFill(Int32 batsFlyPerFill)
		{
			this._iBatsFlyPerFill = batsFlyPerFill;
		}

		public void PlayPotCloseAnimation(Single fCloseTime)
		{
			// Timeline example: with fCloseTime 1000 and a close animation of 1500, the pot fades
			// out and the close animation starts at 1000. The lid sound is queued at 2300, and at
			// 2500 the closing pot is replaced by the closed-idle pot.
			Single fTime = fCloseTime;
			Single fSoundLead = -200f;
			Single fCloseDuration = (Single) ((this.pSprite_PotClose.GetAnimatingTileMap() as AnimatingAEComposition).GetAnimationDuration());
			this.pSprite_Pot.QueueFade(fTime, 1f, 0f, 0f);
			// Coin layers on the closing pot are matched to the current level before it becomes
			// visible.
			this.SetPotBurstToCurrentCoinLevel();
			this.pSprite_PotClose.QueueFade(fTime, 0f, 1f, 0f);
			this.pSprite_PotClose.QueueStartAnimation(fTime);
			fTime += fCloseDuration;
			this.pSprite_PotClose.QueuePlaySound(fTime + fSoundLead, assetMap_DE.pSample_lid_closing_long, false);
			this.pSprite_PotClose.QueueFade(fTime, 1f, 0f, 0f);
			this.pSprite_PotCloseIdle.QueueFade(fTime, 0f, 1f, 0f);
			this.pSprite_PotCloseIdle.QueueStartAnimation(fTime);
		}

		public void ResetBowl()
		{
			Single pTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Bats still in flight are dropped without being counted toward the coin level.
			this._pList_FuBatsSprites.Clear();
			this.pSprite_Pot.QueueFade(pTimeMS, 0f, 1f, 0f);
			this.pSprite_PotBurst.QueueFade(pTimeMS, 1f, 0f, 1500f);
			this.pSprite_ParticleIntroPotBurst.QueueFade(pTimeMS, 1f, 0f, 1500f);
			// Also zeroes the landed-bat counter, so the next fill starts from scratch.
			this.ResetPotCoinLevels();
		}

		public void StartPotBurstAnimation(Single fTime)
		{
			// The burst waits one full closed-idle animation past fTime before swapping in. The
			// coins sound is queued halfway through the burst.
			Single fIdleDuration = ((AnimatingAEComposition) this.pSprite_PotCloseIdle.GetAnimatingTileMap()).GetAnimationDuration();
			fTime += fIdleDuration;
			this.pSprite_PotCloseIdle.QueueFade(fTime, 1f, 0f, 0f);
			this.pSprite_PotBurst.QueueFade(fTime, 0f, 1f, 0f);
			this.pSprite_ParticleIntroPotBurst.QueueFade(fTime, 0f, 1f, 0f);
			this.pSprite_PotBurst.QueueStartAnimation(fTime);
			this.pSprite_PotBurst.QueuePlaySound(fTime, assetMap_DE.pSample_coin_burst, false);
			Single fBurstDuration = ((AnimatingAEComposition) this.pSprite_PotBurst.GetAnimatingTileMap()).GetAnimationDuration();
			fTime += fBurstDuration * 0.5f;
			this.pSprite_PotBurst.QueuePlaySound(fTime, assetMap_DE.pSample_coins_feature_sound, true);
		}

		public void SetPotBurstToCurrentCoinLevel()
		{
			// Enables close-pot coin layers 0 through _iCurrentCoinLevel inclusive; at level 3,
			// layers 2, 3, 4 and 5 show and the remaining six are hidden.
			for (Int32 i = 0; i < 10; i++)
			{
				if (i <= this._iCurrentCoinLevel)
				{
					this.pSprite_PotClose.GetAEComp().SetLayerDisabled(this._iPotBurstCoinLayers[i], false);
				}
				else
				{
					this.pSprite_PotClose.GetAEComp().SetLayerDisabled(this._iPotBurstCoinLayers[i], true);
				}
			}
		}

		private PhantomSprite CreateAnimatingAECompSprite(AnimatingAEComposition pAE, Single pFadeLevel = 0f)
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAE, DiamondEternitySlotGame.pScreenMidPoint, pFadeLevel);
		}

		private void ResetPotCoinLevels()
		{
			Int32 i;
			for (i = 0; i < 10; i++)
			{
				this.pSprite_Pot.GetAEComp().SetLayerDisabled(this._iIdlePotCoinLayers[i], true);
			}
			this._iCurrentCoinLevel = 0;
			// Level 0 keeps the first coin layer enabled, so the pot never shows zero coins.
			this.pSprite_Pot.GetAEComp().SetLayerDisabled(this._iIdlePotCoinLayers[this._iCurrentCoinLevel], false);
			this._iBatsFlyInBowlCount = 0;
		}

		private void AddCoinsToBowl()
		{
			// Caps the level at 9, the last index of _iIdlePotCoinLayers. Earlier layers stay
			// enabled, so the coins build up.
			if (this._iCurrentCoinLevel < 9)
			{
				this._iCurrentCoinLevel++;
				this.pSprite_Pot.GetAEComp().SetLayerDisabled(this._iIdlePotCoinLayers[this._iCurrentCoinLevel], false);
			}
		}

		private DiamondEternityAssetMap assetMap_DE;
		private PhantomSprite pSprite_Pot;
		private PhantomSprite pSprite_PotClose;
		private PhantomSprite pSprite_PotCloseIdle;
		private PhantomSprite pSprite_PotBurst;
		private PhantomSprite pSprite_ParticleIntroPotBurst;
		private Int32 _iBatsFlyPerFill;
		private PhantomArrayList<PhantomSprite> _pList_FuBatsSprites;
		private Int32[][] _iFuBatAEIndexes = new Int32[5][];
		/// <summary>
		/// Composition layer numbers of the ten coin fill stages, indexed by coin level.
		/// </summary>
		private Int32[] _iIdlePotCoinLayers = new Int32[]
		{
		   2,
		   3,
		   4,
		   5,
		   6,
		   7,
		   8,
		   9,
		   10,
		   11
		};
		private Int32[] _iPotBurstCoinLayers = new Int32[]
		{
		   2,
		   3,
		   4,
		   5,
		   6,
		   7,
		   8,
		   9,
		   10,
		   11
		};
		private Int32 _iCurrentCoinLevel;
		protected Boolean bInstaSpinsEnabled;
		/// <summary>
		/// Total landed bats since the last reset; only its multiples of _iBatsFlyPerFill matter.
		/// </summary>
		private Int32 _iBatsFlyInBowlCount;
	}
}
