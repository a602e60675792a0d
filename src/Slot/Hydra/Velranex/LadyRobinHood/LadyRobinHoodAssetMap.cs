/*
 * Declares the Lady Robin Hood game's textures, tile maps, tile-map animations, AE compositions,
 * samples, fonts and data loaders as public fields, and fills them in two overrides of AssetMap.
 * InitAssetConfigs registers a single bundle config, "LadyRobinHood.unity3d". That config lists
 * the JSON sheet sets, audio clips, wrapped compositions and the coordinate and math text files,
 * each under a string name. InitializeAssets later asks for each asset by those same strings. It
 * builds tile maps from frame-name arrays, wraps them in AnimatingTileMap objects and copies
 * related items into indexed arrays. Any name changed on one side has to change on the other, and
 * most fields keep their initial values until InitializeAssets assigns them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood {
    /// <summary>
    /// Beyond its two overrides and the constructor, the class holds only public fields that other
    /// game code reads once InitializeAssets has assigned them. Many assets can be reached both
    /// through a named field and through a slot in an indexed array. Both routes hold the same
    /// reference, so an assignment changed on one route and not the other makes the two disagree.
    /// </summary>
    public class LadyRobinHoodAssetMap : AssetMap {

        /// <summary>
        /// Each texture field is assigned in InitializeAssets by GetPhantomTextureFromJSON, using a
        /// sheet key that does not always echo the field name. For example,
        /// pTexture_BigWinAnticipationBG is read from "ArrowFeatureBG", pTexture_BigWinBG from
        /// "AECompBG" and pTexture_CongratsYouWon from "Congratulations", so trace an image by its
        /// key, not by the field.
        /// </summary>
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_FGReelPlate;
        public PhantomTexture pTexture_FGReelFrame;
        public PhantomTexture pTexture_InfoText;
        public PhantomTexture pTexture_FS_InfoText;
        public PhantomTexture pTexture_FreeSpinsMeter;
        public PhantomTexture pTexture_Rope;
        public PhantomTexture pTexture_Target;
        public PhantomTexture pTexture_Border_Bottom;
        public PhantomTexture pTexture_Border_Top;
        public PhantomTexture pTexture_Border_Left;
        public PhantomTexture pTexture_Border_Right;
        public PhantomTexture pTexture_Logo;
        public PhantomTexture pTexture_BigWinAnticipationBG;
        public PhantomTexture pTexture_BigWinBG;
        public PhantomTexture pTexture_CongratsYouWon;
        /// <summary>
        /// Read from the "ReelFrameBandAid" key. Its free-game partner pTexture_FSBandaid is read
        /// from "BounsReelFrameBandAid", which shares its stem with the "BounsReelFrame" key used
        /// for pTexture_FGReelFrame.
        /// </summary>
        public PhantomTexture pTexture_Bandaid;
        public PhantomTexture pTexture_FSBandaid;

        /// <summary>
        /// Built from array_MAIN_Symbols, a twelve-name list with one frame per symbol. Its order
        /// (Wild, Lady, Quiver, Coin, Dagger, Goblet, Ace, King, Queen, Jack, Ten, Bonus) is also
        /// the slot order of pAnims_Main, so reordering one means reordering the other.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbols;           //Main Base Game Static Symbols
        /// <summary>
        /// Built from array_Free_Symbols, which names the _01 frame of each free-game symbol in the
        /// same order as the main list, with FGBonusSymbol_01 last.
        /// </summary>
        public PhantomTileMap pTileMap_FreeStaticSymbols;           //Free Games Static Symbols

        /// <summary>
        /// A one-frame tile map holding only the "BonusSymbol" entry. pAnims_Main[11] is built on
        /// it with null as the second tile map.
        /// </summary>
        public PhantomTileMap pTileMap_BonusSymbol;                 //Bonus Symbol (makes a sound and is static
        public PhantomTileMap pTileMap_Wild_W;                      //Stacked Wild "W"
        public PhantomTileMap pTileMap_Wild_I;                      //Stacked Wild "i"
        public PhantomTileMap pTileMap_Wild_L;                      //Stacked Wild "l"
        public PhantomTileMap pTileMap_Wild_D;                      //Stacked Wild "D"
        /// <summary>
        /// Built from five names where slots 0 and 1 are both "WhiteMarker". Slots 1 to 4 therefore
        /// run White, Orange, Green, Red, and slot 0 gives the same frame as slot 1.
        /// </summary>
        public PhantomTileMap pTileMap_ShieldMarkers;               //Static Markers
        /// <summary>
        /// Built from 20 BurntTarget_ names, the same count used for each of the four marker
        /// sequences that follow.
        /// </summary>
        public PhantomTileMap pTileMap_BurntTarget;                 //Burnt Target (for 2ndary SPIN)
        /// <summary>
        /// Each of the four marker tile maps comes from 20 names and is wrapped in an
        /// AnimatingTileMap whose fifth argument is 19. The four animations are also gathered into
        /// pAnims_Marker_Completes in A to D order.
        /// </summary>
        public PhantomTileMap pTileMap_MarkerA;                     //Triggered Marker 1 (neutral)
        public PhantomTileMap pTileMap_MarkerB;                     //Triggered Marker 2 (Orange)
        public PhantomTileMap pTileMap_MarkerC;                     //Triggered Marker 3 (Green)
        public PhantomTileMap pTileMap_MarkerD;                     //Triggered Marker 4 (Red)
        /// <summary>
        /// The white lock sequence is built from 10 names and the orange, green and red ones from 9
        /// each. Their animations accordingly pass 9 for white and 8 for the others as the fifth
        /// argument.
        /// </summary>
        public PhantomTileMap pTileMap_LockedMarkerA_White;
        public PhantomTileMap pTileMap_LockedMarkerB_Orange;
        public PhantomTileMap pTileMap_LockedMarkerC_Green;
        public PhantomTileMap pTileMap_LockedMarkerD_Red;
        /// <summary>
        /// Holds one frame per colour in the same five-slot layout as pTileMap_ShieldMarkers, with
        /// white repeated in slots 0 and 1. Each name ends in the same number that was passed as
        /// the count for that colour's lock sequence: 10 for white, 09 for the other three.
        /// </summary>
        public PhantomTileMap pTileMap_StaticLockedMarkers;
        /// <summary>
        /// Ring sequences differ in length per reel: 24 names for B, 25 for C and 27 for both D and
        /// E. Each ring's animation passes one less as its fifth argument (23, 24, 26, 26).
        /// </summary>
        public PhantomTileMap pTileMap_GoldRingB_R2;                //GoldRing REEL 2
        public PhantomTileMap pTileMap_GoldRingC_R3;                //GoldRing REEL 3
        public PhantomTileMap pTileMap_GoldRingD_R4;                //GoldRing REEL 4
        public PhantomTileMap pTileMap_GoldRingE_R5;                //GoldRing REEL 5
        /// <summary>
        /// Built from ten StackedWildIntro_ names.
        /// </summary>
        public PhantomTileMap pTileMap_StackedWildIntro;            //Anim in the middle of Reel 3 Only

        /// <summary>
        /// A flattened five-by-four table. The arrow group A to E picks a block of four slots and
        /// the variant A to D picks the slot within it, so index = group * 4 + variant. For
        /// example, Arrow_In_C_B lands at 2 * 4 + 1 = 9. The size of 20 is fixed here, and
        /// InitializeAssets writes every one of the 20 slots.
        /// </summary>
        public PhantomTileMap[] pTileMaps_Arrows_In = new PhantomTileMap[20];                   //Arrow Into Bulls Eye, 5x4
        /// <summary>
        /// Uses the same group * 4 + variant layout as pTileMaps_Arrows_In, so the in and out
        /// animations of one arrow share an index. For example, D_C sits at 3 * 4 + 2 = 14 in both
        /// arrays.
        /// </summary>
        public PhantomTileMap[] pTileMaps_Arrows_Out = new PhantomTileMap[20];                  //Arrow Out of Bulls Eye, 5x4

        //ARROW IN A VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_In_A_A;
        /// <summary>
        /// The named arrow fields are assigned first in InitializeAssets and then copied into the
        /// two arrays. A field and its array slot therefore refer to the same tile map object.
        /// </summary>
        public PhantomTileMap pTileMap_Arrow_In_A_B;
        public PhantomTileMap pTileMap_Arrow_In_A_C;
        public PhantomTileMap pTileMap_Arrow_In_A_D;

        //ARROW IN B VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_In_B_A;
        public PhantomTileMap pTileMap_Arrow_In_B_B;
        public PhantomTileMap pTileMap_Arrow_In_B_C;
        public PhantomTileMap pTileMap_Arrow_In_B_D;

        //ARROW IN C VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_In_C_A;
        public PhantomTileMap pTileMap_Arrow_In_C_B;
        public PhantomTileMap pTileMap_Arrow_In_C_C;
        public PhantomTileMap pTileMap_Arrow_In_C_D;

        //ARROW IN D VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_In_D_A;
        public PhantomTileMap pTileMap_Arrow_In_D_B;
        public PhantomTileMap pTileMap_Arrow_In_D_C;
        public PhantomTileMap pTileMap_Arrow_In_D_D;

        //ARROW IN E VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_In_E_A;
        public PhantomTileMap pTileMap_Arrow_In_E_B;
        public PhantomTileMap pTileMap_Arrow_In_E_C;
        public PhantomTileMap pTileMap_Arrow_In_E_D;

        //ARROW OUT A VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_Out_A_A;
        public PhantomTileMap pTileMap_Arrow_Out_A_B;
        public PhantomTileMap pTileMap_Arrow_Out_A_C;
        public PhantomTileMap pTileMap_Arrow_Out_A_D;

        //ARROW OUT B VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_Out_B_A;
        public PhantomTileMap pTileMap_Arrow_Out_B_B;
        public PhantomTileMap pTileMap_Arrow_Out_B_C;
        public PhantomTileMap pTileMap_Arrow_Out_B_D;

        //ARROW OUT C VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_Out_C_A;
        public PhantomTileMap pTileMap_Arrow_Out_C_B;
        public PhantomTileMap pTileMap_Arrow_Out_C_C;
        public PhantomTileMap pTileMap_Arrow_Out_C_D;

        //ARROW OUT D VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_Out_D_A;
        public PhantomTileMap pTileMap_Arrow_Out_D_B;
        public PhantomTileMap pTileMap_Arrow_Out_D_C;
        public PhantomTileMap pTileMap_Arrow_Out_D_D;

        //ARROW OUT E VARIATIONS -- 5x4
        public PhantomTileMap pTileMap_Arrow_Out_E_A;
        public PhantomTileMap pTileMap_Arrow_Out_E_B;
        public PhantomTileMap pTileMap_Arrow_Out_E_C;
        public PhantomTileMap pTileMap_Arrow_Out_E_D;

        //Main Tilemaps for Symbol Build

        public PhantomTileMap pTileMap_Base_Ace;
        /// <summary>
        /// The bonus sequence is built from 31 BonusSymbol_ names and every other base symbol from
        /// 15, which is why the bonus animation passes 30 where the others pass 14.
        /// </summary>
        public PhantomTileMap pTileMap_Base_Bonus;
        public PhantomTileMap pTileMap_Base_Coin;
        public PhantomTileMap pTileMap_Base_Dagger;
        public PhantomTileMap pTileMap_Base_Goblet;
        public PhantomTileMap pTileMap_Base_Jack;
        public PhantomTileMap pTileMap_Base_King;
        public PhantomTileMap pTileMap_Base_Lady;
        public PhantomTileMap pTileMap_Base_Queen;
        public PhantomTileMap pTileMap_Base_Quiver;
        public PhantomTileMap pTileMap_Base_Ten;
        public PhantomTileMap pTileMap_Base_Wild;

        //Free Game Tilemaps for Symbol Build

        public PhantomTileMap pTileMap_FG_Ace;
        /// <summary>
        /// Filled from the FGBonusSymbol_ sequence with 11 names. pAnims_Free[12] wraps it using
        /// the six-argument constructor.
        /// </summary>
        public PhantomTileMap pTileMap_FG_Target;
        public PhantomTileMap pTileMap_FG_Coin;
        public PhantomTileMap pTileMap_FG_Dagger;
        public PhantomTileMap pTileMap_FG_Goblet;
        public PhantomTileMap pTileMap_FG_Jack;
        public PhantomTileMap pTileMap_FG_King;
        /// <summary>
        /// Read with the "FGLadyRobinHoodSymbol_" prefix rather than "FGLadySymbol_", matching the
        /// "FGLadyRobinHoodSymbol_01" entry in array_Free_Symbols.
        /// </summary>
        public PhantomTileMap pTileMap_FG_Lady;
        public PhantomTileMap pTileMap_FG_Queen;
        public PhantomTileMap pTileMap_FG_Quiver;
        public PhantomTileMap pTileMap_FG_Ten;
        public PhantomTileMap pTileMap_FG_Wild;


        //Animations. =======================================================================
        public AnimatingTileMap[] pAnims_Main;                          //BASE GAME SYMBOLS
        /// <summary>
        /// Neither pAnims_Main nor pAnims_Free has an initializer, so both stay null until
        /// InitializeAssets allocates 13 slots for each. A read before then throws
        /// NullReferenceException when indexed.
        /// </summary>
        public AnimatingTileMap[] pAnims_Free;                          //FREE GAME SYMBOLS
        /// <summary>
        /// Wraps pTileMap_Base_Bonus, built from 31 names, with 30 as the fifth argument, following
        /// the same one-below-the-count pattern as every ten-argument animation in this class.
        /// </summary>
        public AnimatingTileMap pAnims_BonusOverlay;                    //Anim that plays over Bonus Symbol once Wild Word Bonus Round Trigger
        public AnimatingTileMap pAnims_WILD_W;                          //Stacked Wild "W"
        public AnimatingTileMap pAnims_WILD_I;                          //Stacked Wild "i"
        public AnimatingTileMap pAnims_WILD_L;                          //Stacked Wild "l"
        public AnimatingTileMap pAnims_WILD_D;                          //Stacked Wild "D"
        public AnimatingTileMap pAnims_MarkerA;                         //Triggered Marker 1 (neutral)
        public AnimatingTileMap pAnims_MarkerB;                         //Triggered Marker 2 (Orange)
        public AnimatingTileMap pAnims_MarkerC;                         //Triggered Marker 3 (Green)
        public AnimatingTileMap pAnims_MarkerD;                         //Triggered Marker 4 (Red)
        public AnimatingTileMap pAnims_GoldRingB_R2;                    //GoldRing REEL 2
        public AnimatingTileMap pAnims_GoldRingC_R3;                    //GoldRing REEL 3
        public AnimatingTileMap pAnims_GoldRingD_R4;                    //GoldRing REEL 4
        public AnimatingTileMap pAnims_GoldRingE_R5;                    //GoldRing REEL 5

        /// <summary>
        /// The reel-2 lock animation wraps the white lock sequence, and reels 3 to 5 wrap orange,
        /// green and red in turn. These colours match slots 1 to 4 of the static marker arrays.
        /// </summary>
        public AnimatingTileMap pAnims_LockedMarker_R2;
        public AnimatingTileMap pAnims_LockedMarker_R3;
        public AnimatingTileMap pAnims_LockedMarker_R4;
        public AnimatingTileMap pAnims_LockedMarker_R5;

        /// <summary>
        /// Four slots with no repeated entry: index 0 is MarkerA and index 3 is MarkerD, so this
        /// array starts at A and not at a duplicated first slot.
        /// </summary>
        public AnimatingTileMap[] pAnims_Marker_Completes = new AnimatingTileMap[4];

        /// <summary>
        /// Four slots starting at reel 2: reel n is at index n - 2. Reel 3's ring is therefore
        /// pAnims_GoldRings[1], while reel 3's lock in pAnims_LockedMarkers is at index 2.
        /// </summary>
        public AnimatingTileMap[] pAnims_GoldRings = new AnimatingTileMap[4];

        /// <summary>
        /// Five slots where index 0 and index 1 both hold the reel-2 animation, so reel n is at
        /// index n - 1 for n from 2 to 5. For example, reel 5 reads index 4, and index 0 gives the
        /// same object as index 1.
        /// </summary>
        public AnimatingTileMap[] pAnims_LockedMarkers = new AnimatingTileMap[5];

        /// <summary>
        /// Each composition is the result of GetAeComposition cast to AnimatingAEComposition. If
        /// the stored object is of another type the cast throws InvalidCastException, while a null
        /// result passes through as null.
        /// </summary>
        public AnimatingAEComposition pAEC_BigWin;                      //Big Win 
        public AnimatingAEComposition pAEC_FiveOfAKind;                 //Big Win "5-of a-kind"
        public AnimatingAEComposition pAEC_ArrowFeature;                //Free Games Trigger sequence, plays on Anticipation Background

        /// <summary>
        /// These four are each read once by name and then also copied into pAEC_BullsEyeSparks, so
        /// the field and the array slot refer to the same composition.
        /// </summary>
        public AnimatingAEComposition pAEC_ArrowAEnd_A_REEL2;           //Big Anticipation AEC
        public AnimatingAEComposition pAEC_ArrowAEnd_B_REEL3;           //Big Anticipation AEC
        public AnimatingAEComposition pAEC_ArrowAEnd_C_REEL4;           //Big Anticipation AEC
        public AnimatingAEComposition pAEC_ArrowAEnd_D_REEL5;           //Big Anticipation AEC

        /// <summary>
        /// Filled with the reel-2 composition in slots 0 and 1 and reels 3 to 5 in slots 2 to 4,
        /// the same five-slot layout as pAnims_LockedMarkers.
        /// </summary>
        public AnimatingAEComposition[] pAEC_BullsEyeSparks = new AnimatingAEComposition[5];           //Big Anticipation AEC

        /// <summary>
        /// Each spark composition is also copied into pAEC_ArrowSparks, so playing one through the
        /// field or through the array acts on the same object.
        /// </summary>
        public AnimatingAEComposition pAEC_ArrowSpark_B_REEL2;          //Arrow PreCog AEC; plays on a sub-bullseye hit
        public AnimatingAEComposition pAEC_ArrowSpark_C_REEL3;          //Arrow PreCog AEC; plays on a sub-bullseye hit
        public AnimatingAEComposition pAEC_ArrowSpark_D_REEL4;          //Arrow PreCog AEC; plays on a sub-bullseye hit
        public AnimatingAEComposition pAEC_ArrowSpark_E_REEL5;          //Arrow PreCog AEC; plays on a sub-bullseye hit

        /// <summary>
        /// Follows the five-slot layout with slots 0 and 1 both holding pAEC_ArrowSpark_B_REEL2;
        /// slot n - 1 serves reel n for reels 2 to 5.
        /// </summary>
        public AnimatingAEComposition[] pAEC_ArrowSparks = new AnimatingAEComposition[5];               //Arrow PreCog AEC; plays on a sub-bullseye hit


        //FGTRANSITION COVERS
        public AnimatingAEComposition pAEC_TransitionIn;                //Transition In Cover
        /// <summary>
        /// TransitionOutA is read from "LRHTransitionOutOneAECompData" and TransitionOutB from
        /// "LRHTransitionOutTwoAECompData", so A pairs with One and B with Two.
        /// </summary>
        public AnimatingAEComposition pAEC_TransitionOutA;              //Transition Out A
        public AnimatingAEComposition pAEC_TransitionOutB;              //Transition Out B


        //Audios ============================================================================
        public PhantomSample pSample_Button_Click = new PhantomSample();                       //Button press (from Green Jade)
        /// <summary>
        /// Each sample field starts as a newly constructed PhantomSample, so it is not null before
        /// InitializeAssets runs. InitializeAssets then overwrites it with the object returned by
        /// GetPhantomSample for the matching SND_ key.
        /// </summary>
        public PhantomSample pSample_GAME_ReelStop1 = new PhantomSample();                       //Reel Stop (from Green Jade)
        public PhantomSample pSample_GAME_ReelStop2 = new PhantomSample();                       //Reel Stop (from Green Jade)
        public PhantomSample pSample_GAME_ReelStop3 = new PhantomSample();                       //Reel Stop (from Green Jade)
        public PhantomSample pSample_GAME_ReelStop4 = new PhantomSample();                       //Reel Stop (from Green Jade)
        public PhantomSample pSample_GAME_ReelStop5 = new PhantomSample();                       //Reel Stop (from Green Jade)
        public PhantomSample pSample_LRH_5oaK = new PhantomSample();                       //Landing of 5oaK Congrats!
        public PhantomSample pSample_LRH_Ant1 = new PhantomSample();                       //Anticipation SFX with 2 x CR (from Green Jade)
        public PhantomSample pSample_LRH_Ant2 = new PhantomSample();                       //Anticipation SFX with 3 x CR (from Green Jade)
        public PhantomSample pSample_LRH_BigWin = new PhantomSample();                       //Big Win Cashup (Odometer SFX)
        public PhantomSample pSample_LRH_FG_ArrowSymbol = new PhantomSample();                       //Plays when entering a new Arrow stacked Symbol
        public PhantomSample pSample_LRH_FG_Credit_Stop = new PhantomSample();                       //CSA Stop SFX
        public PhantomSample pSample_LRH_FG_Credit_Sync = new PhantomSample();                       //CSA Sync SFX
        public PhantomSample pSample_LRH_FG_Loop = new PhantomSample();                       //FG LOOP
        public PhantomSample pSample_LRH_FG_Touch = new PhantomSample();                       //Plays at the end of a FG
        public PhantomSample pSample_LRH_FG_TransIn = new PhantomSample();                       //Plays on the transition in to the free games
        public PhantomSample pSample_LRH_FG_TransOut = new PhantomSample();                       //Plays on the transition out to the base game
        public PhantomSample pSample_LRH_FG_WaitLoop = new PhantomSample();                       //Is a "In Game" Loop made from the Arrow Entering the wall
        public PhantomSample pSample_LRH_Precog = new PhantomSample();                       //FG Triggering SFX
        public PhantomSample pSample_LRH_SFX_Arrow1 = new PhantomSample();                       //Anticipation 1 SFX with 1 x CR (from PreCog Sequence)
        public PhantomSample pSample_LRH_SFX_Arrow2 = new PhantomSample();                       //Anticipation 2 SFX with 1 x CR (from PreCog Sequence)
        public PhantomSample pSample_LRH_SFX_Arrow3_Bullseye = new PhantomSample();                       //Anticipation 3 SFX with 1 x CR (from PreCog Sequence)
        public PhantomSample pSample_LRH_SFX_ArrowBurn = new PhantomSample();                       //Wilhelm Burn for Precog; plays on sub-bullseyes
        public PhantomSample pSample_LRH_SFX_ArrowBurn_Bullseye = new PhantomSample();                       //Scream SFX for Precog; plays on bullseye
        public PhantomSample pSample_LRH_SFX_ShieldMarker1 = new PhantomSample();                       //Marker SFX 1; neutral -- Main
        public PhantomSample pSample_LRH_SFX_ShieldMarker2 = new PhantomSample();                       //Marker SFX 2; Markers after Neutral -- Header
        public PhantomSample pSample_LRH_SFX_ShieldMarkerLock = new PhantomSample();                       //Characters getting locked in place
        public PhantomSample pSample_LRH_SFX_Wild_StackIn = new PhantomSample();                       //Stacked Wild intro -- Suspense Guitar from original magnitude
        public PhantomSample pSample_LRH_SLOT_INTRO = new PhantomSample();                       //Game Intro Sound (started on animating R1;POST_PREP)
        /// <summary>
        /// The nine CR samples are loaded one by one and then copied in order into
        /// pSamples_BangUps, with CR1 at index 0 through CR9 at index 8.
        /// </summary>
        public PhantomSample pSample_Set3_BG_CR1 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR2 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR3 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR4 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR5 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR6 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR7 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR8 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_BG_CR9 = new PhantomSample();                       //Bang Up Jackpot SFX in Sequence
        public PhantomSample pSample_Set3_Coins = new PhantomSample();                       //Continuous Odometers
        public PhantomSample pSample_Set3_CoinsAndGems = new PhantomSample();                       //Odometer ending sound effect
        public PhantomSample pSample_UWinBell = new PhantomSample();                       //All Level Anticipation -- Orchestra Hit/Bell SFX (from Indochina)

        /// <summary>
        /// Nine slots: index k holds Set3_BG_CR(k + 1). A caller stepping through it by index gets
        /// CR1 to CR9 in that order, and any index of 9 or more throws IndexOutOfRangeException.
        /// </summary>
        public PhantomSample[] pSamples_BangUps = new PhantomSample[9];
        /// <summary>
        /// Three slots, but InitializeAssets assigns only index 1 (the button click). Indices 0 and
        /// 2 keep the null they got when the array was created.
        /// </summary>
        public PhantomSample[] pSample_PaychartNavigationSFX = new PhantomSample[3];

        /// <summary>
        /// Seven slots filled by a loop that reads "HelpScreen_01" to "HelpScreen_07". Changing the
        /// size here changes how many keys the loop asks for.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[7];

        /// <summary>
        /// Both fonts are taken from the same "Font1" source, one under the name "FG" and one under
        /// "TallyFont".
        /// </summary>
        public PhantomFont pFont_FGFont;
        public PhantomFont pFont_TallyFont;

        /// <summary>
        /// Both loaders are created in InitializeAssets from the text assets registered at the end
        /// of InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_LRH;
        public CoordLoader coordLoader_LRH;

        /// <summary>
        /// Only forwards the atlas to AssetMap. All asset fields other than the sample fields and
        /// the pre-sized arrays are left at null by construction.
        /// </summary>
        public LadyRobinHoodAssetMap(Atlas atlas) : base(atlas) {
        }

        /// <summary>
        /// Builds the list of files to load and adds it to the inherited assetConfigs collection.
        /// Each name registered here is a name that InitializeAssets later looks up, so the two
        /// methods must list the same set.
        /// </summary>
        protected override void InitAssetConfigs() {
            // Runs the base setup before this game's config is built, so anything the base places
            // in assetConfigs comes ahead of this game's single bundle config.
            base.InitAssetConfigs();

            // One config names the bundle, and every following AddFileToLoad call attaches a file
            // to it. Nothing reaches assetConfigs until the Add call at the end of the method.
            AssetConfig assetConfig_Main = new AssetConfig("LadyRobinHood.unity3d");
            // Each helper call registers a counted set of JSON files under one prefix: 14 for
            // "Alpha", 1 for "Font" and 5 for "NonAlpha". The textures, frame names and fonts read
            // in InitializeAssets come from these sheets.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_Main, "Alpha", 14);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_Main, "Font", 1); // Has the Fonts
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_Main, "NonAlpha", 5);

            //SOUNDS
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Button_Click", "Button_Click", AssetType.Audio));
            // Each audio entry takes a lookup key, an asset name and AssetType.Audio. The key is
            // always "SND_" plus the asset name, and InitializeAssets asks GetPhantomSample for
            // the SND_ key, so a clip renamed here must be renamed in both strings and in the
            // matching GetPhantomSample call.
            assetConfig_Main.AddFileToLoad(new AssetData("SND_GAME_ReelStop1", "GAME_ReelStop1", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_GAME_ReelStop2", "GAME_ReelStop2", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_GAME_ReelStop3", "GAME_ReelStop3", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_GAME_ReelStop4", "GAME_ReelStop4", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_GAME_ReelStop5", "GAME_ReelStop5", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_5oaK", "LRH_5oaK", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_Ant1", "LRH_Ant1", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_Ant2", "LRH_Ant2", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_BigWin", "LRH_BigWin", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_ArrowSymbol", "LRH_FG_ArrowSymbol", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_Credit_Stop", "LRH_FG_Credit_Stop", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_Credit_Sync", "LRH_FG_Credit_Sync", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_Loop", "LRH_FG_Loop", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_Touch", "LRH_FG_Touch", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_TransIn", "LRH_FG_TransIn", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_TransOut", "LRH_FG_TransOut", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_FG_WaitLoop", "LRH_FG_WaitLoop", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_Precog", "LRH_Precog", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_Arrow1", "LRH_SFX_Arrow1", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_Arrow2", "LRH_SFX_Arrow2", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_Arrow3_Bullseye", "LRH_SFX_Arrow3_Bullseye", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_ArrowBurn", "LRH_SFX_ArrowBurn", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_ArrowBurn_Bullseye", "LRH_SFX_ArrowBurn_Bullseye", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_ShieldMarker1", "LRH_SFX_ShieldMarker1", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_ShieldMarker2", "LRH_SFX_ShieldMarker2", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_ShieldMarkerLock", "LRH_SFX_ShieldMarkerLock", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SFX_Wild_StackIn", "LRH_SFX_Wild_StackIn", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_LRH_SLOT_INTRO", "LRH_SLOT_INTRO", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR1", "Set3_BG_CR1", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR2", "Set3_BG_CR2", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR3", "Set3_BG_CR3", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR4", "Set3_BG_CR4", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR5", "Set3_BG_CR5", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR6", "Set3_BG_CR6", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR7", "Set3_BG_CR7", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR8", "Set3_BG_CR8", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_BG_CR9", "Set3_BG_CR9", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_Coins", "Set3_Coins", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));
            assetConfig_Main.AddFileToLoad(new AssetData("SND_UWinBell", "UWinBell", AssetType.Audio));

            //AECs
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("BigWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Every composition is wrapped as an AnimatingAEComposition sized to the inherited
            // viewWidth and viewHeight. The names do not follow one pattern (compare
            // "ArrowAEnd_AECompData" with "ArrowAEnd_DCompData"), so each must match its
            // GetAeComposition call character for character.
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("FiveOfAKindAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowFeatureAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("LRHTransitionInAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("LRHTransitionOutOneAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("LRHTransitionOutTwoAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowAEnd_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowAEnd_BECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowAEnd_CAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowAEnd_DCompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowSpark_BAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowSpark_CAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowSpark_DAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_Main.AddFileToLoad(new WrappedAssetData("ArrowSpark_ECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));


            //COORDS
            assetConfig_Main.AddFileToLoad(new AssetData("LadyRobinHoodCoords", AssetType.Text));

            //MATH
            assetConfig_Main.AddFileToLoad(new AssetData("LadyRobinHood96", AssetType.Text));
            

            // Adds the completed config only after all of its files have been listed.
            assetConfigs.Add(assetConfig_Main);

        }


        /// <summary>
        /// Resolves every asset registered in InitAssetConfigs into its field. Fields are assigned
        /// before the arrays that copy them, so each array slot receives the loaded object.
        /// Reordering a copy above its source would store null or the constructed sample instead.
        /// </summary>
        protected override void InitializeAssets() {

            // The plate and frame keys for the base and free-game reels differ in stem:
            // "ReelPlate" and "ReelFrame" for base, "BonusReelPlate" and "BounsReelFrame" for free
            // games. Each is looked up exactly as written.
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_FGReelPlate = GetPhantomTextureFromJSON("BonusReelPlate");
            pTexture_FGReelFrame = GetPhantomTextureFromJSON("BounsReelFrame");
            pTexture_InfoText = GetPhantomTextureFromJSON("InfoText");
            pTexture_CongratsYouWon = GetPhantomTextureFromJSON("Congratulations");
            pTexture_FS_InfoText = GetPhantomTextureFromJSON("FGInfoText");
            pTexture_FreeSpinsMeter = GetPhantomTextureFromJSON("FGMeter");
            pTexture_Rope = GetPhantomTextureFromJSON("Rope");
            pTexture_Target = GetPhantomTextureFromJSON("Target");
            pTexture_Border_Top = GetPhantomTextureFromJSON("BackgroundTop");
            pTexture_Border_Bottom = GetPhantomTextureFromJSON("BackgroundBottom");
            pTexture_Border_Left = GetPhantomTextureFromJSON("BackgroundLeft");
            pTexture_Border_Right = GetPhantomTextureFromJSON("BackgroundRight");
            pTexture_Logo = GetPhantomTextureFromJSON("Logo");
            // The field names here describe the big-win screen, but the keys read are
            // "ArrowFeatureBG" and "AECompBG". A change to either art entry must keep the sheet
            // name in step with these strings.
            pTexture_BigWinAnticipationBG = GetPhantomTextureFromJSON("ArrowFeatureBG");
            pTexture_BigWinBG = GetPhantomTextureFromJSON("AECompBG");
            pTexture_Bandaid = GetPhantomTextureFromJSON("ReelFrameBandAid");
            pTexture_FSBandaid = GetPhantomTextureFromJSON("BounsReelFrameBandAid");

            // Builds each key as "HelpScreen_0" followed by i + 1, so indices 0 to 6 read
            // "HelpScreen_01" to "HelpScreen_07". With a larger array the tenth key would be
            // "HelpScreen_010", because the "0" is always prepended.
            for (int i = 0; i < pTextures_HelpPage.Length; i++) {
                pTextures_HelpPage[i] = GetPhantomTextureFromJSON("HelpScreen_0" + (i + 1).ToString());
            }

            // Each name matches one WrappedAssetData entry from InitAssetConfigs, and the cast
            // throws InvalidCastException if the stored object is not an AnimatingAEComposition.
            pAEC_BigWin = (AnimatingAEComposition)GetAeComposition("BigWinAECompData");
            pAEC_FiveOfAKind = (AnimatingAEComposition)GetAeComposition("FiveOfAKindAECompData");
            pAEC_ArrowFeature = (AnimatingAEComposition)GetAeComposition("ArrowFeatureAECompData");
            pAEC_TransitionIn = (AnimatingAEComposition)GetAeComposition("LRHTransitionInAECompData");
            pAEC_TransitionOutA = (AnimatingAEComposition)GetAeComposition("LRHTransitionOutOneAECompData");
            pAEC_TransitionOutB = (AnimatingAEComposition)GetAeComposition("LRHTransitionOutTwoAECompData");
            pAEC_ArrowAEnd_A_REEL2 = (AnimatingAEComposition)GetAeComposition("ArrowAEnd_AECompData");
            pAEC_ArrowAEnd_B_REEL3 = (AnimatingAEComposition)GetAeComposition("ArrowAEnd_BECompData");
            pAEC_ArrowAEnd_C_REEL4 = (AnimatingAEComposition)GetAeComposition("ArrowAEnd_CAECompData");
            pAEC_ArrowAEnd_D_REEL5 = (AnimatingAEComposition)GetAeComposition("ArrowAEnd_DCompData");
            
            // Slots 0 and 1 both take the reel-2 composition, so lookups by index 1 to 4 reach
            // reels 2 to 5 and index 0 acts like index 1. This must be filled after the four
            // fields above, or the slots would copy null.
            pAEC_BullsEyeSparks[0] = pAEC_ArrowAEnd_A_REEL2;
            pAEC_BullsEyeSparks[1] = pAEC_ArrowAEnd_A_REEL2;
            pAEC_BullsEyeSparks[2] = pAEC_ArrowAEnd_B_REEL3;
            pAEC_BullsEyeSparks[3] = pAEC_ArrowAEnd_C_REEL4;
            pAEC_BullsEyeSparks[4] = pAEC_ArrowAEnd_D_REEL5;

            pAEC_ArrowSpark_B_REEL2 = (AnimatingAEComposition)GetAeComposition("ArrowSpark_BAECompData");
            pAEC_ArrowSpark_C_REEL3 = (AnimatingAEComposition)GetAeComposition("ArrowSpark_CAECompData");
            pAEC_ArrowSpark_D_REEL4 = (AnimatingAEComposition)GetAeComposition("ArrowSpark_DAECompData");
            pAEC_ArrowSpark_E_REEL5 = (AnimatingAEComposition)GetAeComposition("ArrowSpark_ECompData");

            // Filled after the four spark fields are read, in the same five-slot layout with index
            // 0 repeating index 1.
            pAEC_ArrowSparks[0] = pAEC_ArrowSpark_B_REEL2;
            pAEC_ArrowSparks[1] = pAEC_ArrowSpark_B_REEL2;
            pAEC_ArrowSparks[2] = pAEC_ArrowSpark_C_REEL3;
            pAEC_ArrowSparks[3] = pAEC_ArrowSpark_D_REEL4;
            pAEC_ArrowSparks[4] = pAEC_ArrowSpark_E_REEL5;

            // Each base symbol tile map is built from a name array that the helper creates from a
            // prefix and a count. The bonus uses 31 names and the others 15, and each count is
            // matched by a fifth constructor argument one lower when the animations are built.
            pTileMap_Base_Bonus = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbol_", 31));
            pTileMap_Base_Ace = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("AceSymbol_", 15));
            pTileMap_Base_Coin = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("CoinSymbol_", 15));
            pTileMap_Base_Dagger = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DaggerSymbol_", 15));
            pTileMap_Base_Goblet = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GobletSymbol_", 15));
            pTileMap_Base_Jack = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("JackSymbol_", 15));
            pTileMap_Base_King = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("KingSymbol_", 15));
            pTileMap_Base_Lady = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("LadySymbol_", 15));
            pTileMap_Base_Queen = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("QueenSymbol_", 15));
            pTileMap_Base_Quiver = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("QuiverSymbol_", 15));
            pTileMap_Base_Ten = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TenSymbol_", 15));
            pTileMap_Base_Wild = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbol_", 15));

            // Free-game symbols use the FG prefix with 15 names each, except the FGBonusSymbol_
            // sequence behind pTileMap_FG_Target, which uses 11.
            pTileMap_FG_Ace = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGAceSymbol_", 15));
            pTileMap_FG_Target = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGBonusSymbol_", 11));
            pTileMap_FG_Coin = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGCoinSymbol_", 15));
            pTileMap_FG_Dagger = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGDaggerSymbol_", 15));
            pTileMap_FG_Goblet = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGGobletSymbol_", 15));
            pTileMap_FG_Jack = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGJackSymbol_", 15));
            pTileMap_FG_King = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGKingSymbol_", 15));
            // The only free-game prefix that spells out "LadyRobinHood". The base lady tile map
            // uses "LadySymbol_".
            pTileMap_FG_Lady = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGLadyRobinHoodSymbol_", 15));
            pTileMap_FG_Queen = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGQueenSymbol_", 15));
            pTileMap_FG_Quiver = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGQuiverSymbol_", 15));
            pTileMap_FG_Ten = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGTenSymbol_", 15));
            pTileMap_FG_Wild = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGWildSymbol_", 15));

            // The four stacked wild letters each use 15 names, and their animations pass 14 like
            // the base symbols.
            pTileMap_Wild_W = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGWildWSymbol_", 15));
            pTileMap_Wild_I = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGWildISymbol_", 15));
            pTileMap_Wild_L = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGWildLSymbol_", 15));
            pTileMap_Wild_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGWildDSymbol_", 15));

            // Arrow-in counts vary by variant. Groups A and B use 11 throughout, C uses 10, 9, 11,
            // 11, D uses 11, 10, 11, 10 and E uses 9, 11, 10, 10, so the same count cannot be
            // assumed when adding a variant.
            pTileMap_Arrow_In_A_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowAAIn_", 11));
            pTileMap_Arrow_In_A_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowABIn_", 11));
            pTileMap_Arrow_In_A_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowACIn_", 11));
            pTileMap_Arrow_In_A_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowADIn_", 11));

            pTileMap_Arrow_In_B_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBAIn_", 11));
            pTileMap_Arrow_In_B_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBBIn_", 11));
            pTileMap_Arrow_In_B_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBCIn_", 11));
            pTileMap_Arrow_In_B_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBDIn_", 11));

            pTileMap_Arrow_In_C_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCAIn_", 10));
            pTileMap_Arrow_In_C_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCBIn_", 9));
            pTileMap_Arrow_In_C_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCCIn_", 11));
            pTileMap_Arrow_In_C_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCDIn_", 11));

            pTileMap_Arrow_In_D_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDAIn_", 11));
            pTileMap_Arrow_In_D_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDBIn_", 10));
            pTileMap_Arrow_In_D_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDCIn_", 11));
            pTileMap_Arrow_In_D_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDDIn_", 10));

            pTileMap_Arrow_In_E_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEAIn_", 9));
            pTileMap_Arrow_In_E_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEBIn_", 11));
            pTileMap_Arrow_In_E_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowECIn_", 10));
            pTileMap_Arrow_In_E_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEDIn_", 10));

            // Copies the twenty named tile maps into index group * 4 + variant, with A to E as
            // groups 0 to 4 and A to D as variants 0 to 3. For example, E_A is 4 * 4 + 0 = 16.
            pTileMaps_Arrows_In[0] = pTileMap_Arrow_In_A_A;
            pTileMaps_Arrows_In[1] = pTileMap_Arrow_In_A_B;
            pTileMaps_Arrows_In[2] = pTileMap_Arrow_In_A_C;
            pTileMaps_Arrows_In[3] = pTileMap_Arrow_In_A_D;
            pTileMaps_Arrows_In[4] = pTileMap_Arrow_In_B_A;
            pTileMaps_Arrows_In[5] = pTileMap_Arrow_In_B_B;
            pTileMaps_Arrows_In[6] = pTileMap_Arrow_In_B_C;
            pTileMaps_Arrows_In[7] = pTileMap_Arrow_In_B_D;
            pTileMaps_Arrows_In[8] = pTileMap_Arrow_In_C_A;
            pTileMaps_Arrows_In[9] = pTileMap_Arrow_In_C_B;
            pTileMaps_Arrows_In[10] = pTileMap_Arrow_In_C_C;
            pTileMaps_Arrows_In[11] = pTileMap_Arrow_In_C_D;
            pTileMaps_Arrows_In[12] = pTileMap_Arrow_In_D_A;
            pTileMaps_Arrows_In[13] = pTileMap_Arrow_In_D_B;
            pTileMaps_Arrows_In[14] = pTileMap_Arrow_In_D_C;
            pTileMaps_Arrows_In[15] = pTileMap_Arrow_In_D_D;
            pTileMaps_Arrows_In[16] = pTileMap_Arrow_In_E_A;
            pTileMaps_Arrows_In[17] = pTileMap_Arrow_In_E_B;
            pTileMaps_Arrows_In[18] = pTileMap_Arrow_In_E_C;
            pTileMaps_Arrows_In[19] = pTileMap_Arrow_In_E_D;

            // Arrow-out sequences in group A use 7 names each, while groups B to E use 13.
            pTileMap_Arrow_Out_A_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowAAOut_", 7));
            pTileMap_Arrow_Out_A_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowABOut_", 7));
            pTileMap_Arrow_Out_A_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowACOut_", 7));
            pTileMap_Arrow_Out_A_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowADOut_", 7));

            pTileMap_Arrow_Out_B_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBAOut_", 13));
            pTileMap_Arrow_Out_B_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBBOut_", 13));
            pTileMap_Arrow_Out_B_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBCOut_", 13));
            pTileMap_Arrow_Out_B_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowBDOut_", 13));

            pTileMap_Arrow_Out_C_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCAOut_", 13));
            pTileMap_Arrow_Out_C_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCBOut_", 13));
            pTileMap_Arrow_Out_C_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCCOut_", 13));
            pTileMap_Arrow_Out_C_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowCDOut_", 13));

            pTileMap_Arrow_Out_D_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDAOut_", 13));
            pTileMap_Arrow_Out_D_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDBOut_", 13));
            pTileMap_Arrow_Out_D_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDCOut_", 13));
            pTileMap_Arrow_Out_D_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowDDOut_", 13));

            pTileMap_Arrow_Out_E_A = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEAOut_", 13));
            pTileMap_Arrow_Out_E_B = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEBOut_", 13));
            pTileMap_Arrow_Out_E_C = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowECOut_", 13));
            pTileMap_Arrow_Out_E_D = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ArrowEDOut_", 13));

            // Uses the same index rule as the arrow-in array, so an arrow's in and out tile maps
            // can be reached with one index. B_C is slot 6 in both arrays.
            pTileMaps_Arrows_Out[0] = pTileMap_Arrow_Out_A_A;
            pTileMaps_Arrows_Out[1] = pTileMap_Arrow_Out_A_B;
            pTileMaps_Arrows_Out[2] = pTileMap_Arrow_Out_A_C;
            pTileMaps_Arrows_Out[3] = pTileMap_Arrow_Out_A_D;
            pTileMaps_Arrows_Out[4] = pTileMap_Arrow_Out_B_A;
            pTileMaps_Arrows_Out[5] = pTileMap_Arrow_Out_B_B;
            pTileMaps_Arrows_Out[6] = pTileMap_Arrow_Out_B_C;
            pTileMaps_Arrows_Out[7] = pTileMap_Arrow_Out_B_D;
            pTileMaps_Arrows_Out[8] = pTileMap_Arrow_Out_C_A;
            pTileMaps_Arrows_Out[9] = pTileMap_Arrow_Out_C_B;
            pTileMaps_Arrows_Out[10] = pTileMap_Arrow_Out_C_C;
            pTileMaps_Arrows_Out[11] = pTileMap_Arrow_Out_C_D;
            pTileMaps_Arrows_Out[12] = pTileMap_Arrow_Out_D_A;
            pTileMaps_Arrows_Out[13] = pTileMap_Arrow_Out_D_B;
            pTileMaps_Arrows_Out[14] = pTileMap_Arrow_Out_D_C;
            pTileMaps_Arrows_Out[15] = pTileMap_Arrow_Out_D_D;
            pTileMaps_Arrows_Out[16] = pTileMap_Arrow_Out_E_A;
            pTileMaps_Arrows_Out[17] = pTileMap_Arrow_Out_E_B;
            pTileMaps_Arrows_Out[18] = pTileMap_Arrow_Out_E_C;
            pTileMaps_Arrows_Out[19] = pTileMap_Arrow_Out_E_D;

            // The burnt target and all four markers use 20 names each.
            pTileMap_BurntTarget = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BurntTarget_", 20));
            pTileMap_MarkerA = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MarkerA_", 20));
            pTileMap_MarkerB = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MarkerB_", 20));
            pTileMap_MarkerC = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MarkerC_", 20));
            pTileMap_MarkerD = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MarkerD_", 20));
            // White lock uses 10 names and the other three colours use 9. These counts reappear in
            // the final frame names of array_StaticLockedMarkers.
            pTileMap_LockedMarkerA_White = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WhiteMarkerLock_", 10));
            pTileMap_LockedMarkerB_Orange = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("OrangeMarkerLock_", 9));
            pTileMap_LockedMarkerC_Green = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GreenMarkerLock_", 9));
            pTileMap_LockedMarkerD_Red = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RedMarkerLock_", 9));
            // Ring lengths grow with the reel: 24, 25, 27, 27 for B to E.
            pTileMap_GoldRingB_R2 = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GoldRingB_", 24));
            pTileMap_GoldRingC_R3 = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GoldRingC_", 25));
            pTileMap_GoldRingD_R4 = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GoldRingD_", 27));
            pTileMap_GoldRingE_R5 = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GoldRingE_", 27));
            pTileMap_StackedWildIntro = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("StackedWildIntro_", 10));


            // The base list uses bare frame names, while the free list uses names ending in _01.
            // Both have twelve entries in the same symbol order, with the bonus last.
            string[] array_MAIN_Symbols = new string[] { "WildSymbol", "LadySymbol", "QuiverSymbol", "CoinSymbol", "DaggerSymbol", "GobletSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "BonusSymbol", };
            string[] array_Free_Symbols = new string[] { "FGWildSymbol_01", "FGLadyRobinHoodSymbol_01", "FGQuiverSymbol_01", "FGCoinSymbol_01", "FGDaggerSymbol_01", "FGGobletSymbol_01", "FGAceSymbol_01", "FGKingSymbol_01", "FGQueenSymbol_01", "FGJackSymbol_01", "FGTenSymbol_01", "FGBonusSymbol_01" };
            string[] array_StaticBonusSymbols = new string[] { "BonusSymbol", };
            // Slots 0 and 1 are both "WhiteMarker", which keeps this array in the layout where
            // index n - 1 serves reel n for reels 2 to 5.
            string[] array_StaticShieldMarkers = new string[] { "WhiteMarker", "WhiteMarker", "OrangeMarker", "GreenMarker", "RedMarker" };
            // Uses the same duplicated-first-slot layout. Each name ends in the count used for
            // that colour's lock sequence: "_10" for white and "_09" for orange, green and red.
            string[] array_StaticLockedMarkers = new string[] { "WhiteMarkerLock_10", "WhiteMarkerLock_10", "OrangeMarkerLock_09", "GreenMarkerLock_09", "RedMarkerLock_09" };

            // These static tile maps are built only after the frame-name arrays above exist. Their
            // slot order follows the arrays exactly.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(array_MAIN_Symbols);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(array_Free_Symbols);
            pTileMap_BonusSymbol = GetPhantomTileMap(array_StaticBonusSymbols);
            pTileMap_ShieldMarkers = GetPhantomTileMap(array_StaticShieldMarkers);
            pTileMap_StaticLockedMarkers = GetPhantomTileMap(array_StaticLockedMarkers);

            //===============ANIMS==============================
            pAnims_BonusOverlay = new AnimatingTileMap(pTileMap_Base_Bonus, pTileMap_Base_Bonus, 0, 0, 30, 16, false, 0, 0, 0);
            // Every ten-argument animation in this method passes the same tile map twice and a
            // fifth argument one below the name count it was built from. Here 20 names give 19.
            // When a sequence's count changes, its animation's fifth argument is the value to
            // revisit.
            pAnims_MarkerA = new AnimatingTileMap(pTileMap_MarkerA, pTileMap_MarkerA, 0, 0, 19, 16, false, 0, 0, 0);
            pAnims_MarkerB = new AnimatingTileMap(pTileMap_MarkerB, pTileMap_MarkerB, 0, 0, 19, 16, false, 0, 0, 0);
            pAnims_MarkerC = new AnimatingTileMap(pTileMap_MarkerC, pTileMap_MarkerC, 0, 0, 19, 16, false, 0, 0, 0);
            pAnims_MarkerD = new AnimatingTileMap(pTileMap_MarkerD, pTileMap_MarkerD, 0, 0, 19, 16, false, 0, 0, 0);

            // Slot k holds the marker for letter A + k, with no duplicated first slot.
            pAnims_Marker_Completes[0] = pAnims_MarkerA;
            pAnims_Marker_Completes[1] = pAnims_MarkerB;
            pAnims_Marker_Completes[2] = pAnims_MarkerC;
            pAnims_Marker_Completes[3] = pAnims_MarkerD;

            // Wild letter animations use 14 because each letter tile map was built from 15 names.
            pAnims_WILD_W = new AnimatingTileMap(pTileMap_Wild_W, pTileMap_Wild_W, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_WILD_I = new AnimatingTileMap(pTileMap_Wild_I, pTileMap_Wild_I, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_WILD_L = new AnimatingTileMap(pTileMap_Wild_L, pTileMap_Wild_L, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_WILD_D = new AnimatingTileMap(pTileMap_Wild_D, pTileMap_Wild_D, 0, 0, 14, 16, false, 0, 0, 0);
            // 23, 24, 26 and 26 are one below the ring name counts of 24, 25, 27 and 27.
            pAnims_GoldRingB_R2 = new AnimatingTileMap(pTileMap_GoldRingB_R2, pTileMap_GoldRingB_R2, 0, 0, 23, 16, false, 0, 0, 0);
            pAnims_GoldRingC_R3 = new AnimatingTileMap(pTileMap_GoldRingC_R3, pTileMap_GoldRingC_R3, 0, 0, 24, 16, false, 0, 0, 0);
            pAnims_GoldRingD_R4 = new AnimatingTileMap(pTileMap_GoldRingD_R4, pTileMap_GoldRingD_R4, 0, 0, 26, 16, false, 0, 0, 0);
            pAnims_GoldRingE_R5 = new AnimatingTileMap(pTileMap_GoldRingE_R5, pTileMap_GoldRingE_R5, 0, 0, 26, 16, false, 0, 0, 0);

            // Reel 2's ring sits at index 0 here, one lower than the reel-2 slot in the five-slot
            // arrays.
            pAnims_GoldRings[0] = pAnims_GoldRingB_R2;
            pAnims_GoldRings[1] = pAnims_GoldRingC_R3;
            pAnims_GoldRings[2] = pAnims_GoldRingD_R4;
            pAnims_GoldRings[3] = pAnims_GoldRingE_R5;

            // Reel 2 uses the 10-name white lock, so it passes 9. Reels 3 to 5 use 9-name locks
            // and pass 8.
            pAnims_LockedMarker_R2 = new AnimatingTileMap(pTileMap_LockedMarkerA_White, pTileMap_LockedMarkerA_White, 0, 0, 9, 16, false, 0, 0, 0);
            pAnims_LockedMarker_R3 = new AnimatingTileMap(pTileMap_LockedMarkerB_Orange, pTileMap_LockedMarkerB_Orange, 0, 0, 8, 16, false, 0, 0, 0);
            pAnims_LockedMarker_R4 = new AnimatingTileMap(pTileMap_LockedMarkerC_Green, pTileMap_LockedMarkerC_Green, 0, 0, 8, 16, false, 0, 0, 0);
            pAnims_LockedMarker_R5 = new AnimatingTileMap(pTileMap_LockedMarkerD_Red, pTileMap_LockedMarkerD_Red, 0, 0, 8, 16, false, 0, 0, 0);

            // Index 0 repeats the reel-2 animation so that index 1 to 4 map to reels 2 to 5,
            // matching pAEC_BullsEyeSparks and pAEC_ArrowSparks.
            pAnims_LockedMarkers[0] = pAnims_LockedMarker_R2;
            pAnims_LockedMarkers[1] = pAnims_LockedMarker_R2;
            pAnims_LockedMarkers[2] = pAnims_LockedMarker_R3;
            pAnims_LockedMarkers[3] = pAnims_LockedMarker_R4;
            pAnims_LockedMarkers[4] = pAnims_LockedMarker_R5;


            // Thirteen slots: eleven animated symbols, one bonus slot and one slot over the whole
            // static symbol map.
            pAnims_Main = new AnimatingTileMap[13];
            // Slots 0 to 10 follow array_MAIN_Symbols, so slot i is the symbol named at position
            // i. For example, slot 3 is Coin because "CoinSymbol" is fourth in that list. Each
            // slot passes the base tile map twice with 14 and 16 as its fifth and sixth arguments.
            pAnims_Main[0] = new AnimatingTileMap(pTileMap_Base_Wild, pTileMap_Base_Wild, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[1] = new AnimatingTileMap(pTileMap_Base_Lady, pTileMap_Base_Lady, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[2] = new AnimatingTileMap(pTileMap_Base_Quiver, pTileMap_Base_Quiver, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[3] = new AnimatingTileMap(pTileMap_Base_Coin, pTileMap_Base_Coin, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[4] = new AnimatingTileMap(pTileMap_Base_Dagger, pTileMap_Base_Dagger, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[5] = new AnimatingTileMap(pTileMap_Base_Goblet, pTileMap_Base_Goblet, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[6] = new AnimatingTileMap(pTileMap_Base_Ace, pTileMap_Base_Ace, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[7] = new AnimatingTileMap(pTileMap_Base_King, pTileMap_Base_King, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[8] = new AnimatingTileMap(pTileMap_Base_Queen, pTileMap_Base_Queen, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[9] = new AnimatingTileMap(pTileMap_Base_Jack, pTileMap_Base_Jack, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Main[10] = new AnimatingTileMap(pTileMap_Base_Ten, pTileMap_Base_Ten, 0, 0, 14, 16, false, 0, 0, 0);
            // Lines up with "BonusSymbol", the twelfth main name. It uses the six-argument
            // constructor on the one-frame pTileMap_BonusSymbol with null as the second tile map,
            // unlike slots 0 to 10.
            pAnims_Main[11] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0, 0, 0, 8);
            // Wraps the whole pTileMap_MainStaticSymbols rather than one symbol's frames, with
            // null as the second tile map and 12 as the third argument.
            pAnims_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 12, 0, 0, 8);

            // Thirteen slots laid out like pAnims_Main, so an index chosen for a symbol in the
            // base game names the same symbol here.
            pAnims_Free = new AnimatingTileMap[13];
            // Slots 0 to 10 use the FG tile maps in the same symbol order as pAnims_Main. Each FG
            // sequence was built from 15 names, hence 14.
            pAnims_Free[0] = new AnimatingTileMap(pTileMap_FG_Wild, pTileMap_FG_Wild, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[1] = new AnimatingTileMap(pTileMap_FG_Lady, pTileMap_FG_Lady, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[2] = new AnimatingTileMap(pTileMap_FG_Quiver, pTileMap_FG_Quiver, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[3] = new AnimatingTileMap(pTileMap_FG_Coin, pTileMap_FG_Coin, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[4] = new AnimatingTileMap(pTileMap_FG_Dagger, pTileMap_FG_Dagger, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[5] = new AnimatingTileMap(pTileMap_FG_Goblet, pTileMap_FG_Goblet, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[6] = new AnimatingTileMap(pTileMap_FG_Ace, pTileMap_FG_Ace, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[7] = new AnimatingTileMap(pTileMap_FG_King, pTileMap_FG_King, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[8] = new AnimatingTileMap(pTileMap_FG_Queen, pTileMap_FG_Queen, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[9] = new AnimatingTileMap(pTileMap_FG_Jack, pTileMap_FG_Jack, 0, 0, 14, 16, false, 0, 0, 0);
            pAnims_Free[10] = new AnimatingTileMap(pTileMap_FG_Ten, pTileMap_FG_Ten, 0, 0, 14, 16, false, 0, 0, 0);
            // Uses the base-game pTileMap_MainStaticSymbols, not the free-game static map, with 11
            // as the third argument. 11 is the position of "BonusSymbol" in array_MAIN_Symbols.
            // Its last argument is 16f, where the other six-argument calls pass 8.
            pAnims_Free[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);
            // Wraps the 11-name FGBonusSymbol_ sequence held in pTileMap_FG_Target, using the
            // six-argument form with null as the second tile map.
            pAnims_Free[12] = new AnimatingTileMap(pTileMap_FG_Target, null, 0, 0, 0, 8);

            //========================================================
            //Put Phantom Fonts Here

            pFont_FGFont = GetPhantomFont("Font1", "FG");
            // Both fonts read from the same "Font1" source, which comes from the single "Font"
            // JSON set registered in InitAssetConfigs.
            pFont_TallyFont = GetPhantomFont("Font1", "TallyFont");           //Free Games Tally Field

            //Put Audios Here
            pSample_Button_Click = (PhantomSample)GetPhantomSample("SND_Button_Click", true);
            // Every key matches an SND_ entry from InitAssetConfigs, and each result replaces the
            // object the field was initialized with. The cast throws InvalidCastException if the
            // returned object is not a PhantomSample.
            pSample_GAME_ReelStop1 = (PhantomSample)GetPhantomSample("SND_GAME_ReelStop1", true);
            pSample_GAME_ReelStop2 = (PhantomSample)GetPhantomSample("SND_GAME_ReelStop2", true);
            pSample_GAME_ReelStop3 = (PhantomSample)GetPhantomSample("SND_GAME_ReelStop3", true);
            pSample_GAME_ReelStop4 = (PhantomSample)GetPhantomSample("SND_GAME_ReelStop4", true);
            pSample_GAME_ReelStop5 = (PhantomSample)GetPhantomSample("SND_GAME_ReelStop5", true);
            pSample_LRH_5oaK = (PhantomSample)GetPhantomSample("SND_LRH_5oaK", true);
            pSample_LRH_Ant1 = (PhantomSample)GetPhantomSample("SND_LRH_Ant1", true);
            pSample_LRH_Ant2 = (PhantomSample)GetPhantomSample("SND_LRH_Ant2", true);
            pSample_LRH_BigWin = (PhantomSample)GetPhantomSample("SND_LRH_BigWin", true);
            pSample_LRH_FG_ArrowSymbol = (PhantomSample)GetPhantomSample("SND_LRH_FG_ArrowSymbol", true);
            pSample_LRH_FG_Credit_Stop = (PhantomSample)GetPhantomSample("SND_LRH_FG_Credit_Stop", true);
            pSample_LRH_FG_Credit_Sync = (PhantomSample)GetPhantomSample("SND_LRH_FG_Credit_Sync", true);
            pSample_LRH_FG_Loop = (PhantomSample)GetPhantomSample("SND_LRH_FG_Loop", true);
            pSample_LRH_FG_Touch = (PhantomSample)GetPhantomSample("SND_LRH_FG_Touch", true);
            pSample_LRH_FG_TransIn = (PhantomSample)GetPhantomSample("SND_LRH_FG_TransIn", true);
            pSample_LRH_FG_TransOut = (PhantomSample)GetPhantomSample("SND_LRH_FG_TransOut", true);
            pSample_LRH_FG_WaitLoop = (PhantomSample)GetPhantomSample("SND_LRH_FG_WaitLoop", true);
            pSample_LRH_Precog = (PhantomSample)GetPhantomSample("SND_LRH_Precog", true);
            pSample_LRH_SFX_Arrow1 = (PhantomSample)GetPhantomSample("SND_LRH_SFX_Arrow1", true);
            pSample_LRH_SFX_Arrow2 = (PhantomSample)GetPhantomSample("SND_LRH_SFX_Arrow2", true);
            pSample_LRH_SFX_Arrow3_Bullseye = (PhantomSample)GetPhantomSample("SND_LRH_SFX_Arrow3_Bullseye", true);
            pSample_LRH_SFX_ArrowBurn = (PhantomSample)GetPhantomSample("SND_LRH_SFX_ArrowBurn", true);
            pSample_LRH_SFX_ArrowBurn_Bullseye = (PhantomSample)GetPhantomSample("SND_LRH_SFX_ArrowBurn_Bullseye", true);
            pSample_LRH_SFX_ShieldMarker1 = (PhantomSample)GetPhantomSample("SND_LRH_SFX_ShieldMarker1", true);
            pSample_LRH_SFX_ShieldMarker2 = (PhantomSample)GetPhantomSample("SND_LRH_SFX_ShieldMarker2", true);
            pSample_LRH_SFX_ShieldMarkerLock = (PhantomSample)GetPhantomSample("SND_LRH_SFX_ShieldMarkerLock", true);
            pSample_LRH_SFX_Wild_StackIn = (PhantomSample)GetPhantomSample("SND_LRH_SFX_Wild_StackIn", true);
            pSample_LRH_SLOT_INTRO = (PhantomSample)GetPhantomSample("SND_LRH_SLOT_INTRO", true);
            pSample_Set3_BG_CR1 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR1", true);
            pSample_Set3_BG_CR2 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR2", true);
            pSample_Set3_BG_CR3 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR3", true);
            pSample_Set3_BG_CR4 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR4", true);
            pSample_Set3_BG_CR5 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR5", true);
            pSample_Set3_BG_CR6 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR6", true);
            pSample_Set3_BG_CR7 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR7", true);
            pSample_Set3_BG_CR8 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR8", true);
            pSample_Set3_BG_CR9 = (PhantomSample)GetPhantomSample("SND_Set3_BG_CR9", true);
            pSample_Set3_Coins = (PhantomSample)GetPhantomSample("SND_Set3_Coins", true);
            pSample_Set3_CoinsAndGems = (PhantomSample)GetPhantomSample("SND_Set3_CoinsAndGems", true);
            pSample_UWinBell = (PhantomSample)GetPhantomSample("SND_UWinBell", true);

            // Only slot 1 is filled, with the same object as pSample_Button_Click. Slots 0 and 2
            // stay null after this method.
            pSample_PaychartNavigationSFX[1] = pSample_Button_Click;            

            // Copies CR1 to CR9 into slots 0 to 8 after all nine are loaded. Moving this above the
            // GetPhantomSample calls would copy the constructed samples, not the loaded ones.
            pSamples_BangUps[0] = pSample_Set3_BG_CR1;
            pSamples_BangUps[1] = pSample_Set3_BG_CR2;
            pSamples_BangUps[2] = pSample_Set3_BG_CR3;
            pSamples_BangUps[3] = pSample_Set3_BG_CR4;
            pSamples_BangUps[4] = pSample_Set3_BG_CR5;
            pSamples_BangUps[5] = pSample_Set3_BG_CR6;
            pSamples_BangUps[6] = pSample_Set3_BG_CR7;
            pSamples_BangUps[7] = pSample_Set3_BG_CR8;
            pSamples_BangUps[8] = pSample_Set3_BG_CR9;

            //Put Loaders Here

            coordLoader_LRH = GetCoordLoader("LadyRobinHoodCoords");
            // Both loaders use the names registered as text assets at the end of InitAssetConfigs,
            // "LadyRobinHoodCoords" and "LadyRobinHood96". Renaming either data file means
            // changing both methods.
            mathLoader_LRH = GetMathLoader("LadyRobinHood96", false, false);
        }
    }
}
