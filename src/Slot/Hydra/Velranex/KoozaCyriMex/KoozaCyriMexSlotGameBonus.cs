/*
 * Builds every sprite, particle effect, font, button and lookup table that the base game and its
 * bonus features use, and stores each one in a field of the partial class for other methods to
 * read. The order covers the base game reels and payboxes, stacked-symbol bookkeeping, the bonus
 * wheel, the Trickster and Wheel of Death free games, big and huge win, the precog reveal, the
 * tally, the jackpot wheel and meters, and the box pick bonus. A composition that feeds several
 * sprites is cloned for each one, while one used only once is changed in place on the asset map.
 * Several arrays are filled with parallel indices, so index i in one array matches index i in
 * another. Jackpot meter texts are worked out from the bet per line at the moment this runs.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	public partial class KoozaCyriMexSlotGame : HydraReelSlotGame
	{
	    /// <summary>
	    /// Every collection here is created with new, so calling this again replaces the earlier
	    /// sprites and tables instead of adding to them.
	    /// </summary>
	    public override void InitPhantomSprites()
		{
			//attempt to call the base class.
			base.InitPhantomSprites ();
			
			//Base game
			spriteReelPlate.CreateFromAnimatingTileMap(pAssetMap.pAEComp_Bkg_BG_AECompData);
			// The plate is built from the background tile map before it is centred, so the
			// centring uses the plate's built size.
			spriteReelPlate.SetMidPosition(GetScreenCenter());
			// These two sprites get no asset, texture or position here, only a bare PhantomSprite
			// instance each.
			this.pSprite_BonusDummyAction = new PhantomSprite();
			this.pSprite_BonusDummySound = new PhantomSprite();
			// Built from the asset map's own reel layout composition, not a clone, and placed at
			// screen centre.
			this.pReel_frame = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_ReelLayout_BG_AECompData, this.GetScreenCenter(), 1f);
			// Each of the five payboxes clones the paybox composition. Without the Clone, all five
			// sprites would share one object, and every pass would replace layers 0 to 3 of that
			// same composition again.
			this.pSprites_Payboxes = new PhantomSprite[5];
			for (int i = 0; i < 5; i++)
			{
				AnimatingAEComposition paybox = this.pAssetMap.pAEComp_Paybox_AECompData.Clone() as AnimatingAEComposition;
				// Layers 0 to 3 of each paybox clone each get their own particle sprite made from
				// a cloned particle system. That keeps the twenty particle instances independent
				// across the five payboxes.
				PhantomSprite payboxParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Paybox_PurpleBottom.Clone(), default(PhantomPoint), 1f, false, true);
				paybox.ReplaceLayerWithPhantomSprite(0, payboxParticle, false);
				payboxParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Paybox_PurpleSide.Clone(), default(PhantomPoint), 1f, false, true);
				paybox.ReplaceLayerWithPhantomSprite(1, payboxParticle, false);
				payboxParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Paybox_BlueTop.Clone(), default(PhantomPoint), 1f, false, true);
				paybox.ReplaceLayerWithPhantomSprite(2, payboxParticle, false);
				payboxParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Paybox_BlueSide.Clone(), default(PhantomPoint), 1f, false, true);
				paybox.ReplaceLayerWithPhantomSprite(3, payboxParticle, false);
				// Paybox sprites are made at the default point, and this method never positions
				// them.
				this.pSprites_Payboxes[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(paybox, default(PhantomPoint), 0f);
			}
			this.pReel_Underlay = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_ReelBkg_BG_AECompData, this.GetScreenCenter(), 1f);

			// Base Game Stack Animation Stuff
			this.pDict_ReelIdToListOfStacks = new Dictionary<int, List<KoozaCyriMexSymbolAnimationStack>>();
			this.pDict_ReelIdToListOfStacks.Add(0, new List<KoozaCyriMexSymbolAnimationStack>());
			this.pDict_ReelIdToListOfStacks.Add(1, new List<KoozaCyriMexSymbolAnimationStack>());
			this.pDict_ReelIdToListOfStacks.Add(2, new List<KoozaCyriMexSymbolAnimationStack>());
			this.pDict_ReelIdToListOfStacks.Add(3, new List<KoozaCyriMexSymbolAnimationStack>());
			this.pDict_ReelIdToListOfStacks.Add(4, new List<KoozaCyriMexSymbolAnimationStack>());
			// Symbol IDs 0 to 4 are listed as having stack animations. The list starts with
			// exactly these five entries in ascending order.
			this.pList_SymbolsWithStackAnimations = new List<int>();
			this.pList_introAnimStacks = new List<KoozaCyriMexSymbolAnimationStack>();
			this.pList_SymbolsWithStackAnimations.Add(0);
			this.pList_SymbolsWithStackAnimations.Add(1);
			this.pList_SymbolsWithStackAnimations.Add(2);
			this.pList_SymbolsWithStackAnimations.Add(3);
			this.pList_SymbolsWithStackAnimations.Add(4);
			// One empty int list per reel ID 0 to 4, with the same key set as
			// pDict_ReelIdToListOfStacks.
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced = new Dictionary<int, List<int>>();
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced.Add(0, new List<int>());
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced.Add(1, new List<int>());
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced.Add(2, new List<int>());
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced.Add(3, new List<int>());
			this.pDict_ReelIdToListOfAnimationsAlreadyPlaced.Add(4, new List<int>());
			this.pDict_ReelIdToStackAmountToSymbolAnimRect = new Dictionary<int, Dictionary<int, PhantomRect>>();
			// Cached once because both rect sizes below subtract whole multiples of the symbol
			// height.
			float symbolHeight = this.rect_Symbol.h;
			// Reads pRects_Reels[0] to pRects_Reels[4], so pRects_Reels needs at least five
			// entries or the indexer throws.
			for (int reelIndex = 0; reelIndex < 5; reelIndex++)
			{
				Dictionary<int, PhantomRect> stackAmountToRect = new Dictionary<int, PhantomRect>();
				// Each rect keeps the reel's x, y and width and only shortens the height, so it
				// stays aligned with the reel's top edge. Example: a reel 800 high with symbols
				// 200 high gives 400 for key 2 (800 - 400) and 600 for key 3 (800 - 200).
				PhantomRect temp = new PhantomRect((float)pRects_Reels[reelIndex].x, (float)pRects_Reels[reelIndex].y, (float)pRects_Reels[reelIndex].w, (float)pRects_Reels[reelIndex].h - symbolHeight * 2f);
				// Only stack amounts 2 and 3 get a rect, so a lookup for any other amount through
				// the indexer throws KeyNotFoundException.
				stackAmountToRect.Add(2, temp);
				temp = new PhantomRect((float)pRects_Reels[reelIndex].x, (float)pRects_Reels[reelIndex].y, (float)pRects_Reels[reelIndex].w, (float)pRects_Reels[reelIndex].h - symbolHeight * 1f);
				stackAmountToRect.Add(3, temp);
				this.pDict_ReelIdToStackAmountToSymbolAnimRect.Add(reelIndex, stackAmountToRect);
			}

			//Load KiteTransition
			AnimatingAEComposition aecomp_KiteTransition = this.pAssetMap.pAEComp_Transition_AECompData;
			// The transition composition is not cloned, so replacing layer 0 here changes the
			// asset map's own composition for anything else that reads it.
			PhantomSprite ps_KiteTransition = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_ATTACH_Transition, default(PhantomPoint), 1f, false, true);
			aecomp_KiteTransition.ReplaceLayerWithPhantomSprite(0, ps_KiteTransition, false);
            aecomp_KiteTransition.SetAttachedLayersToAnimateSimultaneously(true);
            // The field name pSprite_KiteTansition is spelled as it stands, and other methods must
            // use that exact name.
            this.pSprite_KiteTansition = PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp_KiteTransition,  this.GetScreenCenter(), 0f);
			// The anticipation particle sits at midpoint 5 of the coordinate table instead of
			// screen centre.
			this.pSprite_AnticipationSprite = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_ReelAnticipation, this.pAssetMap.pCoords.GetMidPoint(5), 0f, true, true);
			//Bonus Game - Bonus Wheel - Common Sprites
			this.pSprite_Wheel_Badges = new PhantomSprite[this.iNumWheelBadges];
			
			// textureBonusWheelBadges needs at least iNumWheelBadges entries, since index i runs
			// from 0 to iNumWheelBadges - 1.
			for (int i = 0; i < this.iNumWheelBadges; i++)
			{
				this.pSprite_Wheel_Badges[i] = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.textureBonusWheelBadges[i], default(PhantomPoint), 1f);
			}
			
			// The composition from SetupBonusWheelStrips(0) is clipped by coordinate rect 7 before
			// it is wrapped in a sprite. The empty rect made on the next line is overwritten at
			// once by GetRect(7).
			AnimatingAEComposition aecomp_Wheel_Spin = this.SetupBonusWheelStrips(0);
			PhantomRect rect = new PhantomRect();
			rect = this.pAssetMap.pCoords.GetRect(7);
			aecomp_Wheel_Spin.CreateRelativeClipRect(rect);
			
			this.pSprite_Wheel_Spin = PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp_Wheel_Spin, this.GetScreenCenter(), 0f);
			// Called only after pSprite_Wheel_Spin is assigned, so anything it touches on the spin
			// sprite already exists.
			this.TurnJackpotWheelHighlightOn(false);

			//Bonus Game - Bonus Wheel - Common Sprites
			AnimatingAEComposition aecomp_Wheel_Overlay = this.pAssetMap.pAEComp_Wheel_Bonus_Overlay_AECompData;
			this.pSprite_Wheel_Overlay = PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp_Wheel_Overlay,  this.GetScreenCenter(), 0f);
			
			// Looping is switched on for the asset map's own composition before it is wrapped. The
			// same object then has layers 1 and 6 replaced, so the change applies to the shared
			// asset.
			this.pAssetMap.pAEComp_BONUS_PressToSpin_AECompData.SetLoops(true);
			AnimatingAEComposition aecomp_PressToSpin = this.pAssetMap.pAEComp_BONUS_PressToSpin_AECompData;
			PhantomSprite ps_PressToSpinSparkles_Back = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_ATTACH_BONUS_PressToSpin_Back, default(PhantomPoint), 1f, true, true);
			PhantomSprite ps_PressToSpinSparkles_Side = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_ATTACH_BONUS_PressToSpin_Front, default(PhantomPoint), 1f, true, true);
			// Layer 1 gets the sparkle made from the Back particle asset. Layer 6 gets the one
			// made from the Front particle asset, held in the variable named Side.
			aecomp_PressToSpin.ReplaceLayerWithPhantomSprite(1, ps_PressToSpinSparkles_Back, false);
			aecomp_PressToSpin.ReplaceLayerWithPhantomSprite(6, ps_PressToSpinSparkles_Side, false);
			aecomp_PressToSpin.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprite_Wheel_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp_PressToSpin,  this.GetScreenCenter(), 0f);
			
			//Bonus Game - Bonus Wheel - BG Sym Bonus Assets.
			this.pSprite_Wheel_Bonus_Sym_Land = new PhantomSprite[this.iNumWheelSymsToTriggerBonus];
			this.pSprite_Wheel_Bonus_Sym_Trigger = new PhantomSprite[this.iNumWheelSymsToTriggerBonus];
			this.pPointBonusSyMidPos = new PhantomPoint[this.iNumWheelSymsToTriggerBonus];

			// This particle sprite is made once and never attached itself. Each trigger
			// composition instead gets three separate Clone copies in layers 3, 4 and 5, so no two
			// layers share an instance.
			PhantomSprite ps = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_ATTACH_BGBONUSTrigger, default(PhantomPoint), 1f, false, true);
			
			for (int i = 0; i < this.iNumWheelSymsToTriggerBonus; i++)
			{
				//Load BG_Sym_Bonus_LandAECompData Assets.
				AnimatingAEComposition land = this.pAssetMap.pAEComp_BG_Sym_Bonus_Land_AECompData.Clone() as AnimatingAEComposition;
				this.pSprite_Wheel_Bonus_Sym_Land[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(land, default(PhantomPoint), 0f);

				//Load BG_Sym_Bonus_TriggerAECompData Assets.
				AnimatingAEComposition trigger = this.pAssetMap.pAEComp_BG_Sym_Bonus_Trigger_AECompData.Clone() as AnimatingAEComposition;
				trigger.ReplaceLayerWithPhantomSprite(3, ps.Clone(), false);
				trigger.ReplaceLayerWithPhantomSprite(4, ps.Clone(), false);
				trigger.ReplaceLayerWithPhantomSprite(5, ps.Clone(), false);
				trigger.SetAttachedLayersToAnimateSimultaneously(true);
				this.pSprite_Wheel_Bonus_Sym_Trigger[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(trigger, default(PhantomPoint), 0f);
			}
			
			// The press-to-spin flag starts false whenever the sprites are rebuilt.
			this.bPressToSpin = false;

			//Bonus Game - Bonus Wheel Trickster -Sprites
			this.pSprite_TricksterIntroBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_BONUS_TricksterBkg_AECompData.Clone() as AnimatingAEComposition, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_BONUS_TricksterIntro_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_Trickster_Bkg_AECompData.Clone() as AnimatingAEComposition, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterReelBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_Trickster_ReelBkg_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterReelLayout = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_Trickster_ReelLayout_AECompData, this.GetScreenCenter(), 0f);

			// Main info text sits at coordinate midpoint 24, and the upgrade info animation sits
			// at screen centre.
			this.pSprite_TricksterMainInfoText = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_TricksterMainInfotext, this.pAssetMap.pCoords.GetMidPoint(24), 0f);
			this.pSprite_TricksterUpgradeInfoText = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_Trickster_InfoText_AECompData, this.GetScreenCenter(), 0f);
			// Three separate coloured-box sprites are each enlarged 20 times around screen centre.
			// Because they are distinct objects, one can be shown or faded without changing the
			// others.
			this.pSprite_WheelOfDeathReelsBlackBackground = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, this.GetScreenCenter(), 0f);
			this.pSprite_WheelOfDeathReelsBlackBackground.SetScale(20f);
			
			//Adding another for the transition.
			this.pSprite_WheelOfDeathReelsBlackBackgroundForIntro = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, this.GetScreenCenter(), 0f);
			this.pSprite_WheelOfDeathReelsBlackBackgroundForIntro.SetScale(20f);
			
			this.pSprite_TricksterReelsBlackOverlay = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterReelsBlackOverlay.SetScale(20f);
			
			// The upgrade animation and its two particle effects all start at screen centre.
			this.pSprite_TricksterSymbolUpgradeAnim = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_BONUS_TricksterWild_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_TricksterSymbolUpgradeAnimParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_BONUS_TricksterWild, this.GetScreenCenter(), 0f, true, true);
			this.pSprite_TricksterSymbolUpgradeParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_BONUS_TricksterFallingWild, this.GetScreenCenter(), 0f, true, true);
			// Both symbol lists start empty and hold HydraSymbol references.
			this.pList_SymbolsToUpgrade = new List<HydraSymbol>();
			this.pList_SymbolsToUpgradeTo = new List<HydraSymbol>();

			//Bonus Game - Bonus Wheel - Wheel of Death Sprites
			this.pList_WheelOfDeathInitialFreeSpinsAmounts = new List<int>();
			this.pList_WheelOfDeathInitialFreeSpinsAmounts.Add(7);
			this.pList_WheelOfDeathInitialFreeSpinsAmounts.Add(12);
			this.pList_WheelOfDeathInitialFreeSpinsAmounts.Add(8);
			this.pList_WheelOfDeathInitialFreeSpinsAmounts.Add(10);
			this.pList_WheelOfDeathInitialMultiplierAmounts = new List<int>();
			this.pList_WheelOfDeathInitialMultiplierAmounts.Add(4);
			this.pList_WheelOfDeathInitialMultiplierAmounts.Add(2);
			this.pList_WheelOfDeathInitialMultiplierAmounts.Add(3);
			this.pList_WheelOfDeathInitialMultiplierAmounts.Add(2);
			// Keyed by the number of symbols landed. Key 2 maps to 8, 6, 5, 4 and key 3 maps to
			// 15, 12, 10, 8, and no other key exists. Each list has four entries, the same count
			// as the badge list built below.
			this.pDict_WheelOfDeathNumSymsLandedToFreeSpinsAmounts = new Dictionary<int, List<int>>();
			
			List<int> twoSyms = new List<int>();
			twoSyms.Add(8);
			twoSyms.Add(6);
			twoSyms.Add(5);
			twoSyms.Add(4);
			this.pDict_WheelOfDeathNumSymsLandedToFreeSpinsAmounts.Add(2, twoSyms);
			List<int> threeSyms = new List<int>();
			threeSyms.Add(15);
			threeSyms.Add(12);
			threeSyms.Add(10);
			threeSyms.Add(8);
			this.pDict_WheelOfDeathNumSymsLandedToFreeSpinsAmounts.Add(3, threeSyms);
			// Intro, background and reel layout are wrapped from the asset map's own compositions
			// at screen centre.
			this.pSprite_WheelOfDeathIntroAnim = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_BONUS_WheelofDeathIntro_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_WheelOfDeathBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_WheelofDeath_Bkg_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_WheelOfDeathReelLayout = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_WheelofDeath_ReelLayout_AECompData, this.GetScreenCenter(), 0f);
			// The multiplier meter text uses coordinate midpoint 43, the same point the multiplier
			// glow uses further down.
			this.pSprite_WheelOfDeathMeterMultiplierInfotext = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_WheelofDeath_Meter_Multiplier_AECompData, this.pAssetMap.pCoords.GetMidPoint(43), 0f);
			this.pList_WheelOfDeathMultiplierGraphics = new List<PhantomSprite>();
			// The shared ps variable is reused. All four multiplier textures sit at coordinate
			// midpoint 46 and are scaled to 0.6, so they overlap in one place.
			ps = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_WheelOfDeathMultiplier4x, this.pAssetMap.pCoords.GetMidPoint(46), 0f);
			ps.SetScale(0.6f);
			this.pList_WheelOfDeathMultiplierGraphics.Add(ps);
			ps = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_WheelOfDeathMultiplier2x, this.pAssetMap.pCoords.GetMidPoint(46), 0f);
			ps.SetScale(0.6f);
			this.pList_WheelOfDeathMultiplierGraphics.Add(ps);
			ps = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_WheelOfDeathMultiplier3x, this.pAssetMap.pCoords.GetMidPoint(46), 0f);
			ps.SetScale(0.6f);
			this.pList_WheelOfDeathMultiplierGraphics.Add(ps);
			ps = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_WheelOfDeathMultiplier2x, this.pAssetMap.pCoords.GetMidPoint(46), 0f);
			ps.SetScale(0.6f);
			this.pList_WheelOfDeathMultiplierGraphics.Add(ps);
			this.pSprite_WheelOfDeathNumberOfFreeGamesInfoText = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_WheelofDeath_Meter_FreeGames_AECompData, this.pAssetMap.pCoords.GetMidPoint(44), 0f);
			// The free-games count font starts with empty text at midpoint 45 and is scaled to
			// 0.6.
			this.pSprite_WheelOfDeathNumberOfFreeGamesFont = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_DeathFont, this.pAssetMap.pCoords.GetMidPoint(45), 0f, string.Empty, 1f);
			this.pSprite_WheelOfDeathNumberOfFreeGamesFont.SetScale(0.6f);
			this.pSprite_WheelOfDeathMainInfotext = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_WheelOfDeathInfotext, this.pAssetMap.pCoords.GetMidPoint(47), 0f);
			this.pSprite_WheelOfDeathFireBackground = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireBkg, this.GetScreenCenter(), 0f, true, true);
			// The intro copy wraps a Clone of the fire particle system, while the main one wraps
			// the asset map's own system, so the two run separately.
			this.pSprite_WheelOfDeathFireBackgroundForIntro = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireBkg.Clone(), this.GetScreenCenter(), 0f, true, true);
			
			// Retrigger landing animations exist only for reel IDs 1, 2 and 3. Reading reel 0 or 4
			// through the indexer throws KeyNotFoundException. Each entry gets a fresh composition
			// clone with its own particle clone in layer 1.
			this.pDict_ReelIdToRetriggerLandingAnimation = new Dictionary<int, PhantomSprite>();
			AnimatingAEComposition land_2 = this.pAssetMap.pAEComp_FG_Sym_Bonus_Land_AECompData.Clone() as AnimatingAEComposition;
			
			NewPhantomParticleSystem particleSys_FGRetriggerLandAttach = this.pAssetMap.pParticle_ATTACH_FGSymBonusLand.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerLandAttach, default(PhantomPoint), 1f, true, true);
			land_2.ReplaceLayerWithPhantomSprite(1, ps, false);
			this.pDict_ReelIdToRetriggerLandingAnimation.Add(1, PhantomSpriteFactory.CreateAnimatingAECompSprite(land_2, default(PhantomPoint), 1f));
			// land_2 is reassigned to a new clone before the next entry, so each dictionary value
			// holds a different composition.
			land_2 = (this.pAssetMap.pAEComp_FG_Sym_Bonus_Land_AECompData.Clone() as AnimatingAEComposition);
			
			NewPhantomParticleSystem particleSys_FGRetriggerLandAttach2 = this.pAssetMap.pParticle_ATTACH_FGSymBonusLand.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerLandAttach2, default(PhantomPoint), 1f, true, true);
			land_2.ReplaceLayerWithPhantomSprite(1, ps, false);
			this.pDict_ReelIdToRetriggerLandingAnimation.Add(2, PhantomSpriteFactory.CreateAnimatingAECompSprite(land_2, default(PhantomPoint), 1f));
			land_2 = (this.pAssetMap.pAEComp_FG_Sym_Bonus_Land_AECompData.Clone() as AnimatingAEComposition);

			NewPhantomParticleSystem particleSys_FGRetriggerLandAttach3 = this.pAssetMap.pParticle_ATTACH_FGSymBonusLand.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerLandAttach3, default(PhantomPoint), 1f, true, true);
			land_2.ReplaceLayerWithPhantomSprite(1, ps, false);
			this.pDict_ReelIdToRetriggerLandingAnimation.Add(3, PhantomSpriteFactory.CreateAnimatingAECompSprite(land_2, default(PhantomPoint), 1f));
			// Trigger animations use the same keys 1, 2 and 3. Each gets its own composition clone
			// and puts its particle clone in layer 2 instead of layer 1.
			this.pDict_ReelIdToRetriggerTriggerAnimation = new Dictionary<int, PhantomSprite>();
			
			AnimatingAEComposition spin_2 = this.pAssetMap.pAEComp_FG_Sym_Bonus_Trigger_AECompData.Clone() as AnimatingAEComposition;
			
			NewPhantomParticleSystem particleSys_FGRetriggerSpinAttach = this.pAssetMap.pParticle_ATTACH_FGSymBonusTrigger.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerSpinAttach, default(PhantomPoint), 1f, true, true);
			spin_2.ReplaceLayerWithPhantomSprite(2, ps, false);
			this.pDict_ReelIdToRetriggerTriggerAnimation.Add(1, PhantomSpriteFactory.CreateAnimatingAECompSprite(spin_2, default(PhantomPoint), 1f));
			spin_2 = (this.pAssetMap.pAEComp_FG_Sym_Bonus_Trigger_AECompData.Clone() as AnimatingAEComposition);
			
			NewPhantomParticleSystem particleSys_FGRetriggerSpinAttach2 = this.pAssetMap.pParticle_ATTACH_FGSymBonusTrigger.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerSpinAttach2, default(PhantomPoint), 1f, true, true);
			spin_2.ReplaceLayerWithPhantomSprite(2, ps, false);
			this.pDict_ReelIdToRetriggerTriggerAnimation.Add(2, PhantomSpriteFactory.CreateAnimatingAECompSprite(spin_2, default(PhantomPoint), 1f));
			spin_2 = (this.pAssetMap.pAEComp_FG_Sym_Bonus_Trigger_AECompData.Clone() as AnimatingAEComposition);
			
			NewPhantomParticleSystem particleSys_FGRetriggerSpinAttach3 = this.pAssetMap.pParticle_ATTACH_FGSymBonusTrigger.Clone(); 
			ps = PhantomSpriteFactory.CreateParticleSprite(particleSys_FGRetriggerSpinAttach3, default(PhantomPoint), 1f, true, true);
			spin_2.ReplaceLayerWithPhantomSprite(2, ps, false);
			this.pDict_ReelIdToRetriggerTriggerAnimation.Add(3, PhantomSpriteFactory.CreateAnimatingAECompSprite(spin_2, default(PhantomPoint), 1f));
			// Both lists start empty; one holds reel IDs as ints and the other holds HydraSymbol
			// references.
			this.pList_WheelOfDeathReelsWithRetriggerSymbolsLanded = new List<int>();
			this.pList_SymbolsToHide = new List<HydraSymbol>();
			this.pInts_WheelBadgeCoords = new int[4][];
			this.pInts_WheelBadgeCoords[0] = new int[2];
			// The four badge colours are used by index. Colour i goes to the Wheel of Death badge
			// built in pass i of the loop below.
			PhantomColor[] badgeColors = new PhantomColor[]
			{
				new PhantomColor(1f, 0.019607844f, 0.019607844f, 1f),
				new PhantomColor(0.16470589f, 0.21960784f, 0.93333334f, 1f),
				new PhantomColor(0.09411765f, 0.5254902f, 0.003921569f, 1f),
				new PhantomColor(0.90588236f, 0f, 1f, 1f)
			};
			this.pList_WheelOfDeathWheelBadges = new List<KoozaCyriMexWheelOfDeathWheelBadges>();
			// Badge i takes its primary midpoint from primaryBadgeCoordIndices[i] and its
			// secondary midpoint from secondaryBadgeCoordIndices[i]. Badge 0 uses 38 and 34, badge
			// 1 uses 37 and 33, badge 2 uses 36 and 32, and badge 3 uses 31 and 35.
			int[] primaryBadgeCoordIndices = new int[]
			{
				38,
				37,
				36,
				31
			};
			int[] secondaryBadgeCoordIndices = new int[]
			{
				34,
				33,
				32,
				35
			};
			this.pList_WheelOfDeathPrimaryBadgeLandingColorParticles = new List<PhantomSprite>();
			this.pList_WheelOfDeathSecondaryBadgeLandingColorParticles = new List<PhantomSprite>();
			// This loop must run before the next one, which reads both particle lists with [i].
			// Reversed, it would index empty lists and throw ArgumentOutOfRangeException.
			// pParticles_WheelofDeath_Land needs at least four entries.
			for (int i = 0; i < 4; i++)
			{
				// Primary and secondary lists each clone the land particle, so the two particles
				// at the same index are separate instances.
				this.pList_WheelOfDeathPrimaryBadgeLandingColorParticles.Add(PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticles_WheelofDeath_Land[i].Clone(), default(PhantomPoint), 0f, true, true));
				this.pList_WheelOfDeathSecondaryBadgeLandingColorParticles.Add(PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticles_WheelofDeath_Land[i].Clone(), default(PhantomPoint), 0f, true, true));
			}
			for (int i = 0; i < 4; i++)
			{
				// Each badge gets its own composition clone and its colour from badgeColors[i].
				// The primary and secondary fonts are new font sprites with empty text.
				KoozaCyriMexWheelOfDeathWheelBadges wodb = new KoozaCyriMexWheelOfDeathWheelBadges(this.pAssetMap.pAEComp_Bonus_WheelofDeath_WheelBadges_AECompData.Clone() as AnimatingAEComposition, badgeColors[i]);
				ps = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_DeathFont, default(PhantomPoint), 1f, string.Empty, 1f);
				wodb.SetPrimaryBadgeFreeGamesFont(ps);
				wodb.SetPrimaryBadgeMidpoint(this.pAssetMap.pCoords.GetMidPoint(primaryBadgeCoordIndices[i]));
				// Each landing colour particle moves to the same midpoint as its badge face, so
				// the effect appears on that badge.
				this.pList_WheelOfDeathPrimaryBadgeLandingColorParticles[i].SetMidPosition(this.pAssetMap.pCoords.GetMidPoint(primaryBadgeCoordIndices[i]));
				ps = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_DeathFont, default(PhantomPoint), 1f, string.Empty, 1f);
				wodb.SetSecondaryBadgeFreeGamesFont(ps);
				wodb.SetSecondaryBadgeMidpoint(this.pAssetMap.pCoords.GetMidPoint(secondaryBadgeCoordIndices[i]));
				this.pList_WheelOfDeathSecondaryBadgeLandingColorParticles[i].SetMidPosition(this.pAssetMap.pCoords.GetMidPoint(secondaryBadgeCoordIndices[i]));
				this.pList_WheelOfDeathWheelBadges.Add(wodb);
			}
			this.pSprite_WheelOfDeathIntroParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_Intro, this.GetScreenCenter(), 0f, true, true);
			// The primary and secondary fire particles wrap separate clones and start at the
			// default point, so they can be moved to different badges.
			this.pSprite_WheelOfDeathPrimaryBadgeLandingFireParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_BadgeOrangeFire.Clone(), default(PhantomPoint), 0f, true, true);
			this.pSprite_WheelOfDeathSecondaryBadgeLandingFireParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_BadgeOrangeFire.Clone(), default(PhantomPoint), 0f, true, true);
			// The four moving trail particles wrap clones too. The retrigger pair uses its own
			// trail asset, and all four are built with the first flag false.
			this.pSprite_WheelOfDeathPrimaryBadgeFireMovingParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireTrail.Clone(), default(PhantomPoint), 0f, false, true);
			this.pSprite_WheelOfDeathSecondaryBadgeFireMovingParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireTrail.Clone(), default(PhantomPoint), 0f, false, true);
			this.pSprite_WheelOfDeathPrimaryBadgeRetriggerFireMovingParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireTrail_Retrigger.Clone(), default(PhantomPoint), 0f, false, true);
			this.pSprite_WheelOfDeathSecondaryBadgeRetriggerFireMovingParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_FireTrail_Retrigger.Clone(), default(PhantomPoint), 0f, false, true);
			this.pSprite_WheelOfDeathReelsExplode = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_ReelExplode, this.GetScreenCenter(), 0f, true, true);
			// Glow and explode particles come in left and right sets. The glows sit at the meter
			// midpoints 43 and 44, and the explodes sit at screen centre.
			this.pSprite_WheelOfDeathMultiplierGlow = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_MeterGlow_Left, this.pAssetMap.pCoords.GetMidPoint(43), 0f, true, true);
			this.pSprite_WheelOfDeathMultiplierExplode = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_MeterFire_Left, this.GetScreenCenter(), 0f, true, true);
			this.pSprite_WheelOfDeathFreeGamesGlow = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_MeterGlow_Right, this.pAssetMap.pCoords.GetMidPoint(44), 0f, true, true);
			this.pSprite_WheelOfDeathFreeGamesExplode = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_WheelofDeath_MeterFire_Right, this.GetScreenCenter(), 0f, true, true);
			// The wheel gets its ramp-up, max-speed and ramp-down durations and its top speed from
			// four fields. It starts at 0 degrees and copies bInstaSpinsEnabled as it stands when
			// this runs.
			this.pWheel_WheelOfDeath = new HydraWheelv2();
			this.pWheel_WheelOfDeath.SetControlVariables(this.fWheelOfDeathRampUpDuration, this.fWheelOfDeathMaxSpeedDuration, this.fWheelOfDeathRampDownDuration, this.fWheelOfDeathMaxSpeed);
			this.pWheel_WheelOfDeath.SetRotationToDegree(0f);
			this.pWheel_WheelOfDeath.SetInstaSpinsEnabled(this.bInstaSpinsEnabled);
			// Eight wedges of 45 degrees each, with the first boundary at half a step, 22.5
			// degrees, so wedge 0 spans 22.5 down to 337.5.
			int numWedges = 8;
			float wedgeStepSize = 360f / numWedges;
			float currentStartDegree = wedgeStepSize / 2f;
			
			for (int i = 0; i < numWedges; i++)
			{
				float endStep = 0f;
				
				// When the end angle would drop below 0 it wraps by 360. For wedge 0, 22.5 - 45 =
				// -22.5 becomes 337.5, and later wedges follow as 337.5 to 292.5, 292.5 to 247.5,
				// and on to 67.5 to 22.5.
				if (currentStartDegree - wedgeStepSize < 0f)
				{
					endStep = 360f + (currentStartDegree - wedgeStepSize);
				}
				else
				{
					endStep = currentStartDegree - wedgeStepSize;
				}
				
				// Wedge IDs run 0 to 7 in build order, and every wedge gets -1 as its fourth
				// argument.
				HydraWheelWedge wedge = new HydraWheelWedge(currentStartDegree, endStep, i, -1);
				this.pWheel_WheelOfDeath.AddWedge(wedge);
				
				// Each wedge's end becomes the next one's start, so the eight wedges share edges
				// and close the full circle back at 22.5.
				currentStartDegree = endStep;
			}

			this.pSprite_WheelOfDeathWheelGraphic = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Bonus_WheelofDeath_Spinner_AECompData, this.pAssetMap.pCoords.GetMidPoint(30), 0f);
			// The spinner graphic at coordinate midpoint 30 is handed to the wheel only after all
			// wedges are added.
			this.pWheel_WheelOfDeath.AttachControlSprite(this.pSprite_WheelOfDeathWheelGraphic);
			// The big win composition is not cloned, so replacing layer 5 with the particle
			// changes the asset map's own composition.
			AnimatingAEComposition BigWin = this.pAssetMap.pAEComp_BigWin_AECompData;
			PhantomSprite ps_BigWin = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_BigWin, default(PhantomPoint), 1f, true, true);
			BigWin.ReplaceLayerWithPhantomSprite(5, ps_BigWin, false);
			BigWin.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprite_BigWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(BigWin,  this.pAssetMap.pCoords.GetMidPoint(0), 0f);
			// Big win, huge win and the huge win particle all sit at coordinate midpoint 0.
			this.pSprite_HugeWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_HugeWin_AECompData, this.pAssetMap.pCoords.GetMidPoint(0), 0f);
			this.pSprite_HugeWinParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_HugeWin, this.pAssetMap.pCoords.GetMidPoint(0), 0f, true, true);
			// The reveal movie is created at coordinate midpoint 7 with a 2048 by 1152 size
			// argument and the .ogv extension.
			this.pSprite_PrecogMovie = PhantomSpriteFactory.CreateMovieSprite("KoozaCyriMex_MysteryReveal", this.pAssetMap.pCoords.GetMidPoint(7), 0f, 2048, 1152, 16f, 1, ".ogv");
			this.listStackReels = new List<int>();
			this.iNumFullStacks = 0;
			// iMaxPrecogStacks is set to 3 before the three arrays below are sized from it.
			// Changing this value changes the first dimension of all three.
			this.iMaxPrecogStacks = 3;
			this.pSprites_PreCogSymHighlights = new PhantomSprite[this.iMaxPrecogStacks][];
			this.pSprites_PreCogSyms = new PhantomSprite[this.iMaxPrecogStacks][];
			this.pSprites_PreCogSymsBackground = new PhantomSprite[this.iMaxPrecogStacks][];
			
			// Builds 3 by 4 jagged arrays. Each cell holds a highlight particle on its own cloned
			// system, a bare sprite with no asset, and a background texture sprite.
			for (int j = 0; j < this.iMaxPrecogStacks; j++)
			{
				this.pSprites_PreCogSymHighlights[j] = new PhantomSprite[4];
				this.pSprites_PreCogSyms[j] = new PhantomSprite[4];
				this.pSprites_PreCogSymsBackground[j] = new PhantomSprite[4];
				
				for (int i = 0; i < 4; i++)
				{
					this.pSprites_PreCogSymHighlights[j][i] = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_SymbolAnticipation.Clone(), default(PhantomPoint), 1f, false, true);
					this.pSprites_PreCogSyms[j][i] = new PhantomSprite();
					this.pSprites_PreCogSymsBackground[j][i] = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_textureSymBackground, default(PhantomPoint), 0f);
				}
			}
			
			this.pSprite_Tally = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Tally_Tally_AECompData, this.GetScreenCenter(), 0f);
			// The tally font is centred on coordinate 22 and sized by that rect's width.
			this.pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_TallyFont, this.pAssetMap.pCoords.GetMidPoint(22), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(22).w);
			// The loop flag is set on the asset map's particle system before it is wrapped here.
			// The jackpot tally particle built later wraps a Clone of this same system.
			this.pAssetMap.pParticle_TallyParticle.SetLoopFlag(true);
			this.pSprite_TallyParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_TallyParticle, this.GetScreenCenter(), 0f, false, true);
			this.pSprite_Tally_DimmedBackground = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, this.GetScreenCenter(), 0f);
			// The dimming box is enlarged 100 times around screen centre.
			this.pSprite_Tally_DimmedBackground.SetScale(100f);
			// Set to 12 before the badge array and the loop below use it.
			this.iJPWheelNumBadges = 12;
			this.pSprite_JPWheel_Overlay = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Overlay_AECompData, this.GetScreenCenter(), 0f);
			// The intro composition is not cloned, so putting the back particle in layer 0 changes
			// the shared asset.
			AnimatingAEComposition PressToSpinIntro = this.pAssetMap.pAEComp_Wheel_PressToSpin_Intro_AECompData;
			PhantomSprite ps_BackLayer = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_PressToSpin_Back, default(PhantomPoint), 1f, true, true);
			PressToSpinIntro.ReplaceLayerWithPhantomSprite(0, ps_BackLayer, false);
			PressToSpinIntro.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprite_JPWheel_PressToSpinIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(PressToSpinIntro, this.GetScreenCenter(), 0f);
			this.pSprite_JPWheel_PressToSpinLoop = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_PressToSpin_Loop_AECompData, this.GetScreenCenter(), 0f);
			this.pSprite_JPTallyParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_TallyParticle.Clone(), this.GetScreenCenter(), 0f, false, true);
			this.pAssetMap.pParticle_Wheel_PressToSpin_Side.SetLoopFlag(true);
			this.pSprite_JPWheel_PressToSpinSideParticle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_PressToSpin_Side, this.GetScreenCenter(), 0f, true, true);
			// The twelve badge textures go into layers 0 to 11 of the jackpot spin composition.
			// layerIndex always equals i, and the composition is the asset map's own object.
			AnimatingAEComposition JPWheel_spin = this.pAssetMap.pAEComp_Wheel_Jackpot_Spin_AECompData;
			int layerIndex = 0;
			this.pSprite_JPWheel_Badges = new PhantomSprite[this.iJPWheelNumBadges];
			
			for (int i = 0; i < this.iJPWheelNumBadges; i++)
			{
				this.pSprite_JPWheel_Badges[i] = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.textureJPWheelBadges[i], default(PhantomPoint), 1f);
				JPWheel_spin.ReplaceLayerWithPhantomSprite(layerIndex, this.pSprite_JPWheel_Badges[i], false);
				layerIndex++;
			}
			
			JPWheel_spin.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprite_JPWheel_Spin = PhantomSpriteFactory.CreateAnimatingAECompSprite(JPWheel_spin,  this.GetScreenCenter(), 0f);
			// Winning badges are stored in order: index 0 is Mini, 1 Grand, 2 Colossal, 3
			// Magnifique. The post-increment gives each assignment the next index.
			this.pSprites_JPWheel_Winning_Badges = new PhantomSprite[4];
			int iwinningBadgeCounter = 0;
			// These colour variables are given new values further down before being used on fonts.
			// The badge backgrounds and the jackpot fonts therefore get different tints even where
			// the variable name is the same.
			PhantomColor colorgPurple = new PhantomColor(0.6745098f, 0.24705882f, 0.80784315f, 1f);
			PhantomColor colorGreen = new PhantomColor(0.23921569f, 1f, 0.105882354f, 1f);
			PhantomColor colorRed = new PhantomColor(1f, 0f, 0f, 1f);
			PhantomColor colorBlue = new PhantomColor(0f, 0.32156864f, 1f, 1f);
			// Each winning badge background wraps a fresh clone of the badge background
			// composition and is tinted before it goes into layer 0, so the four tints never
			// overwrite each other.
			ps = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData.Clone() as AnimatingAEComposition, default(PhantomPoint), 1f);
			ps.SetColor(colorGreen);
			PhantomSprite part = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_JackpotParticle_Mini, default(PhantomPoint), 1f, false, true);
			AnimatingAEComposition MiniSprite = this.pAssetMap.pAEComp_Wheel_Jackpot_Mini_AECompData;
			MiniSprite.ReplaceLayerWithPhantomSprite(0, ps, false);
			// Mini, Grand and Magnifique put their particle in layer 13, while Colossal uses layer
			// 14.
			MiniSprite.ReplaceLayerWithPhantomSprite(13, part, false);
			MiniSprite.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprites_JPWheel_Winning_Badges[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(MiniSprite, this.GetScreenCenter(), 0f);
			ps = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData.Clone() as AnimatingAEComposition, default(PhantomPoint), 1f);
			ps.SetColor(colorBlue);
			part = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_JackpotParticle_Grand, default(PhantomPoint), 1f, false, true);
			AnimatingAEComposition GrandSprite = this.pAssetMap.pAEComp_Wheel_Jackpot_Grand_AECompData;
			GrandSprite.ReplaceLayerWithPhantomSprite(0, ps, false);
			GrandSprite.ReplaceLayerWithPhantomSprite(13, part, false);
			GrandSprite.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprites_JPWheel_Winning_Badges[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GrandSprite, this.GetScreenCenter(), 0f);
			ps = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData.Clone() as AnimatingAEComposition, default(PhantomPoint), 1f);
			ps.SetColor(colorgPurple);
			part = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_JackpotParticle_Colossal, default(PhantomPoint), 1f, false, true);
			AnimatingAEComposition ColossalSprite = this.pAssetMap.pAEComp_Wheel_Jackpot_Colossal_AECompData;
			ColossalSprite.ReplaceLayerWithPhantomSprite(0, ps, false);
			ColossalSprite.ReplaceLayerWithPhantomSprite(14, part, false);
			ColossalSprite.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprites_JPWheel_Winning_Badges[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(ColossalSprite, this.GetScreenCenter(), 0f);
			ps = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData.Clone() as AnimatingAEComposition, default(PhantomPoint), 1f);
			ps.SetColor(colorRed);
			part = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Wheel_JackpotParticle_Magnifique, default(PhantomPoint), 1f, false, true);
			AnimatingAEComposition MagnifiqueSprite = this.pAssetMap.pAEComp_Wheel_Jackpot_Magnifique_AECompData;
			MagnifiqueSprite.ReplaceLayerWithPhantomSprite(0, ps, false);
			MagnifiqueSprite.ReplaceLayerWithPhantomSprite(13, part, false);
			MagnifiqueSprite.SetAttachedLayersToAnimateSimultaneously(true);
			this.pSprites_JPWheel_Winning_Badges[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(MagnifiqueSprite, this.GetScreenCenter(), 0f);
			// The counter is reset to 0 and reused, so the static tallies follow the same Mini,
			// Grand, Colossal, Magnifique order.
			iwinningBadgeCounter = 0;
			this.pSprites_JPWheel_Static_Tally = new PhantomSprite[4];
			this.pSprites_JPWheel_Static_Tally[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Tally_Mini_AECompData, this.GetScreenCenter(), 0f);
			this.pSprites_JPWheel_Static_Tally[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Tally_Grand_AECompData, this.GetScreenCenter(), 0f);
			this.pSprites_JPWheel_Static_Tally[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Tally_Colossal_AECompData, this.GetScreenCenter(), 0f);
			this.pSprites_JPWheel_Static_Tally[iwinningBadgeCounter++] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Wheel_Jackpot_Tally_Magnifique_AECompData, this.GetScreenCenter(), 0f);
			// Eight jackpot tally fonts come in pairs: even indices use the plain large font and
			// odd indices use the colour font. Each odd one is tinted and set to fade level 0.
			// Pairs 0-1, 2-3 and 4-5 sit at coordinate 28, and pair 6-7 sits at 27.
			this.pFonts_JPTallies = new PhantomSprite[8];
			this.pFonts_JPTallies[0] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			this.pFonts_JPTallies[1] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			colorGreen = new PhantomColor(0.02745098f, 0.6039216f, 0f, 1f);
			this.pFonts_JPTallies[1].SetColor(colorGreen);
			this.pFonts_JPTallies[1].SetFadeLevel(0f);
			this.pFonts_JPTallies[2] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			this.pFonts_JPTallies[3] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			colorBlue = new PhantomColor(0f, 0.5411765f, 1f, 1f);
			this.pFonts_JPTallies[3].SetColor(colorBlue);
			this.pFonts_JPTallies[3].SetFadeLevel(0f);
			this.pFonts_JPTallies[4] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			this.pFonts_JPTallies[5] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(28), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(28).w);
			colorgPurple = new PhantomColor(0.57254905f, 0.011764706f, 0.654902f, 1f);
			this.pFonts_JPTallies[5].SetColor(colorgPurple);
			this.pFonts_JPTallies[5].SetFadeLevel(0f);
			this.pFonts_JPTallies[6] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeJackpotFont, this.pAssetMap.pCoords.GetMidPoint(27), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(27).w);
			this.pFonts_JPTallies[7] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_LargeColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(27), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(27).w);
			colorRed = new PhantomColor(1f, 0f, 0f, 1f);
			this.pFonts_JPTallies[7].SetColor(colorRed);
			this.pFonts_JPTallies[7].SetFadeLevel(0f);
			// The first accumulator drives font 0. After the four post-increments at the static
			// tallies, iwinningBadgeCounter is 4, so the second drives pFonts_JPTallies[4]. Moving
			// or resetting the counter before that line would change which font it drives.
			this.jackpotAccumulator1 = new CreditAccumulator(this.pFonts_JPTallies[0]);
			this.jackpotAccumulator2 = new CreditAccumulator(this.pFonts_JPTallies[iwinningBadgeCounter]);
			this.pSprite_InfoText_Winner = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_Jackpot_Meter_Winner_AECompData, default(PhantomPoint), 0f);
			this.pPoint_Info_Texts = new PhantomPoint[4];
			this.pSprite_InfoText_Winner_Particles = new PhantomSprite[4];
			// Loop values 12 to 15 map to slots 0 to 3, so slot 0 takes midpoint 12 and slot 3
			// takes midpoint 15. pParticle_Meters needs at least four entries, and their loop
			// flags are set on the asset map's own systems.
			iwinningBadgeCounter = 0;
			
			for (int i = 12; i < 16; i++)
			{
				this.pPoint_Info_Texts[iwinningBadgeCounter] = this.pAssetMap.pCoords.GetMidPoint(i);
				this.pAssetMap.pParticle_Meters[iwinningBadgeCounter].SetLoopFlag(true);
				this.pSprite_InfoText_Winner_Particles[iwinningBadgeCounter] = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_Meters[iwinningBadgeCounter], default(PhantomPoint), 1f, true, true);
				iwinningBadgeCounter++;
			}
			
			// Info text textures sit at coordinate midpoints 10 and 11.
			this.pSprite_InfoText1 = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_textureInfoText1, this.pAssetMap.pCoords.GetMidPoint(10), 1f);
			this.pSprite_InfoTextTres = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_textureInfoText2, this.pAssetMap.pCoords.GetMidPoint(11), 1f);
			// Each jackpot meter has a plain font and a colour font at the same point. Their
			// scales are taken from the current scale: Colossal and Mini times 0.6, Grand times
			// 0.7, while Tres keeps its default.
			this.font_Colossal1 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_JackpotFont, this.pAssetMap.pCoords.GetMidPoint(14), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(12).w);
			this.font_Colossal1.SetScale(this.font_Colossal1.GetScale() * 0.6f);
			this.font_Colossal2 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_ColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(14), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(12).w);
			this.font_Colossal2.SetScale(this.font_Colossal2.GetScale() * 0.6f);
			colorgPurple = new PhantomColor(0.57254905f, 0.011764706f, 0.654902f, 1f);
			this.font_Colossal2.SetColor(colorgPurple);
			this.font_Grand1 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_JackpotFont, this.pAssetMap.pCoords.GetMidPoint(13), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(13).w);
			this.font_Grand1.SetScale(this.font_Grand1.GetScale() * 0.7f);
			this.font_Grand2 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_ColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(13), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(13).w);
			this.font_Grand2.SetScale(this.font_Grand2.GetScale() * 0.7f);
			colorBlue = new PhantomColor(0f, 0.5411765f, 1f, 1f);
			this.font_Grand2.SetColor(colorBlue);
			this.font_Mini1 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_JackpotFont, this.pAssetMap.pCoords.GetMidPoint(12), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(14).w);
			this.font_Mini2 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_ColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(12), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(14).w);
			this.font_Mini1.SetScale(this.font_Mini1.GetScale() * 0.6f);
			this.font_Mini2.SetScale(this.font_Mini2.GetScale() * 0.6f);
			colorGreen = new PhantomColor(0.02745098f, 0.6039216f, 0f, 1f);
			this.font_Mini2.SetColor(colorGreen);
			this.font_Tres1 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_JackpotFont, this.pAssetMap.pCoords.GetMidPoint(15), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(15).w);
			this.font_Tres2 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_ColorJackpotFont, this.pAssetMap.pCoords.GetMidPoint(15), 1f, string.Empty, this.pAssetMap.pCoords.GetRect(15).w);
			colorRed = new PhantomColor(1f, 0f, 0f, 1f);
			this.font_Tres2.SetColor(colorRed);
			// Meter values are the bet per line times 20000 for Colossal, 2000 for Grand, 500 for
			// Mini and 200000 for Tres. The long literals keep the product 64-bit. Example: a bet
			// per line of 10 sends 20000 pennies to the formatter for Grand, and the third
			// argument is true only when the bet per line is at least 100.
			this.font_Colossal1.SetText(HydraUtil.GetMoneyStringFromPennies(20000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			// Both fonts in each pair get the same string, so the plain and colour layers stay
			// exactly on top of each other.
			this.font_Colossal2.SetText(HydraUtil.GetMoneyStringFromPennies(20000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Grand1.SetText(HydraUtil.GetMoneyStringFromPennies(2000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Grand2.SetText(HydraUtil.GetMoneyStringFromPennies(2000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Mini1.SetText(HydraUtil.GetMoneyStringFromPennies(500L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Mini2.SetText(HydraUtil.GetMoneyStringFromPennies(500L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Tres1.SetText(HydraUtil.GetMoneyStringFromPennies(200000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			this.font_Tres2.SetText(HydraUtil.GetMoneyStringFromPennies(200000L * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100L, false, 1));
			// -1 matches no box button, since their event IDs start at 0. The win amount starts at
			// zero.
			this.iWinningBoxSelectionNum = -1;
			this.lBoxWinAmount = 0L;
			// Land, trigger and midpoint arrays all use length iNumBoxSymsToTriggerBonus. Each
			// land and trigger sprite wraps its own composition clone.
			this.pSprite_Box_Bonus_Sym_Land = new PhantomSprite[this.iNumBoxSymsToTriggerBonus];
			this.pSprite_Box_Bonus_Sym_Trigger = new PhantomSprite[this.iNumBoxSymsToTriggerBonus];
			this.pPointBoxSyMidPos = new PhantomPoint[this.iNumBoxSymsToTriggerBonus];
			// The pick prize list starts empty here.
			this.ppBoxPicks = new PhantomPickemPrizeList();
			for (int i = 0; i < this.iNumBoxSymsToTriggerBonus; i++)
			{
				AnimatingAEComposition speedLand = this.pAssetMap.pAEComp_SYM_PICK_Land_AECompData.Clone() as AnimatingAEComposition;
				this.pSprite_Box_Bonus_Sym_Land[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(speedLand, default(PhantomPoint), 0f);

				AnimatingAEComposition speedTrigger = this.pAssetMap.pAEComp_SYM_PICK_Trigger_AECompData.Clone() as AnimatingAEComposition;
				this.pSprite_Box_Bonus_Sym_Trigger[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(speedTrigger, default(PhantomPoint), 0f);
			}

			//Bonus Game - Box PickEm Assets
			this.pSprite_Box_Table_In = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_Box_Table_In_AECompData,  this.GetScreenCenter(), 0f);
			this.pSprite_Box_Info_Text_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_InfoText_Intro_AECompData,  this.GetScreenCenter(), 0f);
			this.pSprite_Box_Table = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_Box_Table_AECompData,  this.GetScreenCenter(), 0f);
			// Looping is switched on for the asset map's box animation before it is wrapped, so
			// the setting changes the shared asset.
			this.pAssetMap.pAEComp_PickEm_Box_Anim_AECompData.SetLoops(true);
			this.pSprite_Box_Anim = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_Box_Anim_AECompData,  this.GetScreenCenter(), 0f);
			this.pSprite_Box_Selected_Anim = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_Box_Selected_Anim_AECompData,  this.GetScreenCenter(), 0f);
			this.hpButtons_BoxPick = new HydraPhantomButton[this.iNumberBoxSymbols];
			// foo picks the coordinate entry for each button and drops by 2 each pass. Button 0
			// uses entry 20, button 1 uses 18 and button 2 uses 16, with the rect and midpoint
			// taken from the same entry.
			int foo = 20;
			
			for (int i = 0; i < this.iNumberBoxSymbols; i++)
			{
				this.hpButtons_BoxPick[i] = new HydraPhantomButton(this.pAssetMap.pCoords.GetRect(foo), this.pAssetMap.pCoords.GetMidPoint(foo), null, null, null, null);
				this.hpButtons_BoxPick[i].onClickEventHandler = new HydraPhantomButton.HandleOnClickEvent(this.BoxPickClicked);
				// The event ID is the button index, which is how BoxPickClicked tells the boxes
				// apart. Every button starts disabled and hidden, so none reacts until something
				// else enables it.
				this.hpButtons_BoxPick[i].SetEventID(i);
				this.hpButtons_BoxPick[i].SetEnabled(false);
				this.hpButtons_BoxPick[i].SetVisible(false);
				foo -= 2;
			}
			
			this.pSprite_Box_Selected_Particle = PhantomSpriteFactory.CreateParticleSprite(this.pAssetMap.pParticle_PICK_SelectEffect, this.GetScreenCenter(), 0f, true, true);
			// All three pick fonts share coordinate 21 and its width. The two loser fonts are then
			// shrunk to 0.6 of their current scale.
			this.pSprite_Pickem_Font = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_PickemFont, this.pAssetMap.pCoords.GetMidPoint(21), 0f, string.Empty, this.pAssetMap.pCoords.GetRect(21).w);
			this.pSprite_Pickem_LoserFont1 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_PickemFont, this.pAssetMap.pCoords.GetMidPoint(21), 0f, string.Empty, this.pAssetMap.pCoords.GetRect(21).w);
			this.pSprite_Pickem_LoserFont2 = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap.pFont_PickemFont, this.pAssetMap.pCoords.GetMidPoint(21), 0f, string.Empty, this.pAssetMap.pCoords.GetRect(21).w);
			this.pSprite_Pickem_LoserFont1.SetScale(this.pSprite_Pickem_LoserFont1.GetScale() * 0.6f);
			this.pSprite_Pickem_LoserFont2.SetScale(this.pSprite_Pickem_LoserFont2.GetScale() * 0.6f);
			// The accumulator writes into the main pick font and is set to use abbreviated money
			// strings.
			this.Pickem_Accumulator = new CreditAccumulator(this.pSprite_Pickem_Font);
			this.Pickem_Accumulator.SetUsesAbbreviatedMoneyString(true);
			// The winner sprite wraps its own clone of the bonus trigger composition, so it
			// animates apart from the per-symbol trigger sprites. The loser texture is scaled to
			// 0.8.
			this.pSprite_Box_BonusWheel_Winner = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_BG_Sym_Bonus_Trigger_AECompData.Clone() as AnimatingAEComposition, default(PhantomPoint), 0f);
			this.pSprite_Box_BonusWheel_Loser = PhantomSpriteFactory.CreateTextureSprite(this.pAssetMap.pTexture_BG_Sym_BONUS_Unselected, default(PhantomPoint), 0f);
			this.pSprite_Box_BonusWheel_Loser.SetScale(0.8f);
			// The pick shade comes last, wrapped from the asset map's shadow composition at screen
			// centre.
			this.pSprite_Box_Pick_Shade = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap.pAEComp_PickEm_Shadow_AECompData,  this.GetScreenCenter(), 0f);
		}
	}
}
