/*
 * Registers the files the Zeus1000HD bundle must load, then reads them back by name into public
 * fields for the game to use. The work happens in two phases. InitAssetConfigs builds a single
 * AssetConfig for "Zeus1000HD.unity3d" that lists the JSON sprite groups, the coordinate and math
 * text files, six audio files and 33 After Effects compositions. InitializeAssets then turns those
 * entries into the loaders, textures, symbol tile maps, compositions, fonts and samples. Each name
 * read back in a Setup method also appears in the matching registration step, so a rename must be
 * made in both places.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
    // Token: 0x02000069 RID: 105
    public class Zeus1000HDAssetMap : AssetMap
    {
        // Token: 0x0400021E RID: 542
        private const string _DOC_COORDS = "Z1000_HD_CoordFile";

        // Token: 0x0400021F RID: 543
        private const string _DOC_MATH = "ZeusOneThousand94";

        // Token: 0x04000220 RID: 544
        private const float _STANDARD_FRAMERATE = 16f;

        // Token: 0x04000225 RID: 549
        public CoordLoader coordLoader;

        // Token: 0x04000226 RID: 550
        public MathLoader mathLoader;

        // Token: 0x04000234 RID: 564
        public AnimatingTileMap[] pAnimTilemap_MainNormal;

        // Token: 0x04000235 RID: 565
        public AnimatingTileMap[] pAnimTilemap_FreeNormal;

        // Token: 0x04000238 RID: 568
        public AnimatingAEComposition aeComp_reelFrame;

        // Token: 0x04000239 RID: 569
        public AnimatingAEComposition aeComp_reelPlateMain;

        // Token: 0x0400023A RID: 570
        public AnimatingAEComposition aeComp_reelPlateFree;

        // Token: 0x0400023B RID: 571
        public AnimatingAEComposition aeComp_reelPlateSuperZeusTrans;

        // Token: 0x0400023D RID: 573
        public AnimatingAEComposition aeComp_reelOverlay;

        // Token: 0x0400023F RID: 575
        public AnimatingAEComposition aeComp_SuperZeusMain;

        // Token: 0x04000240 RID: 576
        public AnimatingAEComposition aeComp_SuperZeusColossal;

        // Token: 0x04000241 RID: 577
        public AnimatingAEComposition aeComp_SuperZeusLightningColossal;

        // Token: 0x04000242 RID: 578
        public AnimatingAEComposition aeComp_SuperZuesBigHead;

        // Token: 0x04000243 RID: 579
        public AnimatingAEComposition aeComp_SuperZuesBigHeadBack;

        // Token: 0x04000244 RID: 580
        public AnimatingAEComposition aeComp_SuperZuesReelOverlay;

        // Token: 0x04000246 RID: 582
        public AnimatingAEComposition aeComp_SuperZuesSymMain;

        // Token: 0x04000247 RID: 583
        public AnimatingAEComposition aeComp_SuperZuesSymCol;

        // Token: 0x04000249 RID: 585
        public AnimatingAEComposition[] aeComp_SuperZeusLightningMain;

        // Token: 0x0400024A RID: 586
        public AnimatingAEComposition[] aeComp_SuperZuesTallyGlow;

        // Token: 0x0400024B RID: 587
        public AnimatingAEComposition aeComp_FistHitMain;

        // Token: 0x0400024C RID: 588
        public AnimatingAEComposition aeComp_FistHitColossal;

        // Token: 0x0400024D RID: 589
        public AnimatingAEComposition aeComp_FistHitWild;

        // Token: 0x0400024E RID: 590
        public AnimatingAEComposition aeComp_FistWildTop;

        // Token: 0x0400024F RID: 591
        public AnimatingAEComposition aeComp_FistWildBot;

        // Token: 0x04000250 RID: 592
        public AnimatingAEComposition[] aeComp_Fists;

        // Token: 0x04000251 RID: 593
        public AnimatingAEComposition[] aeComp_PayCharts;

        // Token: 0x04000253 RID: 595
        public PhantomTexture pTexture_WinStack_Logo;

        // Token: 0x04000259 RID: 601
        public PhantomTexture pTexture_BG_ReelBackMain;

        // Token: 0x0400025A RID: 602
        public PhantomTexture pTexture_BG_ReelBackColossal;

        // Token: 0x0400025E RID: 606
        public PhantomTexture pTexture_FS_BonusTriggeredBack;

        // Token: 0x0400025F RID: 607
        public PhantomTexture pTexture_FS_BonusTriggeredText;

        // Token: 0x04000260 RID: 608
        public PhantomTexture pTexture_FS_FreeSpinsAwardedText;

        // Token: 0x04000261 RID: 609
        public PhantomTexture pTexture_FS_TouchToStartText;

        // Token: 0x04000262 RID: 610
        public PhantomTexture pTexture_SuperZeusCounterFace;

        // Token: 0x04000264 RID: 612
        public PhantomTexture pTexture_SuperZuesAwardedCountBack;

        // Token: 0x04000265 RID: 613
        public PhantomTexture[] pTexture_InfoTexts;

        // Token: 0x0400026D RID: 621
        public PhantomFont pFont_Tally_FS;

        // Token: 0x0400026E RID: 622
        public PhantomFont pFont_Tally_Zeus;

        // Token: 0x04000270 RID: 624
        public PhantomSample pSample_AddZeus_Lightning1;

        // Token: 0x04000271 RID: 625
        public PhantomSample pSample_AddZeus_Trigger;

        // Token: 0x04000272 RID: 626
        public PhantomSample pSample_GodlyZeus;

        // Token: 0x04000273 RID: 627
        public PhantomSample pSample_Zeus1000_Bonus;

        // Token: 0x04000274 RID: 628
        public PhantomSample pSample_Zeus1000_GameIntro;

        // Token: 0x04000275 RID: 629
        public PhantomSample pSample_Zeus_Anticipation2;

        // Token: 0x060003BA RID: 954 RVA: 0x000092F6 File Offset: 0x000074F6
        public Zeus1000HDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        // Token: 0x060003BB RID: 955 RVA: 0x00009300 File Offset: 0x00007500
        protected override void InitAssetConfigs()
        {
            // Every file in this method is added to this one config, which is stored only after
            // all registrations are done.
            AssetConfig assetConfig = new AssetConfig("Zeus1000HD.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
            // The coordinate and math files are registered as text under the same constants that
            // InitializeAssets later passes to GetCoordLoader and GetMathLoader, so changing a
            // constant keeps both sides in step.
            assetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            // Sounds and compositions go through helper methods whose name lists mirror the ones
            // read back in SetupSounds and SetupAEComps.
            AddSoundsToConfig(assetConfig);
            AddAECompsToConfig(assetConfig);
            // Only now is the finished config handed to assetConfigs.
            assetConfigs.Add(assetConfig);
        }

        // Token: 0x060003BC RID: 956 RVA: 0x00009380 File Offset: 0x00007580
        protected override void InitializeAssets()
        {
            // Both loaders are looked up by the same constants used when registering the files,
            // not by separate literals.
            coordLoader = GetCoordLoader(_DOC_COORDS);
            mathLoader = GetMathLoader(_DOC_MATH, true, false);
            // Each Setup method fills only its own group of fields, and none reads a field set by
            // another.
            SetupTextures();
            SetupSymbols();
            SetupAEComps();
            SetupFonts();
            SetupSounds();
        }

        // Token: 0x060003BD RID: 957 RVA: 0x000093B4 File Offset: 0x000075B4
        private void SetupFonts()
        {
            // Both tally fonts come from the same Fonts1 source and differ only in their name
            // prefix, TallyFS_ versus counterTallyFS_.
            pFont_Tally_FS = GetPhantomFont("Fonts1", "TallyFS_");
            pFont_Tally_Zeus = GetPhantomFont("Fonts1", "counterTallyFS_");
        }

        // Token: 0x060003BE RID: 958 RVA: 0x000093E4 File Offset: 0x000075E4
        private void SetupTextures()
        {
            // Each texture is fetched by its frame name from the JSON sprite data, and the field
            // keeps whatever the lookup returns.
            pTexture_WinStack_Logo = GetPhantomTextureFromJSON("FRM_BG_WinStack_Logo");
            pTexture_BG_ReelBackMain = GetPhantomTextureFromJSON("FRM_BG_ReelBack");
            pTexture_BG_ReelBackColossal = GetPhantomTextureFromJSON("FRM_Col_ReelBack");
            pTexture_SuperZeusCounterFace = GetPhantomTextureFromJSON("FRM_FS_Counter_Godly");
            pTexture_SuperZuesAwardedCountBack = GetPhantomTextureFromJSON("Tally_FS_Counter");
            pTexture_FS_BonusTriggeredBack = GetPhantomTextureFromJSON("CEL_BG_Tally_Winstack");
            pTexture_FS_BonusTriggeredText = GetPhantomTextureFromJSON("INF_Winstack_FS_BonusTriggered");
            pTexture_FS_FreeSpinsAwardedText = GetPhantomTextureFromJSON("INF_Winstack_FS_FreeSpinAwarded");
            pTexture_FS_TouchToStartText = GetPhantomTextureFromJSON("FRM_BG_WinStack_Touch");
            // The array has four slots, matching NUM_OF_INFOTEXTS, and the order below fixes each
            // index: 0 scatters, 1 bonus, 2 logo, 3 wild.
            pTexture_InfoTexts = new PhantomTexture[4];
            pTexture_InfoTexts[0] = GetPhantomTextureFromJSON("INF_Over_Scatters");
            pTexture_InfoTexts[1] = GetPhantomTextureFromJSON("INF_Over_Bonus");
            pTexture_InfoTexts[2] = GetPhantomTextureFromJSON("INF_Over_Logo");
            pTexture_InfoTexts[3] = GetPhantomTextureFromJSON("INF_Over_Wild");
        }

        // Token: 0x060003BF RID: 959 RVA: 0x00009498 File Offset: 0x00007698
        private void SetupSymbols()
        {
            //Main Symbols
            string[] symbolNames = new string[]
            {
                "SYM_BG_Wild", "SYM_BG_Zeus", "SYM_BG_Throne", "SYM_BG_Pegasus", "SYM_BG_Chariot", "SYM_BG_Helmet", "SYM_BG_Vase", "SYM_BG_Ace", "SYM_BG_King",
                "SYM_BG_Queen", "SYM_BG_Jack", "TEX_Transparent", "TEX_Transparent", "TEX_Transparent", "SYM_BG_Wild_Sm", "SYM_BG_Zeus_Sm", "SYM_BG_Throne_Sm", "SYM_BG_Pegasus_Sm",
                "SYM_BG_Chariot_Sm", "SYM_BG_Helmet_Sm", "SYM_BG_Vase_Sm", "SYM_BG_Ace_Sm", "SYM_BG_King_Sm", "SYM_BG_Queen_Sm", "SYM_BG_Jack_Sm", "TEX_Transparent", "TEX_Transparent",
                "TEX_Transparent", "SYM_BG_FistWildColossalStatic_Top", "SYM_BG_FistWildColossalStatic_Bottom"
            };
            // The index of each name is its symbol ID in Zeus1000HDSlotEnums. For example, 1 is
            // MAIN_SYMBOL_A_ZEUS, 15 is COLOSSAL_SYMBOL_A_ZEUS, and 28 and 29 are the two fist
            // wild halves. IDs 11 to 13 and 25 to 27 (the Zeus-added and bonus IDs) are drawn with
            // TEX_Transparent.
            pAnimTilemap_MainNormal = new AnimatingTileMap[30];
            // The bound is hard-coded to 30, which equals SYMBOL_COUNT_TOTAL, so symbolNames must
            // keep at least 30 entries or the loop throws IndexOutOfRangeException.
            for (int i = 0; i < 30; i++)
            {
                // Every symbol gets its own AnimatingTileMap built from a one-name array and
                // _STANDARD_FRAMERATE (16). The remaining arguments are passed as given.
                pAnimTilemap_MainNormal[i] = new AnimatingTileMap(GetPhantomTileMap(new string[] { symbolNames[i] }), null, 0, 0, 0, _STANDARD_FRAMERATE);
            }
        }

        // Token: 0x060003C0 RID: 960 RVA: 0x00009618 File Offset: 0x00007818
        private void SetupAEComps()
        {
            //New AECOMP for Reel Frames
            aeComp_reelFrame = GetAeComposition("Zeus1000_FRM_BG_AECompData");
            // There are separate reel plate compositions for the main game and for free spins,
            // plus a fade-in composition.
            aeComp_reelPlateMain = GetAeComposition("Zeus1000_PLT_BG_Back_Full_AECompData");
            aeComp_reelPlateFree = GetAeComposition("Zeus1000_PLT_FS_Back_Full_AECompData");
            aeComp_reelPlateSuperZeusTrans = GetAeComposition("Zeus1000_PLT_FS_FadeIn_AECompData");
            //New AECOMP for Super Zeus
            aeComp_SuperZeusMain = GetAeComposition("Zeus1000_SYM_FS_Godly_AECompData");
            // These are the colossal counterparts of the Godly symbol and the lightning effect.
            aeComp_SuperZeusColossal = GetAeComposition("Zeus1000_SYM_FS_Godly_Colossal_AECompData");
            aeComp_SuperZeusLightningColossal = GetAeComposition("Zeus1000_SYM_FS_Lightning_Colossal_AECompData");
            //New AECOM for Legendary Zeus Lightning 1 Effect
            aeComp_SuperZeusLightningMain = new AnimatingAEComposition[2];
            // Index 0 holds the first lightning variant and index 1 holds the second.
            aeComp_SuperZeusLightningMain[0] = GetAeComposition("Zeus1000_SYM_FS_Lightning_Main_AECompData");
            aeComp_SuperZeusLightningMain[1] = GetAeComposition("Zeus1000_SYM_FS_Lightning_Main_2_AECompData");
            // The seven slots match NUM_OF_PAYCHARTS, and index n holds PAY(n+1), so the slots run
            // in page order from PAY1 to PAY7.
            aeComp_PayCharts = new AnimatingAEComposition[7];
            aeComp_PayCharts[0] = GetAeComposition("Zeus1000_PAY1_paytable_AECompData");
            aeComp_PayCharts[1] = GetAeComposition("Zeus1000_PAY2_paytable_AECompData");
            aeComp_PayCharts[2] = GetAeComposition("Zeus1000_PAY3_baseGamePlay_AECompData");
            aeComp_PayCharts[3] = GetAeComposition("Zeus1000_PAY4_freeSpinsBonus_AECompData");
            aeComp_PayCharts[4] = GetAeComposition("Zeus1000_PAY5_bonusGuarantee_AECompData");
            aeComp_PayCharts[5] = GetAeComposition("Zeus1000_PAY6_winLines1_AECompData");
            aeComp_PayCharts[6] = GetAeComposition("Zeus1000_PAY7_winLines2_AECompData");
            //New AECOMP for Tally Counter Glow
            aeComp_SuperZuesTallyGlow = new AnimatingAEComposition[3];
            // The glow levels are indexed 0 low, 1 mid, 2 high.
            aeComp_SuperZuesTallyGlow[0] = GetAeComposition("Zeus1000_Tally_Counter_Glow_Low_AECompData");
            aeComp_SuperZuesTallyGlow[1] = GetAeComposition("Zeus1000_Tally_Counter_Glow_Mid_AECompData");
            aeComp_SuperZuesTallyGlow[2] = GetAeComposition("Zeus1000_Tally_Counter_Glow_High_AECompData");
            // Only these three glows and the two head compositions below are set to loop. Every
            // other composition keeps the loop setting GetAeComposition gave it.
            aeComp_SuperZuesTallyGlow[0].SetLoopFlag(loop: true);
            aeComp_SuperZuesTallyGlow[1].SetLoopFlag(loop: true);
            aeComp_SuperZuesTallyGlow[2].SetLoopFlag(loop: true);
            //New AECOMP for Fists
            aeComp_Fists = new AnimatingAEComposition[4];
            // The order matches FIST_TOP_MAIN 0, FIST_BOT_MAIN 1, FIST_TOP_COL 2 and FIST_BOT_COL
            // 3.
            aeComp_Fists[0] = GetAeComposition("Zeus1000_SYM_BG_Fist_MainTop_AECompData");
            aeComp_Fists[1] = GetAeComposition("Zeus1000_SYM_BG_Fist_MainBottom_AECompData");
            aeComp_Fists[2] = GetAeComposition("Zeus1000_SYM_BG_Fist_ColossalTop_AECompData");
            aeComp_Fists[3] = GetAeComposition("Zeus1000_SYM_BG_Fist_ColossalBottom_AECompData");
            //New AECOMP for Fist Hits
            aeComp_FistHitMain = GetAeComposition("Zeus1000_SYM_BG_Fist_HitMain_AECompData");
            // Hit effects come in main and colossal variants, plus a wild hit that also has
            // separate top and bottom halves.
            aeComp_FistHitColossal = GetAeComposition("Zeus1000_SYM_BG_Fist_HitColossal_AECompData");
            aeComp_FistHitWild = GetAeComposition("Zeus1000_SYM_BG_Fist_HitWild_AECompData");
            aeComp_FistWildTop = GetAeComposition("Zeus1000_SYM_BG_Fist_HitWild_Top_AECompData");
            aeComp_FistWildBot = GetAeComposition("Zeus1000_SYM_BG_Fist_HitWild_Bottom_AECompData");
            //New AECOMP for Zeus Super Win
            aeComp_SuperZuesBigHead = GetAeComposition("Zeus1000_SYM_FS_GodlyHead_EyeGlow_AECompData");
            // The eye-glow head is drawn over its glow backdrop, and both loop for as long as they
            // are shown.
            aeComp_SuperZuesBigHeadBack = GetAeComposition("Zeus1000_SYM_FS_Godly_Glow_AECompData");
            aeComp_SuperZuesBigHead.SetLoopFlag(loop: true);
            aeComp_SuperZuesBigHeadBack.SetLoopFlag(loop: true);
            //New AECOMP for Zeus Super Symbols
            aeComp_SuperZuesReelOverlay = GetAeComposition("Zeus1000_Reels_Overlay_AECompData");
            // These are single-symbol Godly compositions, one for the main reels and one for the
            // colossal reels.
            aeComp_SuperZuesSymMain = GetAeComposition("Zeus1000_SYM_FS_Godly_MainSingle_AECompData");
            aeComp_SuperZuesSymCol = GetAeComposition("Zeus1000_SYM_FS_Godly_ColossalSingle_AECompData");
            //New AECOMP for reels
            aeComp_reelOverlay = GetAeComposition("Zeus1000_Reels_Overlay_AECompData");
        }

        // Token: 0x060003C1 RID: 961 RVA: 0x00009740 File Offset: 0x00007940
        private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Every name fetched in SetupAEComps appears in this list, so a composition added
            // there must be added here too. The declared size must equal the number of
            // initializers or the code will not compile.
            string[] aeCompNames = new string[33]
            {
                "Zeus1000_FRM_BG_AECompData", "Zeus1000_PAY1_paytable_AECompData", "Zeus1000_PAY2_paytable_AECompData", "Zeus1000_PAY3_baseGamePlay_AECompData", "Zeus1000_PAY4_freeSpinsBonus_AECompData",
                "Zeus1000_PAY5_bonusGuarantee_AECompData", "Zeus1000_PAY6_winLines1_AECompData", "Zeus1000_PAY7_winLines2_AECompData", "Zeus1000_PLT_BG_Back_Full_AECompData", "Zeus1000_PLT_FS_Back_Full_AECompData",
                "Zeus1000_PLT_FS_FadeIn_AECompData", "Zeus1000_Reels_Overlay_AECompData", "Zeus1000_SYM_BG_Fist_ColossalBottom_AECompData", "Zeus1000_SYM_BG_Fist_ColossalTop_AECompData", "Zeus1000_SYM_BG_Fist_HitColossal_AECompData",
                "Zeus1000_SYM_BG_Fist_HitMain_AECompData", "Zeus1000_SYM_BG_Fist_HitWild_AECompData", "Zeus1000_SYM_BG_Fist_MainBottom_AECompData", "Zeus1000_SYM_BG_Fist_MainTop_AECompData",
                "Zeus1000_SYM_FS_Godly_AECompData", "Zeus1000_SYM_FS_Godly_Colossal_AECompData", "Zeus1000_SYM_FS_Godly_ColossalSingle_AECompData", "Zeus1000_SYM_FS_Godly_Glow_AECompData",
                "Zeus1000_SYM_FS_Godly_MainSingle_AECompData", "Zeus1000_SYM_FS_GodlyHead_EyeGlow_AECompData", "Zeus1000_SYM_FS_Lightning_Colossal_AECompData", "Zeus1000_SYM_FS_Lightning_Main_AECompData",
                "Zeus1000_SYM_FS_Lightning_Main_2_AECompData", "Zeus1000_Tally_Counter_Glow_High_AECompData", "Zeus1000_Tally_Counter_Glow_Low_AECompData", "Zeus1000_Tally_Counter_Glow_Mid_AECompData",
                "Zeus1000_SYM_BG_Fist_HitWild_Top_AECompData", "Zeus1000_SYM_BG_Fist_HitWild_Bottom_AECompData"
            };
            // Each composition is registered under its own name.
            foreach (string name in aeCompNames)
            {
                // Each entry is wrapped as an AnimatingAEComposition and sized to the base
                // viewWidth and viewHeight.
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(name, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }
        }

        // Token: 0x060003C2 RID: 962 RVA: 0x000098FC File Offset: 0x00007AFC
        private void SetupSounds()
        {
            // Every sample is looked up by the same SND_ key it was registered under in
            // AddSoundsToConfig, and each call passes true.
            pSample_AddZeus_Lightning1 = GetPhantomSample("SND_AddZeus_Lightning1", true);
            pSample_AddZeus_Trigger = GetPhantomSample("SND_AddZeus_Trigger", true);
            pSample_GodlyZeus = GetPhantomSample("SND_GodlyZeus", true);
            pSample_Zeus1000_Bonus = GetPhantomSample("SND_Zeus1000_Bonus", true);
            pSample_Zeus1000_GameIntro = GetPhantomSample("SND_Zeus1000_GameIntro", true);
            pSample_Zeus_Anticipation2 = GetPhantomSample("SND_Zeus_Anticipation2", true);
        }

        // Token: 0x060003C3 RID: 963 RVA: 0x00009964 File Offset: 0x00007B64
        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // The first argument is the SND_ key that SetupSounds reads. The second is the same
            // name without that prefix.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_AddZeus_Lightning1", "AddZeus_Lightning1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_AddZeus_Trigger", "AddZeus_Trigger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GodlyZeus", "GodlyZeus", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Zeus1000_Bonus", "Zeus1000_Bonus", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Zeus1000_GameIntro", "Zeus1000_GameIntro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Zeus_Anticipation2", "Zeus_Anticipation2", AssetType.Audio));
        }
    }
}
