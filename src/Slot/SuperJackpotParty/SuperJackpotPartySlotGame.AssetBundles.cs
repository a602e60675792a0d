/*
 * Loads the slot game's textures and sound samples from four compressed asset bundles, one bundle
 * at a time, as a coroutine. Each bundle is created, initialized with a file name and a version
 * field, and polled once per step until ready. Its assets are then copied into fields, and the
 * bundle is unloaded before the next one starts. The CONFIG_useReducedGraphics flag chooses
 * between alternate texture sets. Every sound sample comes from the fourth bundle. The method
 * finishes by telling InitCoroutineQueue that this init step is done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		#region asset_bundles
			
			/// <summary>
			/// Returns an IEnumerator, so nothing runs until the caller iterates it, for example as
			/// a Unity coroutine. Each yield null suspends the method for one step while a bundle
			/// gets ready, and the rest of the body runs synchronously between those pauses.
			/// </summary>
			private IEnumerator InitAssetBundles()
			{
				// load compressed asset bundle(s)
	
	
		        bundle1 = new PhantomAssetBundle();
				// The file name and a per-bundle version field are handed to Init together. The
				// three later bundles follow the same create, Init, wait, load, Unload pattern
				// with their own name and version field.
				bundle1.Init("SuperJackpotParty1.unity3d",SuperJackpotPartyBundleVersion1);
				
				// Loads are only attempted after ReadyForLoad returns true. If it never does, the
				// coroutine keeps yielding forever and EndInitCoroutine at the end is never
				// reached.
				while (!bundle1.ReadyForLoad()) {
					yield return null;
				}
				// Every Load in this method passes the asset name as it stands plus string.Empty
				// as the second argument. Suffixes such as ".000" are part of the asset name, and
				// the field names mirror them with "_000".
				textureSuperJackpotPartyTransition = bundle1.Load<Texture2D>("SuperJackpotPartyTransition",string.Empty);
				textureSuperJackpotPartyBonusStuff = bundle1.Load<Texture2D>("SuperJackpotPartyBonusStuff",string.Empty);
				textureDanceCabbagePatchAnim_000 = bundle1.Load<Texture2D>("DanceCabbagePatchAnim.000",string.Empty);
				textureSuperJackpotPArtyWhack = bundle1.Load<Texture2D>("SuperJackpotPArtyWhack",string.Empty);
				texturePresentBonusBackground = bundle1.Load<Texture2D>("PresentBonusBackground",string.Empty);
				texturePushFavorBoardAnim_000 = bundle1.Load<Texture2D>("PushFavorBoardAnim.000",string.Empty);
				textureSargeantWhack_000 = bundle1.Load<Texture2D>("SargeantWhack.000",string.Empty);
				texturePartyHornAnim_000 = bundle1.Load<Texture2D>("PartyHornAnim.000",string.Empty);
				textureThrowsMalletAnim_000 = bundle1.Load<Texture2D>("ThrowsMalletAnim.000",string.Empty);
				textureSurpriseBumping_000 = bundle1.Load<Texture2D>("SurpriseBumping.000",string.Empty);
				textureSurpriseBumping_001 = bundle1.Load<Texture2D>("SurpriseBumping.001",string.Empty);
				textureGetWapBoardAnim_000 = bundle1.Load<Texture2D>("GetWapBoardAnim.000",string.Empty);
				textureGetWapBoardAnim_001 = bundle1.Load<Texture2D>("GetWapBoardAnim.001",string.Empty);
				textureExitFromWapAnim_000 = bundle1.Load<Texture2D>("ExitFromWapAnim.000",string.Empty);
				textureDanceOuchAnim_000 = bundle1.Load<Texture2D>("DanceOuchAnim.000",string.Empty);
				// Unload comes after the last Load from this bundle, so any texture added to this
				// bundle must be loaded above this line.
				bundle1.Unload();

		        // Bundle 2 is only created after bundle 1 has been unloaded, so this method never
		        // has two bundles open at once.
		        bundle2 = new PhantomAssetBundle();
				bundle2.Init("SuperJackpotParty2.unity3d",SuperJackpotPartyBundleVersion2);
				
				while (!bundle2.ReadyForLoad()) {
					yield return null;
				}
				// The three PartyAnimalAnim parts (.000, .001, .002) go into three separate fields
				// rather than an array.
				texturePartyAnimalAnim_000 = bundle2.Load<Texture2D>("PartyAnimalAnim.000",string.Empty);
				texturePartyAnimalAnim_001 = bundle2.Load<Texture2D>("PartyAnimalAnim.001",string.Empty);
				texturePartyAnimalAnim_002 = bundle2.Load<Texture2D>("PartyAnimalAnim.002",string.Empty);
				textureDiscoBallAnim_000 = bundle2.Load<Texture2D>("DiscoBallAnim.000",string.Empty);
				textureWorkerWhack_000 = bundle2.Load<Texture2D>("WorkerWhack.000",string.Empty);
				texturePunkWhack_000 = bundle2.Load<Texture2D>("PunkWhack.000",string.Empty);
				textureNerdWhack_000 = bundle2.Load<Texture2D>("NerdWhack.000",string.Empty);
				textureBossWhack_000 = bundle2.Load<Texture2D>("BossWhack.000",string.Empty);
				textureAlienWhack_000 = bundle2.Load<Texture2D>("AlienWhack.000",string.Empty);
				texturePresentAnim_000 = bundle2.Load<Texture2D>("PresentAnim.000",string.Empty);
				bundle2.Unload();

		        bundle3 = new PhantomAssetBundle();
				bundle3.Init("SuperJackpotParty3.unity3d",SuperJackpotPartyBundleVersion3);
				
				while (!bundle3.ReadyForLoad()) {
					yield return null;
				}
				textureSurpriseAnim_000 = bundle3.Load<Texture2D>("SurpriseAnim.000",string.Empty);
				textureIntroAnim_000 = bundle3.Load<Texture2D>("IntroAnim.000",string.Empty);
				textureGetReadyAnim_000 = bundle3.Load<Texture2D>("GetReadyAnim.000",string.Empty);
				textureDanceRunning_000 = bundle3.Load<Texture2D>("DanceRunning.000",string.Empty);
				textureBillyAnims_000 = bundle3.Load<Texture2D>("BillyAnims.000",string.Empty);
				textureCindyAnims_000 = bundle3.Load<Texture2D>("CindyAnims.000",string.Empty);
				textureBalloonsAnim_000 = bundle3.Load<Texture2D>("BalloonsAnim.000",string.Empty);
				// reelPlateTexture does not follow the "texture" prefix used by the other fields
				// here, but it loads the same way from bundle 3.
				reelPlateTexture = bundle3.Load<Texture2D>("ReelPlate",string.Empty);
				textureUpAnim_000 = bundle3.Load<Texture2D>("UpAnim.000",string.Empty);
				textureDanceArm_000 = bundle3.Load<Texture2D>("DanceArm.000",string.Empty);
				textureBalloonMass = bundle3.Load<Texture2D>("BalloonMass",string.Empty);

				// Only in full-graphics mode are the character sheets and InfoText .000 to .003
				// filled from bundle 3. In reduced mode those fields are left as they were, except
				// textureInfoText_000, which is filled from "TopBanner" in bundle 4 further down.
				// So textureInfoText_000 is set in both modes from different assets:
				// "InfoText.000" in full mode, "TopBanner" in reduced mode.
				if(CONFIG_useReducedGraphics == false)
				{
					textureJohnAnims_000 = bundle3.Load<Texture2D>("JohnAnims.000",string.Empty);
					textureJordyAnims_000 = bundle3.Load<Texture2D>("JordyAnims.000",string.Empty);
					textureTiffanyAnims_000 = bundle3.Load<Texture2D>("TiffanyAnims.000",string.Empty);
					textureInfoText_000 = bundle3.Load<Texture2D>("InfoText.000",string.Empty);
					textureInfoText_001 = bundle3.Load<Texture2D>("InfoText.001",string.Empty);
					textureInfoText_002 = bundle3.Load<Texture2D>("InfoText.002",string.Empty);
					textureInfoText_003 = bundle3.Load<Texture2D>("InfoText.003",string.Empty);
					textureSargeant_000 = bundle3.Load<Texture2D>("Sargeant.000",string.Empty);
					textureSargeant_001 = bundle3.Load<Texture2D>("Sargeant.001",string.Empty);
					textureAlien_000 = bundle3.Load<Texture2D>("Alien.000",string.Empty);
					texturenerd_000 = bundle3.Load<Texture2D>("nerd.000",string.Empty);
					texturecop_000 = bundle3.Load<Texture2D>("cop.000",string.Empty);
					texturecop_001 = bundle3.Load<Texture2D>("cop.001",string.Empty);
				}
				// Unload sits after the conditional block, so bundle 3 is released on both
				// graphics paths.
				bundle3.Unload();

		        bundle4 = new PhantomAssetBundle();
				bundle4.Init("SuperJackpotParty4.unity3d",SuperJackpotPartyBundleVersion4);
				
				while (!bundle4.ReadyForLoad()) {
					yield return null;
				}
				// Bundle 4 holds the remaining textures and every sound sample. It has to stay
				// loaded until all LoadSound calls below have run.
				textureAloneSymbols_000 = bundle4.Load<Texture2D>("AloneSymbols.000",string.Empty);
				textureDanceBonusBox = bundle4.Load<Texture2D>("DanceBonusBox",string.Empty);
				textureDanceBonusMeter = bundle4.Load<Texture2D>("DanceBonusMeter",string.Empty);
				textureDimCube = bundle4.Load<Texture2D>("DimCube",string.Empty);
				textureJackpot7Anim_000 = bundle4.Load<Texture2D>("Jackpot7Anim.000",string.Empty);
				textureLightsOut = bundle4.Load<Texture2D>("LightsOut",string.Empty);
				textureMultiplierBonus = bundle4.Load<Texture2D>("MultiplierBonus",string.Empty);
				texturePartyHornAnim_001 = bundle4.Load<Texture2D>("PartyHornAnim.001",string.Empty);
				texturePaytableButton = bundle4.Load<Texture2D>("PaytableButton",string.Empty);
				texturePresent1_000 = bundle4.Load<Texture2D>("Present1.000",string.Empty);
				texturePresent2_000 = bundle4.Load<Texture2D>("Present2.000",string.Empty);
				texturePresent3_000 = bundle4.Load<Texture2D>("Present3.000",string.Empty);
				texturePresent4_000 = bundle4.Load<Texture2D>("Present4.000",string.Empty);

				// In reduced mode this loads StaticParty and the TopBanner replacement for
				// textureInfoText_000. In full mode it loads cop.002, the four Nun parts and
				// Sargeant.002, which join the cop and Sargeant parts loaded from bundle 3.
				if(CONFIG_useReducedGraphics)
				{
					textureStaticParty = bundle4.Load<Texture2D>("StaticParty",string.Empty);
					textureInfoText_000 = bundle4.Load<Texture2D>("TopBanner",string.Empty);
				}
				else
				{
					texturecop_002 = bundle4.Load<Texture2D>("cop.002",string.Empty);
					textureNun_000 = bundle4.Load<Texture2D>("Nun.000",string.Empty);
					textureNun_001 = bundle4.Load<Texture2D>("Nun.001",string.Empty);
					textureNun_002 = bundle4.Load<Texture2D>("Nun.002",string.Empty);
					textureNun_003 = bundle4.Load<Texture2D>("Nun.003",string.Empty);
					textureSargeant_002 = bundle4.Load<Texture2D>("Sargeant.002",string.Empty);
				}
				
				// This is a second branch on the same flag. Reduced mode gets the single Poopers
				// texture, and full mode gets Alien.001 plus the Boss and Punk parts. Alien.000
				// was loaded from bundle 3.
				if(CONFIG_useReducedGraphics)
				{
					texturePoopers = bundle4.Load<Texture2D>("Poopers",string.Empty);
				}
				else
				{
					textureAlien_001 = bundle4.Load<Texture2D>("Alien.001",string.Empty);
					textureBoss_000 = bundle4.Load<Texture2D>("Boss.000",string.Empty);
					textureBoss_001 = bundle4.Load<Texture2D>("Boss.001",string.Empty);
					texturePunk_000 = bundle4.Load<Texture2D>("Punk.000",string.Empty);
					texturePunk_001 = bundle4.Load<Texture2D>("Punk.001",string.Empty);
					texturePunk_002 = bundle4.Load<Texture2D>("Punk.002",string.Empty);
				}
				// The fonts, including their Gray variants, the eight help screens and the dance
				// animations below load in both graphics modes.
				textureDanceFont = bundle4.Load<Texture2D>("DanceFont",string.Empty);
				textureFavorFont = bundle4.Load<Texture2D>("FavorFont",string.Empty);
				textureFavorFontGray = bundle4.Load<Texture2D>("FavorFontGray",string.Empty);
				texturePresent_Font_3 = bundle4.Load<Texture2D>("Present_Font_3",string.Empty);
				texturePresent_Font_3_Gray = bundle4.Load<Texture2D>("Present_Font_3_Gray",string.Empty);
				textureWhackFont = bundle4.Load<Texture2D>("WhackFont",string.Empty);
				textureWhackFontGray = bundle4.Load<Texture2D>("WhackFontGray",string.Empty);
				textureHelpScreen1 = bundle4.Load<Texture2D>("HelpScreen1",string.Empty);
				textureHelpScreen2 = bundle4.Load<Texture2D>("HelpScreen2",string.Empty);
				textureHelpScreen3 = bundle4.Load<Texture2D>("HelpScreen3",string.Empty);
				textureHelpScreen4 = bundle4.Load<Texture2D>("HelpScreen4",string.Empty);
				textureHelpScreen5 = bundle4.Load<Texture2D>("HelpScreen5",string.Empty);
				textureHelpScreen6 = bundle4.Load<Texture2D>("HelpScreen6",string.Empty);
				textureHelpScreen7 = bundle4.Load<Texture2D>("HelpScreen7",string.Empty);
				textureHelpScreen8 = bundle4.Load<Texture2D>("HelpScreen8",string.Empty);
				textureLogoTitleAnimSmall = bundle4.Load<Texture2D>("LogoTitleAnimSmall",string.Empty);
				textureDanceChinAnim_000 = bundle4.Load<Texture2D>("DanceChinAnim.000",string.Empty);
				textureDanceHeadAnim_000 = bundle4.Load<Texture2D>("DanceHeadAnim.000",string.Empty);
				textureDancePoseAnim_000 = bundle4.Load<Texture2D>("DancePoseAnim.000",string.Empty);
				textureDanceSpinAnim_000 = bundle4.Load<Texture2D>("DanceSpinAnim.000",string.Empty);
				textureDancetongueAnim_000 = bundle4.Load<Texture2D>("DancetongueAnim.000",string.Empty);
				// Reduced mode loads one Mallet texture. Full mode loads ten MalletHole1 parts,
				// .000 through .009, into ten fields.
				if(CONFIG_useReducedGraphics)
				{
					textureMallet = bundle4.Load<Texture2D>("Mallet",string.Empty);
				}
				else
				{
					textureMalletHole1_000 = bundle4.Load<Texture2D>("MalletHole1.000",string.Empty);
					textureMalletHole1_001 = bundle4.Load<Texture2D>("MalletHole1.001",string.Empty);
					textureMalletHole1_002 = bundle4.Load<Texture2D>("MalletHole1.002",string.Empty);
					textureMalletHole1_003 = bundle4.Load<Texture2D>("MalletHole1.003",string.Empty);
					textureMalletHole1_004 = bundle4.Load<Texture2D>("MalletHole1.004",string.Empty);
					textureMalletHole1_005 = bundle4.Load<Texture2D>("MalletHole1.005",string.Empty);
					textureMalletHole1_006 = bundle4.Load<Texture2D>("MalletHole1.006",string.Empty);
					textureMalletHole1_007 = bundle4.Load<Texture2D>("MalletHole1.007",string.Empty);
					textureMalletHole1_008 = bundle4.Load<Texture2D>("MalletHole1.008",string.Empty);
					textureMalletHole1_009 = bundle4.Load<Texture2D>("MalletHole1.009",string.Empty);
				}

	            // Each sample is constructed and then filled with LoadSound, which is given bundle
	            // 4 and a sound name. That is why all sounds are loaded before bundle4.Unload.
	            alienStarsSample = new PhantomSample();
				alienStarsSample.LoadSound(bundle4, "ALIEN_STARS");
	            anticipationSample = new PhantomSample();
				anticipationSample.LoadSound(bundle4, "ANTICIPATIONSPIN");
	            balloonSample = new PhantomSample();
				balloonSample.LoadSound(bundle4, "RS_PRESENT");
	            balloonsUpSample = new PhantomSample();
				balloonsUpSample.LoadSound(bundle4, "BALLOONS_UP");
	            bonusEnd = new PhantomSample();
				// Sound names are passed exactly as written, including the "en_US_" prefix on some
				// of them. Any rename in the bundle must be matched here.
				bonusEnd.LoadSound(bundle4, "en_US_BONUSEND");
	            bupEnd2Sample = new PhantomSample();
				bupEnd2Sample.LoadSound(bundle4, "BUPEND2");
	            constructStarsSample = new PhantomSample();
				constructStarsSample.LoadSound(bundle4, "CONSTRUCT_STARS");
	            danceBonusSample = new PhantomSample();
				danceBonusSample.LoadSound(bundle4, "DANCEBONUS");
	            discoBallSample = new PhantomSample();
				discoBallSample.LoadSound(bundle4, "RS_DISCOBALL");
	            discoLoopEndSample = new PhantomSample();
				discoLoopEndSample.LoadSound(bundle4, "DiscoLoopEnd");
	            discoLoopSample = new PhantomSample();
				discoLoopSample.LoadSound(bundle4, "DiscoLoop");
	            goSample = new PhantomSample();
				goSample.LoadSound(bundle4, "GO");
	            hammerHitSample = new PhantomSample();
				hammerHitSample.LoadSound(bundle4, "HAMMERHIT");
	            m_pMenuButtonSound = new PhantomSample();
				m_pMenuButtonSound.LoadSound(bundle4, "HELPIN");
	            m_pMenuExitButtonSound = new PhantomSample();
				m_pMenuExitButtonSound.LoadSound(bundle4, "HELPEXIT");
	            m_pMenuNextButtonSound = new PhantomSample();
				m_pMenuNextButtonSound.LoadSound(bundle4, "HELPFORWARD");
	            m_pMenuPreviousButtonSound = new PhantomSample();
				m_pMenuPreviousButtonSound.LoadSound(bundle4, "HELPBACK");
	            nerdStarsSample = new PhantomSample();
				nerdStarsSample.LoadSound(bundle4, "NERD_STARS");
	            newBonusMusicSample = new PhantomSample();
				newBonusMusicSample.LoadSound(bundle4, "NEWBonusMusic");
				// Only index 0 of nunSample is filled here. The array itself is not allocated in
				// this method, so it must already exist with at least one slot, or this line
				// throws. The same holds for sargSample below.
				nunSample[0] = new PhantomSample();
					nunSample[0].LoadSound(bundle4, "en_US_NUN3");
	            partyHornSample = new PhantomSample();
				partyHornSample.LoadSound(bundle4, "PARTYHORN");
	            partyPopperSample = new PhantomSample();
				partyPopperSample.LoadSound(bundle4, "PARTYPOPPER");
	            partySample = new PhantomSample();
				partySample.LoadSound(bundle4, "PARTY");
	            partySaverSample = new PhantomSample();
				partySaverSample.LoadSound(bundle4, "PARTYSAVER");
	            pooperDropSample = new PhantomSample();
				pooperDropSample.LoadSound(bundle4, "POOPERDROP");
	            pooperUpSample = new PhantomSample();
				pooperUpSample.LoadSound(bundle4, "POOPER_UP");
	            prizePickSample = new PhantomSample();
				prizePickSample.LoadSound(bundle4, "PrizePick");
	            prizeSpinSample = new PhantomSample();
				prizeSpinSample.LoadSound(bundle4, "PRIZESPIN");
	            reelStopSample = new PhantomSample();
				reelStopSample.LoadSound(bundle4, "REELSTOP");
	            rockStarsSample = new PhantomSample();
				rockStarsSample.LoadSound(bundle4, "ROCK_STARS");
				sargSample[0] = new PhantomSample();
					sargSample[0].LoadSound(bundle4, "en_US_SARG1");
	            sargStarsSample = new PhantomSample();
				sargStarsSample.LoadSound(bundle4, "SARG_STARS");
				// The seven slots map to sounds 01, 03, 04, 05, 06, 07 and 08. Index 0 loads
				// SJPREEL01, index 1 loads SJPREEL03, and index 6 loads SJPREEL08, so
				// sjpReelSample needs at least seven slots.
				sjpReelSample[0] = new PhantomSample();
					sjpReelSample[0].LoadSound(bundle4, "SJPREEL01");
				sjpReelSample[1] = new PhantomSample();
					sjpReelSample[1].LoadSound(bundle4, "SJPREEL03");
				sjpReelSample[2] = new PhantomSample();
					sjpReelSample[2].LoadSound(bundle4, "SJPREEL04");
				sjpReelSample[3] = new PhantomSample();
					sjpReelSample[3].LoadSound(bundle4, "SJPREEL05");
				sjpReelSample[4] = new PhantomSample();
					sjpReelSample[4].LoadSound(bundle4, "SJPREEL06");
				sjpReelSample[5] = new PhantomSample();
					sjpReelSample[5].LoadSound(bundle4, "SJPREEL07");
				sjpReelSample[6] = new PhantomSample();
					sjpReelSample[6].LoadSound(bundle4, "SJPREEL08");
	            sjpShoutSample = new PhantomSample();
				sjpShoutSample.LoadSound(bundle4, "SJPSHOUT");
				
				// Each pass builds names by appending a number. For paMultiBonus, boss and bup the
				// number is i + 1, giving 1 and 2. For cop the ternary picks 1 then 4 (en_US_COP1,
				// en_US_COP4), and for nerd it picks 3 then 4. All five arrays need at least two
				// slots.
				for (int i = 0; i < 2; ++i)
				{
					paMultiBonusSample[i] = new PhantomSample();
					paMultiBonusSample[i].LoadSound(bundle4, "en_US_PA_MULTIBONUS" + (i + 1));
					bossSample[i] = new PhantomSample();
					bossSample[i].LoadSound(bundle4, "en_US_BOSS" + (i + 1));
					copSample[i] = new PhantomSample();
					copSample[i].LoadSound(bundle4, "en_US_COP" + ((i == 0) ? 1 : 4));
					nerdSample[i] = new PhantomSample();
					nerdSample[i].LoadSound(bundle4, "en_US_NERD" + ((i == 0) ? 3 : 4));
					bupSample[i] = new PhantomSample();
					bupSample[i].LoadSound(bundle4, "BUP" + (i + 1));
				}
				// Three passes, so splits, paPlayWhack, paHit and pop each need three slots. The
				// PA_PLAYWHACK names carry a literal "0", so i = 0 gives en_US_PA_PLAYWHACK01 and
				// i = 2 gives en_US_PA_PLAYWHACK03.
				for (int i = 0; i < 3; ++i)
				{
					splitsSample[i] = new PhantomSample();
					splitsSample[i].LoadSound(bundle4, "en_US_SPLITS" + (i + 1));
					paPlayWhackSample[i] = new PhantomSample();
					paPlayWhackSample[i].LoadSound(bundle4, "en_US_PA_PLAYWHACK0" + (i + 1));
					paHitSample[i] = new PhantomSample();
					paHitSample[i].LoadSound(bundle4, "en_US_PA_HIT" + (i + 1));
					popSample[i] = new PhantomSample();
					popSample[i].LoadSound(bundle4, "POP" + (i + 1));
				}
				// Four passes fill swish, pickFavor, alien and rocker with names ending 1 to 4, so
				// each of these arrays needs four slots.
				for (int i = 0; i < 4; ++i)
				{
					swishSample[i] = new PhantomSample();
					swishSample[i].LoadSound(bundle4, "SWISH" + (i + 1));
					pickFavorSample[i] = new PhantomSample();
					pickFavorSample[i].LoadSound(bundle4, "en_US_PICK_FAVOR" + (i + 1));
					alienSample[i] = new PhantomSample();
					alienSample[i].LoadSound(bundle4, "en_US_ALIEN" + (i + 1));
					rockerSample[i] = new PhantomSample();
					rockerSample[i].LoadSound(bundle4, "en_US_ROCKER" + (i + 1));
				}
				// Six pooper announcements load, en_US_PA_POOPER1 to en_US_PA_POOPER6, into a
				// six-slot array.
				for (int i = 0; i < 6; ++i)
				{
					paPooperSample[i] = new PhantomSample();
					paPooperSample[i].LoadSound(bundle4, "en_US_PA_POOPER" + (i + 1));
				}
				// Line numbers are padded to two digits. i = 0 gives "LINE01", i = 8 gives
				// "LINE09", then i = 9 takes the other branch and gives "LINE10", and i = 19 gives
				// "LINE20". lineSample needs twenty slots.
				for (int i = 0; i < 20; ++i)
				{
					lineSample[i] = new PhantomSample();
					lineSample[i].LoadSound(bundle4, "LINE" + ((i < 9) ? "0" + (i + 1) : (i + 1).ToString()));
				}
				// Bundle 4 is released only after its last texture and last sound have been read.
				bundle4.Unload();
				// Signals that this init coroutine has finished, and it runs only after all four
				// bundles have been processed. An exception thrown by any earlier load ends the
				// coroutine before this call is made.
				InitCoroutineQueue.EndInitCoroutine();
			}
		#endregion
	}
}
