/*
 * Loads the game's art, layout data and sounds from three asset bundles, then builds the drawable
 * textures, tile maps and animators that the rest of the game draws from. InitAssetBundles is a
 * coroutine that opens the bundles one after another, yields a frame at a time until each can be
 * read, copies what it needs into fields, unloads it and finally signals the init queue.
 * InitPhantomTextures and InitPhantomTileMaps then look entries up by name in the JsonData it
 * fills and wrap the help screen textures it loaded. InitAnimatingTileMaps reads the symbol and
 * cow ship tile maps made by InitPhantomTileMaps. Each stage reads fields the stage before it
 * sets, so they depend on running in that order.
 */
namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah
{
	using System.Collections;
	using UnityEngine;

	public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame 
	{
		#region Asset Bundle Init
		/// <summary>
		/// Inits the asset bundles.
		/// </summary>
		/// <returns>The asset bundles.</returns>
		IEnumerator InitAssetBundles()
		{
			// Opens the first bundle and waits by yielding null, which resumes the coroutine on
			// the next frame, until ReadyForLoad reports true; if it never does, the coroutine
			// waits forever and the end signal below is never sent.
			bundle1 = new PhantomAssetBundle();
			bundle1.Init(@"InvadersFromPlanetMoolah1.unity3d", InvadersFromPlanetMoolahBundleVersion1);
			while (!bundle1.ReadyForLoad())
				yield return null;
			
			// Load in Json Data
			string[] JsonText =
			{
				"InvadersFromPlanetMoolah0",
				"InvadersFromPlanetMoolah1",
				"InvadersFromPlanetMoolah2",
				"InvadersFromPlanetMoolah3",
				"InvadersFromPlanetMoolah4",
				"InvadersFromPlanetMoolah5",
				"InvadersFromPlanetMoolah6",
				"InvadersFromPlanetMoolah7",
				"InvadersFromPlanetMoolah8",
				"InvadersFromPlanetMoolah9",
				"InvadersFromPlanetMoolah10",
				"InvadersFromPlanetMoolah11",
				"InvadersFromPlanetMoolah12",
				"InvadersFromPlanetMoolah13",
				"InvadersFromPlanetMoolah14",
				"InvadersFromPlanetMoolah15",
				"InvadersFromPlanetMoolah16",
				"InvadersFromPlanetMoolah17",
				"InvadersFromPlanetMoolah18",
			};
			// The texture array runs parallel to the name array, so the texture at index i comes
			// from the same name as the JSON entry at index i, for example index 0 pairs with
			// "InvadersFromPlanetMoolah0"; adding a name to the list adds its texture
			// automatically.
			Texture2D[] JsonTexture = new Texture2D[JsonText.Length];
			for (int i = 0; i < JsonText.Length; i++)
			{
				JsonTexture[i] = bundle1.Load<Texture2D>(JsonText[i]);
			}
			// JsonData is built here and read by name in InitPhantomTextures and
			// InitPhantomTileMaps, so those methods need this coroutine to have reached this point
			// first.
			JsonData = new PhantomJSONData();
			// The load receives the bundle itself along with the names and the matching textures,
			// which is why the bundle is unloaded only after this call returns.
			JsonData.Load(bundle1, JsonText, string.Empty, JsonTexture);
			// Free up memory
			bundle1.Unload();

			// The second bundle is opened only after the first has been unloaded, so this
			// coroutine keeps no more than one bundle open at a time.
			bundle2 = new PhantomAssetBundle();
			bundle2.Init(@"InvadersFromPlanetMoolah2.unity3d", InvadersFromPlanetMoolahBundleVersion2);
			while (!bundle2.ReadyForLoad())
				yield return null;
			
			
			// Help screens 3 and 4 come from this bundle while 1 and 2 come from the third;
			// InitPhantomTextures wraps all four, so every one of them must be loaded before it
			// runs.
			HelpScreen3 = bundle2.Load<Texture2D>("HelpScreen3");
			HelpScreen4 = bundle2.Load<Texture2D>("HelpScreen4");

			// The bundle is released as soon as its two textures are in fields; anything else
			// needed from it would have to be loaded before this line.
			bundle2.Unload();

			bundle3 = new PhantomAssetBundle();
			bundle3.Init(@"InvadersFromPlanetMoolah3.unity3d", InvadersFromPlanetMoolahBundleVersion3);
			while (!bundle3.ReadyForLoad())
				yield return null;
			
			// The base game and free spins backgrounds are kept as two separate textures.
			reelPlateTexture = bundle3.Load<Texture2D>(@"NormalBackground");
			freeSpinReelPlateTexture = bundle3.Load<Texture2D>(@"FreeSpinsBackground");
			
			HelpScreen1 = bundle3.Load<Texture2D>("HelpScreen1");
			HelpScreen2 = bundle3.Load<Texture2D>("HelpScreen2");
			
			// These font and number textures are loaded into fields that no method shown here
			// reads.
			BIG_WIN_NUMBS = bundle3.Load<Texture2D>("BIG_WIN_NUMBS");
			Invaders_Thinner_Font = bundle3.Load<Texture2D>("Invaders_Thinner_Font");
			Message_Font = bundle3.Load<Texture2D>("Message_Font");
			Meter_font = bundle3.Load<Texture2D>("Meter_font");
			Meter_font_scaled = bundle3.Load<Texture2D>("Meter_font_scaled");
			Meter_font_scaled_HORZ = bundle3.Load<Texture2D>("Meter_font_scaled_HORZ");
			PLAYS_LEFT_NUMBS = bundle3.Load<Texture2D>("PLAYS_LEFT_NUMBS");
			TEXT_TALLY_NUMBS = bundle3.Load<Texture2D>("TEXT_TALLY_NUMBS");
			TEXT_TRANS_NUMBS = bundle3.Load<Texture2D>("TEXT_TRANS_NUMBS");
			
			// Each sound below follows the same pattern: a new PhantomSample is created, then
			// loaded by name from the third bundle, and both steps must come before the bundle is
			// unloaded at the end of the method.
			m_pMenuButtonSound = new PhantomSample();
			m_pMenuButtonSound.LoadSound(bundle3, "SCREEN_BTN_HELP");
			
			m_pDenomSound = new PhantomSample();
			m_pDenomSound.LoadSound(bundle3, "SELECT_CREDITS");
			
			m_pBackgroundHump = new PhantomSample();
			m_pBackgroundHump.LoadSound(bundle3, "BACKGROUND_HUM");
			
			//Attract Loops
			//---Background Loops
			m_pBackgroundSounds = new PhantomSample();
			m_pBackgroundSounds.LoadSound(bundle3, "BACKGROUND_SOUNDS");
			
			m_pNewBangupLoop = new PhantomSample();
			m_pNewBangupLoop.LoadSound(bundle3, "NewBangupLoop");
			
			m_pBonusBangupLoop = new PhantomSample();
			m_pBonusBangupLoop.LoadSound(bundle3, "NewBonusBangupLoop");
			
			//---Reel Stop Stingers
			m_pNewBangupStinger = new PhantomSample();
			m_pNewBangupStinger.LoadSound(bundle3, "NewBangupStinger");
			
			m_pBonusBangupStinger = new PhantomSample();
			m_pBonusBangupStinger.LoadSound(bundle3, "NewBonusBangupStinger");
			
			// The free spins theme and its intro are loaded as two separate samples.
			m_pFSTheme = new PhantomSample();
			m_pFSTheme.LoadSound(bundle3, "MOOLAH_REV_FS_THEME");

			m_pFSIntro = new PhantomSample();
			m_pFSIntro.LoadSound(bundle3, "MOOLAH_INTRO");


			//Bonus Sounds
			m_pBonusTimpLoop = new PhantomSample();
			// The ten laser sounds go into ten separate fields rather than an array, so each one
			// is referred to by its own field name.
			m_pBonusTimpLoop.LoadSound(bundle3, "TIMPLOOP");
			
			m_pBonusLaser1 = new PhantomSample();
			m_pBonusLaser1.LoadSound(bundle3, "LASER1");
			
			m_pBonusLaser2 = new PhantomSample();
			m_pBonusLaser2.LoadSound(bundle3, "LASER2");
			
			m_pBonusLaser3 = new PhantomSample();
			m_pBonusLaser3.LoadSound(bundle3, "LASER3");
			
			m_pBonusLaser4 = new PhantomSample();
			m_pBonusLaser4.LoadSound(bundle3, "LASER4");
			
			m_pBonusLaser5 = new PhantomSample();
			m_pBonusLaser5.LoadSound(bundle3, "LASER5");
			
			m_pBonusLaser6 = new PhantomSample();
			m_pBonusLaser6.LoadSound(bundle3, "LASER6");
			
			m_pBonusLaser7 = new PhantomSample();
			m_pBonusLaser7.LoadSound(bundle3, "LASER7");
			
			m_pBonusLaser8 = new PhantomSample();
			m_pBonusLaser8.LoadSound(bundle3, "LASER8");
			
			m_pBonusLaser9 = new PhantomSample();
			m_pBonusLaser9.LoadSound(bundle3, "LASER9");
			
			m_pBonusLaser10 = new PhantomSample();
			m_pBonusLaser10.LoadSound(bundle3, "LASER10");
			
			m_pTransSymDis = new PhantomSample();
			m_pTransSymDis.LoadSound(bundle3, "TRANSPORTER_SYMBOL_DISAPEAR");
			
			m_pTransLaser = new PhantomSample();
			m_pTransLaser.LoadSound(bundle3, "TRANSPORTER_LASER");
			
			m_pTransLaser2 = new PhantomSample();
			m_pTransLaser2.LoadSound(bundle3, "TRANSPORTER_LASER2");
			
			// The cow voice clips fall into groups by name suffix, with a separate field for each
			// clip.
			m_pBonusCow1 = new PhantomSample();
			m_pBonusCow1.LoadSound(bundle3, "COW1");
			
			m_pBonusCow2 = new PhantomSample();
			m_pBonusCow2.LoadSound(bundle3, "COW2");
			
			m_pBonusCow3 = new PhantomSample();
			m_pBonusCow3.LoadSound(bundle3, "COW3");
			
			m_pBonusCowConf1 = new PhantomSample();
			m_pBonusCowConf1.LoadSound(bundle3, "COW_CONFIDENT_1");
			
			m_pBonusCowConf2 = new PhantomSample();
			m_pBonusCowConf2.LoadSound(bundle3, "COW_CONFIDENT_2");
			
			m_pBonusCowConf3 = new PhantomSample();
			m_pBonusCowConf3.LoadSound(bundle3, "COW_CONFIDENT_3");
			
			m_pBonusCowConf4 = new PhantomSample();
			m_pBonusCowConf4.LoadSound(bundle3, "COW_CONFIDENT_4");
			
			m_pBonusCowDeep1 = new PhantomSample();
			m_pBonusCowDeep1.LoadSound(bundle3, "COW_DEEP_1");
			
			m_pBonusCowDeep2 = new PhantomSample();
			m_pBonusCowDeep2.LoadSound(bundle3, "COW_DEEP_2");
			
			m_pBonusCowNasal1 = new PhantomSample();
			m_pBonusCowNasal1.LoadSound(bundle3, "COW_NASAL_1");
			
			m_pBonusCowNasal2 = new PhantomSample();
			m_pBonusCowNasal2.LoadSound(bundle3, "COW_NASAL_2");
			
			m_pBonusCowNasal3 = new PhantomSample();
			m_pBonusCowNasal3.LoadSound(bundle3, "COW_NASAL_3");
			
			m_pBonusCowNasal4 = new PhantomSample();
			m_pBonusCowNasal4.LoadSound(bundle3, "COW_NASAL_4");
			
			m_pBonusCowNasal5 = new PhantomSample();
			m_pBonusCowNasal5.LoadSound(bundle3, "COW_NASAL_5");
			
			m_pBonusCowNasal6 = new PhantomSample();
			m_pBonusCowNasal6.LoadSound(bundle3, "COW_NASAL_6");
			
			m_pBonusCowQuestion1 = new PhantomSample();
			m_pBonusCowQuestion1.LoadSound(bundle3, "COW_QUESTION_1");
			
			m_pBonusCowQuestion2 = new PhantomSample();
			m_pBonusCowQuestion2.LoadSound(bundle3, "COW_QUESTION_2");
			
			m_pBonusCowQuestion3 = new PhantomSample();
			m_pBonusCowQuestion3.LoadSound(bundle3, "COW_QUESTION_3");
			
			m_pBonusCowSmarmy1 = new PhantomSample();
			m_pBonusCowSmarmy1.LoadSound(bundle3, "COW_SMARMY_1");
			
			m_pBonusCowSmarmy2 = new PhantomSample();
			m_pBonusCowSmarmy2.LoadSound(bundle3, "COW_SMARMY_2");
			
			m_pBonusCowSmarmy3 = new PhantomSample();
			m_pBonusCowSmarmy3.LoadSound(bundle3, "COW_SMARMY_3");
			
			m_pBonusCowSmarmy4 = new PhantomSample();
			m_pBonusCowSmarmy4.LoadSound(bundle3, "COW_SMARMY_4");
			
			m_pBonusCowSmarmy5 = new PhantomSample();
			m_pBonusCowSmarmy5.LoadSound(bundle3, "COW_SMARMY_5");
			
			m_pInvadersButton2 = new PhantomSample();
			m_pInvadersButton2.LoadSound(bundle3, "INVADERS_BUTTON2");
			
			//---Announcer
			m_pAnnouncer = new PhantomSample();
			// Three announcer samples are loaded, one from each named clip.
			m_pAnnouncer.LoadSound(bundle3, "Invader_Anncr_Intro");
			
			
			m_pAnnouncer2 = new PhantomSample();
			m_pAnnouncer2.LoadSound(bundle3, "Anncr2");
			
			
			m_pAnnouncer3 = new PhantomSample();
			m_pAnnouncer3.LoadSound(bundle3, "Anncr3");
			
			// Trigger sounds come in pairs: the third trigger has a hit and a ramp, the fourth a
			// hit and a siren.
			m_pIPM3rdTrigHit = new PhantomSample();
			m_pIPM3rdTrigHit.LoadSound(bundle3, "IPM_3RD_TRIGGER_HIT");
			
			m_pIPM3rdTrigRamp = new PhantomSample();
			m_pIPM3rdTrigRamp.LoadSound(bundle3, "IPM_3RD_TRIGGER_RAMPUP");
			
			m_pIPM4thTrigHit = new PhantomSample();
			m_pIPM4thTrigHit.LoadSound(bundle3, "IPM_4TH_TRIGGER_HIT");
			
			m_pIPM4thTrigSiren = new PhantomSample();
			m_pIPM4thTrigSiren.LoadSound(bundle3, "IPM_4TH_TRIGGER_SIREN");
			
			//help page exit sound
			m_pMenuExitButtonSound = new PhantomSample();
			// The exit, next and previous help page sounds are loaded as three separate samples.
			m_pMenuExitButtonSound.LoadSound(bundle3, "HELPEND");

			//help page next sound
			m_pMenuNextButtonSound = new PhantomSample();
			m_pMenuNextButtonSound.LoadSound(bundle3, "BUTTON_FORWARD");

			//help page prev sound
			m_pMenuPreviousButtonSound = new PhantomSample();
			m_pMenuPreviousButtonSound.LoadSound(bundle3, "BUTTON_BACK");

			// This fills slots 0 to 4 of norvaTixSounds, one per reel, so the array must hold at
			// least five entries. The asset names are shifted by 7: reel 0 loads "norvatix7" and
			// reel 4 loads "norvatix11".
			for (int i = 0; i < 5; i++)
			{
				// Each pass replaces the sample at that reel index, so running the coroutine again
				// overwrites the previous five entries.
				norvaTixSounds[i] = new PhantomSample();
				norvaTixSounds[i].LoadSound(bundle3, "norvatix" + (i + 7));
			}

			// This sample is created with no LoadSound call in this method.
			maxBetSample = new PhantomSample();

			// Free Resources
			bundle3.Unload();

			// The init queue is signalled only after all three bundles have loaded and been
			// unloaded, so code waiting on the queue sees every field set above.
			InitCoroutineQueue.EndInitCoroutine();
		}
		#endregion

		#region Phantom Textures
		/// <summary>
		/// Inits the textures.
		/// </summary>
		public override void InitPhantomTextures()
		{
			// The base call runs first, then every texture below is looked up by name in JsonData,
			// which InitAssetBundles must already have filled.
			base.InitPhantomTextures();

			// Eight bonus meter tiles take indices 0 to 7, with keys "bonusBarLit00" to
			// "bonusBarLit07", so the array needs at least eight slots.
			m_pBonusMeterTilesTexture[0] = new PhantomTexture(JsonData, "bonusBarLit00");
			m_pBonusMeterTilesTexture[1] = new PhantomTexture(JsonData, "bonusBarLit01");
			m_pBonusMeterTilesTexture[2] = new PhantomTexture(JsonData, "bonusBarLit02");
			m_pBonusMeterTilesTexture[3] = new PhantomTexture(JsonData, "bonusBarLit03");
			m_pBonusMeterTilesTexture[4] = new PhantomTexture(JsonData, "bonusBarLit04");
			m_pBonusMeterTilesTexture[5] = new PhantomTexture(JsonData, "bonusBarLit05");
			m_pBonusMeterTilesTexture[6] = new PhantomTexture(JsonData, "bonusBarLit06");
			m_pBonusMeterTilesTexture[7] = new PhantomTexture(JsonData, "bonusBarLit07");
			m_pFreeSpinReelFrameTexture = new PhantomTexture(JsonData, "FreeSpinReelFrameTexture");
			m_pGameLogoTexture = new PhantomTexture(JsonData, "GameLogoTexture");
			// The square brackets are part of the JSON key names themselves, not array indexing.
			m_pHelpPageButtonTexture[0] = new PhantomTexture(JsonData, "HelpPageButtonTexture[0]");
			m_pHelpPageButtonTexture[1] = new PhantomTexture(JsonData, "HelpPageButtonTexture[1]");
			m_pHelpPageButtonTexture[2] = new PhantomTexture(JsonData, "HelpPageButtonTexture[2]");
			m_pHelpPageButtonTexture[3] = new PhantomTexture(JsonData, "HelpPageButtonTexture[3]");
			m_pLogoTextBannerTexture = new PhantomTexture(JsonData, "LogoTextBannerTexture");
			// This field's keys begin with "MaxButtonTexture", not the field's own name, and
			// indices 0 to 3 need an array of at least four slots.
			m_pMaxBetButtonTexture[0] = new PhantomTexture(JsonData, "MaxButtonTexture[0]");
			m_pMaxBetButtonTexture[1] = new PhantomTexture(JsonData, "MaxButtonTexture[1]");
			m_pMaxBetButtonTexture[2] = new PhantomTexture(JsonData, "MaxButtonTexture[2]");
			m_pMaxBetButtonTexture[3] = new PhantomTexture(JsonData, "MaxButtonTexture[3]");
			// The reel darken texture and the symbol darken texture further down are two separate
			// PhantomTexture objects built from the same "ReelDarkenTile" entry.
			m_pReelDarkenTexture = new PhantomTexture(JsonData, "ReelDarkenTile");
			m_pReelFrameTexture = new PhantomTexture(JsonData, "ReelFrameTexture");
			m_pReelPlateBetMeterTexture = new PhantomTexture(JsonData, "ReelPlateBetMeterTexture");
			m_pReelPlateCreditMeterTexture = new PhantomTexture(JsonData, "ReelPlateCreditMeterTexture");
			m_pReelPlateFSBetMeterTexture = new PhantomTexture(JsonData, "ReelPlateFSBetMeterTexture");
			m_pReelPlateFSCreditMeterTexture = new PhantomTexture(JsonData, "ReelPlateFSCreditMeterTexture");
			m_pReelPlateFSWinMeterTexture = new PhantomTexture(JsonData, "ReelPlateFSWinMeterTexture");
			m_pReelPlateWinMeterTexture = new PhantomTexture(JsonData, "ReelPlateWinMeterTexture");
			m_pSymbolDarkenTexture = new PhantomTexture(JsonData, "ReelDarkenTile");
			// Each denomination gets its own key and its own field.
			pDenom1000_Texture = new PhantomTexture(JsonData, "Denom1000_Texture");
			pDenom100_Texture = new PhantomTexture(JsonData, "Denom100_Texture");
			pDenom10Cents_Texture = new PhantomTexture(JsonData, "Denom10Cents_Texture");
			pDenom10_Texture = new PhantomTexture(JsonData, "Denom10_Texture");
			pDenom1Cent_Texture = new PhantomTexture(JsonData, "Denom1Cent_Texture");
			pDenom1_Texture = new PhantomTexture(JsonData, "Denom1_Texture");
			pDenom20Cents_Texture = new PhantomTexture(JsonData, "Denom20Cents_Texture");
			pDenom25Cents_Texture = new PhantomTexture(JsonData, "Denom25Cents_Texture");
			pDenom25_Texture = new PhantomTexture(JsonData, "Denom25_Texture");
			pDenom2Cents_Texture = new PhantomTexture(JsonData, "Denom2Cents_Texture");
			pDenom2_Texture = new PhantomTexture(JsonData, "Denom2_Texture");
			pDenom3Cents_Texture = new PhantomTexture(JsonData, "Denom3Cents_Texture");
			pDenom500_Texture = new PhantomTexture(JsonData, "Denom500_Texture");
			pDenom50Cents_Texture = new PhantomTexture(JsonData, "Denom50Cents_Texture");
			pDenom50_Texture = new PhantomTexture(JsonData, "Denom50_Texture");
			pDenom5Cents_Texture = new PhantomTexture(JsonData, "Denom5Cents_Texture");
			pDenom5_Texture = new PhantomTexture(JsonData, "Denom5_Texture");
			// The paybox and payline textures come from existing texture fields rather than
			// JsonData. The two extra arguments are quotients: 126/1280 = 0.0984375 and 114/720 ≈
			// 0.1583.
			torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 
			                                    126.0f / 1280.0f,
			                                    114.0f / 720.0f);
			torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 
			                                    126.0f / 1280.0f, 
			                                    114.0f / 720.0f);
			// The payline is the only texture here built with no size arguments.
			torvovanPayline = new PhantomTexture(torvovanPaylineTexture);
			// 18/1280 = 0.0140625 and 18/720 = 0.025.
			torvovanPaylineSurround = new PhantomTexture(torvovanPaylineSurroundTexture, 
			                                        18.0f / 1280.0f, 
			                                        18.0f / 720.0f);
			// The four help screens loaded by InitAssetBundles share the same arguments: 850/1280
			// = 0.6640625 and 1025/720 ≈ 1.4236, so the second value is greater than 1.
			payglass1Drawable = new PhantomTexture(HelpScreen1, 
			                                       850.0f / 1280.0f,
			                                       1025.0f / 720.0f);
			payglass2Drawable = new PhantomTexture(HelpScreen2, 
			                                       850.0f / 1280.0f,
			                                       1025.0f / 720.0f);
			payglass3Drawable = new PhantomTexture(HelpScreen3, 
			                                       850.0f / 1280.0f,
			                                       1025.0f / 720.0f);
			payglass4Drawable = new PhantomTexture(HelpScreen4, 
			                                      850.0f / 1280.0f, 
			                                      1025.0f / 720.0f);
		}
		#endregion

		/// <summary>
		/// Inits the tile maps.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			// After the base call, every tile map below is read by name from JsonData.
			base.InitPhantomTileMaps();

			// The payline animation tile map is set to null after the base call, so any value the
			// base method stored there is cleared.
			torvovanPaylineAnimationTileMap = null;
			// The JSON keys often differ from the field names, so find entries by the key string,
			// not by the field.
			MoolahBigWinCashTileMap = new PhantomTileMap(JsonData, "Moolah_Cash");
			MoolahBigWinTileMap = new PhantomTileMap(JsonData, "Moolah_BigWin");
			m_pAlienCowTilemap = new PhantomTileMap(JsonData, "Space_Cows");
			m_pBeamBottomTilemap = new PhantomTileMap(JsonData, "BeamBottom");
			m_pBeamGlowTilemap = new PhantomTileMap(JsonData, "BeamGlow");
			m_pBeamMediumTilemap = new PhantomTileMap(JsonData, "BeamMilddle");
			m_pBeamTopTilemap = new PhantomTileMap(JsonData, "BeamTop");
			// Each laser colour has three entries, at indices 0, 1 and 2, with keys ending in T, M
			// and B. Across the five colours, each number from 1 to 5 is used exactly once for
			// each ending, so no two colours share a key.
			m_pBlueLaserTilemap[0] = new PhantomTileMap(JsonData, "Laser4T");
			m_pBlueLaserTilemap[1] = new PhantomTileMap(JsonData, "Laser5M");
			m_pBlueLaserTilemap[2] = new PhantomTileMap(JsonData, "Laser3B");
			m_pCowShipTilemap = new PhantomTileMap(JsonData, "CowShips");
			m_pCowsUpSymbolTilemap = new PhantomTileMap(JsonData, "CowsUpSymbols");
			m_pDogAndGalUpUpSymbolTilemap = new PhantomTileMap(JsonData, "DognGalAnims");
			m_pFreeSpinPlaysRemainTilemap = new PhantomTileMap(JsonData, "PlaysRemainingAnims");
			m_pGreenLaserTilemap[0] = new PhantomTileMap(JsonData, "Laser3T");
			m_pGreenLaserTilemap[1] = new PhantomTileMap(JsonData, "Laser1M");
			m_pGreenLaserTilemap[2] = new PhantomTileMap(JsonData, "Laser5B");
			m_pGuyUpSymbolTilemap = new PhantomTileMap(JsonData, "GuyAnims");
			m_pJackpotSymbolTilemap = new PhantomTileMap(JsonData, "JackpotAnims");
			m_pLaserBlastTilemap = new PhantomTileMap(JsonData, "Globes");
			m_pOldLadyUpSymbolTilemap = new PhantomTileMap(JsonData, "OldLadyAnims");
			m_pOldManUpSymbolTilemap = new PhantomTileMap(JsonData, "OldManAnims");
			m_pPurpleLaserTilemap[0] = new PhantomTileMap(JsonData, "Laser1T");
			m_pPurpleLaserTilemap[1] = new PhantomTileMap(JsonData, "Laser4M");
			m_pPurpleLaserTilemap[2] = new PhantomTileMap(JsonData, "Laser2B");
			m_pRedLaserTilemap[0] = new PhantomTileMap(JsonData, "Laser5T");
			m_pRedLaserTilemap[1] = new PhantomTileMap(JsonData, "Laser2M");
			m_pRedLaserTilemap[2] = new PhantomTileMap(JsonData, "Laser4B");
			// InitAnimatingTileMaps takes every symbol's frames from this still symbol map, so it
			// must be set before that method runs.
			m_pStaticSymbolTilemap = new PhantomTileMap(JsonData, "AloneSymbols");
			m_pTransitionButtonTilemap = new PhantomTileMap(JsonData, "TransitionButtonAnim");
			m_pWildSymbolTilemap = new PhantomTileMap(JsonData, "CowsWild");
			m_pYellowLaserTilemap[0] = new PhantomTileMap(JsonData, "Laser2T");
			m_pYellowLaserTilemap[1] = new PhantomTileMap(JsonData, "Laser3M");
			m_pYellowLaserTilemap[2] = new PhantomTileMap(JsonData, "Laser1B");
			// The lit and unlit meter maps use separate keys, and the lit key is the shared prefix
			// of the eight bonus meter tile textures.
			tileMapLitMeter = new PhantomTileMap(JsonData, "bonusBarLit");
			tileMapUnLitMeter = new PhantomTileMap(JsonData, "bonusBar");
		}

		/// <summary>
		/// Inits the animating tile maps: every symbol, base and free spin, stands on its own tile
		/// of the still symbols (the characters and cows animate in their own sprites), and each
		/// reel's cow ship loops the ship frames.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			// After the base call, the symbol animator array is replaced with a new one sized to
			// PLANET_MOOLAH_SYMBOL_COUNT, dropping any array the base method may have built.
			base.InitAnimatingTileMaps();

			animatingSymbols = new AnimatingTileMap[PLANET_MOOLAH_SYMBOL_COUNT];
			for ( int iSymbol = 0 ; iSymbol < PLANET_MOOLAH_SYMBOL_COUNT ; iSymbol++ )
			{
				// Casting null to PhantomTileMap makes the compiler choose the constructor
				// overload whose second parameter is a PhantomTileMap. The symbol index is passed
				// as the third argument, so symbol 3 uses index 3.
				animatingSymbols[iSymbol] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, iSymbol, 0, 0, 16f);
			}

			// One animator is made per reel, for indices 0 to 4, so the array must hold at least
			// five entries; all five share the same cow ship tile map object.
			for ( int iCurr = 0 ; iCurr < 5 ; iCurr++ )
			{
				// The frame range runs from 0 to the map's last frame, so a map with 12 frames
				// gives 0 to 11; a map with no frames would give an end index of -1.
				m_pCowShipAnimTilemap[iCurr] = new AnimatingTileMap(m_pCowShipTilemap, 0, m_pCowShipTilemap.GetNumFrames() - 1, 16f, true);
			}
		}
	}
}
