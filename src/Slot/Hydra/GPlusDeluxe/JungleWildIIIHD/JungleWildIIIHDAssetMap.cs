/*
 * Loads the game's asset bundle and turns its contents into ready-to-use fields. InitAssetConfigs
 * registers every file in one bundle config. InitializeAssets then runs base setup and fetches the
 * math loader, sounds, AE compositions, paychart pages and symbol animations. Sounds, compositions
 * and the math asset are looked up by the same string keys that were registered, so a key renamed
 * in one place must be renamed in the other. PlayBonusHit queues cloned bonus-landing animations
 * into a per-spin list. UpdateSymbolOverlayLayer advances that list, RenderSymbolOverlayLayer
 * draws it, and ResetSpinBasedVariables empties it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.JungleWildIIIHD {
	using System.Collections.Generic;


	/// <summary>
	/// JungleWildIII asset list and loading
	/// </summary>
	public class JungleWildIIIHDAssetMap : AssetMap, IHydraGPlusDeluxeSlotGameSprites, IHydraGPlusDeluxeSprites {

		// Build the asset list for the game
		public JungleWildIIIHDAssetMap(Atlas atlas)
			:base(atlas) {
		}

		/// <summary>
		/// Everything this game loads is declared in this one method.
		/// </summary>
		protected override void InitAssetConfigs() {
			AssetConfig oConfig = new AssetConfig("JungleWildIIIHD.unity3d");
			// The Alpha and NonAlpha JSON data sets go into the same config through the shared
			// helper.
			AssetMapHelper.AddJsonFilesToAssetConfig(oConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(oConfig, "NonAlpha", 2);
			// This text asset holds the math data. InitializeAssets reads it with GetMathLoader
			// under this exact name.
			oConfig.AddFileToLoad(new AssetData("JungleWildIII96", AssetType.Text));
			// Each composition is wrapped as an AnimatingAEComposition sized to the view width and
			// height. InitTextures and InitPaycharts later fetch them by these keys.
			oConfig.AddFileToLoad(new WrappedAssetData("PLT_PAY1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("PLT_PAY2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("PLT_PAY3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("PLT_PAY4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("PLT_XX_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("SYM_BG_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_BonusHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_BonusWheel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			oConfig.AddFileToLoad(new WrappedAssetData("Anims_2X_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// InitSounds looks up each audio entry by its first (SND_) key. Both doubler entries
			// carry the same second name, TwoX_MULT.
			oConfig.AddFileToLoad(new AssetData("SND_TwoX_MULT_1", "TwoX_MULT", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_TwoX_MULT_2", "TwoX_MULT", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_BONUS_END", "BONUS_END", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_BONUS_INTRO", "BONUS_INTRO", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_BONUS_MUSIC", "BONUS_MUSIC", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_JW_Game_Intro", "JW_Game_Intro", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
			oConfig.AddFileToLoad(new AssetData("SND_TallySound", "TallySound", AssetType.Audio));
			// Only this one config is added, so every asset above comes from the single bundle.
			assetConfigs.Add(oConfig);
		}
	
		/// <summary>
		/// Base setup runs first. None of the four Init helpers reads a field that another one
		/// sets, so their order among themselves does not matter.
		/// </summary>
		protected override void InitializeAssets() {
			base.InitializeAssets();

			// The result is kept in ml_JungleWildIII for other code to read.
			ml_JungleWildIII = GetMathLoader("JungleWildIII96", false, false);

			InitSounds();
			InitTextures();
			InitPaycharts();
			InitSymbols();
		}

		/// <summary>
		/// Replaces the empty default samples created with the fields by the loaded ones, each
		/// fetched by its SND_ key.
		/// </summary>
		private void InitSounds() {
			pSample_TwoX_MULT_1 = GetPhantomSample("SND_TwoX_MULT_1", true);
			pSample_TwoX_MULT_2 = GetPhantomSample("SND_TwoX_MULT_2", true);
			pSample_BONUS_END = GetPhantomSample("SND_BONUS_END", true);
			pSample_BONUS_INTRO = GetPhantomSample("SND_BONUS_INTRO", true);
			pSample_BONUS_MUSIC = GetPhantomSample("SND_BONUS_MUSIC", true);
			pSample_JW_Game_Intro = GetPhantomSample("SND_JW_Game_Intro", true);
			pSample_reelstop = GetPhantomSample("SND_reelstop", true);
			pSample_TallySound = GetPhantomSample("SND_TallySound", true);
		}

		/// <summary>
		/// Although the method is named for textures, it fetches AE compositions. The background,
		/// bonus wheel, bonus hit, wild and 2X compositions each come from one registered key.
		/// </summary>
		private void InitTextures() {
			pAEComp_BG_Background = GetAeComposition("PLT_XX_AECompData");
			pAEComp_BonusAnimation = GetAeComposition("SYM_XX_BonusWheel_AECompData");
			pAEComp_BonusLandingAnimation = GetAeComposition("SYM_XX_BonusHit_AECompData");
			pAEComp_WildAnimation = GetAeComposition("SYM_BG_Wild_AECompData");
			pAEComp_Wild2XAnimation = GetAeComposition("Anims_2X_AECompData");
			// This list starts empty. PlayBonusHit adds its sprites to pList_BonusHitSprites, not
			// to this list.
			pSprites_BonusLanding = new List<PhantomSprite>();
		}

		private void InitPaycharts() {
			// There are four pages, indexed 0 to 3 in PAY1 to PAY4 order. Adding a page needs a
			// larger array and a new key registered in InitAssetConfigs.
			pAEComp_PayPages = new AnimatingAEComposition[4];
			pAEComp_PayPages[0] = GetAeComposition("PLT_PAY1_AECompData");
			pAEComp_PayPages[1] = GetAeComposition("PLT_PAY2_AECompData");
			pAEComp_PayPages[2] = GetAeComposition("PLT_PAY3_AECompData");
			pAEComp_PayPages[3] = GetAeComposition("PLT_PAY4_AECompData");
		}

		/// <summary>
		/// Builds two animation tables, one for the base game and one for free spins, both indexed
		/// by the SYMBOL_ constants. A symbol id therefore maps straight to its animation.
		/// </summary>
		private void InitSymbols() {
			// Get all the animation frames
			PhantomTileMap pTileMap_Wild = GetPhantomTileMap("SYM_BG_Wildx2");
			PhantomTileMap pTileMap_Club = GetPhantomTileMap("SYM_BG_Club");
			PhantomTileMap pTileMap_Diamond = GetPhantomTileMap("SYM_BG_Diamond");
			PhantomTileMap pTileMap_Heart = GetPhantomTileMap("SYM_BG_Heart");
			PhantomTileMap pTileMap_Spade = GetPhantomTileMap("SYM_BG_Spade");
			PhantomTileMap pTileMap_Flower = GetPhantomTileMap("SYM_BG_Flower");
			PhantomTileMap pTileMap_Berries = GetPhantomTileMap("SYM_BG_Berries");
			PhantomTileMap pTileMap_Monkey = GetPhantomTileMap("SYM_BG_Monkey");
			PhantomTileMap pTileMap_Head = GetPhantomTileMap("SYM_BG_Head");
			PhantomTileMap pTileMap_Artifact = GetPhantomTileMap("SYM_BG_Artifact");
			PhantomTileMap pTileMap_FS_Wild = GetPhantomTileMap("SYM_FS_Wild");
			PhantomTileMap pTileMap_FS_Club = GetPhantomTileMap("SYM_FS_Club");
			PhantomTileMap pTileMap_FS_Diamond = GetPhantomTileMap("SYM_FS_Diamond");
			PhantomTileMap pTileMap_FS_Heart = GetPhantomTileMap("SYM_FS_Heart");
			PhantomTileMap pTileMap_FS_Spade = GetPhantomTileMap("SYM_FS_Spade");
			PhantomTileMap pTileMap_FS_Flower = GetPhantomTileMap("SYM_FS_Flower");
			PhantomTileMap pTileMap_FS_Berries = GetPhantomTileMap("SYM_FS_Berries");
			PhantomTileMap pTileMap_FS_Monkey = GetPhantomTileMap("SYM_FS_Monkey");
			PhantomTileMap pTileMap_FS_Head = GetPhantomTileMap("SYM_FS_Head");
			PhantomTileMap pTileMap_FS_Artifact = GetPhantomTileMap("SYM_FS_Artifact");

			// Create the array of animations
			const float fStandardTileFPS = 16f;
			// Both tables are sized by SYMBOL_COUNT (12), so every symbol id from 0 to 11 is a
			// valid index. Any slot that is not assigned stays null.
			pAnims_BaseSymbols = new AnimatingTileMap[JungleWildIIIHDSlotEnums.SYMBOL_COUNT];
			pAnims_FreeSymbols = new AnimatingTileMap[JungleWildIIIHDSlotEnums.SYMBOL_COUNT];

			// create the anims
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_WILD] = null;
			// Every animation shares the 16 FPS rate. In the base game the plain wild and the
			// bonus symbol are left null, so looking up those ids returns no animation.
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_Club, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_Diamond, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_HEART] = new AnimatingTileMap(pTileMap_Heart, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_Spade, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_FLOWER] = new AnimatingTileMap(pTileMap_Flower, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_BERRIES] = new AnimatingTileMap(pTileMap_Berries, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_MONKEY] = new AnimatingTileMap(pTileMap_Monkey, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_HEAD] = new AnimatingTileMap(pTileMap_Head, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_ARTIFACT] = new AnimatingTileMap(pTileMap_Artifact, null, 0, 0, 0, fStandardTileFPS);
			// The x2 wild uses the SYM_BG_Wildx2 tile map, which is held in the local named
			// pTileMap_Wild.
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_WILD_X2] = new AnimatingTileMap(pTileMap_Wild, null, 0, 0, 0, fStandardTileFPS);
			pAnims_BaseSymbols[JungleWildIIIHDSlotEnums.SYMBOL_BONUS] = null;

			// create free symbol anims
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_WILD] = new AnimatingTileMap(pTileMap_FS_Wild, null, 0, 0, 0, fStandardTileFPS);
			// In free spins the plain wild does get its own FS animation. Only the bonus slot
			// stays null.
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_FS_Club, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_FS_Diamond, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_HEART] = new AnimatingTileMap(pTileMap_FS_Heart, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_FS_Spade, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_FLOWER] = new AnimatingTileMap(pTileMap_FS_Flower, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_BERRIES] = new AnimatingTileMap(pTileMap_FS_Berries, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_MONKEY] = new AnimatingTileMap(pTileMap_FS_Monkey, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_HEAD] = new AnimatingTileMap(pTileMap_FS_Head, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_ARTIFACT] = new AnimatingTileMap(pTileMap_FS_Artifact, null, 0, 0, 0, fStandardTileFPS);
			// Free spins reuse the base-game x2 wild tile map rather than an FS-specific one.
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_WILD_X2] = new AnimatingTileMap(pTileMap_Wild, null, 0, 0, 0, fStandardTileFPS);
			pAnims_FreeSymbols[JungleWildIIIHDSlotEnums.SYMBOL_BONUS] = null;
		}

		/// <summary>
		/// The queued times are absolute. Example: with fTime = 100, the animation starts and the
		/// first fade is queued at 150. The second fade is queued at 150 + d, where d is the
		/// composition's duration.
		/// </summary>
		public void PlayBonusHit(PhantomPoint pPoint, float fTime) {
			// Add the target frame delay
			fTime += 50;

			// Each hit gets a clone of the bonus-landing composition rather than the shared field
			// itself.
			PhantomSprite pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAEComp_BonusLandingAnimation.Clone() as AnimatingAEComposition), pPoint, 0f);
			// The start and the first fade (value 1f) are queued for the same moment, so the
			// sprite appears as its animation begins.
			pSprite.QueueStartAnimation(fTime);
			pSprite.QueueFade(fTime, 1f, 0f);

			// Add the time for the animation to elapse then fade it out
			fTime += pAEComp_BonusLandingAnimation.GetAnimationDuration();
			// This fade uses 0f and is queued once the full animation has elapsed.
			pSprite.QueueFade(fTime, 0f, 0f);
			// The sprite stays in the per-spin list until ResetSpinBasedVariables clears it.
			// Update and render both walk this list.
			pList_BonusHitSprites.Add(pSprite);
		}

		#region SPRITES

		#region SPIN_BASED_SPRITE_MANAGEMENT
		/// <summary>
		/// Empties the bonus-hit list, dropping any sprites still mid-animation, so they are no
		/// longer updated or drawn.
		/// </summary>
		public void ResetSpinBasedVariables() {
			pList_BonusHitSprites.Clear();
		}

		/// <summary>
		/// Advances each queued bonus-hit sprite once per call, in list order.
		/// </summary>
		public void UpdateSymbolOverlayLayer() {
			for (int i = 0; i < pList_BonusHitSprites.Count; ++i) {
				pList_BonusHitSprites[i].Update();
			}
		}

		public void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect) {
			// Bonus-hit sprites are clipped to the reel rectangle passed in. The clip is unset
			// afterwards so that later drawing is not clipped.
			DrawUtils.SetClipRect(pReelsClipRect);
			for (int i = 0; i < pList_BonusHitSprites.Count; ++i) {
				pList_BonusHitSprites[i].Draw();
			}
			DrawUtils.UnSetClipRect();
		}

		/// <summary>
		/// This game draws no game-level overlay, and these hooks are left empty.
		/// </summary>
		public void UpdateGameOverlayLayer() {
		}

		public void RenderGameOverlay() {
		}

		public void DoControlSpriteDependentUpdates(float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid) {
		}
		#endregion SPIN_BASED_SPRITE_MANAGEMENT

		private const int CONST_MAX_BONUS_HIT_SPRITES = 5;

		#endregion SPRITES

		#region SFX

		/// <summary>
		/// Each sample starts as an empty PhantomSample, so the field is never null before
		/// InitSounds replaces it.
		/// </summary>
		public PhantomSample pSample_TwoX_MULT_1 = new PhantomSample();
		public PhantomSample pSample_TwoX_MULT_2 = new PhantomSample();
		public PhantomSample pSample_BONUS_END = new PhantomSample();
		public PhantomSample pSample_BONUS_INTRO = new PhantomSample();
		public PhantomSample pSample_BONUS_MUSIC = new PhantomSample();
		public PhantomSample pSample_JW_Game_Intro = new PhantomSample();
		public PhantomSample pSample_reelstop = new PhantomSample();
		public PhantomSample pSample_TallySound = new PhantomSample();
		#endregion SFX

		#region TEXTURES
		public PhantomTexture pTexture_Reelplate;
		#endregion TEXTURES

		#region SYMBOLS_AND_REEL_ANIMATIONS
		/// <summary>
		/// Both tables are indexed by the SYMBOL_ constants. A null entry marks a symbol that has
		/// no tile animation.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		public AnimatingTileMap[] pAnims_FreeSymbols;
		#endregion SYMBOLS_AND_REEL_ANIMATIONS

		#region PAYCHARTS
		/// <summary>
		/// Filled in InitPaycharts in PAY1 to PAY4 order.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_PayPages;
		#endregion PAYCHART
		#region ANIMATING_AE_COMPS
		/// <summary>
		/// These templates are fetched once in InitTextures. PlayBonusHit clones the landing
		/// composition instead of playing it directly.
		/// </summary>
		public AnimatingAEComposition pAEComp_BonusAnimation;
		public AnimatingAEComposition pAEComp_BonusLandingAnimation;
		public AnimatingAEComposition pAEComp_WildAnimation;
		public AnimatingAEComposition pAEComp_Wild2XAnimation;
		public AnimatingAEComposition pAEComp_BG_Background;
		private const float _STANDARD_FPS = 16f;

		#region THESE_SHOULD_BE_SPIN_BASED_DATA
		/// <summary>
		/// Per-spin sprites, filled by PlayBonusHit and emptied by ResetSpinBasedVariables. The
		/// list is created here so that update and render work before any hit.
		/// </summary>
		private List<PhantomSprite> pList_BonusHitSprites = new List<PhantomSprite>();
		public List<PhantomSprite> pSprites_BonusLanding;
		#endregion THESE_SHOULD_BE_SPIN_BASED_DATA

		#endregion ANIMATING_AE_COMPS

		/// <summary>
		/// Assigned in InitializeAssets from the JungleWildIII96 text asset.
		/// </summary>
		public MathLoader ml_JungleWildIII;
	}
}
