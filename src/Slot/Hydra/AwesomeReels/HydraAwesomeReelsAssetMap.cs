/*
 * Lists every texture, font, After Effects composition, particle system and sound this reel game
 * uses, and loads them in two steps. InitAssetConfigs builds a single AssetConfig for the
 * HydraAwesomeReelsHD.unity3d bundle. It registers JSON groups and the coordinate text file
 * itself, adds compositions and particle systems through AddWarppedAssets, and adds audio through
 * AddSoundsToConfig. InitializeAssets then fills the public fields by looking each item up under
 * the key string it was registered with, so a key renamed in one step must be renamed in the
 * other. Every slot of each fixed-size array is assigned in InitializeAssets, and the array
 * lengths match the loop bounds that fill them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    /// <summary>
    /// Holds no behaviour beyond the two overrides; the public fields are how the rest of the game
    /// reaches the loaded assets.
    /// </summary>
    public class HydraAwesomeReelsAssetMap : AssetMap
    {
        /// <summary>
        /// Textures are fetched by name through GetPhantomTextureFromJSON; both fonts come from the
        /// same "Font1" source under different font names.
        /// </summary>
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_HelpBackground;
        public PhantomFont pFont_AwesomeReelsFont;
        public PhantomFont pFont_FreeSpinsFont;

        /// <summary>
        /// Each composition is registered with the view width and height (the particle systems are
        /// not), and is fetched under a key ending in _AECompData.
        /// </summary>
        public AnimatingAEComposition pAEComp_GoldFrame;
        public AnimatingAEComposition pAEComp_RedFrame;
        public AnimatingAEComposition pAEComp_Winning;
        public AnimatingAEComposition pAEComp_WinningExit;
        public AnimatingAEComposition pAEComp_TouchToStartCycle;
        public AnimatingAEComposition pAEComp_TouchToStartExit;
        public AnimatingAEComposition pAEComp_TouchToStartIn;

        /// <summary>
        /// Tally screen compositions come in Enter/Stay pairs, but each field is loaded on its own
        /// and nothing here links the two halves of a pair.
        /// </summary>
        public AnimatingAEComposition pAEComp_AdditionalFreeSpinsAwardedStay;
        public AnimatingAEComposition pAEComp_AdditionalFreeSpinsAwardedEnter;
        public AnimatingAEComposition pAEComp_WinsMultipliedStay;
        public AnimatingAEComposition pAEComp_WinsMultipliedEnter;
        public AnimatingAEComposition pAEComp_FreeSpinsAwardedStay;
        public AnimatingAEComposition pAEComp_FreeSpinsAwardedEnter;
        public AnimatingAEComposition pAEComp_CreditsWonStay;
        public AnimatingAEComposition pAEComp_CreditsWonEnter;

        /// <summary>
        /// Most systems are used as fetched; BurstExplode, BurstFly and MultiplyEffect get extra
        /// setup calls right after their lookup in InitializeAssets.
        /// </summary>
        public NewPhantomParticleSystem pPart_BigWin;
        public NewPhantomParticleSystem pPart_BigWinVariation;
        public NewPhantomParticleSystem pPart_BigWinCoinSpray;
        public NewPhantomParticleSystem pPart_WinningCoinSpray;
        public NewPhantomParticleSystem pPart_BigWinSparkles;
        public NewPhantomParticleSystem pPart_MultiplyEffect;
        public NewPhantomParticleSystem pPart_BurstExplode;
        public NewPhantomParticleSystem pPart_BurstFly;
        /// <summary>
        /// Six entries, indexes 0 to 5, filled from keys ReelAnticipation0 to ReelAnticipation5;
        /// the length 6 must stay in step with both loops that use it.
        /// </summary>
        public NewPhantomParticleSystem[] pParts_ReelAnticipation = new NewPhantomParticleSystem[6];

        /// <summary>
        /// Indexes 0 to 2 hold Awesome_Anticipation_1 to _3, and index 3 is fetched with the _3 key
        /// again, so indexes 2 and 3 come from the same key.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeAnticipation = new PhantomSample[4];
        /// <summary>
        /// Slot i-1 holds the sound numbered i, so index 0 is Awesome_Bangup_1_LOOP and index 4 is
        /// Awesome_Bangup_5_LOOP; the stinger array below follows the same layout.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeBangupLoop = new PhantomSample[5];
        public PhantomSample[] pSamples_AwesomeBangupStinger = new PhantomSample[5];
        /// <summary>
        /// Indexes 0 to 4 hold Awesome_Bonus_Trigger1 to Trigger5, and index 5 repeats the Trigger5
        /// key.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeBonusTrigger = new PhantomSample[6];
        /// <summary>
        /// Filled in order LOW, MEDIUM, then plain Awesome_Hit, so a higher index means the
        /// louder-named variant.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeHit = new PhantomSample[3];
        public PhantomSample[] pSamples_ReplicationFireball = new PhantomSample[4];
        public PhantomSample pSample_AwesomeBigWinNew2;
        public PhantomSample pSample_AwesomeBonusTriggered;
        public PhantomSample pSample_AwesomeBurstNew2;
        public PhantomSample pSample_AwesomeReelsJackpot;
        public PhantomSample pSample_AwesomeReplication;
        public PhantomSample pSample_AwesomeRespin;
        public PhantomSample pSample_AwesomeRespin_New;
        public PhantomSample pSample_AwesomeRetrigger;
        public PhantomSample pSample_AwesomeSuperBigWin;
        public PhantomSample pSample_AwesomeWinningNew2;
        public PhantomSample pSample_ExpandingWild;
        public PhantomSample pSample_Reelstop;
        public PhantomSample pSample_StartButton;

        /// <summary>
        /// Built from the AwesomeReelsUnityCoords text entry registered in InitAssetConfigs.
        /// </summary>
        public CoordLoader coordLoader;

        /// <summary>
        /// Only hands the atlas to the base; the single fields stay null and the arrays hold nulls
        /// until InitializeAssets runs.
        /// </summary>
        public HydraAwesomeReelsAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // Base registrations come first; this method then appends its own config to the
            // inherited assetConfigs list.
            base.InitAssetConfigs();

            // Every entry added below, from this method and both helpers, goes into this one
            // config for the named bundle.
            var assetConfig = new AssetConfig("HydraAwesomeReelsHD.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);

            // Registered as text because InitializeAssets turns it into a CoordLoader rather than
            // a drawable.
            assetConfig.AddFileToLoad(new AssetData("AwesomeReelsUnityCoords", AssetType.Text));

            // AddSoundsToConfig is virtual, so a subclass can change the audio set while keeping
            // the graphics from AddWarppedAssets.
            AddWarppedAssets(assetConfig);
            AddSoundsToConfig(assetConfig);

            // Added to the list only after it is fully populated.
            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// WrappedAssetData carries the target type along with the key, which is what lets
        /// InitializeAssets fetch each entry as a composition or a particle system.
        /// </summary>
        void AddWarppedAssets(AssetConfig assetConfigFromBundle)
        {
            // Composition Files
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("GoldFrameAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("RedFrameAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningAEComp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningExitAEComp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartCycle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Each tally key here must match the text passed to GetAeComposition for the matching
            // field, character for character.
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_AdditionalFreeSpinsAwardedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_AdditionalFreeSpinsAwardedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_WinsMultipliedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_WinsMultipliedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_FreeSpinsAwardedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_FreeSpinsAwardedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_CreditsWonStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_CreditsWonEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Particle Systems
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));
            // Particle keys are plain names with no suffix; BurstParticleExplode and
            // BurstParticleFly feed the BurstExplode and BurstFly fields.
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinVariation", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinCoinSpray", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningCoinSpray", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinSparkles", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplyEffect", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BurstParticleExplode", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BurstParticleFly", typeof(NewPhantomParticleSystem)));

            // The key gets the index appended (ReelAnticipation0 to ReelAnticipation5) while the
            // second argument stays "ReelAnticipation" for all six, giving six distinct keys over
            // one shared name.
            for (int i = 0; i < 6; i++)
            {
                // i.ToString() yields "0" to "5", matching the keys built in the fetch loop of
                // InitializeAssets.
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("ReelAnticipation" + i.ToString(), "ReelAnticipation", typeof(NewPhantomParticleSystem)));
            }
        }

        /// <summary>
        /// Both text arguments of AssetData are the same for every sound except the stingers, whose
        /// key ends in _Stinger and whose second argument ends in _STINGER; InitializeAssets
        /// fetches them by the _Stinger form.
        /// </summary>
        protected virtual void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Registers numbers 1 to 3 only; the fourth anticipation slot is filled by fetching
            // number 3 a second time.
            for (int i = 1; i <= 3; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Anticipation_" + i.ToString(),
                                                                  "Awesome_Anticipation_" + i.ToString(),
                                                                   AssetType.Audio));
            }

            // One loop registers three families numbered 1 to 5: bang-up loop, bang-up stinger and
            // bonus trigger. The bonus trigger key has no underscore before its number, e.g.
            // Awesome_Bonus_Trigger3.
            for (int i = 1; i <= 5; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bangup_" + i.ToString() + "_LOOP",
                                                                  "Awesome_Bangup_" + i.ToString() + "_LOOP",
                                                                   AssetType.Audio));

                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bangup_" + i.ToString() + "_Stinger",
                                                                  "Awesome_Bangup_" + i.ToString() + "_STINGER",
                                                                   AssetType.Audio));

                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bonus_Trigger" + i.ToString(),
                                                                  "Awesome_Bonus_Trigger" + i.ToString(),
                                                                   AssetType.Audio));
            }

            // Numbers 1 to 4 here fill array indexes 0 to 3 in InitializeAssets.
            for (int i = 1; i <= 4; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("Replication_Fireball_" + i.ToString(),
                                                                  "Replication_Fireball_" + i.ToString(),
                                                                   AssetType.Audio));
            }

            // Single sounds; the three Awesome_Hit variants feed the pSamples_AwesomeHit array
            // rather than their own fields.
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Big_Win_New2", "Awesome_Big_Win_New2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bonus_Triggered", "Awesome_Bonus_Triggered", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Burst_New2", "Awesome_Burst_New2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit", "Awesome_Hit", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit_LOW", "Awesome_Hit_LOW", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit_MEDIUM", "Awesome_Hit_MEDIUM", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Reels_Jackpot", "Awesome_Reels_Jackpot", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Replication", "Awesome_Replication", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Respin", "Awesome_Respin", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Respin_New", "Awesome_Respin_New", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Retrigger", "Awesome_Retrigger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Super_Big_Win", "Awesome_Super_Big_Win", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Winning_New2", "Awesome_Winning_New2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Expanding_Wild", "Expanding_Wild", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("reelstop", "reelstop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
        }

        /// <summary>
        /// Fetches each registered asset by its registration key. Every GetPhantomSample call
        /// passes true as its second argument.
        /// </summary>
        protected override void InitializeAssets()
        {
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_HelpBackground = GetPhantomTextureFromJSON("HelpPageBackground");
            pFont_AwesomeReelsFont = GetPhantomFont("Font1", "AwesomeReelsFont");
            // Same "Font1" source as the line above, different font name.
            pFont_FreeSpinsFont = GetPhantomFont("Font1", "AwesomeReelsFreeSpinsFont");

            // Must use the same key as the text entry added in InitAssetConfigs.
            coordLoader = GetCoordLoader("AwesomeReelsUnityCoords");

            pAEComp_GoldFrame = GetAeComposition("GoldFrameAnimation_AECompData");
            pAEComp_RedFrame = GetAeComposition("RedFrameAnimation_AECompData");
            pAEComp_Winning = GetAeComposition("WinningAEComp_AECompData");
            pAEComp_WinningExit = GetAeComposition("WinningExitAEComp_AECompData");
            pAEComp_TouchToStartCycle = GetAeComposition("TouchToStart_TouchToStartCycle_AECompData");
            pAEComp_TouchToStartExit = GetAeComposition("TouchToStart_TouchToStartExit_AECompData");
            pAEComp_TouchToStartIn = GetAeComposition("TouchToStart_TouchToStartIn_AECompData");

            pAEComp_AdditionalFreeSpinsAwardedStay = GetAeComposition("TallyScreen_AdditionalFreeSpinsAwardedStay_AECompData");
            pAEComp_AdditionalFreeSpinsAwardedEnter = GetAeComposition("TallyScreen_AdditionalFreeSpinsAwardedEnter_AECompData");
            pAEComp_WinsMultipliedStay = GetAeComposition("TallyScreen_WinsMultipliedStay_AECompData");
            pAEComp_WinsMultipliedEnter = GetAeComposition("TallyScreen_WinsMultipliedEnter_AECompData");
            pAEComp_FreeSpinsAwardedStay = GetAeComposition("TallyScreen_FreeSpinsAwardedStay_AECompData");
            pAEComp_FreeSpinsAwardedEnter = GetAeComposition("TallyScreen_FreeSpinsAwardedEnter_AECompData");
            pAEComp_CreditsWonStay = GetAeComposition("TallyScreen_CreditsWonStay_AECompData");
            pAEComp_CreditsWonEnter = GetAeComposition("TallyScreen_CreditsWonEnter_AECompData");

            pPart_BigWin = GetNewParticleSystem("BigWin");
            pPart_BigWinVariation = GetNewParticleSystem("BigWinVariation");
            pPart_BigWinCoinSpray = GetNewParticleSystem("BigWinCoinSpray");
            pPart_WinningCoinSpray = GetNewParticleSystem("WinningCoinSpray");
            pPart_BigWinSparkles = GetNewParticleSystem("BigWinSparkles");
            pPart_MultiplyEffect = GetNewParticleSystem("MultiplyEffect");
            pPart_BurstExplode = GetNewParticleSystem("BurstParticleExplode");
            // These setup calls act on the fetched object, so each must follow its
            // GetNewParticleSystem assignment; only BurstExplode gets new-style clipping.
            pPart_BurstExplode.ActivateNewStyleClipping();
            pPart_BurstFly = GetNewParticleSystem("BurstParticleFly");
            // Full offset is turned on only for BurstFly here and MultiplyEffect below.
            pPart_BurstFly.ActivateFullOffset(true);

            for (int i = 0; i < 6; i++)
            {
                // Index i is fetched with key ReelAnticipation + i, so slot 0 holds
                // ReelAnticipation0.
                pParts_ReelAnticipation[i] = GetNewParticleSystem("ReelAnticipation" + i.ToString());
            }

            // Placed after the reel loop, but it only needs pPart_MultiplyEffect to have been
            // fetched above.
            pPart_MultiplyEffect.ActivateFullOffset(true);

            for (int i = 1; i <= 3; i++)
            {
                // i runs 1 to 3 and is stored at i-1, leaving index 3 to the line below.
                pSamples_AwesomeAnticipation[i - 1] = GetPhantomSample("Awesome_Anticipation_" + i.ToString(), true);
            }
            // Reuses the _3 key to fill the last slot of the four-entry array.
            pSamples_AwesomeAnticipation[3] = GetPhantomSample("Awesome_Anticipation_3", true);

            for (int i = 1; i <= 5; i++)
            {
                // Same i-1 layout for all three arrays; each loop pass fills one index of each.
                pSamples_AwesomeBangupLoop[i - 1] = GetPhantomSample("Awesome_Bangup_" + i.ToString() + "_LOOP", true);
                pSamples_AwesomeBangupStinger[i - 1] = GetPhantomSample("Awesome_Bangup_" + i.ToString() + "_Stinger", true);
                pSamples_AwesomeBonusTrigger[i - 1] = GetPhantomSample("Awesome_Bonus_Trigger" + i.ToString(), true);
            }
            // Fills index 5 of the six-entry array with the Trigger5 key again.
            pSamples_AwesomeBonusTrigger[5] = GetPhantomSample("Awesome_Bonus_Trigger5", true);

            for (int i = 1; i <= 4; i++)
            {
                // Replication_Fireball_1 goes to index 0, and so on up to index 3.
                pSamples_ReplicationFireball[i - 1] = GetPhantomSample("Replication_Fireball_" + i.ToString(), true);
            }


            // Indexes are set by hand: 0 is LOW, 1 is MEDIUM, 2 is the plain Awesome_Hit sound.
            pSamples_AwesomeHit[0] = GetPhantomSample("Awesome_Hit_LOW", true);
            pSamples_AwesomeHit[1] = GetPhantomSample("Awesome_Hit_MEDIUM", true);
            pSamples_AwesomeHit[2] = GetPhantomSample("Awesome_Hit", true);

            pSample_AwesomeBigWinNew2 = GetPhantomSample("Awesome_Big_Win_New2", true);
            pSample_AwesomeBonusTriggered = GetPhantomSample("Awesome_Bonus_Triggered", true);
            pSample_AwesomeBurstNew2 = GetPhantomSample("Awesome_Burst_New2", true);
            pSample_AwesomeReelsJackpot = GetPhantomSample("Awesome_Reels_Jackpot", true);
            pSample_AwesomeReplication = GetPhantomSample("Awesome_Replication", true);
            pSample_AwesomeRespin = GetPhantomSample("Awesome_Respin", true);
            pSample_AwesomeRespin_New = GetPhantomSample("Awesome_Respin_New", true);
            pSample_AwesomeRetrigger = GetPhantomSample("Awesome_Retrigger", true);
            pSample_AwesomeSuperBigWin = GetPhantomSample("Awesome_Super_Big_Win", true);
            pSample_AwesomeWinningNew2 = GetPhantomSample("Awesome_Winning_New2", true);
            pSample_ExpandingWild = GetPhantomSample("Expanding_Wild", true);
            pSample_Reelstop = GetPhantomSample("reelstop", true);
            pSample_StartButton = GetPhantomSample("StartButton", true);
        }
    }
}
