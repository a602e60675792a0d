/*
 * Drives a four-slot pick bonus: it builds the sprites once, then queues timed fades, scales,
 * rotations and sounds that reveal one prize per slot. The caller chains the Play methods in
 * order: intro, activate buttons, show picked, show unpicked, outro. It passes each a start time
 * and advances by the duration each one returns. Prizes come from a shared list of int pairs ([0]
 * value, [1] type) consumed from the front, winner first, then one per still-active button. The
 * last winning pair is kept so ShouldPickAgain can answer after the reveal.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly{
public class EpicMonopolyRRPickemMediaController : IPickemBonusMediaController
{
	// constructor
	public				EpicMonopolyRRPickemMediaController(EpicMonopolyAssetMap assetMap_Base, EpicMonopolyAroundTheBoardAssetMap assetMap_ATB, HydraPhantomButtonPalette pPalette, PhantomArrayList<int[]> pList, int iWheelMultiplier, long m_iBetPerLine)
	{
		// The field initializers have already created the sprite arrays, so InitPhantomSprites can
		// fill them right after these assignments.
		this.assetMap_Base		= assetMap_Base;
		this.assetMap_ATB		= assetMap_ATB;

		this.pPalette_Buttons	= pPalette;
		this.pList_Prizes		= pList;
		this.iWheelMultiplier	= iWheelMultiplier;
		this.m_iBetPerLine		= m_iBetPerLine;

		// Must run after the asset maps are stored, since every sprite is built from them.
		InitPhantomSprites();
	}

	// private members
	//----------------------------------------------------------------
	private	void				InitPhantomSprites()
	{
		int							i;

		// Background and pick text start fully faded out and only appear through queued fades in
		// PlayIntro and PlayActivateButtons.
		pSprite_RRPickemBackground = new PhantomSprite();
		pSprite_RRPickemBackground.CreateFromPhantomTexture(assetMap_ATB.pTexture_RRBackground);
		pSprite_RRPickemBackground.SetFadeLevel(0f);

		pSprite_RRPickemBackground.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(129));

		pSprite_RRPickemPickText = new PhantomSprite();
		pSprite_RRPickemPickText.CreateFromPhantomTexture(assetMap_ATB.pTexture_RRPickText);
		pSprite_RRPickemPickText.SetFadeLevel(0f);

		pSprite_RRPickemPickText.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(139));

		// Slot i uses coordinate 130+i for its name and 134+i for its prize and sparkle, which
		// overlap at the same spot.
		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i] = new PhantomSprite();
			pSprites_RRPickemName[i].CreateFromTileMap(assetMap_ATB.pTileMap_RRName);
			pSprites_RRPickemName[i].SetCurrentTile(i);
			pSprites_RRPickemName[i].SetFadeLevel(0f);

			pSprites_RRPickemName[i].SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(130 + i));

			pSprites_RRPickemSpinningPrizes[i] = new PhantomSprite();
			// Each slot gets its own clone, so the layer replacements below go into that slot's
			// copy only.
			pSprites_RRPickemSpinningPrizes[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_RRPrize.Clone());
			pSprites_RRPickemSpinningPrizes[i].SetFadeLevel(0f);

			pSprites_RRPickemSpinningPrizes[i].SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(134 + i));

			pSprites_RRPickemSparkle[i] = new PhantomSprite();
			pSprites_RRPickemSparkle[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_RRSparkle.Clone());
			pSprites_RRPickemSparkle[i].SetFadeLevel(0f);

			pSprites_RRPickemSparkle[i].SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(134 + i));

			pSprites_RRPickemSparkleParticle[i] = new PhantomSprite();
			pSprites_RRPickemSparkleParticle[i].CreateFromParticleSystem(assetMap_ATB.pParts_RRSparkle[i]);

			(pSprites_RRPickemSparkle[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0, pSprites_RRPickemSparkleParticle[i], false);

			pSprites_RRPickemPrizeCards[i] = new PhantomSprite();
			pSprites_RRPickemPrizeCards[i].CreateFromTileMap(assetMap_ATB.pTileMap_RRPrize);

			pSprites_RRPickemPrizeFonts[i] = new PhantomSprite();
			// The text starts empty and is filled in only when the slot is revealed.
			pSprites_RRPickemPrizeFonts[i].CreateFromText(string.Empty, assetMap_Base.pFont_RRGold);

			pSprites_RRPickemPrizeFonts[i].SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(138).w);
			pSprites_RRPickemPrizeFonts[i].SetScale(0.75f);

			(pSprites_RRPickemSpinningPrizes[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0, pSprites_RRPickemPrizeCards[i], false);
			(pSprites_RRPickemSpinningPrizes[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(1, pSprites_RRPickemPrizeFonts[i], false);
		}
	}

	/// <summary>
	/// Types -3 and 0 show cash, -2 shows a multiplier, and any other type gives an empty string.
	/// </summary>
	private string		GetPrizeText(int iPrizeType, int iPrizeValue)
	{
		string			strPrize = string.Empty;

		if (iPrizeType == -3)
		{
			// Cash is pennies = value × wheel multiplier × bet per line, e.g. 5 × 2 × 25 = 250.
			// The third flag is set only when the bet per line is at least 100.
			strPrize = HydraUtil.GetMoneyStringFromPennies(iPrizeValue * iWheelMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100L), true, 1);
		}
		else if (iPrizeType == -2)
		{
			// A multiplier prize of 3 gives "3x".
			strPrize = strPrize + iPrizeValue.ToString() + "x";
		}
		else if (iPrizeType == 0)
		{
			strPrize += HydraUtil.GetMoneyStringFromPennies(iPrizeValue * iWheelMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100L), true, 1);
		}

		return strPrize;
	}
	/// <summary>
	/// Winning picks use tiles 0–2 and non-winning picks the matching tile 3 higher: type -3 → 1/4,
	/// type -2 → 2/5, anything else → 0/3.
	/// </summary>
	private int			GetTileToDisplay(int iPrizeType, bool bIsWinningPick)
	{
		if (iPrizeType == -3)
		{
			return ((bIsWinningPick) ? 1 : 4);
		}
		else if (iPrizeType == -2)
		{
			return ((bIsWinningPick) ? 2 : 5);
		}

		return ((bIsWinningPick) ? 0 : 3);
	}
	/// <summary>
	/// Returns how long the caller should wait: the queued voice sample's length plus 250, or 500
	/// when the type has no sample.
	/// </summary>
	private float		PlayWinningSample(float fTime, int iPrizeType)
	{
		PhantomSample		pSample = null;

		switch (iPrizeType)
		{
			case -2:
			{
				// The integer Range excludes its upper bound, so this yields 0, 1 or 2 and one of
				// the three cases always matches.
				switch(UnityEngine.Random.Range(0, 3))
				{
					case 0:
						pSample = assetMap_Base.pSample_en_US_PickAgain1;
						break;

					case 1:
						pSample = assetMap_Base.pSample_en_US_PickAgain2;
						break;

					case 2:
						pSample = assetMap_Base.pSample_en_US_PickAgain3;
						break;
				}
			}
			break;

			case -3:
			{
				switch(UnityEngine.Random.Range(0, 2))
				{
					case 0:
						pSample = assetMap_ATB.pSample_en_US_ATB_ExtraRoll1;
						break;

					case 1:
						pSample = assetMap_ATB.pSample_en_US_ATB_ExtraRoll3;
						break;
				}
			}
			break;
		}

		if (pSample != null)
		{
			pSprite_RRPickemSoundPlayer.QueuePlaySound(fTime, pSample, false);
			return pSample.GetSampleLength() + 250f;
		}

		return 500f;
	}

	// public members
	//----------------------------------------------------------------
	public void			Update()
	{
		int								i;

		// Prize cards, prize text and particles are not updated here; they sit as layers inside
		// the spinning prize and sparkle compositions.
		pSprite_RRPickemSoundPlayer.Update();
		pSprite_RRPickemBackground.Update();
		pSprite_RRPickemPickText.Update();

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i].Update();
			pSprites_RRPickemSpinningPrizes[i].Update();
			pSprites_RRPickemSparkle[i].Update();
		}
	}
	public void			Draw()
	{
		int								i;

		pSprite_RRPickemBackground.Draw();
		pSprite_RRPickemPickText.Draw();

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i].Draw();
			pSprites_RRPickemSpinningPrizes[i].Draw();
			pSprites_RRPickemSparkle[i].Draw();
		}
	}
	public void			ResetGFX()
	{
	}

	/// <summary>
	/// Returns sample length + 750, e.g. a 2000 ms railroad sample gives 2750.
	/// </summary>
	public float		PlayIntro(float fTime)
	{
		float							fStartTime = fTime;

		const float FADE_TIME = 250f;

		int								i;

		// The train sound and fades wait for the railroad sample's length plus 500 before
		// starting.
		fTime += assetMap_ATB.pSample_en_US_ATB_Railroad.GetSampleLength() + 500f;
		pSprite_RRPickemSoundPlayer.QueuePlaySound(fTime, assetMap_ATB.pSample_ATBTrainAppear, false);

		pSprite_RRPickemBackground.QueueFade(fTime, 0f, 1f, FADE_TIME);

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i].QueueFade(fTime, 0f, 1f, FADE_TIME);
		}

		fTime += FADE_TIME;

		return fTime - fStartTime;
	}
	/// <summary>
	/// Only buttons that are still active get a sparkle, so slots already revealed stay dark.
	/// </summary>
	public float		PlayActivateButtons(float fTime)
	{
		float							fStartTime = fTime;

		int								i;

		for (i = 0; i < 4; ++i)
		{
			if (pPalette_Buttons.GetChildActive(i))
			{
				pSprites_RRPickemSparkle[i].QueueFade(fTime, 1f, 1f, 0f);
				pSprites_RRPickemSparkle[i].QueueStartAnimation(fTime);
				pSprites_RRPickemSparkleParticle[i].QueueStartAnimation(fTime);
			}
		}

		// This plays immediately at call time, not at fTime.
		assetMap_ATB.pSample_en_US_ATB_RailroadPickOne1.Play();

		pSprite_RRPickemPickText.QueueFade(fTime, 0f, 1f, 500f);

		// Nothing here advances fTime, so the returned duration is always 0 and the 500 ms text
		// fade overlaps whatever follows.
		return fTime - fStartTime;

	}
	public float		PlayShowPicked(float fTime, int iWinningID)
	{
		float							fStartTime = fTime;

		const float SHRINK_TIME = 500f;

		int								iPrizeType;
		int								iPrizeValue;

		int								i;

		// The front entry of the list is taken as the winner, so the caller must order the list
		// winner first.
		iWinningPrizeArray = pList_Prizes.PopFront();

		iPrizeType = iWinningPrizeArray[1];
		iPrizeValue = iWinningPrizeArray[0];

		assetMap_ATB.pSample_ATBTrainPick.Play();
		// Clearing the queue drops any pending pick-text fade-in before the fade-out is queued.
		pSprite_RRPickemPickText.ClearActionsQueue();
		pSprite_RRPickemPickText.QueueFade(fTime, 1f, 0f, 500f);

		for (i = 0; i < 4; ++i)
		{
			// All sparkles hide at once, including those on buttons that stay active.
			pSprites_RRPickemSparkle[i].QueueFade(fTime, 0f, 0f, 0f);
			pSprites_RRPickemSparkle[i].QueueStopAnimation(fTime);
			pSprites_RRPickemSparkleParticle[i].QueueStopAnimation(fTime);
		}

		pSprites_RRPickemPrizeCards[iWinningID].SetCurrentTile(GetTileToDisplay(iPrizeType, true));
		pSprites_RRPickemPrizeFonts[iWinningID].SetFont(assetMap_Base.pFont_RRGold);
		pSprites_RRPickemPrizeFonts[iWinningID].SetText(GetPrizeText(iPrizeType, iPrizeValue));
		pSprites_RRPickemPrizeFonts[iWinningID].SetScale(0.75f);

		pSprites_RRPickemSpinningPrizes[iWinningID].QueueFade(fTime, 0f, 1f, 0f);
		// The reveal pops the slot in: instant fade to 1, then scale 0→1 and one full turn, both
		// over 500.
		pSprites_RRPickemSpinningPrizes[iWinningID].QueueScale(fTime, 0f, 1f, SHRINK_TIME);
		pSprites_RRPickemSpinningPrizes[iWinningID].QueueRotation(fTime, SHRINK_TIME, 0f, 360f);

		// The returned duration is just the winning sample's wait; the 500 ms spin runs inside it.
		fTime += PlayWinningSample(fTime, iPrizeType);

		return fTime - fStartTime;

	}
	/// <summary>
	/// Always returns 3000: a 1000 pause before the reveals and 2000 after.
	/// </summary>
	public float		PlayShowUnpicked(float fTime)
	{
		float							fStartTime = fTime;

		const float SHRINK_TIME = 500f;
		const float NONWINNER_PAUSE = 1000f;

		int[]							iPrize;
		int								iPrizeType;
		int								iPrizeValue;

		int								i;

		fTime += NONWINNER_PAUSE;

		for (i = 0; i < 4; ++i)
		{
			if (pPalette_Buttons.GetChildActive(i))
			{
				// Each active slot consumes one list entry in ascending slot order, so the list
				// must hold exactly as many remaining pairs as active buttons.
				iPrize = pList_Prizes.PopFront();

				iPrizeType = iPrize[1];
				iPrizeValue = iPrize[0];

				pSprites_RRPickemPrizeCards[i].SetCurrentTile(GetTileToDisplay(iPrizeType, false));
				// Non-winners use the grey font at 0.65 scale to set them apart from the gold 0.75
				// winner.
				pSprites_RRPickemPrizeFonts[i].SetFont(assetMap_Base.pFont_RRGrey);
				pSprites_RRPickemPrizeFonts[i].SetText(GetPrizeText(iPrizeType, iPrizeValue));
				pSprites_RRPickemPrizeFonts[i].SetScale(0.65f);

				pSprites_RRPickemSpinningPrizes[i].QueueFade(fTime, 0f, 1f, 0f);
				pSprites_RRPickemSpinningPrizes[i].QueueScale(fTime, 0f, 1f, SHRINK_TIME);
				pSprites_RRPickemSpinningPrizes[i].QueueRotation(fTime, SHRINK_TIME, 0f, 360f);

				// The name hides at the same moment its prize appears.
				pSprites_RRPickemName[i].QueueFade(fTime, 0f, 0f, 0f);
			}
		}

		fTime += NONWINNER_PAUSE * 2f;

		return fTime - fStartTime;
	}

	/// <summary>
	/// Returns 1500; the 250 fades start at that point and run past the returned duration.
	/// </summary>
	public float		PlayOutro(float fTime)
	{
		float							fStartTime = fTime;

		const float FADE_TIME = 250f;

		int								i;

		fTime = fTime + 1500f;

		// Fading from the current level avoids a jump if a sprite is still partly faded.
		pSprite_RRPickemBackground.QueueFade(fTime, pSprite_RRPickemBackground.GetFadeLevel(), 0f, FADE_TIME);

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i].QueueFade(fTime, pSprites_RRPickemName[i].GetFadeLevel(), 0f, FADE_TIME);
		}

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemSparkle[i].QueueFade(fTime, pSprites_RRPickemSparkle[i].GetFadeLevel(), 0f, 0f);
			pSprites_RRPickemSparkle[i].QueueStopAnimation(fTime);
			pSprites_RRPickemSparkleParticle[i].QueueStopAnimation(fTime);

			pSprites_RRPickemSpinningPrizes[i].QueueFade(fTime, pSprites_RRPickemSparkle[i].GetFadeLevel(), 0f, 0f);
		}

		return fTime - fStartTime;
	}
	/// <summary>
	/// Needs no time of its own, so the caller moves on immediately.
	/// </summary>
	public float		PlayPayAndLeave(float fTime)
	{
		return 0f;
	}
	public void			DeInit()
	{
		int								i;

		pSprite_RRPickemBackground.nullPointers();
		pSprite_RRPickemPickText.nullPointers();

		for (i = 0; i < 4; ++i)
		{
			pSprites_RRPickemName[i].nullPointers();
			pSprites_RRPickemPrizeCards[i].nullPointers();
			pSprites_RRPickemPrizeFonts[i].nullPointers();
			pSprites_RRPickemSparkle[i].nullPointers();
			pSprites_RRPickemSparkleParticle[i].nullPointers();
			pSprites_RRPickemSpinningPrizes[i].nullPointers();
		}
	}

	/// <summary>
	/// iWinningID is not used; the answer comes from the pair saved by PlayShowPicked, which must
	/// have run first or iWinningPrizeArray is still null.
	/// </summary>
	public bool			ShouldPickAgain(int iWinningID)
	{
		if (iWinningPrizeArray[1] == -2)
		{
			return true;
		}

		return false;
	}

	// private members - phantom sprites
	//----------------------------------------------------------------
	private	HydraPhantomButtonPalette		pPalette_Buttons;
	/// <summary>
	/// Never given a texture; it only serves as a queue for timed sounds and must be updated each
	/// frame for them to fire.
	/// </summary>
	private	PhantomSprite					pSprite_RRPickemSoundPlayer = new PhantomSprite();

	private	PhantomSprite					pSprite_RRPickemBackground = new PhantomSprite();
	private	PhantomSprite					pSprite_RRPickemPickText = new PhantomSprite();
	private	PhantomSprite[]					pSprites_RRPickemName = new PhantomSprite[4];
	private	PhantomSprite[]					pSprites_RRPickemSpinningPrizes = new PhantomSprite[4];
	private	PhantomSprite[]					pSprites_RRPickemSparkle = new PhantomSprite[4];
	private	PhantomSprite[]					pSprites_RRPickemSparkleParticle = new PhantomSprite[4];

	private	PhantomSprite[]					pSprites_RRPickemPrizeCards = new PhantomSprite[4];
	private	PhantomSprite[]					pSprites_RRPickemPrizeFonts = new PhantomSprite[4];

	private EpicMonopolyAssetMap			assetMap_Base;
	private EpicMonopolyAroundTheBoardAssetMap	assetMap_ATB;

	/// <summary>
	/// Each entry is {value, type}, with type -3, -2 or 0 handled by the prize text and tile
	/// helpers.
	/// </summary>
	private PhantomArrayList<int[]>		pList_Prizes = new PhantomArrayList<int[]>();
	/// <summary>
	/// Combined with the wheel multiplier in the cash calculation.
	/// </summary>
	private long						m_iBetPerLine = 1;

	/// <summary>
	/// Set by PlayShowPicked and read by ShouldPickAgain.
	/// </summary>
	private int[]						iWinningPrizeArray;
	private int							iWheelMultiplier = 1;
}
}
