/*
 * Builds the asset catalogue for the WishingYouFortunes slot game on top of AssetMap.
 * InitAssetConfigs registers every file the game needs in one bundle config. InitializeAssets then
 * looks those same names up and turns them into the public sprites, compositions, tile maps,
 * fonts, samples and loaders that game code reads from the fields. InitializeAssets must fill the
 * coordinate loader before the pick-em setup, because GetButtonRect and the title positions read
 * it. The helper methods at the end build per-scenario free-spin wild assets and map pick button
 * indices to rectangles.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes
{
	public class WishingYouFortunesAssetMap : AssetMap
	{
		#region Item AEComps
		/// <summary>
		/// Indexed 0 to 4 in the order yellow, blue, green, purple, red, as filled in
		/// InitializeAssets; the same composition names are also fetched into the single named
		/// fields below.
		/// </summary>
		public AnimatingAEComposition[] pAeComps_WildSymbolColors = new AnimatingAEComposition[5];
		/// <summary>
		/// Indexed by the WishingYouFortunesSymbol value cast to int; created with 18 slots in
		/// InitializeAssets, and slots that method does not assign start as null.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
		/// <summary>
		/// Same indexing as the main set but created with 16 slots, so any symbol stored here must
		/// have an int value below 16.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;
		public AnimatingAEComposition pAeComp_SymbolBonusAECompData;
		public AnimatingAEComposition pAeComp_SymbolBonusWildAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSBonusAECompData;
		public AnimatingAEComposition pAeComp_SymbolBonusHitAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSBonusHitAECompData;
		public AnimatingAEComposition pAeComp_SymbolWildAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSWildYellowAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSWildBlueAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSWildGreenAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSWildPurpleAECompData;
		public AnimatingAEComposition pAeComp_SymbolFSWildRedAECompData;
		#endregion
		#region Bonus
		/// <summary>
		/// Two rows of five sprites: row 1 plays the base bonus-hit composition and row 0 the
		/// free-spin bonus-hit composition, each sprite on its own clone.
		/// </summary>
		public PhantomSprite[][] pSprites_BonusSymbolLanding = new PhantomSprite[2][];
		#endregion
		#region HelpScreens
		/// <summary>
		/// One sprite per help page; the length must stay equal to the 9 used by both help screen
		/// loops, or the fill loop in InitializeAssets runs past the end.
		/// </summary>
		public PhantomSprite[] pSprites_HelpScreens = new PhantomSprite[9];
		#endregion
		#region Gameplay display
		public PhantomSprite pSprite_AllLinePayInfoText;
		public PhantomSprite pSprite_FSReelFrame;
		public PhantomSprite pSprite_FSReelPlate;
		public PhantomSprite pSprite_PickBG;
		public PhantomSprite pSprite_ReelFrame;
		public PhantomSprite pSprite_ReelPlate;
		public PhantomSprite pSprite_Retrigger;
		#endregion
		#region PickEm
		public PhantomSprite[] pSprites_PickCards = new PhantomSprite[5];
		/// <summary>
		/// Tint per pick card, sharing its index with pSprites_PickCards and pSprites_PickCardGlow;
		/// applied to every glow layer of that card in InitPickemSprites.
		/// </summary>
		private PhantomColor[] pPickCardColors = new PhantomColor[5];
		public PhantomSprite[] pSprites_PickCardGlow = new PhantomSprite[5];
		public PhantomSprite[] pSprites_BonusTitle = new PhantomSprite[3];
		#endregion
		#region font
		public PhantomFont pFont_AllLinePayMultiFont;
		public PhantomFont pFont_RetriggerFont;
		#endregion
		#region Sound
		public PhantomSample pSample_FortuneIntro;
		public PhantomSample pSample_FortuneIntroLoop;
		public PhantomSample pSample_FortuneOutro;
		public PhantomSample pSample_FreeSpinChoose;
		public PhantomSample pSample_GThreeTone;
		public PhantomSample pSample_CThreeTone;
		public PhantomSample pSample_CFourTone;
		/// <summary>
		/// Holds the C3, G3 and C4 tone samples in that order, so index 0 is the C3 tone, not the
		/// G3 one.
		/// </summary>
		public PhantomSample[] pSample_MultiplierSelectTones;
		public PhantomSample pSample_WishingYouIntro;
		#endregion
		#region Coords and Math
		public CoordLoader pCoordLoader_WishingYouFortunes;
		public MathLoader pMathLoader_WishingYouFortunes;
		#endregion

		public WishingYouFortunesAssetMap(Atlas atlas)
			: base(atlas) { }

		/// <summary>
		/// Runs the base registration first, then adds one config for the game bundle and appends
		/// it to assetConfigs. Every name listed here is later requested by name in
		/// InitializeAssets, so the two spellings must match exactly.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig wishingYouFortunes = new AssetConfig("WishingYouFortunes.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(wishingYouFortunes, "Alpha", 1);// Alpha.json
			AssetMapHelper.AddJsonFilesToAssetConfig(wishingYouFortunes, "NonAlpha", 4);// NonAlpha.json
			wishingYouFortunes.AddFileToLoad(new JsonAssetData("Font1"));// Font1.json

			// Registers HelpScreen_Help1 to HelpScreen_Help9; the i + 1 makes the names 1-based
			// while the loop index is 0-based.
			for (int i = 0; i < 9; i++)
			{
				wishingYouFortunes.AddFileToLoad(new WrappedAssetData("HelpScreen_Help" + (i + 1) + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));// HelpScreen_Help1_AECompData
			}
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("AllLinePayInfoTextAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("FSReelFrameAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("FSReelPlateAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("PickBGAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// No field keeps this composition; InitPickemSprites fetches it and clones it once per
			// pick card.
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("PickWindowGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("ReelFrameAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("ReelPlateAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("RetriggerAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			//AE comps
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolBonusAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolBonusWildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSBonusAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSWildBlueAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSWildGreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSWildPurpleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSWildRedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSWildYellowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolWildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSBonusHitAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolBonusHitAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Paired with the attach-instruction text registered below through
			// aeCompSpecialInstructions in InitializeAssets.
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSEAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			wishingYouFortunes.AddFileToLoad(new WrappedAssetData("SymbolFSEParticle", typeof(NewPhantomParticleSystem))); //need special instructions to add images to this particle

			wishingYouFortunes.AddFileToLoad(new AssetData("SND_FortuneIntro", "FortuneIntro", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_FortuneIntroLoop", "FortuneIntroLoop", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_FortuneOutro", "FortuneOutro", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_FreeSpinChoose", "FreeSpinChoose", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_G3Tone", "G3Tone", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_C3Tone", "C3Tone", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_C4Tone", "C4Tone", AssetType.Audio));
			wishingYouFortunes.AddFileToLoad(new AssetData("SND_WYF_GameIntro", "WYF_GameIntro", AssetType.Audio));

			// Text assets: the coordinate file read by GetCoordLoader, the math file read by
			// GetMathLoader, and the attach instructions for the SymbolFSEAECompData composition.
			wishingYouFortunes.AddFileToLoad(new AssetData("WishingYouFortuneCoords", AssetType.Text));
			wishingYouFortunes.AddFileToLoad(new AssetData("WishingYouFortunes96", AssetType.Text));
			wishingYouFortunes.AddFileToLoad(new AssetData("SymbolE_FS_AEAttachInstructions", AssetType.Text));

			// Without this add, none of the files registered above is part of assetConfigs.
			assetConfigs.Add(wishingYouFortunes);
		}

		/// <summary>
		/// Turns the registered files into ready objects. Order matters: the coordinate loader is
		/// set first because InitPickemSprites and GetButtonRect use it, and the bonus-hit
		/// compositions are fetched before the landing loop clones them.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Links the SymbolFSEAECompData composition to its attach-instruction text asset by
			// name.
			aeCompSpecialInstructions.Add("SymbolFSEAECompData", "SymbolE_FS_AEAttachInstructions");

			#region Coords and Math
			pCoordLoader_WishingYouFortunes = GetCoordLoader("WishingYouFortuneCoords");
			pMathLoader_WishingYouFortunes = GetMathLoader("WishingYouFortunes96", false, false);
			#endregion

			#region Core Symbol AEComps

			// Fill the colour array in yellow, blue, green, purple, red order; the same lookups
			// are repeated below for the single named fields.
			pAeComps_WildSymbolColors[0] = GetAeComposition("SymbolFSWildYellowAECompData");
			pAeComps_WildSymbolColors[1] = GetAeComposition("SymbolFSWildBlueAECompData");
			pAeComps_WildSymbolColors[2] = GetAeComposition("SymbolFSWildGreenAECompData");
			pAeComps_WildSymbolColors[3] = GetAeComposition("SymbolFSWildPurpleAECompData");
			pAeComps_WildSymbolColors[4] = GetAeComposition("SymbolFSWildRedAECompData");
			pAeComp_SymbolBonusAECompData = GetAeComposition("SymbolBonusAECompData");
			pAeComp_SymbolBonusWildAECompData = GetAeComposition("SymbolBonusWildAECompData");
			pAeComp_SymbolFSBonusAECompData = GetAeComposition("SymbolFSBonusAECompData");
			pAeComp_SymbolWildAECompData = GetAeComposition("SymbolWildAECompData");
			pAeComp_SymbolBonusHitAECompData = GetAeComposition("SymbolBonusHitAECompData");
			pAeComp_SymbolFSBonusHitAECompData = GetAeComposition("SymbolFSBonusHitAECompData");
			pAeComp_SymbolFSWildYellowAECompData = GetAeComposition("SymbolFSWildYellowAECompData");
			pAeComp_SymbolFSWildBlueAECompData = GetAeComposition("SymbolFSWildBlueAECompData");
			pAeComp_SymbolFSWildGreenAECompData = GetAeComposition("SymbolFSWildGreenAECompData");
			pAeComp_SymbolFSWildPurpleAECompData = GetAeComposition("SymbolFSWildPurpleAECompData");
			pAeComp_SymbolFSWildRedAECompData = GetAeComposition("SymbolFSWildRedAECompData");
			
			// Array sizes bound the symbol values: an enum value at or beyond 18 for the main set,
			// or 16 for the free set, throws IndexOutOfRangeException on assignment.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[18];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[16];
			// These symbols get an AnimatingTileMap built with a null tile map, while the letter
			// symbols get static tile maps looked up by name.
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_FSA] = new AnimatingTileMap(null);
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_A] = new AnimatingTileMap(GetPhantomTileMap("SymbolA"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_B] = new AnimatingTileMap(GetPhantomTileMap("SymbolB"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_C] = new AnimatingTileMap(GetPhantomTileMap("SymbolC"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_D] = new AnimatingTileMap(GetPhantomTileMap("SymbolD"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_E] = new AnimatingTileMap(GetPhantomTileMap("SymbolE"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_F] = new AnimatingTileMap(GetPhantomTileMap("SymbolF"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_G] = new AnimatingTileMap(GetPhantomTileMap("SymbolG"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_H] = new AnimatingTileMap(GetPhantomTileMap("SymbolH"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_I] = new AnimatingTileMap(GetPhantomTileMap("SymbolI"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_J] = new AnimatingTileMap(GetPhantomTileMap("SymbolJ"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_K] = new AnimatingTileMap(GetPhantomTileMap("SymbolK"));
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_Wild] = new AnimatingTileMap(null);
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_WildSEBonus] = new AnimatingTileMap(null);
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_SE_BONUS] = new AnimatingTileMap(null);
			pAnimTileMap_MainStaticSymbols[(int)WishingYouFortunesSymbol.WYF_CC] = new AnimatingTileMap(null);

			// Free-spin letters use the SymbolFS-prefixed tile maps at the same enum indices as
			// the main set.
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_FSA] = new AnimatingTileMap(null);
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_A] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSA"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_B] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSB"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_C] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSC"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_D] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSD"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_E] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSE"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_F] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSF"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_G] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSG"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_H] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSH"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_I] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSI"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_J] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSJ"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_K] = new AnimatingTileMap(GetPhantomTileMap("SymbolFSK"));
			pAnimTileMap_FreeStaticSymbols[(int)WishingYouFortunesSymbol.WYF_Wild] = new AnimatingTileMap(null);

			#endregion

			#region HelpScreens
			for (int i = 0; i < 9; i++)
			{
				pSprites_HelpScreens[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("HelpScreen_Help" + (i + 1) + "_AECompData"), new PhantomPoint(0, 0), 1f);
			}

			#endregion

			#region BonusSymbol animations
			// Outer loop runs over the two rows, inner loop over the five sprites of each row.
			for (int i = 0; i < pSprites_BonusSymbolLanding.Length; i++)
			{
				pSprites_BonusSymbolLanding[i] = new PhantomSprite[5];
				for (int j = 0; j < pSprites_BonusSymbolLanding[i].Length; j++)
				{
					// Clone gives each of the ten landing sprites a separate copy to animate; i ==
					// 1 picks the base bonus-hit composition and i == 0 the free-spin one.
					AnimatingAEComposition aeComp = i == 1 ?
					pAeComp_SymbolBonusHitAECompData.Clone() as AnimatingAEComposition :
					pAeComp_SymbolFSBonusHitAECompData.Clone() as AnimatingAEComposition;
					pSprites_BonusSymbolLanding[i][j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, GetCenterScreen(), 0.0f);
				}
			}
			#endregion

			#region PickEm
			InitPickemSprites();
			#endregion

			#region Gameplay display
			pSprite_AllLinePayInfoText = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("AllLinePayInfoTextAECompData"), GetCenterScreen(), 0f);
			pSprite_FSReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("FSReelFrameAECompData"), GetCenterScreen(), 0f);
			pSprite_FSReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("FSReelPlateAECompData"), GetCenterScreen(), 0f);
			pSprite_PickBG = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PickBGAECompData"), GetCenterScreen(), 0f);
			pSprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("ReelFrameAECompData"), GetCenterScreen(), 1f);
			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("ReelPlateAECompData"), GetCenterScreen(), 1f);
			pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("RetriggerAECompData"), GetCenterScreen(), 0f);
			#endregion

			#region TextSprites
			// Both fonts come from the one Font1 asset, told apart by the name prefix passed as
			// the second argument.
			pFont_AllLinePayMultiFont = GetPhantomFont("Font1", "AllLinePayMultiFont_");
			pFont_RetriggerFont = GetPhantomFont("Font1", "RetriggerFont_");
			#endregion

			#region Sounds

			pSample_FortuneIntro = GetPhantomSample("SND_FortuneIntro", true);
			pSample_FortuneIntroLoop = GetPhantomSample("SND_FortuneIntroLoop", true);
			pSample_FortuneOutro = GetPhantomSample("SND_FortuneOutro", true);
			pSample_FreeSpinChoose = GetPhantomSample("SND_FreeSpinChoose", true);
			pSample_GThreeTone = GetPhantomSample("SND_G3Tone", true);
			pSample_CThreeTone = GetPhantomSample("SND_C3Tone", true);
			pSample_CFourTone = GetPhantomSample("SND_C4Tone", true);
			pSample_WishingYouIntro = GetPhantomSample("SND_WYF_GameIntro", true);

			// Built after the three tone samples are fetched; built before them, the array would
			// hold nulls.
			pSample_MultiplierSelectTones = new PhantomSample[] { pSample_CThreeTone, pSample_GThreeTone, pSample_CFourTone };

			#endregion
		}
		/// <summary>
		/// Builds the five pick cards, their glow compositions and the three title images. Must run
		/// after the coordinate loader is set, since every position here comes from GetButtonRect
		/// or the coordinate loader.
		/// </summary>
		private void InitPickemSprites()
		{
			// Four textures, one per glow layer 0 to 3: layers 0 and 1 get the top glow texture
			// and layers 2 and 3 the bottom one.
			string[] strGlowMovieClipS = { "PickWindowGlowTopBlue", "PickWindowGlowTopBlue", "PickWindowGlowBottomBlue", "PickWindowGlowBottomBlue" };
			pPickCardColors[0] = new PhantomColor(135f / 255f, 69f / 255f, 0f / 255f, 1);
			pPickCardColors[1] = new PhantomColor(6f / 255f, 37f / 255f, 109f / 255f, 1);
			pPickCardColors[2] = new PhantomColor(56f / 255f, 104f / 255f, 5f / 255f, 1);
			pPickCardColors[3] = new PhantomColor(57f / 255f, 3f / 255f, 121f / 255f, 1);
			pPickCardColors[4] = new PhantomColor(116f / 255f, 7f / 255f, 7f / 255f, 1);
			// Card i sits at the centre of GetButtonRect(i), and its glow below uses the same
			// rect, so card and glow share one position.
			pSprites_PickCards[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickWindowYellow"), GetButtonRect(0).Center(),0.0f);
			pSprites_PickCards[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickWindowBlue"), GetButtonRect(1).Center(),0.0f);
			pSprites_PickCards[2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickWindowGreen"), GetButtonRect(2).Center(),0.0f);
			pSprites_PickCards[3] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickWindowPurple"), GetButtonRect(3).Center(),0.0f);
			pSprites_PickCards[4] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickWindowRed"), GetButtonRect(4).Center(),0.0f);
			for (int i = 0; i < pSprites_PickCardGlow.Length; i++)
			{
				// Cloned per card so each card's layer replacements and tint stay on its own copy
				// rather than on one composition shared by all five glows.
				AnimatingAEComposition aeComp = GetAeComposition("PickWindowGlowAECompData").Clone() as AnimatingAEComposition;
				for (int j = 0; j < strGlowMovieClipS.Length; j++)
				{
					PhantomSprite sprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(strGlowMovieClipS[j]),new PhantomPoint(), 1f);
					// Layer j is replaced by a fresh sprite of texture j, then tinted with
					// pPickCardColors[i]; for card 2, all four layers take colour index 2.
					aeComp.ReplaceLayerWithPhantomSprite(j, sprite, false);
					aeComp.SetColorForLayer(j, pPickCardColors[i]);
				}
				pSprites_PickCardGlow[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, GetButtonRect(i).Center(), 0.0f);
			}
			// Title words are placed at the centres of their rectangles in the coordinate file.
			pSprites_BonusTitle[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Choose"), pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.WishingYouFortunes_LabelImage_Choose).Center(), 0.0f);
			pSprites_BonusTitle[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Your"), pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.WishingYouFortunes_LabelImage_Your).Center(), 0.0f);
			pSprites_BonusTitle[2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Bonus"), pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.WishingYouFortunes_LabelImage_Bonus).Center(), 0.0f);
		}
		
		/// <summary>
		/// Builds a new tile map for the free-spin wild of the given scenario, passing the same
		/// named tile map twice. Blue, green, purple and red map to their own names; yellow and any
		/// other value fall to the default yellow map. For example, WYF_Green gives
		/// SymbolFSWildGreen.
		/// </summary>
		public AnimatingTileMap GetTigerForFSScenario(int iFScenario)
		{
			string strSymbol;
			switch ((WishingYouFortunesFSScenario)iFScenario)
			{
				case WishingYouFortunesFSScenario.WYF_Blue:
					strSymbol = "SymbolFSWildBlue";
					break;
				case WishingYouFortunesFSScenario.WYF_Green:
					strSymbol = "SymbolFSWildGreen";
					break;
				case WishingYouFortunesFSScenario.WYF_Purple:
					strSymbol = "SymbolFSWildPurple";
					break;
				case WishingYouFortunesFSScenario.WYF_Red:
					strSymbol = "SymbolFSWildRed";
					break;
				default:
					strSymbol = "SymbolFSWildYellow";
					break;
			}
			return new AnimatingTileMap(GetPhantomTileMap(strSymbol),GetPhantomTileMap(strSymbol));
		}
		/// <summary>
		/// Picks the free-spin wild composition for the scenario, tints its layer 2, and clips it
		/// to the ReelClip rectangle. Yellow, blue, green and purple are matched by case; red and
		/// any unmatched value go to the default red composition, whereas GetTigerForFSScenario
		/// falls back to yellow.
		/// </summary>
		public AnimatingAEComposition GetTigerAEForFSScenario(int iFSScenario)
		{
			AnimatingAEComposition aeComp = new AnimatingAEComposition();
			switch ((WishingYouFortunesFSScenario)iFSScenario)
			{
				case WishingYouFortunesFSScenario.WYF_Yellow:
					aeComp = GetAeComposition("SymbolFSWildYellowAECompData");
					aeComp.SetColorForLayer(2, new PhantomColor(1f, 1f, 0f, 1f));
					break;
				case WishingYouFortunesFSScenario.WYF_Blue:
					aeComp = GetAeComposition("SymbolFSWildBlueAECompData");
					aeComp.SetColorForLayer(2, new PhantomColor(0f, 182f / 255f, 1f, 1f));
					break;
				case WishingYouFortunesFSScenario.WYF_Green:
					aeComp = GetAeComposition("SymbolFSWildGreenAECompData");
					aeComp.SetColorForLayer(2, new PhantomColor(0f, 1f, 0f, 1f));
					break;
				case WishingYouFortunesFSScenario.WYF_Purple:
					aeComp = GetAeComposition("SymbolFSWildPurpleAECompData");
					aeComp.SetColorForLayer(2, new PhantomColor(156f / 255f, 0f, 250f / 255f, 1f));
					break;
				default:
					aeComp = GetAeComposition("SymbolFSWildRedAECompData");
					aeComp.SetColorForLayer(2, new PhantomColor(1f, 0f, 0f, 1f));
					break;
			}
			// Relative clipping is switched on before CreateRelativeClipRect receives the ReelClip
			// rectangle from the coordinate file.
			aeComp.SetRelativeClipRect(true);
			PhantomRect rectClip = pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.ReelClip);
			aeComp.CreateRelativeClipRect(rectClip);

			return aeComp;
		}
		/// <summary>
		/// Returns the point (0.5, 0.5), used as the position for the centred display and
		/// bonus-landing sprites.
		/// </summary>
		public PhantomPoint GetCenterScreen()
		{
			return new PhantomPoint(0.5f, 0.5f);
		}
		/// <summary>
		/// true gives SymbolShadow, false gives SymbolFSShadow.
		/// </summary>
		public PhantomTexture GetShadowTextureForPaylinerenderer(bool bIsBaseSet)
		{
			return GetPhantomTextureFromJSON(bIsBaseSet ? "SymbolShadow" : "SymbolFSShadow");
		}

		/// <summary>
		/// Maps pick indices 0 to 4 to PickEmButton_00 through PickEmButton_04. Index 5 returns the
		/// same rectangle as index 0, and any other index returns a default PhantomRect rather than
		/// throwing.
		/// </summary>
		public PhantomRect GetButtonRect(int index)
		{
			switch (index)
			{
				case 0:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_00);
				case 1:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_01);
				case 2:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_02);
				case 3:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_03);
				case 4:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_04);
				case 5:
					return pCoordLoader_WishingYouFortunes.GetRect(WishingYouFortunesCoords.PickEmButton_00);
				default:
					return new PhantomRect();
			}
		}
	}
}
