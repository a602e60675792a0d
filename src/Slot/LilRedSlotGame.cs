/*
 * Runs one slot game that pairs five base reels (reels 0 to 4, rows 1 to 4) with five taller
 * colossal reels (reels 5 to 9, rows 1 to 12), and adds a free-spins mode that uses its own set of
 * symbol IDs. Start-up is a chain of base-class init overrides: variables, an asset-bundle
 * coroutine that loads textures, JSON sprite data and sounds, then textures, tile maps, per-symbol
 * animations, sprites, buttons, the math-model symbol map and the reels. While the reels land,
 * HandleReelLandedEvent counts bonus reels in m_nBonusTriggerSoundsPlayed. That count decides
 * whether free spins or a retrigger is queued before pays, and how many spins are awarded.
 * Entering free spins is a small state machine kept as an int in m_eSubGameState, while leaving it
 * and retriggers run as bonus IDs through InitBonus and UpdateBonus. Invisible dummy sprites act
 * as timers for these steps, and most symbol getters switch IDs on m_bDoingFreeSpins.
 */
using System;
using System.Collections;
using UnityEngine;

using RENNOTIA.Foundation.Slot.LilRed;

namespace RENNOTIA.Foundation.Slot
{
	namespace LilRed
	{
		/// <summary>
		/// Game class on top of the colossal-reels base. It overrides the base's init hooks, symbol
		/// getters, bonus queueing, reel-landing handling, rendering and sound hooks. It also keeps
		/// its own free-spins entry state in m_eSubGameState.
		/// </summary>
		public class LilRedSlotGame : TORVOVANColossalReelsSlotGame
		{
			#region PhantomAssetBundle
				/// <summary>
				/// Asset bundle opened in InitAssetBundles. It is unloaded at the end of that
				/// coroutine, once jsonData and the Phantom wrappers hold what they need.
				/// FlushAllTextures still calls Flush on it afterwards.
				/// </summary>
				protected PhantomAssetBundle bundle;
				/// <summary>
				/// Version number handed to bundle.Init together with the bundle file name.
				/// </summary>
				protected static int LilRedSlotGameBundleVersion = 1;
				/// <summary>
				/// Sprite and sub-image descriptions loaded from the bundle's JSON entries. Every
				/// PhantomTexture and PhantomTileMap built in InitPhantomTextures and
				/// InitPhantomTileMaps is looked up by name in it, so those steps depend on the
				/// coroutine having loaded it.
				/// </summary>
				private PhantomJSONData jsonData;
			#endregion


			#region eSymbolStates
			    /// <summary>
			    /// Symbol IDs come in four blocks of 35: base reels 0..34, colossal 35..69, free
			    /// spins 70..104 and colossal free spins 105..139. The same symbol therefore sits
			    /// 35 apart in each block; the wild, for example, is 24, 59, 94 and 129. Only the
			    /// IDs this class uses by name are declared as constants; LilRedSymbolEnum lists
			    /// all of them.
			    /// </summary>
			    protected const int  LR_SYMBOL_GIRL_A		=  0;
			    protected const int  LR_SYMBOL_GIRL_B		=  1;
			    protected const int  LR_SYMBOL_GIRL_C		=  2;
			    protected const int  LR_SYMBOL_GIRL_D		=  3;
			    /// <summary>
			    /// Wolf IDs start at 8, leaving 4..7 for girl variants E to H, which are named only
			    /// in the enum. LR_SYMBOL_WOLF_C has the value 10, and several loops elsewhere use
			    /// it as the bound that covers all ten reels, 0 through 9.
			    /// </summary>
			    protected const int  LR_SYMBOL_WOLF_A		=  8;
			    protected const int  LR_SYMBOL_WOLF_B		=  9;
			    protected const int  LR_SYMBOL_WOLF_C		= 10;
			    protected const int  LR_SYMBOL_WOLF_D		= 11;
			    /// <summary>
			    /// Single symbols 16..23 are the picture and card symbols. InitSymbolPays ranks
			    /// 16..21 from 2 to 7, and InitMathModel maps math-model types 10..17 onto 16..23.
			    /// </summary>
			    protected const int  LR_SYMBOL_AXEMAN		= 16;
			    protected const int  LR_SYMBOL_GRANDMA		= 17;
			    protected const int  LR_SYMBOL_BASKET		= 18;
			    protected const int  LR_SYMBOL_FLOWERS		= 19;
			    protected const int  LR_SYMBOL_SPADE		= 20;
			    protected const int  LR_SYMBOL_HEART		= 21;
			    protected const int  LR_SYMBOL_CLUB			= 22;
			    protected const int  LR_SYMBOL_DIAMOND		= 23;
			    /// <summary>
			    /// The wild is followed by the two halves of the bonus symbol. The bottom half,
			    /// like its copies in the other three blocks, is drawn from the oversized tile map
			    /// set up in InitPreAssetVariables.
			    /// </summary>
			    protected const int  LR_SYMBOL_WILD			= 24;
			    protected const int  LR_SYMBOL_BONUS_TOP	= 25;
			    protected const int  LR_SYMBOL_BONUS_BOT	= 26;
			    /// <summary>
			    /// Colossal girls run A..H (35..42), twice as many variants as the base reels
			    /// declare. This matches the eight SmallH1 tiles split between the colossal symbol
			    /// map and its oversized map.
			    /// </summary>
			    protected const int  LR_SYMBOL_COL_GIRL_A	= 35;
			    protected const int  LR_SYMBOL_COL_GIRL_B	= 36;
			    protected const int  LR_SYMBOL_COL_GIRL_C	= 37;
			    protected const int  LR_SYMBOL_COL_GIRL_D	= 38;
			    protected const int  LR_SYMBOL_COL_GIRL_E	= 39;
			    protected const int  LR_SYMBOL_COL_GIRL_F	= 40;
			    protected const int  LR_SYMBOL_COL_GIRL_G	= 41;
			    protected const int  LR_SYMBOL_COL_GIRL_H	= 42;
			    protected const int  LR_SYMBOL_COL_WOLF_A	= 43;
			    protected const int  LR_SYMBOL_COL_WOLF_B	= 44;
			    protected const int  LR_SYMBOL_COL_WOLF_C	= 45;
			    protected const int  LR_SYMBOL_COL_WOLF_D	= 46;
			    protected const int  LR_SYMBOL_COL_WOLF_E	= 47;
			    protected const int  LR_SYMBOL_COL_WOLF_F	= 48;
			    protected const int  LR_SYMBOL_COL_WOLF_G	= 49;
			    protected const int  LR_SYMBOL_COL_WOLF_H	= 50;
			    protected const int  LR_SYMBOL_COL_AXEMAN	= 51;
			    protected const int  LR_SYMBOL_COL_GRANDMA	= 52;
			    protected const int  LR_SYMBOL_COL_BASKET	= 53;
			    protected const int  LR_SYMBOL_COL_FLOWERS	= 54;
			    protected const int  LR_SYMBOL_COL_SPADE	= 55;
			    protected const int  LR_SYMBOL_COL_HEART	= 56;
			    protected const int  LR_SYMBOL_COL_CLUB		= 57;
			    protected const int  LR_SYMBOL_COL_DIAMOND	= 58;
			    protected const int  LR_SYMBOL_COL_WILD		= 59;
			    protected const int  LR_SYMBOL_COL_BONUS_TOP = 60;
			    protected const int  LR_SYMBOL_COL_BONUS_BOT = 61;
			    
			    /// <summary>
			    /// Free-spins block: each ID is its base-reel ID plus 70, for example girl A 0
			    /// becomes 70 and the bonus top 25 becomes 95.
			    /// </summary>
			    protected const int  LR_SYMBOL_FS_GIRL_A	= 70;
			    protected const int  LR_SYMBOL_FS_GIRL_B	= 71;
			    protected const int  LR_SYMBOL_FS_GIRL_C	= 72;
			    protected const int  LR_SYMBOL_FS_GIRL_D	= 73;
			    protected const int  LR_SYMBOL_FS_WOLF_A	= 78;
			    protected const int  LR_SYMBOL_FS_WOLF_B	= 79;
			    protected const int  LR_SYMBOL_FS_WOLF_C	= 80;
			    protected const int  LR_SYMBOL_FS_WOLF_D	= 81;
			    protected const int  LR_SYMBOL_FS_AXEMAN	= 86;
			    protected const int  LR_SYMBOL_FS_GRANDMA	= 87;
			    protected const int  LR_SYMBOL_FS_BASKET	= 88;
			    protected const int  LR_SYMBOL_FS_FLOWERS	= 89;
			    protected const int  LR_SYMBOL_FS_SPADE		= 90;
			    protected const int  LR_SYMBOL_FS_HEART		= 91;
			    protected const int  LR_SYMBOL_FS_CLUB		= 92;
			    protected const int  LR_SYMBOL_FS_DIAMOND	= 93;
			    protected const int  LR_SYMBOL_FS_WILD		= 94;
			    protected const int  LR_SYMBOL_FS_BONUS_TOP	= 95;
			    protected const int  LR_SYMBOL_FS_BONUS_BOT	= 96;
			    /// <summary>
			    /// Colossal free-spins block: each ID is its base-reel ID plus 105, for example the
			    /// wild 24 becomes 129.
			    /// </summary>
			    protected const int  LR_SYMBOL_COL_FS_GIRL_A	= 105;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_B	= 106;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_C	= 107;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_D	= 108;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_E	= 109;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_F	= 110;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_G	= 111;
			    protected const int  LR_SYMBOL_COL_FS_GIRL_H	= 112;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_A	= 113;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_B	= 114;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_C	= 115;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_D	= 116;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_E	= 117;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_F	= 118;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_G	= 119;
			    protected const int  LR_SYMBOL_COL_FS_WOLF_H	= 120;
			    protected const int  LR_SYMBOL_COL_FS_AXEMAN	= 121;
			    protected const int  LR_SYMBOL_COL_FS_GRANDMA	= 122;
			    protected const int  LR_SYMBOL_COL_FS_BASKET	= 123;
			    protected const int  LR_SYMBOL_COL_FS_FLOWERS	= 124;
			    protected const int  LR_SYMBOL_COL_FS_SPADE		= 125;
			    protected const int  LR_SYMBOL_COL_FS_HEART		= 126;
			    protected const int  LR_SYMBOL_COL_FS_CLUB		= 127;
			    protected const int  LR_SYMBOL_COL_FS_DIAMOND	= 128;
			    protected const int  LR_SYMBOL_COL_FS_WILD		= 129;
			    protected const int  LR_SYMBOL_COL_FS_BONUS_TOP	= 130;
			    protected const int  LR_SYMBOL_COL_FS_BONUS_BOT	= 131;

				//Note:  FS = Free Spins mode

			    protected const int  FD_SYMBOL_COUNT		= 140;
			   
			#endregion
			#region Misc Defines
				protected const int animatedSymbolTilemapCount = 1;
				
				/// <summary>
				/// Full symbol ID list, 0..139, with COUNT = 140, the same value as
				/// FD_SYMBOL_COUNT. It adds the E..H variants and the eight cluster IDs per block
				/// (27..34, 62..69, 97..104, 132..139) that the constants omit. InitMathModel maps
				/// math-model cluster types onto these cluster IDs, and InitAnimatingTileMaps gives
				/// each of them an empty entry.
				/// </summary>
				public enum LilRedSymbolEnum : int
				{ LR_SYMBOL_GIRL_A = 0
				, LR_SYMBOL_GIRL_B = 1
				, LR_SYMBOL_GIRL_C = 2
				, LR_SYMBOL_GIRL_D = 3
				, LR_SYMBOL_GIRL_E = 4
				, LR_SYMBOL_GIRL_F = 5
				, LR_SYMBOL_GIRL_G = 6
				, LR_SYMBOL_GIRL_H = 7
				, LR_SYMBOL_WOLF_A = 8
				, LR_SYMBOL_WOLF_B = 9
				, LR_SYMBOL_WOLF_C = 10
				, LR_SYMBOL_WOLF_D = 11
				, LR_SYMBOL_WOLF_E = 12
				, LR_SYMBOL_WOLF_F = 13
				, LR_SYMBOL_WOLF_G = 14
				, LR_SYMBOL_WOLF_H = 15
				, LR_SYMBOL_AXEMAN = 16
				, LR_SYMBOL_GRANDMA = 17
				, LR_SYMBOL_BASKET = 18
				, LR_SYMBOL_FLOWERS = 19
				, LR_SYMBOL_SPADE = 20
				, LR_SYMBOL_HEART = 21
				, LR_SYMBOL_CLUB = 22
				, LR_SYMBOL_DIAMOND = 23
				, LR_SYMBOL_WILD = 24
				, LR_SYMBOL_BONUS_TOP = 25
				, LR_SYMBOL_BONUS_BOT = 26
				, LR_SYMBOL_CLUSTER_A = 27
				, LR_SYMBOL_CLUSTER_B = 28
				, LR_SYMBOL_CLUSTER_C = 29
				, LR_SYMBOL_CLUSTER_D = 30
				, LR_SYMBOL_CLUSTER_E = 31
				, LR_SYMBOL_CLUSTER_F = 32
				, FD_SYMBOL_CLUSTER_G = 33
				, LR_SYMBOL_CLUSTER_H = 34
				, LR_SYMBOL_COL_GIRL_A = 35
				, LR_SYMBOL_COL_GIRL_B = 36
				, LR_SYMBOL_COL_GIRL_C = 37
				, LR_SYMBOL_COL_GIRL_D = 38
				, LR_SYMBOL_COL_GIRL_E = 39
				, LR_SYMBOL_COL_GIRL_F = 40
				, LR_SYMBOL_COL_GIRL_G = 41
				, LR_SYMBOL_COL_GIRL_H = 42
				, LR_SYMBOL_COL_WOLF_A = 43
				, LR_SYMBOL_COL_WOLF_B = 44
				, LR_SYMBOL_COL_WOLF_C = 45
				, LR_SYMBOL_COL_WOLF_D = 46
				, LR_SYMBOL_COL_WOLF_E = 47
				, LR_SYMBOL_COL_WOLF_F = 48
				, LR_SYMBOL_COL_WOLF_G = 49
				, LR_SYMBOL_COL_WOLF_H = 50
				, LR_SYMBOL_COL_AXEMAN = 51
				, LR_SYMBOL_COL_GRANDMA = 52
				, LR_SYMBOL_COL_BASKET = 53
				, LR_SYMBOL_COL_FLOWERS = 54
				, LR_SYMBOL_COL_SPADE = 55
				, LR_SYMBOL_COL_HEART = 56
				, LR_SYMBOL_COL_CLUB = 57
				, LR_SYMBOL_COL_DIAMOND = 58
				, LR_SYMBOL_COL_WILD = 59
				, LR_SYMBOL_COL_BONUS_TOP = 60
				, LR_SYMBOL_COL_BONUS_BOT = 61
				, LR_SYMBOL_COL_CLUSTER_A = 62
				, LR_SYMBOL_COL_CLUSTER_B = 63
				, LR_SYMBOL_COL_CLUSTER_C = 64
				, LR_SYMBOL_COL_CLUSTER_D = 65
				, LR_SYMBOL_COL_CLUSTER_E = 66
				, LR_SYMBOL_COL_CLUSTER_F = 67
				, LR_SYMBOL_COL_CLUSTER_G = 68
				, LR_SYMBOL_COL_CLUSTER_H = 69
				, LR_SYMBOL_FS_GIRL_A = 70
				, LR_SYMBOL_FS_GIRL_B = 71
				, LR_SYMBOL_FS_GIRL_C = 72
				, LR_SYMBOL_FS_GIRL_D = 73
				, LR_SYMBOL_FS_GIRL_E = 74
				, LR_SYMBOL_FS_GIRL_F = 75
				, LR_SYMBOL_FS_GIRL_G = 76
				, LR_SYMBOL_FS_GIRL_H = 77
				, LR_SYMBOL_FS_WOLF_A = 78
				, LR_SYMBOL_FS_WOLF_B = 79
				, LR_SYMBOL_FS_WOLF_C = 80
				, LR_SYMBOL_FS_WOLF_D = 81
				, LR_SYMBOL_FS_WOLF_E = 82
				, LR_SYMBOL_FS_WOLF_F = 83
				, LR_SYMBOL_FS_WOLF_G = 84
				, LR_SYMBOL_FS_WOLF_H = 85
				, LR_SYMBOL_FS_AXEMAN = 86
				, LR_SYMBOL_FS_GRANDMA = 87
				, LR_SYMBOL_FS_BASKET = 88
				, LR_SYMBOL_FS_FLOWERS = 89
				, LR_SYMBOL_FS_SPADE = 90
				, LR_SYMBOL_FS_HEART = 91
				, LR_SYMBOL_FS_CLUB = 92
				, LR_SYMBOL_FS_DIAMOND = 93
				, LR_SYMBOL_FS_WILD = 94
				, LR_SYMBOL_FS_BONUS_TOP = 95
				, LR_SYMBOL_FS_BONUS_BOT = 96
				, LR_SYMBOL_FS_CLUSTER_A = 97
				, LR_SYMBOL_FS_CLUSTER_B = 98
				, LR_SYMBOL_FS_CLUSTER_C = 99
				, LR_SYMBOL_FS_CLUSTER_D = 100
				, LR_SYMBOL_FS_CLUSTER_E = 101
				, LR_SYMBOL_FS_CLUSTER_F = 102
				, LR_SYMBOL_FS_CLUSTER_G = 103
				, LR_SYMBOL_FS_CLUSTER_H = 104
				, LR_SYMBOL_COL_FS_GIRL_A = 105
				, LR_SYMBOL_COL_FS_GIRL_B = 106
				, LR_SYMBOL_COL_FS_GIRL_C = 107
				, LR_SYMBOL_COL_FS_GIRL_D = 108
				, LR_SYMBOL_COL_FS_GIRL_E = 109
				, LR_SYMBOL_COL_FS_GIRL_F = 110
				, LR_SYMBOL_COL_FS_GIRL_G = 111
				, LR_SYMBOL_COL_FS_GIRL_H = 112
				, LR_SYMBOL_COL_FS_WOLF_A = 113
				, LR_SYMBOL_COL_FS_WOLF_B = 114
				, LR_SYMBOL_COL_FS_WOLF_C = 115
				, LR_SYMBOL_COL_FS_WOLF_D = 116
				, LR_SYMBOL_COL_FS_WOLF_E = 117
				, LR_SYMBOL_COL_FS_WOLF_F = 118
				, LR_SYMBOL_COL_FS_WOLF_G = 119
				, LR_SYMBOL_COL_FS_WOLF_H = 120
				, LR_SYMBOL_COL_FS_AXEMAN = 121
				, LR_SYMBOL_COL_FS_GRANDMA = 122
				, LR_SYMBOL_COL_FS_BASKET = 123
				, LR_SYMBOL_COL_FS_FLOWERS = 124
				, LR_SYMBOL_COL_FS_SPADE = 125
				, LR_SYMBOL_COL_FS_HEART = 126
				, LR_SYMBOL_COL_FS_CLUB = 127
				, LR_SYMBOL_COL_FS_DIAMOND = 128
				, LR_SYMBOL_COL_FS_WILD = 129
				, LR_SYMBOL_COL_FS_BONUS_TOP = 130
				, LR_SYMBOL_COL_FS_BONUS_BOT = 131
				, LR_SYMBOL_COL_FS_CLUSTER_A = 132
				, LR_SYMBOL_COL_FS_CLUSTER_B = 133
				, LR_SYMBOL_COL_FS_CLUSTER_C = 134
				, LR_SYMBOL_COL_FS_CLUSTER_D = 135
				, LR_SYMBOL_COL_FS_CLUSTER_E = 136
				, LR_SYMBOL_COL_FS_CLUSTER_F = 137
				, LR_SYMBOL_COL_FS_CLUSTER_G = 138
				, LR_SYMBOL_COL_FS_CLUSTER_H = 139
				, COUNT = 140
				};
				
				/// <summary>
				/// Abstract math-class type for this game that narrows the base ColossalMathClass
				/// and adds no members of its own.
				/// </summary>
				public abstract class LilRedMathClass : TORVOVANColossalReelsSlotGame.ColossalMathClass
				{
					/// <summary>
					/// Protected and empty, so only subclasses can create it and nothing extra is
					/// set up.
					/// </summary>
					protected LilRedMathClass()
					{
					}
				}
				
			#endregion
			#region My SubGame enums
				/// <summary>
				/// Steps of the free-spins entry sequence, stored as an int in m_eSubGameState.
				/// UpdateFreeSpinsTriggeredState walks from WaitingForEndBonusHighlight to
				/// TransitionReels, FadingOutWhiteFlash, WaitForClickToStartFreeSpins and
				/// END_Transition, then back to Initial. RenderReelPlateLayer reads the same value
				/// to decide when the free-spins plate is drawn over the base plate.
				/// </summary>
				public enum LilRedTransitionStates
				{ FD_Initial = 0
				, FD_WaitingForEndBonusHighlight
				, FD_PopFreeSpinsEarned
				, FD_FadingInWhiteFlash
				, FD_TransitionReels
				, FD_FadingOutWhiteFlash
				, FD_WaitForClickToStartFreeSpins
				, FD_END_Transition
				, COUNT
				};
				
				/// <summary>
				/// Bonus IDs as GetCurrentBonusID returns them: 0 free spins, 1 on-reels, 2
				/// transition in, 3 transition out, 4 retrigger. AddPrePayBonusRoundsToQueue uses 0
				/// and 4 as iUniqueID, and AddPostPayBonusRoundsToQueue uses 3; InitBonus,
				/// UpdateBonus and RenderBonusRound branch on all five.
				/// </summary>
				public const int LR_MY_BONUS_FS		= 0;
				public const int LR_MY_ON_REELS		= 1;
				public const int LR_MY_TRANS_IN		= 2;
				public const int LR_MY_TRANS_OUT	= 3;
				public const int LR_MY_RETRIG		= 4;


			#endregion
			
			/// <summary>
			/// Current LilRedTransitionStates step as an int. InitPreAssetVariables and the
			/// END_Transition step set it to FD_Initial, and InitFreeSpinsTriggered moves it to the
			/// first waiting step.
			/// </summary>
			protected int m_eSubGameState;
	
			#region Precache Textures
				protected Texture2D texture2DSymbols;
				protected Texture2D t2d_Symbols_Oversized;
				protected Texture2D t2d_Symbols_FS;
				protected Texture2D t2d_Symbols_FS_Oversized;
				protected Texture2D t2d_SymbolAnims;
				protected Texture2D t2d_WildTransfer;
				
				protected Texture2D t2d_SmallSymbols;
				protected Texture2D t2d_SmallSymbols_Oversized;
				protected Texture2D t2d_SmallSymbols_FS;
				protected Texture2D t2d_SmallSymbols_FS_Oversized;
				protected Texture2D t2d_SymbolAnims_Small;
				
				protected Texture2D t2d_TallyAndBonus;
				
				protected Texture2D t2d_InfoTextsOverlays;
				/// <summary>
				/// Raw texture for the tally digits, loaded from the bundle entry Font1 and handed
				/// to the PhantomFont constructor together with the bundle.
				/// </summary>
				protected Texture2D t2d_TallyFont;
				protected Texture2D[] texture2DTransitionAnimation;
				protected Texture2D[] texture2DInfoTexts;
			#endregion
			#region Precache Sprites
				#region Precache Phantom Textures & SubImages
					
				//Static Textures
					protected PhantomTexture pTexture_Infotext_01;
					/// <summary>
					/// Static textures cut by name from jsonData in InitPhantomTextures. Logo and
					/// the two info texts also make up m_pInfoTextures, in that order.
					/// </summary>
					protected PhantomTexture pTexture_Infotext_02;
					protected PhantomTexture pTexture_Logo;
					protected PhantomTexture pTexture_5X;
					protected PhantomTexture pTexture_BonusIntro;
					protected PhantomTexture pTexture_TallyBox;
					protected PhantomTexture pTexture_TransitionText;
					protected PhantomTexture pTexture_CreditsWon;
					protected PhantomTexture pTexture_BonusReelsInPlay;
				#endregion
				#region Phantom Tile Maps
					/// <summary>
					/// Frames of the base-reel wild animation. It is the animation map of both the
					/// base wild entry and the free-spins wild entry in animatingSymbols.
					/// </summary>
					protected PhantomTileMap tileMap_WildAnimation;
					
					/// <summary>
					/// 37-frame landing animation for bonus halves on the base reels, shared by all
					/// 130 sprites in pSprite_Main_BonusLandingAnim (10 reels by 13 rows).
					/// </summary>
					protected PhantomTileMap tileMap_MainBonusAnimation;
					/// <summary>
					/// Colossal counterpart of the landing animation, 37 frames named
					/// SmallBonus_01..37, shared by the 130 sprites in
					/// pSprite_Col_BonusLandingAnim.
					/// </summary>
					protected PhantomTileMap tileMap_ColBonusAnimation;
					
					/// <summary>
					/// Wild animation frames for the colossal reels, used by both the colossal wild
					/// and the colossal free-spins wild entries.
					/// </summary>
					protected PhantomTileMap  tileMapColossalWildAnimation;
					
					
					/// <summary>
					/// Free-spins base-reel symbols. The tile order matches tileMapSymbols, so one
					/// tile index selects the same symbol in both modes; index 14 is the wild in
					/// each.
					/// </summary>
					protected PhantomTileMap  tileMapFSSymbols;
					
					/// <summary>
					/// Free-spins colossal symbols: 23 tiles in the same order as
					/// tileMapColossalSymbols, so the colossal indices 0..22 carry over unchanged.
					/// </summary>
					protected PhantomTileMap tileMapFSColossalSymbols;
					
					/// <summary>
					/// Two-tile map: index 0 is the bonus top and index 1 the bonus bottom.
					/// Bonus-top entries in animatingSymbols use tile 0 of this map.
					/// </summary>
					protected PhantomTileMap  tileMap_Main_Bonus;
					
					/// <summary>
					/// Colossal two-tile bonus map, SmallBonusTop at 0 and SmallBonusBot at 1.
					/// </summary>
					protected PhantomTileMap  tileMap_Col_Bonus;
					
					/// <summary>
					/// Frames with the Transition_ prefix that pSprite_TransitionSheet plays when
					/// free spins start.
					/// </summary>
					protected PhantomTileMap tileMap_FlameTransition;
					
					
				#endregion
				#region PhantomFonts
				
			    	/// <summary>
			    	/// Digit font built from Font1. It renders the tally text, the free-spins intro
			    	/// text and the reel-cover timer sprites.
			    	/// </summary>
			    	protected PhantomFont pFont_TallyFont;
				#endregion	
				#region PhantomSprites
					
					
					/// <summary>
					/// Invisible sprite used only as a timer. Code queues dummy actions on it and
					/// polls ActionsComplete to learn when a transition step is over.
					/// RenderGameOverlay updates it every frame but never draws it.
					/// </summary>
					protected PhantomSprite pSprite_TransitionDummy;
					
					/// <summary>
					/// One landing sprite per reel and row: the first index is reel 0..9 (5..9 are
					/// the colossal reels), the second is row 0..12. HandleReelLandedEvent starts
					/// the main and the colossal sprite for the same slot together, and the clip
					/// rectangles in RenderSymbolOverlayLayer decide which of the two can be seen.
					/// </summary>
					protected PhantomSprite[,] pSprite_Main_BonusLandingAnim = new PhantomSprite[10,13];
					protected PhantomSprite[,] pSprite_Col_BonusLandingAnim  = new PhantomSprite[10,13];
					
					protected PhantomSprite pSprite_BonusIntro;
					
					/// <summary>
					/// Tally frame shown by the transition-out bonus at the end of free spins. It
					/// is scaled in, held, and faded out together with pSprite_CreditsWon and
					/// pSprite_TextTally.
					/// </summary>
					protected PhantomSprite pSprite_TallyBox;
					
					
					/// <summary>
					/// Logo sprite drawn over the banner only while free spins run, placed at the
					/// same spot as the info points.
					/// </summary>
					protected PhantomSprite pSprite_FSInfoText;
					

					protected PhantomSprite pSprite_TextBonusIntro_FS;
					
					/// <summary>
					/// Text holding the free-spins total inside the tally box. InitBonus sets it
					/// when the transition out begins.
					/// </summary>
					protected PhantomSprite pSprite_TextTally;
					
					/// <summary>
					/// Second timer-only sprite. It plays the bonus-end sound and times the 4000 ms
					/// retrigger display, and UpdateGameOverlayLayer updates it each frame.
					/// </summary>
					protected PhantomSprite pSprite_ForDragDummySprite;
					
					/// <summary>
					/// Free-spins-awarded placard and its count text. They are shown while waiting
					/// for the player to start free spins, and the count text is reused, at another
					/// position, for retriggers.
					/// </summary>
					protected PhantomSprite pSprite_FreeSpinsAwarded;
					protected PhantomSprite pSprite_TextFSAwarded;
					/// <summary>
					/// Placard faded in and out by the retrigger bonus, visible for about 2
					/// seconds.
					/// </summary>
					protected PhantomSprite pSprite_MoreFreeSpins;
					/// <summary>
					/// Flame transition sprite: full width, centred on the reel plate and scaled 2
					/// by 1.2. It is faded in at the start of free spins and faded out afterwards.
					/// </summary>
					protected PhantomSprite pSprite_TransitionSheet;
					
					protected PhantomSprite pSprite_CreditsWon;
					
					/// <summary>
					/// Banner drawn only during free spins, next to the logo.
					/// </summary>
					protected PhantomSprite pSprite_BonusReelsInPlay;
				#endregion	
				

				#region PhantomSamples
					/// <summary>
					/// Sounds loaded one per frame in InitAssetBundles. Each is loaded from the
					/// bundle entry whose name matches the field's suffix.
					/// </summary>
					protected PhantomSample pSample_BONUS_END_TRANSITION;
				    protected PhantomSample pSample_BONUS_OPEN_TRANSITION;
					protected PhantomSample pSample_BONUS_TALLY_SCREEN;
					protected PhantomSample pSample_BONUS_TRIG_FSPIN_PLACARD;
					protected PhantomSample pSample_BonusTransfer;
					protected PhantomSample pSample_BonusTrigger1;
					protected PhantomSample pSample_BonusTrigger2;
					protected PhantomSample pSample_BonusTrigger3;
					protected PhantomSample pSample_FS_BONUS_TRIG;
					protected PhantomSample pSample_HEATSHIELD_END;
					protected PhantomSample pSample_LilRed_BangupEnd;
					protected PhantomSample pSample_LilRedBangups;
					protected PhantomSample pSample_LilRedBonusEnd;
					protected PhantomSample pSample_LilRedBonusOpen;
					protected PhantomSample pSample_Little_Red_Intro;
					protected PhantomSample pSample_Little_Red_Locking_Wild;
					protected PhantomSample pSample_Little_Red_Music;
					protected PhantomSample pSample_maxbet;
					protected PhantomSample pSample_SUPERWILD;
					protected PhantomSample pSample_WILD;
					protected PhantomSample pSample_WILD_SHORT;

					/// <summary>
					/// Sound for the n-th bonus reel, indexed by m_nBonusTriggerSoundsPlayed after
					/// it has been incremented. Entries 0 and 1 hold trigger 1, entry 2 holds
					/// trigger 2, and entries 3..9 hold trigger 3.
					/// </summary>
					protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample[10];
				#endregion	
				
				#region Other Local Import Assets
				    /// <summary>
				    /// Tile map for the reel covers. It uses the same Transition_ frames as the
				    /// flame transition, but each cover sprite wraps it in its own
				    /// AnimatingTileMap.
				    /// </summary>
				    protected PhantomTileMap pTilemap_ReelCoverDown;
				    /// <summary>
				    /// Per-reel cover sprites for the five base reels. Down is the vertically
				    /// flipped copy, chosen when the reel's top row is wild; Up is used otherwise.
				    /// </summary>
				    protected PhantomSprite[] pSprite_ReelCoverDown = new PhantomSprite[5];
				    protected PhantomSprite[] pSprite_ReelCoverUp = new PhantomSprite[5];
				    /// <summary>
				    /// Per-reel timers. When a reel's timer finishes, UpdateGameOverlayLayer turns
				    /// that reel's rows 1..4 into wilds.
				    /// </summary>
				    protected PhantomSprite[] pSprite_ReelCoverTimer = new PhantomSprite[5];
				    /// <summary>
				    /// Set per reel by HandleReelLandedEvent during free spins. It is cleared when
				    /// that reel's cover timer completes and the reel has been turned wild, so each
				    /// flagging changes the reel only once.
				    /// </summary>
				    protected bool[] bNeedToChangeSymbols = new bool[5];
				#endregion				
				
			#endregion
			#region Other Defines
			
				protected PhantomTileMap pShrinkingWildTileMap;
				/// <summary>
				/// One animation map per shrinking-wild cell, stored by colossal reel 0..4 and row
				/// 0..11. Each cell gets its own PhantomTileMap instance rather than sharing one.
				/// </summary>
				protected PhantomTileMap[,] pShrinkingWildAnimTileMaps = new PhantomTileMap[5,12];
				protected PhantomTileMap tileMapWildTransfer;
				/// <summary>
				/// Transfer animation per cell. Each wraps the shared WildTransfer_ map and is
				/// handed to the matching ShrinkingWild in InitPostAssetVariables.
				/// </summary>
				protected AnimatingTileMap[,] pShrinkingWildTransferAnimTileMaps = new AnimatingTileMap[5,12];
				
				/// <summary>
				/// Number of reels this spin on which a bonus half was seen while landing;
				/// ResetSpinBasedVariables sets it back to 0. It gates the landing animations on
				/// reels 7 and 9 and the anticipation on reels 3, 4, 6 and 8.
				/// </summary>
				protected int bonusSymbolsLanded;
			    protected bool bReelPlateSwitch = false;
				
				/// <summary>
				/// True until the first call of SetAllWinningSymbolsToAnimate in a spin, which
				/// starts the wild animations once. It is set again in ResetSpinBasedVariables and
				/// in TransitionOutOfFreeSpins.
				/// </summary>
				protected bool bAnimateSymbolsOncePerSpin = true;
				
				/// <summary>
				/// Delay in ms before symbols transfer. It is set during free spins when reel 4
				/// lands, and the shrinking wilds wait this long plus 500 ms.
				/// </summary>
				protected float timeToDelayTransferingSymbols = 0.0f;
				
				/// <summary>
				/// Per-reel landing-animation points, indexed 0..9. RenderSymbolOverlayLayer sets
				/// them each frame from a symbol midpoint and the reel's scroll offset.
				/// </summary>
				protected PhantomPoint[] pPoint_Main_BonusLandingPositions = new PhantomPoint[10];
				protected PhantomPoint[] pPoint_Col_BonusLandingPositions = new PhantomPoint[10];
				
				/// <summary>
				/// Clip rectangles in screen fractions for the base reels and the colossal reels.
				/// The two landing-sprite sets are drawn clipped to them.
				/// </summary>
				protected PhantomRect pRect_MainReels;
				protected PhantomRect pRect_ColReels;
				/// <summary>
				/// One flag per base reel 0..4, true when all four rows landed as the current wild
				/// this spin.
				/// </summary>
				protected bool[] bFullReelWild;
			#endregion
			
			/*
			 *
			 *Functions
			 *    
			 */      

			public LilRedSlotGame()
			{
			}
			
			/// <summary>
			/// Display name the base uses for this game.
			/// </summary>
			public override string GetSlotName()
			{ 
				return "Lil Red"; 
			}
			

			/// <summary>
			/// Only LR_MY_BONUS_FS (0) has a stats name. Every other ID, including the transition
			/// and retrigger IDs, falls through to an empty string.
			/// </summary>
			public static string GetBonusStatsName(int iUniqueID)
			{ switch (iUniqueID)
			  {
			      default: break;
			      case LR_MY_BONUS_FS: return "Free Spins";
			  }
			
			  return string.Empty;
			}

			#region MonoBehaviour overrides
			/// <summary>
			/// Sets the slot type before base.Awake runs, so the base setup already sees the
			/// colossal-reels type.
			/// </summary>
			public override void Awake()
			{
					m_eSlotType = SlotTypes.TORVOVAN_COLOSSAL_REELS;
			
					//Do regular TORVOVAN Reelworks stuff.
					base.Awake();
			
			}
			
			public override void Start()
			{ 

				base.Start();
			}
			
			
			public override void OnDestroy()
			{
					base.OnDestroy();
			}
			#endregion
			
			#region Init methods
			/// <summary>
			/// Sets counts and layout values before any asset loads: 140 symbol slots, 7 paycharts,
			/// 100 paylines, 5 reels and three info images with one info point each. It then marks
			/// which symbols come from the oversized tile map. Girls A and D on the base and
			/// free-spins reels, girls A and H on both colossal sets, and each bonus bottom get a
			/// flag, a tile index into that map and a small vertical offset.
			/// </summary>
			public override void InitPreAssetVariables()
			{
				
					base.InitPreAssetVariables();
	
					// Sized to FD_SYMBOL_COUNT (140), the same length InitAnimatingTileMaps gives
					// animatingSymbols.
					animatingSymbolCount = FD_SYMBOL_COUNT;
					
					m_iNumberOfPaycharts = 7;
			        m_iPaylinesBetCount = 100;
					m_iNumberOfPaylines = 100;
					m_iNumberOfReels = 5;
					m_iNumOfInfoImages = 3;
					// Tells the colossal base that this game's bonus symbol is split into a top
					// and a bottom half.
					bColossalSetup_DoesGameHaveBonusTopAndBot = true;

					// Allocated here for the five base reels. ResetSpinBasedVariables clears it
					// every spin, and HandleReelLandedEvent fills it.
					bFullReelWild = new bool[5];
					
					// Adds one info point per info image (three). All three share the position
					// later given to pSprite_FSInfoText.
					for (int looper=0; looper < m_iNumOfInfoImages; looper++)
					{
						m_pInfoPoints.Add( new PhantomPoint(0.34882814f, 0.11597222f));
					}
					
				//
				// Re-Setting The Math Model's "pointer" to reveal the symbols
				//
					
					mathModel.SetRevealSymbol(m_bDoingFreeSpins);

					// Base-reel clip rectangle as x, y, width and height in screen fractions; it
					// spans x 0.133..0.559 and y 0.239..0.632.
					pRect_MainReels = new PhantomRect(0.1328125f, 0.23888889f, 0.42578125f, 0.39305556f); 
				
					// Colossal-reel clip rectangle, spanning x 0.577..0.866 and y 0.043..0.825, to
					// the right of the base-reel rectangle and much taller.
					pRect_ColReels  = new PhantomRect(0.5765625f, 0.043055557f, 0.2890625f, 0.78194445f);
				
					// Index 0 of the oversized map is H1_1 and index 1 is H1_4 (SmallH1_1 and
					// SmallH1_8 on the colossal oversized map). Every girl that uses them gets a
					// null regular map in InitAnimatingTileMaps.
					bSymbolIsOversized[ LR_SYMBOL_GIRL_A ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_GIRL_A ] = 0;
					fOversizedSymbolYOffsets[ LR_SYMBOL_GIRL_A ] = 0.0013888889f;
					
					bSymbolIsOversized[ LR_SYMBOL_GIRL_D ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_GIRL_D ] = 1;
					fOversizedSymbolYOffsets[ LR_SYMBOL_GIRL_D ] = -0.0013888889f;
					
					// The free-spins girls use the same oversized tile indices, 0 and 1, and the
					// same offsets as the base girls.
					bSymbolIsOversized[LR_SYMBOL_FS_GIRL_A] = true;
					idxTileOversizedSymbols[LR_SYMBOL_FS_GIRL_A] = 0;
					fOversizedSymbolYOffsets[ LR_SYMBOL_FS_GIRL_A ] = 0.0013888889f;
					
					bSymbolIsOversized[LR_SYMBOL_FS_GIRL_D] = true;
					idxTileOversizedSymbols[LR_SYMBOL_FS_GIRL_D] = 1;
					fOversizedSymbolYOffsets[ LR_SYMBOL_FS_GIRL_D ] = -0.0013888889f;

					// Colossal girls use A and H, the first and last of their eight variants, for
					// the oversized tiles 0 and 1.
					bSymbolIsOversized[LR_SYMBOL_COL_GIRL_A] = true;
					idxTileOversizedSymbols[LR_SYMBOL_COL_GIRL_A] = 0;
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_GIRL_A ] = 0.0013888889f;
					
					bSymbolIsOversized[LR_SYMBOL_COL_GIRL_H] = true;
					idxTileOversizedSymbols[LR_SYMBOL_COL_GIRL_H] = 1;
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_GIRL_H ] = -0.0013888889f;
					

					bSymbolIsOversized[LR_SYMBOL_COL_FS_GIRL_A] = true;
					idxTileOversizedSymbols[LR_SYMBOL_COL_FS_GIRL_A] = 0;
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_FS_GIRL_A ] = 0.0013888889f;
					
					bSymbolIsOversized[LR_SYMBOL_COL_FS_GIRL_H] = true;
					idxTileOversizedSymbols[LR_SYMBOL_COL_FS_GIRL_H] = 1;
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_FS_GIRL_H ] = -0.0013888889f;
					
					
			//=======================
			// Bonus "3x" Symbols
			//=======================
					bSymbolIsOversized[ LR_SYMBOL_BONUS_BOT ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_BONUS_BOT ] = 2;		//< Its in a 3rd tilemap by itself...
					fOversizedSymbolYOffsets[ LR_SYMBOL_BONUS_BOT ] = 0.0f;
					
					bSymbolIsOversized[ LR_SYMBOL_FS_BONUS_BOT ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_FS_BONUS_BOT ] = 2;		//< Its in a 3rd tilemap by itself...
					fOversizedSymbolYOffsets[ LR_SYMBOL_FS_BONUS_BOT ] = 0.0f;			
					
					bSymbolIsOversized[ LR_SYMBOL_COL_BONUS_BOT ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_COL_BONUS_BOT ] = 2;		//< Its in a 3rd tilemap by itself...
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_BONUS_BOT ] = 0.0f;			
					
					bSymbolIsOversized[ LR_SYMBOL_COL_FS_BONUS_BOT ] = true;
					idxTileOversizedSymbols[ LR_SYMBOL_COL_FS_BONUS_BOT ] = 2;		//< Its in a 3rd tilemap by itself...
					fOversizedSymbolYOffsets[ LR_SYMBOL_COL_FS_BONUS_BOT ] = 0.0f;						

					// Puts the free-spins entry state machine at its idle step before play begins.
					m_eSubGameState = (int) LilRedTransitionStates.FD_Initial;

			}
			
			/// <summary>
			/// Queues this game's asset coroutine after the base adds its own entries. The second
			/// argument, 40, is passed through unchanged.
			/// </summary>
			public override void AddInitAssetBundlesMethods()
			{
				base.AddInitAssetBundlesMethods();
				
				InitCoroutineQueue.Add(InitAssetBundles(), 40);
			}
			
			
			/// <summary>
			/// Coroutine that loads everything from the bundle, yielding one frame after each step
			/// and calling Increment so the init queue can track progress. Order matters: textures
			/// are loaded before the JSON data that cuts them, each sample is created before its
			/// LoadSound, and the bundle is unloaded only once every wrapper has been built.
			/// </summary>
			private IEnumerator InitAssetBundles()
			{
				bundle = new PhantomAssetBundle();
				bundle.Init("LilRed.unity3d", LilRedSlotGameBundleVersion);

				// Waits frame by frame until the bundle is ready to load from; nothing below runs
				// before that.
				while (!bundle.ReadyForLoad())
				{
					yield return null;
				}
				
				// Bundle entries loaded both as textures and as JSON descriptions: seven non-alpha
				// atlases, seven alpha atlases, one for info texts and transfer frames, and the
				// font atlas, 16 in all.
				string[] jsonFilenameArray = { "NonAlphaAssets1"
			                               , "NonAlphaAssets2"
			                               , "NonAlphaAssets3"
			                               , "NonAlphaAssets4"
			                               , "NonAlphaAssets5"
			                               , "NonAlphaAssets6"
			                               , "NonAlphaAssets7"
			                               //Alpha
			                               , "AlphaAssets1"
			                               , "AlphaAssets2"
			                               , "AlphaAssets3"
			                               , "AlphaAssets4"
			                               , "AlphaAssets5"
			                               , "AlphaAssets6"
			                               , "AlphaAssets7"
			                               //
			                               , "InfoTextAndTransfer1"
			                               , "Font1"
			                               };
			                    
				// Parallel to jsonFilenameArray: texture i comes from entry i, and jsonData.Load
				// pairs each description with the atlas at the same index.
				Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
				
				for (int looper = 0; looper < jsonFilenameArray.Length; ++looper)
				{
					// One atlas per frame. Each is counted by Increment before the next yield, so
					// the 16 atlases take 16 frames.
					textureArray[looper]         = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
					InitCoroutineQueue.Increment();
					yield return null;
				}
				
	
				
				jsonData = new PhantomJSONData();
				// Builds the sprite lookup that the later init steps query by name, for example
				// Page1, Wild_ or SmallBonus_01.
				jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
				
				InitCoroutineQueue.Increment();
				yield return null;
					
	
		    //Must re-load these!
				PhantomPoint reelPlateSize = new PhantomPoint(SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType)
			                                              , SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			    //
				//Overwrite the Reel Plate
				//
				reelPlateDrawable = new PhantomTexture( bundle.Load<Texture2D>("BaseReelPlate")
			                                          , 0.75f
			                                          , 0.8333333f
			                                          , new PhantomRect(0.0f,0.0f,0.9375f,0.5859375f)
			                                          );
			                                          
				// The free-spins plate uses the same scale and source rectangle as the base plate,
				// so RenderReelPlateLayer can swap or cross-fade the two in place.
				freeSpinReelPlateDrawable = new PhantomTexture( bundle.Load<Texture2D>("FSReelPlate")
				                                              , 0.75f
				                                              , 0.8333333f
				                                              , new PhantomRect(0.0f,0.0f,0.9375f,0.5859375f)
				                                              );  

			
				// The font atlas is loaded again, separately from textureArray, because
				// PhantomFont takes the texture directly.
				t2d_TallyFont     = bundle.Load<Texture2D>("Font1");
			    
				
				InitCoroutineQueue.Increment();
				yield return null;
				
				// Glyphs are looked up with the CreditsWonNumbers_ prefix in the Font1 data, laid
				// out for a 1280 by 720 reference.
				pFont_TallyFont = new PhantomFont(bundle, "Font1", string.Empty, "CreditsWonNumbers_", t2d_TallyFont, 1280,720);

				
				InitCoroutineQueue.Increment();
				yield return null;
				
				//
				// Init PhantomSamples
				//
				pSample_BONUS_END_TRANSITION                = new PhantomSample();
			    // Every sample object is created here, before any LoadSound call below.
			    pSample_BONUS_OPEN_TRANSITION              	= new PhantomSample();
				pSample_BONUS_TALLY_SCREEN                 	= new PhantomSample();
				pSample_BONUS_TRIG_FSPIN_PLACARD            = new PhantomSample();
				pSample_BonusTransfer                      	= new PhantomSample();
				pSample_BonusTrigger1                      	= new PhantomSample();
				pSample_BonusTrigger2                      	= new PhantomSample();
				pSample_BonusTrigger3                      	= new PhantomSample();
				pSample_FS_BONUS_TRIG                       = new PhantomSample();
				pSample_HEATSHIELD_END                      = new PhantomSample();
				pSample_LilRed_BangupEnd                 	= new PhantomSample();
				pSample_LilRedBangups                      	= new PhantomSample();
				pSample_LilRedBonusEnd                   	= new PhantomSample();
				pSample_LilRedBonusOpen                  	= new PhantomSample();
				pSample_Little_Red_Intro                    = new PhantomSample();
				pSample_Little_Red_Locking_Wild             = new PhantomSample();	
				pSample_Little_Red_Music                    = new PhantomSample();
				pSample_maxbet                             	= new PhantomSample();
				pSample_SUPERWILD                           = new PhantomSample();
				pSample_WILD                               	= new PhantomSample();
				pSample_WILD_SHORT                          = new PhantomSample();
				

				
				// Each LoadSound is followed by Increment and a yield, spreading the 21 sound
				// loads over 21 frames.
				pSample_BONUS_END_TRANSITION.LoadSound(bundle, "BONUS_END_TRANSITION");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_BONUS_OPEN_TRANSITION.LoadSound(bundle, "BONUS_OPEN_TRANSITION");
				InitCoroutineQueue.Increment();
				yield return null;
				
				
				pSample_BONUS_TALLY_SCREEN.LoadSound(bundle, "BONUS_TALLY_SCREEN");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_BONUS_TRIG_FSPIN_PLACARD.LoadSound(bundle, "BONUS_TRIG_FSPIN_PLACARD");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_BonusTransfer.LoadSound(bundle, "BonusTransfer");
				InitCoroutineQueue.Increment();
				yield return null;

				pSample_BonusTrigger1.LoadSound(bundle, "BonusTrigger1");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_BonusTrigger2.LoadSound(bundle, "BonusTrigger2");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_BonusTrigger3.LoadSound(bundle, "BonusTrigger3");
				InitCoroutineQueue.Increment();
				yield return null;

				pSample_FS_BONUS_TRIG.LoadSound(bundle, "FS_BONUS_TRIG");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_HEATSHIELD_END.LoadSound(bundle, "HEATSHIELD_END");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_LilRed_BangupEnd.LoadSound(bundle, "LilRed_BangupEnd");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_LilRedBangups.LoadSound(bundle, "LilRedBangups");
				InitCoroutineQueue.Increment();
				yield return null;

				pSample_LilRedBonusEnd.LoadSound(bundle, "LilRedBonusEnd");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_LilRedBonusOpen.LoadSound(bundle, "LilRedBonusOpen");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_Little_Red_Intro.LoadSound(bundle, "Little_Red_Intro");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_Little_Red_Locking_Wild.LoadSound(bundle, "Little_Red_Locking_Wild");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_Little_Red_Music.LoadSound(bundle, "Little_Red_Music");
				InitCoroutineQueue.Increment();
				yield return null;

				pSample_maxbet.LoadSound(bundle, "maxbet");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_SUPERWILD.LoadSound(bundle, "SUPERWILD");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_WILD.LoadSound(bundle, "WILD");
				InitCoroutineQueue.Increment();
				yield return null;
				
				pSample_WILD_SHORT.LoadSound(bundle, "WILD_SHORT");
				InitCoroutineQueue.Increment();
				yield return null;

				//
				//Bonus Sound
				//
				for (int looper=0; looper < LR_SYMBOL_WOLF_C; ++looper)
				{
					// looper runs 0..9 because LR_SYMBOL_WOLF_C is 10, filling all ten entries:
					// trigger 1 by default, trigger 2 at index 2 and trigger 3 from index 3 up.
					// HandleReelLandedEvent indexes the array after incrementing its count, so the
					// first bonus reel plays trigger 1, the second trigger 2 and every later one
					// trigger 3.
					pSample_BonusTrigArray[looper] = pSample_BonusTrigger1;
					if (looper == 2)
					{ pSample_BonusTrigArray[looper] = pSample_BonusTrigger2; }
					else if (looper >= 3)
					{ pSample_BonusTrigArray[looper] = pSample_BonusTrigger3; }
				}
				
				//Remove any and all references we still have with the assetbundle, the JSON files and the Phantom wrappers hold the data we need
				bundle.Unload();
				
				// Tells the init queue this coroutine has finished, after the bundle reference has
				// been unloaded.
				InitCoroutineQueue.EndInitCoroutine();
			}
			
			/// <summary>
			/// Builds the paychart pages and static textures from jsonData, so it relies on
			/// InitAssetBundles having completed. The textures are cut for a 1280 by 720 reference.
			/// </summary>
			public override void InitPhantomTextures()
			{
				base.InitPhantomTextures();
					
				// Paychart area: x 0.125..0.875 and y 0.0625..0.896 of the screen, centred
				// horizontally.
				paychartDrawRect = new PhantomRect(0.125f, 0.0625f, 0.75f, 0.833333333f);
				int xResolution = 1280;
				int yResolution = 720;

				//
				//Paytables
				//
				payglass1Drawable	= new PhantomTexture( jsonData, "Page1", xResolution, yResolution );
				// Seven pages, matching m_iNumberOfPaycharts = 7. RenderPaycharts picks among them
				// by m_iCurrentPaychartIndex 0..6.
				payglass2Drawable	= new PhantomTexture( jsonData, "Page2", xResolution, yResolution );
				payglass3Drawable	= new PhantomTexture( jsonData, "Page3", xResolution, yResolution );
				payglass4Drawable	= new PhantomTexture( jsonData, "Page4", xResolution, yResolution );
				payglass5Drawable	= new PhantomTexture( jsonData, "Page5", xResolution, yResolution );
				payglass6Drawable 	= new PhantomTexture( jsonData, "Page6", xResolution, yResolution );
				payglass7Drawable	= new PhantomTexture( jsonData, "Page7", xResolution, yResolution );
				
			    
				pTexture_5X           = new PhantomTexture( jsonData, "5x",           xResolution, yResolution );
				pTexture_BonusIntro         = new PhantomTexture( jsonData, "Info_Logo",        xResolution, yResolution );
				pTexture_TallyBox           = new PhantomTexture( jsonData, "TallyFrame",       xResolution, yResolution );
				pTexture_TransitionText     = new PhantomTexture( jsonData, "TransitionText",   xResolution, yResolution );
				pTexture_Logo               = new PhantomTexture( jsonData, "Logo",             xResolution, yResolution );

				pTexture_Infotext_01        = new PhantomTexture( jsonData, "InfoText01",       xResolution, yResolution );
				pTexture_Infotext_02        = new PhantomTexture( jsonData, "InfoText02",       xResolution, yResolution );

			    pTexture_CreditsWon         = new PhantomTexture( jsonData, "CreditsWon",       xResolution, yResolution );
			    pTexture_BonusReelsInPlay   = new PhantomTexture( jsonData, "BonusReelsInPlay", xResolution, yResolution );
			    
			    
				// Sets the info rotation order to logo first, then the two info texts: three
				// entries, matching m_iNumOfInfoImages.
				m_pInfoTextures.Add(pTexture_Logo);
				m_pInfoTextures.Add(pTexture_Infotext_01);
				m_pInfoTextures.Add(pTexture_Infotext_02);

			}
			
			/// <summary>
			/// Replaces the base symbol maps with this game's maps, building each one by name from
			/// jsonData. Tile order inside each array is the index later passed to
			/// AnimatingTileMap, so reordering an array changes which picture a symbol shows.
			/// </summary>
			public override void InitPhantomTileMaps()
			{
				base.InitPhantomTileMaps();
				
				int xResolution = 1280;
				int yResolution = 720;
				
				//
				//Overwrite the Main Reel Symbols
				//
	    		string[] symbolArray = { "H1_2"
	                               , "H1_3"
	                               , "H2_1"
	                               , "H2_2"
	                               , "H2_3"
	                               , "H2_4"
	                               , "H3"
	                               , "M1"
	                               , "M2"
	                               , "M3"
	                               , "Spade"
	                               , "Heart"
	                               , "Club"
	                               , "Diamond"
	                               , "Wild"
	                               };
                               
								// 15 tiles: 0 and 1 are girls B and C, 2..5 are wolves A..D, 6..13
								// are the picture and card symbols, and 14 is the wild.
								// InitAnimatingTileMaps relies on exactly this order.
								tileMapSymbols = new PhantomTileMap( jsonData, symbolArray, xResolution, yResolution );
								           
								string[] oversizedSymbolArray = { "H1_1"
						                                        , "H1_4"
						                                        , "BonusBot"
						                                        };
                                                   
								// Three tall tiles indexed by idxTileOversizedSymbols: 0 is girl
								// A, 1 is girl D and 2 is the bonus bottom.
								tileMapOversizedSymbols = new PhantomTileMap( jsonData, oversizedSymbolArray, xResolution, yResolution );
								
				//
				// Colossal Tiles
				//
				string[] colossalSymbolArray = { "SmallH1_2"
					                               , "SmallH1_3"
					                               , "SmallH1_4"
					                               , "SmallH1_5"
					                               , "SmallH1_6"
					                               , "SmallH1_7"
					                               //
					                               , "SmallH2_1"
					                               , "SmallH2_2"
					                               , "SmallH2_3"
					                               , "SmallH2_4"
					                               , "SmallH2_5"
					                               , "SmallH2_6"
					                               , "SmallH2_7"
					                               , "SmallH2_8"
					                               //
					                               , "SmallH3"
					                               , "SmallM1"
					                               , "SmallM2"
					                               , "SmallM3"
					                               , "SmallSpade"
					                               , "SmallHeart"
					                               , "SmallClub"
					                               , "SmallDiamond"
					                               , "SmallWild"
					                               };
	                                        
				// 23 tiles: 0..5 are colossal girls B..G, 6..13 wolves A..H, 14..21 the picture
				// and card symbols, and 22 the wild.
				tileMapColossalSymbols = new PhantomTileMap( jsonData, colossalSymbolArray, xResolution, yResolution );
                                                         
			    string[] colossalOversizedSymbolArray = { "SmallH1_1"
			                                                , "SmallH1_8"
			                                                , "SmallBonusBot"
			                                                };
	                                                   
				// Colossal oversized tiles: 0 is girl A, 1 is girl H and 2 is the bonus bottom,
				// matching the indices set in InitPreAssetVariables.
				tileMapColossalOversizedSymbols = new PhantomTileMap( jsonData, colossalOversizedSymbolArray, xResolution, yResolution );
                                                       		                               
				
				//
				//Overwrite the Free Spins Reel Symbols
				//
				string[] fsSymbolArray = { "H1_2"
			                           , "H1_3"
			                           , "H2_FS_1"
			                           , "H2_FS_2"
			                           , "H2_FS_3"
			                           , "H2_FS_4"
			                           , "H3_FS"
			                           , "M1_FS"
			                           , "M2_FS"
			                           , "M3_FS"
			                           , "Spade_FS"
			                           , "Heart_FS"
			                           , "Club_FS"
			                           , "Diamond_FS"
			                           , "Wild"
			                           };
	                           
				// Same 15-slot layout as tileMapSymbols with free-spins art. Girls B and C and the
				// wild reuse the base tiles.
				tileMapFSSymbols = new PhantomTileMap( jsonData, fsSymbolArray, xResolution, yResolution );

			    string[] fsSmallSymbolArray = { "SmallH1_2"
			                              , "SmallH1_3"
			                              , "SmallH1_4"
			                              , "SmallH1_5"
			                              , "SmallH1_6"
			                              , "SmallH1_7"
			                              , "SmallH2_FS_1"
			                              , "SmallH2_FS_2"
			                              , "SmallH2_FS_3"
			                              , "SmallH2_FS_4"
			                              , "SmallH2_FS_5"
			                              , "SmallH2_FS_6"
			                              , "SmallH2_FS_7"
			                              , "SmallH2_FS_8"
			                              , "SmallH3_FS"
			                              , "SmallM1_FS"
			                              , "SmallM2_FS"
			                              , "SmallM3_FS"
			                              , "SmallSpade_FS"
			                              , "SmallHeart_FS"
			                              , "SmallClub_FS"
			                              , "SmallDiamond_FS"
			                              , "SmallWild"
			                              };
	                              
				// Same 23-slot layout as the colossal map. Colossal girls B..G and the wild reuse
				// the base colossal tiles.
				tileMapFSColossalSymbols = new PhantomTileMap( jsonData, fsSmallSymbolArray, xResolution, yResolution );
			                              
				//
				//Bonus
				//
			    string[] bonusArray = { "BonusTop"
			                          , "BonusBot"
			                          };
                              
			    // Base-reel bonus map; bonus-top entries of the base and free-spins blocks read
			    // tile 0.
			    tileMap_Main_Bonus = new PhantomTileMap( jsonData, bonusArray, xResolution, yResolution );
			    
			    string[] smallBonusArray = { "SmallBonusTop"
			                               , "SmallBonusBot"
			                               };
                               
			    // Colossal bonus map; the colossal bonus-top entries read tile 0.
			    tileMap_Col_Bonus = new PhantomTileMap( jsonData, smallBonusArray, xResolution, yResolution );

			    //
			    //Bonus Landing Animations
			    //
				string[] bonusLandingAnim   ={ "Bonus_01"
						                      , "Bonus_02"
						                      , "Bonus_03"
						                      , "Bonus_04"
						                      , "Bonus_05"
						                      , "Bonus_06"
						                      , "Bonus_07"
						                      , "Bonus_08"
						                      , "Bonus_09"
						                      , "Bonus_10"
						                      , "Bonus_11"
						                      , "Bonus_12"
						                      , "Bonus_13"
						                      , "Bonus_14"
						                      , "Bonus_15"
						                      , "Bonus_16"
						                      , "Bonus_17"
						                      , "Bonus_18"
						                      , "Bonus_19"
						                      , "Bonus_20"
						                      , "Bonus_21"
						                      , "Bonus_22"
						                      , "Bonus_23"
						                      , "Bonus_24"
						                      , "Bonus_25"
						                      , "Bonus_26"
						                      , "Bonus_27"
						                      , "Bonus_28"
						                      , "Bonus_29"
						                      , "Bonus_30"
						                      , "Bonus_31"
						                      , "Bonus_32"
						                      , "Bonus_33"
						                      , "Bonus_34"
						                      , "Bonus_35"
						                      , "Bonus_36"
						                      , "Bonus_37"
						                      };
	                              
				tileMap_MainBonusAnimation = new PhantomTileMap( jsonData, bonusLandingAnim, xResolution, yResolution, 1.0f, 0.98f );

			    //
			    //Colossal Bonus
			    //  
				string[] smallBonusLandingAnim   ={ "SmallBonus_01"
						                           , "SmallBonus_02"
						                           , "SmallBonus_03"
						                           , "SmallBonus_04"
						                           , "SmallBonus_05"
						                           , "SmallBonus_06"
						                           , "SmallBonus_07"
						                           , "SmallBonus_08"
						                           , "SmallBonus_09"
						                           , "SmallBonus_10"
						                           , "SmallBonus_11"
						                           , "SmallBonus_12"
						                           , "SmallBonus_13"
						                           , "SmallBonus_14"
						                           , "SmallBonus_15"
						                           , "SmallBonus_16"
						                           , "SmallBonus_17"
						                           , "SmallBonus_18"
						                           , "SmallBonus_19"
						                           , "SmallBonus_20"
						                           , "SmallBonus_21"
						                           , "SmallBonus_22"
						                           , "SmallBonus_23"
						                           , "SmallBonus_24"
						                           , "SmallBonus_25"
						                           , "SmallBonus_26"
						                           , "SmallBonus_27"
						                           , "SmallBonus_28"
						                           , "SmallBonus_29"
						                           , "SmallBonus_30"
						                           , "SmallBonus_31"
						                           , "SmallBonus_32"
						                           , "SmallBonus_33"
						                           , "SmallBonus_34"
						                           , "SmallBonus_35"
						                           , "SmallBonus_36"
						                           , "SmallBonus_37"
						                           };
	                              
				tileMap_ColBonusAnimation = new PhantomTileMap( jsonData, smallBonusLandingAnim, xResolution, yResolution, 1.0f, 0.935f);
                              
				//Main
				//
				tileMap_WildAnimation     = new PhantomTileMap(jsonData, "Wild_", xResolution, yResolution);
				
				//Col    
				//
			    tileMapColossalWildAnimation   = new PhantomTileMap(jsonData, "SmallWild_", xResolution, yResolution);
			    // Frames named WildTransfer_, shared by every per-cell transfer animation built in
			    // the loop below.
			    tileMapWildTransfer            = new PhantomTileMap(jsonData, "WildTransfer_", xResolution, yResolution);        
			    //
			    pShrinkingWildTileMap          = new PhantomTileMap(jsonData, "SmallWild_", xResolution, yResolution);
			    // Builds a separate wild map and transfer animation for each of the 60 colossal
			    // cells (5 reels by 12 rows), stored by reel and then row. Each ShrinkingWild in
			    // InitPostAssetVariables then gets its own pair.
			    for (int ixReel=0; ixReel < 5; ++ixReel)
			    {
			    	for (int ixRow=0; ixRow < 12;  ++ixRow)
			    	{
			    		pShrinkingWildAnimTileMaps[ixReel,ixRow]               = new PhantomTileMap(jsonData, "SmallWild_", xResolution, yResolution);
			    		pShrinkingWildTransferAnimTileMaps[ixReel,ixRow]       = new AnimatingTileMap( tileMapWildTransfer
                                                                          , 0
                                                                          , 30
                                                                          , 16.0f
                                                                          , false);
			    	}
			    }


			    //
			    //FreeSpin Landing Animation
			    //
			    tileMap_FlameTransition = new PhantomTileMap( jsonData, "Transition_", xResolution, yResolution );
			    //
			    //Reel Covers
			    //
			    pTilemap_ReelCoverDown = new PhantomTileMap( jsonData, "Transition_", xResolution, yResolution );
				
			}
			
			/// <summary>
			/// Fills animatingSymbols with one entry for every symbol ID 0..139. IDs without their
			/// own art get an entry with null maps, so no slot is left null. Each entry names a
			/// tile map, an optional animation map, a tile index into the first map and, for most,
			/// 16 fps; the index must match the tile order set up in InitPhantomTileMaps.
			/// </summary>
			public override void InitAnimatingTileMaps()
			{
				base.InitAnimatingTileMaps();
				
				// Length 140 (FD_SYMBOL_COUNT), one slot per symbol ID.
				animatingSymbols = new AnimatingTileMap[FD_SYMBOL_COUNT];
			
				//////////////////////////////////////////////////////////
				//
				//  Main Reel: Low Animations
				//
				//////////////////////////////////////////////////////////
				animatingSymbols[ LR_SYMBOL_GIRL_A ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// Girls A and D get null maps because they are drawn from the oversized map; girls
				// B and C are tiles 0 and 1 of tileMapSymbols.
				animatingSymbols[ LR_SYMBOL_GIRL_B ] = new AnimatingTileMap( tileMapSymbols
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_GIRL_C ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,1
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_GIRL_D ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// IDs 4..7 (girls E..H) have no base-reel art and get empty entries.
				animatingSymbols[ 4 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 5 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 6 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 7 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				//////////////////////////////////////////////////////////
				//
				//  "Big Bad Wolf" Animations
				//
				//////////////////////////////////////////////////////////
				
				animatingSymbols[ LR_SYMBOL_WOLF_A ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,2
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// Wolves A..D take tiles 2..5 of tileMapSymbols, in order.
				animatingSymbols[ LR_SYMBOL_WOLF_B ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,3
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_WOLF_C ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,4
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// After the wolves, the picture and card symbols take tiles 6..13 and the wild
				// takes tile 14, with tileMap_WildAnimation as its animation map and looping off.
				// The bonus top uses tile 0 of tileMap_Main_Bonus; the bottom has a null map
				// because it is drawn oversized.
				animatingSymbols[ LR_SYMBOL_WOLF_D ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,5
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// IDs 12..15 (wolves E..H) have no base-reel art and get empty entries.
				animatingSymbols[ 12 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 13 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 14 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				animatingSymbols[ 15 ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				//
				//Final Animations
				//
				
				// "Axeman"
				animatingSymbols[ LR_SYMBOL_AXEMAN ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,6
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// "Grandma"
				animatingSymbols[ LR_SYMBOL_GRANDMA ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,7
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// "Basket"
				animatingSymbols[ LR_SYMBOL_BASKET ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,8
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// "Flowers"
				animatingSymbols[ LR_SYMBOL_FLOWERS ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,9
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// "Spade"
				animatingSymbols[ LR_SYMBOL_SPADE ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,10
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// "Heart"
				animatingSymbols[ LR_SYMBOL_HEART ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,11
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// "Club"
				animatingSymbols[ LR_SYMBOL_CLUB ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,12
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// "Diamond"
				animatingSymbols[ LR_SYMBOL_DIAMOND ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,null
			                                                  ,13
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				//
				// "Wild"
				//
				// = Animation Tile Set + Base Image + Anim Start + Total Animations to play at...
				animatingSymbols[ LR_SYMBOL_WILD ] = new AnimatingTileMap(tileMapSymbols
			                                                  ,tileMap_WildAnimation
			                                                  ,14
                                                              ,0
			                                                  ,LR_SYMBOL_WILD   //Base Image
			                                                  ,16.0f        //fps
                                                              ,false        //loop
                                                              ,0.0f         //delay between loops
                                                              ,0            //numloop1 tilemap
                                                              ,0);          //numloop2 tilemap
				// "Top Bonus"
				animatingSymbols[ LR_SYMBOL_BONUS_TOP ] = new AnimatingTileMap(tileMap_Main_Bonus
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,LR_SYMBOL_FLOWERS
			                                                  ,16.0f);
			    //
				// "Bottom Bonus"
				//
				animatingSymbols[LR_SYMBOL_BONUS_BOT ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,1
			                                                  ,0
			                                                  ,LR_SYMBOL_FLOWERS
			                                                  ,16.0f);




				//==========================
				//
				// Colossal Symbols
				//
				//==========================

				// 35..42 , "Girl A"
				animatingSymbols[ LR_SYMBOL_COL_GIRL_A ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// Colossal girls A and H come from the colossal oversized map; B..G are tiles 0..5
				// of tileMapColossalSymbols.
				animatingSymbols[ LR_SYMBOL_COL_GIRL_B ] = new AnimatingTileMap( tileMapColossalSymbols
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_GIRL_C ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,1
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_GIRL_D ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,2
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_GIRL_E ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,3
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_GIRL_F ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,4
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_GIRL_G ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,5
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// Colossal girl H has a null map because it is oversized tile 1.
				animatingSymbols[ LR_SYMBOL_COL_GIRL_H ] = new AnimatingTileMap(null
			                                                  ,null
			                                                  ,0
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// ,"Wolf A"
				// ,"Wolf B"
				// ,"Wolf C"
				// ,"Wolf D"
				// ,"Wolf E"
				// ,"Wolf F"
				// ,"Wolf G"
				// ,"Wolf H"
				animatingSymbols[ LR_SYMBOL_COL_WOLF_A ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,6
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_B ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,7
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_C ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,8
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_D ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,9
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_E ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,10
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_F ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,11
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				animatingSymbols[ LR_SYMBOL_COL_WOLF_G ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,12
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// Colossal wolves A..H are tiles 6..13. After them come the picture and card
				// symbols at 14..21 and the wild at 22, animated from
				// tileMapColossalWildAnimation. The bonus halves then come from tileMap_Col_Bonus.
				animatingSymbols[ LR_SYMBOL_COL_WOLF_H ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,13
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// ,"LilRed Axeman"
				animatingSymbols[ LR_SYMBOL_COL_AXEMAN ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,14
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Grandma"
				animatingSymbols[ LR_SYMBOL_COL_GRANDMA ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,15
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Basket"
				animatingSymbols[ LR_SYMBOL_COL_BASKET ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,16
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Flowers"
				animatingSymbols[ LR_SYMBOL_COL_FLOWERS ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,17
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Spade"
				animatingSymbols[ LR_SYMBOL_COL_SPADE ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,18
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Heart"
				animatingSymbols[ LR_SYMBOL_COL_HEART ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,19
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Club"
				animatingSymbols[ LR_SYMBOL_COL_CLUB ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,20
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"Diamond"
				animatingSymbols[ LR_SYMBOL_COL_DIAMOND ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                  ,null
			                                                  ,21
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// ,"Colossal Wild"
				animatingSymbols[ LR_SYMBOL_COL_WILD ] = new AnimatingTileMap(tileMapColossalSymbols
			                                                       , tileMapColossalWildAnimation
			                                                       , 22
                                                                   , 0
			                                                       , 24
			                                                       , 16.0f
                                                                   , false      //Loop
                                                                   , 0.0f
                                                                   , 0
                                                                   , 0);

				// ,"Colossal Bonus Top"
				animatingSymbols[ LR_SYMBOL_COL_BONUS_TOP ] = new AnimatingTileMap(tileMap_Col_Bonus
			                                                                       , null
			                                                                       , 0
			                                                                       , 0
			                                                                       , LR_SYMBOL_FLOWERS
			                                                                       , 16.0f);

				// ,"Colossal Bonus Bot"
				animatingSymbols[ LR_SYMBOL_COL_BONUS_BOT ] = new AnimatingTileMap( null
			                                                                      , null
			                                                                      , 1
			                                                                      , 0
			                                                                      , LR_SYMBOL_FLOWERS
			                                                                      , 16.0f);
	
	
	
	
				//==========================
				//
				// Free Spins Symbols
				//
				//==========================
				
				// ,"FS Girl A"
				animatingSymbols[ LR_SYMBOL_FS_GIRL_A ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

			    // ,"FS Girl B"
	
			    animatingSymbols[ LR_SYMBOL_FS_GIRL_B ] = new AnimatingTileMap( tileMapFSSymbols
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Girl C"
				animatingSymbols[ LR_SYMBOL_FS_GIRL_C ] = new AnimatingTileMap(tileMapFSSymbols
		                                                           , null
		                                                           , 1
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Girl D"
				animatingSymbols[ LR_SYMBOL_FS_GIRL_D ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);
				// ,"FS Girl E"
				animatingSymbols[ 74 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);
				// ,"FS GirL F"
				animatingSymbols[ 75 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);
				// ,"FS Girl G"
				animatingSymbols[ 76 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);
				// ,"FS GirL H"
				animatingSymbols[ 77 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf A"
				animatingSymbols[ LR_SYMBOL_FS_WOLF_A ] = new AnimatingTileMap(tileMapFSSymbols
		                                                           , null
		                                                           , 2
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf B"
				animatingSymbols[ LR_SYMBOL_FS_WOLF_B ] = new AnimatingTileMap(tileMapFSSymbols
		                                                           , null
		                                                           , 3
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf C"
				animatingSymbols[ LR_SYMBOL_FS_WOLF_C ] = new AnimatingTileMap(tileMapFSSymbols
		                                                           , null
		                                                           , 4
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf D"
				animatingSymbols[ LR_SYMBOL_FS_WOLF_D ] = new AnimatingTileMap(tileMapFSSymbols
		                                                           , null
		                                                           , 5
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf E"
				animatingSymbols[ 82 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf F"
				animatingSymbols[ 83 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf G"		
				animatingSymbols[ 84 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Wolf H"		
				animatingSymbols[ 85 ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				
				// ,"FS Axeman"
				animatingSymbols[ LR_SYMBOL_FS_AXEMAN ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,6
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// ,"FS Grandma"
				animatingSymbols[ LR_SYMBOL_FS_GRANDMA ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,7
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"FS Basket"
				animatingSymbols[ LR_SYMBOL_FS_BASKET ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,8
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Flowers"
				animatingSymbols[ LR_SYMBOL_FS_FLOWERS ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,9
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Spade"
				animatingSymbols[ LR_SYMBOL_FS_SPADE ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,10
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Heart"
				animatingSymbols[ LR_SYMBOL_FS_HEART ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,11
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Club"
				animatingSymbols[ LR_SYMBOL_FS_CLUB ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,12
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Diamond"
				animatingSymbols[ LR_SYMBOL_FS_DIAMOND ] = new AnimatingTileMap(tileMapFSSymbols
			                                                  ,null
			                                                  ,13
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				//
				// ,"FS Wild"
				//
				// = Animation Tile Set + Base Image + Anim Start + Total Animations to play at...
				animatingSymbols[ LR_SYMBOL_FS_WILD ] = new AnimatingTileMap(tileMapFSSymbols
			                                                    ,tileMap_WildAnimation
			                                                    ,14
			                                                    ,0
			                                                    ,LR_SYMBOL_WILD
			                                                    ,16.0f
			                                                    ,false);
				// ,"FS Top Bonus"		
				animatingSymbols[ LR_SYMBOL_FS_BONUS_TOP ] = new AnimatingTileMap( tileMap_Main_Bonus
			                                                  , null
			                                                  , 0
			                                                  , 0
			                                                  , LR_SYMBOL_FLOWERS
			                                                  , 16.0f);
				
				// ,"FS Bottom Bonus"		
				animatingSymbols[96] = new AnimatingTileMap(null
			                                                   ,null
			                                                   ,1
			                                                   ,0
			                                                   ,LR_SYMBOL_FLOWERS
			                                                   ,16.0f);


				//==========================
				// FS Colossal Symbols
				//==========================
				// ,"FS Girl A"		
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_A ] = new AnimatingTileMap(null
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

			    // ,"FS Girl B"
	
			    animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_B ] = new AnimatingTileMap( tileMapFSColossalSymbols
		                                                           , null
		                                                           , 0
		                                                           , 0
		                                                           , 0
		                                                           , 16.0f);

				// ,"FS Girl C"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_C ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 1
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Girl D"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_D ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 2
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);
				// ,"FS Girl E"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_E ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 3
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);
				// ,"FS GirL F"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_F  ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 4
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);
				// ,"FS Girl G"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_G ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 5
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);
				// ,"FS GirL H"
				animatingSymbols[ LR_SYMBOL_COL_FS_GIRL_H ] = new AnimatingTileMap(null
			                                                           , null
			                                                           , 0
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf A"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_A ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 6
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf B"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_B ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 7
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf C"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_C  ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 8
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf D"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_D ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 9
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf E"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_E ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 10
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf F"
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_F ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 11
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf G"		
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_G ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 12
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS Wolf H"		
				animatingSymbols[ LR_SYMBOL_COL_FS_WOLF_H ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                           , null
			                                                           , 13
			                                                           , 0
			                                                           , 0
			                                                           , 16.0f);

				// ,"FS LilRed Axeman"
				animatingSymbols[ LR_SYMBOL_COL_FS_AXEMAN ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,14
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				// ,"FS Grandma"
				animatingSymbols[ LR_SYMBOL_COL_FS_GRANDMA ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,15
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);

				// ,"FS Basket"
				animatingSymbols[ LR_SYMBOL_COL_FS_BASKET ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,16
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Flowers"
				animatingSymbols[ LR_SYMBOL_COL_FS_FLOWERS ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,17
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Spade"
				animatingSymbols[ LR_SYMBOL_COL_FS_SPADE ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,18
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Heart"
				animatingSymbols[ LR_SYMBOL_COL_FS_HEART ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,19
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Club"
				animatingSymbols[ LR_SYMBOL_COL_FS_CLUB ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,20
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				// ,"FS Diamond"
				animatingSymbols[ LR_SYMBOL_COL_FS_DIAMOND ] = new AnimatingTileMap(tileMapFSColossalSymbols
			                                                  ,null
			                                                  ,21
			                                                  ,0
			                                                  ,0
			                                                  ,16.0f);
				
				//
				// ,"FS Colossal Wild"
				//
				// = Animation Tile Set + Base Image + Anim Start + Total Animations to play at...
				animatingSymbols[ LR_SYMBOL_COL_FS_WILD ] = new AnimatingTileMap(tileMapFSColossalSymbols
				                                                               , tileMapColossalWildAnimation
				                                                               , 22
				                                                               , 0
				                                                               , 24
				                                                               , 16.0f
				                                                               , false //Loop
				                                                               , 0.0f
				                                                               , 0
				                                                               , 0);
				// ,"FS Colossal Top Bonus"
				animatingSymbols[ LR_SYMBOL_COL_FS_BONUS_TOP ] = new AnimatingTileMap(tileMap_Col_Bonus
				                                                               , null
				                                                               , 0
				                                                               , 0
				                                                               , 0
				                                                               , 16.0f);


				// ,"FS Colossal Bottom Bonus"
				animatingSymbols[LR_SYMBOL_COL_FS_BONUS_BOT] = new AnimatingTileMap(null
				                                                               , null
				                                                               , 1
				                                                               , 0
				                                                               , 0
				                                                               , 16.0f);

				//
				//CLUSTERS
				//

				// ,"Cluster A"
				animatingSymbols[ 27 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// ,"Cluster B"
				animatingSymbols[ 28 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);
				
				// ,"Cluster C"
				animatingSymbols[ 29 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);
				
				// ,"Cluster D"
				animatingSymbols[ 30 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// ,"Cluster E"
				animatingSymbols[ 31 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// ,"Cluster F"
				animatingSymbols[ 32 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// ,"Cluster G"
				animatingSymbols[ 33 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// ,"Cluster H"
				animatingSymbols[ 34 ] = new AnimatingTileMap(null
				                                            , null
				                                            , 0
				                                            , 0
				                                            , 0
				                                            , 16.0f);

				// Colossal cluster IDs 62..69 have no art. The two loops below fill 97..104 and
				// 132..139 the same way, which completes all 140 slots.
				for (int spriteIdx = 62 ; spriteIdx <= 69; ++spriteIdx)
				{
					animatingSymbols[ spriteIdx ] = new AnimatingTileMap(null
					                                                   , null
					                                                   , 0
					                                                   , 0
					                                                   , 0
					                                                   , 16.0f);
				}

				//
				//FreeSpins
				//
				for (int spriteIdx = 97 ; spriteIdx <= 104 ; ++spriteIdx )
				{
					// Free-spins cluster IDs 97..104, empty entries.
					animatingSymbols[ spriteIdx ] = new AnimatingTileMap(null
					                                                   , null
					                                                   , 0
					                                                   , 0
					                                                   , 0
					                                                   , 16.0f);
				}
				//
				//Colossal FreeSpins
				//
				for (int spriteIdx = 132 ; spriteIdx <= 139 ; ++spriteIdx )
				{
					// Colossal free-spins cluster IDs 132..139, empty entries.
					animatingSymbols[ spriteIdx ] = new AnimatingTileMap(null
					                                                   , null
					                                                   , 0
					                                                   , 0
					                                                   , 0
					                                                   , 16.0f);
				}
			}			   
			
			public override void InitPhantomFonts()
			{
				base.InitPhantomFonts();
			}
			
			
			public override void InitPhantomTexts()
			{
				base.InitPhantomTexts();
				
			}
			
				
			/// <summary>
			/// Creates the overlay, tally, placard, transition, reel-cover and bonus-landing
			/// sprites. Most start at fade level 0 and are faded in later by the bonus and
			/// transition code. The textures, fonts and tile maps they wrap must already have been
			/// built.
			/// </summary>
			public override void InitPhantomSprites()
			{

				base.InitPhantomSprites();

				//
				//Create the PhantomSprites
				//
				
				pSprite_TransitionDummy    = new PhantomSprite(pTextureHeatMeter);
			
				// Tally box starts hidden; InitBonus scales and fades it in for the transition
				// out.
				pSprite_TallyBox           = new PhantomSprite(pTexture_TallyBox);
				pSprite_TallyBox.SetFadeLevel(0.0f);
				pSprite_TallyBox.SetMidPosition(0.5f, 0.44f);
				
				pSprite_CreditsWon         = new PhantomSprite(pTexture_CreditsWon);
				pSprite_CreditsWon.SetFadeLevel(0.0f);
				pSprite_CreditsWon.SetMidPositionXY(0.5f, 0.3f);
			
				// Intro text starts hidden, scaled to 0.93, using the tally digit font.
				pSprite_TextBonusIntro_FS = new PhantomSprite(string.Empty, pFont_TallyFont);
				pSprite_TextBonusIntro_FS.SetFadeLevel(0.0f);
				pSprite_TextBonusIntro_FS.SetScale(0.93f);
				pSprite_TextBonusIntro_FS.SetMidPosition(0.385f, 0.535f);
			    
				// Tally text starts at fade 1, but InitBonus sets it to 0 before fading it in. Its
				// width is limited to 0.278 of the screen.
				pSprite_TextTally = new PhantomSprite(string.Empty, pFont_TallyFont);
				pSprite_TextTally.SetFadeLevel(1.0f);
				pSprite_TextTally.SetMidPosition(0.5f, 0.47f);
				pSprite_TextTally.SetDrawWithinWidth(0.2777778f);
				
				// Timer-only sprite that wraps the symbol tile map. It is updated in
				// UpdateGameOverlayLayer and is given sounds and dummy actions, but it is never
				// drawn.
				pSprite_ForDragDummySprite = new PhantomSprite(tileMapSymbols);
				
				// Banner stays at full fade; it is only drawn while free spins run.
				pSprite_BonusReelsInPlay = new PhantomSprite(pTexture_BonusReelsInPlay);
				pSprite_BonusReelsInPlay.SetFadeLevel(1.0f);
				pSprite_BonusReelsInPlay.SetMidPosition(0.48f, 0.218f);
				
				// Placard built from the base's more-spins texture, hidden until a retrigger.
				pSprite_MoreFreeSpins = new PhantomSprite(pTextureMoreSpinsAwarded);
				pSprite_MoreFreeSpins.SetFadeLevel(0.0f);
				pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.4f);
				
				
				// Free-spins logo placed at the same point as the three info points.
				pSprite_FSInfoText = new PhantomSprite(pTexture_Logo);
				pSprite_FSInfoText.SetFadeLevel(1.0f);
				pSprite_FSInfoText.SetMidPosition(0.34882814f, 0.11597222f);

				// Placard built from the base's free-spins-awarded texture, hidden until the entry
				// sequence shows it.
				pSprite_FreeSpinsAwarded = new PhantomSprite(pTextureFreeSpinsAwarded);
				pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
				pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.36f);

				// Count text drawn with the base's awarded-spins font, hidden until needed.
				pSprite_TextFSAwarded = new PhantomSprite(string.Empty, pFont_FreeSpinsAwardedFont);
				pSprite_TextFSAwarded.SetFadeLevel(0.0f);
				pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
				
				// Flame transition sprite at the reel plate middle, stretched 2 by 1.2.
				// UpdateFreeSpinsTriggeredState plays its frames and fades it.
				pSprite_TransitionSheet   = new PhantomSprite(tileMap_FlameTransition);
				pSprite_TransitionSheet.SetMidPosition( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
				pSprite_TransitionSheet.SetXScale(2.0f);
				pSprite_TransitionSheet.SetYScale(1.2f);
				
				pSprite_TransitionSheet.SetFadeLevel(0.0f);

				// For each base reel, both covers are centred at the row 2 midpoint moved by half
				// a symbol height in y. For example, with a symbol height of 0.1, the centre is
				// 0.05 past row 2's middle.
				for(int reel = 0; reel < 5; reel++)
				{
			        PhantomPoint symbolMidPos = new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).x
			                                                    , SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).y);
			       symbolMidPos.y += SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2.0f;

			       // Up and Down covers each wrap their own animation over the same transition
			       // frames at 19 fps, scaled to 0.21 by 0.55. Only Down also gets a vertical
			       // flip.
			       pSprite_ReelCoverUp[reel]     = new PhantomSprite(new AnimatingTileMap(pTilemap_ReelCoverDown
			                                                                            , pTilemap_ReelCoverDown
			                                                                            , 0
			                                                                            , 0
			                                                                            , LR_SYMBOL_BONUS_TOP
				                                                                        , 19.0f
			                                                                            ));
                   pSprite_ReelCoverUp[reel].SetXScale(0.21f);
                   pSprite_ReelCoverUp[reel].SetYScale(0.55f);
			       pSprite_ReelCoverUp[reel].SetFadeLevel(0.0f);
			       pSprite_ReelCoverUp[reel].SetMidPosition(symbolMidPos);
				

			       pSprite_ReelCoverDown[reel]     = new PhantomSprite(new AnimatingTileMap(pTilemap_ReelCoverDown
			                                                                            , pTilemap_ReelCoverDown
			                                                                            , 0
			                                                                            , 0
			                                                                            , LR_SYMBOL_BONUS_TOP
				                                                                        , 19.0f
			                                                                            ));
			       pSprite_ReelCoverDown[reel].SetXScale(0.21f);
			       pSprite_ReelCoverDown[reel].SetYScale(0.55f);
			       // Flip queued for the current time, so the Down cover is flipped before it is
			       // ever faded in.
			       pSprite_ReelCoverDown[reel].QueueVerticalFlip(PhantomUtil.PhantomGetTimeMS(), true);
			       pSprite_ReelCoverDown[reel].SetFadeLevel(0.0f);
			       pSprite_ReelCoverDown[reel].SetMidPosition(symbolMidPos);
				
			       //
			       pSprite_ReelCoverTimer[reel]     = new PhantomSprite(string.Empty, pFont_TallyFont);
				}

				// The loop bound LR_SYMBOL_WOLF_C is 10, covering base reels 0..4 and colossal
				// reels 5..9. Every reel and row 0..12 gets one main and one colossal landing
				// sprite, hidden until a bonus lands.
				for (int reel = 0; reel < LR_SYMBOL_WOLF_C; ++reel)
				{
					pPoint_Main_BonusLandingPositions[reel] = new PhantomPoint(0.0f,0.0f);
					pPoint_Col_BonusLandingPositions[reel] = new PhantomPoint(0.0f,0.0f);
					for (int row = 0; row < 13; ++row)
			  	    {
						if (reel < 5)
						{
						  pSprite_Main_BonusLandingAnim[reel,row] = new PhantomSprite(tileMap_MainBonusAnimation);
			              pSprite_Col_BonusLandingAnim[reel,row] = new PhantomSprite(tileMap_ColBonusAnimation);
						}
						else
						{
						  pSprite_Main_BonusLandingAnim[reel,row] = new PhantomSprite(tileMap_MainBonusAnimation);
			              pSprite_Col_BonusLandingAnim[reel,row] = new PhantomSprite(tileMap_ColBonusAnimation);
						}
			  	    
			  		    pSprite_Main_BonusLandingAnim[reel,row].SetFadeLevel(0.0f);
			  	        pSprite_Col_BonusLandingAnim[reel,row].SetFadeLevel(0.0f);
					}
				}



				//Overwrite the Self textures 
			    pCoinSpray.SetMidPosition(0.5f, 0.6527778f);
			}
			
				
			/// <summary>
			/// Moves the touch-to-start button under the free-spins placard and keeps it disabled
			/// and invisible until the free-spins entry sequence turns it on.
			/// </summary>
			public override void InitButtons()
			{
				base.InitButtons();
				
			    // Button centre in screen fractions, below the awarded count at 0.2 and the
			    // placard at 0.36.
			    touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
			    touchToStartButton.SetEnabled(false);
			    touchToStartButton.SetFadeLevel(0.0f);
			}
			
			
			public override void InitAllOtherAssets()
			{
				base.InitAllOtherAssets();
			}
			
				
			/// <summary>
			/// Final setup after assets: enables the heat-meter, wild-transfer and wild-nudge
			/// features, builds the 60 shrinking wilds, and sets the paychart button rectangles.
			/// </summary>
			public override void InitPostAssetVariables()
			{

				base.InitPostAssetVariables();

				playButtonParticleSprite.SetMidPositionXY(-0.5f,-0.5f);   //Hide the Particle well off screen
				
				// Static field on the base class, so it is shared by every instance that reads it.
				TORVOVANColossalReelsSlotGame.usesStandardHeatMeterBonus = true;
				
				usesWildTransferBonus     = true;
				usesWildReelNudgeBonus    = true;
				
				//
				// Shrinking Wilds. They need to be super fast to make this game work...
				//
				for (int ixReel=0; ixReel < 5; ++ixReel)
				{
					for (int ixRow=0; ixRow < 12;  ++ixRow)
					{
						// Start index for the cell's flame animation: rows 0..2 give 1, 3..5 give
						// 2, 6..8 give 3 and 9..11 give 4. For example, row 7 gives 7 / 3 + 1 = 3
						// with integer division.
						int colFlameAnimStartIdx = (ixRow / 3) + 1;
						
						PhantomSprite shrinkingWildSprite      = new PhantomSprite(pShrinkingWildAnimTileMaps[ ixReel, ixRow ]);
						PhantomSprite shrinkingWildXferSprite  = new PhantomSprite(pShrinkingWildTransferAnimTileMaps[ ixReel, ixRow ]);
						// Cell (ixReel, ixRow) is bound to colossal reel ixReel + 5 and row ixRow
						// + 1, which is why SetAllWinningSymbolsToAnimate and
						// TransitionOutOfFreeSpins reach it as [reel - 5, row - 1] and [reel,
						// row]. The last argument passes LR_SYMBOL_DIAMOND's value, 23.
						shrinkingWilds[ixReel,ixRow] = new ShrinkingWild( shrinkingWildSprite
						                                                , shrinkingWildXferSprite
						                                                , null
						                                                , m_eSlotType
						                                                , ixReel
						                                                , colFlameAnimStartIdx
						                                                , ixReel+5        // Reel
						                                                , ixRow+1         // Symbol
						                                                , 0 //baseImage = off, the shrinkingWilds start off and transition to it
						                                                , LR_SYMBOL_DIAMOND );     //"Wild" Image
						// Default delay is 5 ms with insta spins and 1000 ms otherwise. During
						// free spins, HandleReelLandedEvent replaces it with the transfer delay
						// plus 500 ms when reel 4 lands.
						shrinkingWilds[ixReel,ixRow].SetDelayTime(bInstaSpinsEnabled ? 5.0f : 1000.0f);
						shrinkingWilds[ixReel,ixRow].SetBInstaSpinsEnabled(bInstaSpinsEnabled);
					}
				}
				
				//
				//Paychart Buttons
				//
				paychartButtonPanelDrawRect                  = new PhantomRect(0.3359375f,  0.7847222222222222222222222222222f, 0.32734376f,  0.06111111f); 
				// Each button has a drawn rectangle for its pressed look and a hit rectangle. The
				// previous and next hit rectangles are about twice the width of their drawn ones
				// (0.074 against 0.037), which gives a larger target than the picture.
				paychartPrevButtonMODrawRect                 = new PhantomRect(0.34570312f, 0.79444444444444444444444444444444f,  0.03671875f,     0.030555556f); 
				paychartPrevButtonHitRect                    = new PhantomRect(0.34570312f, 0.79444444444444444444444444444444f,  0.07421875f,     0.030555556f);       
				paychartPrevButtonDisabledDrawRect           = new PhantomRect(0.033203125f, 0.79444444444444444444444444444444f,  0.03671875f,     0.030555556f);       
				paychartReturnButtonMODrawRect               = new PhantomRect(0.4421875f,   0.79305555555555555555555555555556f,  0.11484375f,     0.034722224f);       
				paychartReturnButtonHitRect                  = new PhantomRect(0.4421875f,   0.79305555555555555555555555555556f,  0.11484375f,     0.033333335f);       
				paychartReturnButtonDisabledDrawRect         = new PhantomRect(0.4421875f,   0.79305555555555555555555555555556f,  0.11484375f,     0.033333335f);       
				paychartNextButtonMODrawRect                 = new PhantomRect(0.6160156f,   0.79444444444444444444444444444444f,  0.0375f,         0.030555556f);       
				paychartNextButtonHitRect                    = new PhantomRect(0.6160156f,   0.79444444444444444444444444444444f,  0.075f,          0.030555556f);       
				paychartNextButtonDisabledDrawRect           = new PhantomRect(0.6160156f,   0.79444444444444444444444444444444f,  0.0375f,         0.030555556f);
				
			}
			
				
			/// <summary>
			/// Builds the table that converts the math model's symbol types to this class's symbol
			/// IDs: the array index is the math-model type and the value is the ID. For example,
			/// type 64 gives 8 (wolf A) and type 72 gives 59 (colossal wild). Any type not assigned
			/// keeps C#'s default 0, which is girl A.
			/// </summary>
			public override void InitMathModel()
		    {
				//
				//Our Symbol Indices don't match the math model's list. 
				//
				int[] symbolTypeToAtlasIndexMap = new int[248];
				// 248 entries cover indices 0..247, enough for the highest type used, 243. Types
				// 60..63 map to girls A..D (0..3) and 64..67 to wolves A..D (8..11).
				symbolTypeToAtlasIndexMap[60] = 0;
				symbolTypeToAtlasIndexMap[61] = 1;
				symbolTypeToAtlasIndexMap[62] = 2;
				symbolTypeToAtlasIndexMap[63] = 3;
				symbolTypeToAtlasIndexMap[64] = 8;
				symbolTypeToAtlasIndexMap[65] = 9;
				symbolTypeToAtlasIndexMap[66] = 10;
				symbolTypeToAtlasIndexMap[67] = 11;
				// Type 8 is also girl A and type 9 wolf A. Types 10..17 are the picture and card
				// symbols 16..23, and type 0 is the wild, 24.
				symbolTypeToAtlasIndexMap[8] = 0;
				symbolTypeToAtlasIndexMap[9] = 8;
				symbolTypeToAtlasIndexMap[10] = 16;
				symbolTypeToAtlasIndexMap[11] = 17;
				symbolTypeToAtlasIndexMap[12] = 18;
				symbolTypeToAtlasIndexMap[13] = 19;
				symbolTypeToAtlasIndexMap[14] = 20;
				symbolTypeToAtlasIndexMap[15] = 21;
				symbolTypeToAtlasIndexMap[16] = 22;
				symbolTypeToAtlasIndexMap[17] = 23;
				symbolTypeToAtlasIndexMap[0] = 24;
				// Types 44 and 45 are the bonus top and bottom halves, 25 and 26.
				symbolTypeToAtlasIndexMap[44] = 25;
				symbolTypeToAtlasIndexMap[45] = 26;
				// Free-spins types: 182..185 are girls A..D (70..73), 186..189 wolves A..D
				// (78..81), 145..152 the picture and card symbols (86..93), 135 the wild, and 167
				// and 168 the bonus halves.
				symbolTypeToAtlasIndexMap[182] = 70;
				symbolTypeToAtlasIndexMap[183] = 71;
				symbolTypeToAtlasIndexMap[184] = 72;
				symbolTypeToAtlasIndexMap[185] = 73;
				symbolTypeToAtlasIndexMap[186] = 78;
				symbolTypeToAtlasIndexMap[187] = 79;
				symbolTypeToAtlasIndexMap[188] = 80;
				symbolTypeToAtlasIndexMap[189] = 81;
				symbolTypeToAtlasIndexMap[145] = 86;
				symbolTypeToAtlasIndexMap[146] = 87;
				symbolTypeToAtlasIndexMap[147] = 88;
				symbolTypeToAtlasIndexMap[148] = 89;
				symbolTypeToAtlasIndexMap[149] = 90;
				symbolTypeToAtlasIndexMap[150] = 91;
				symbolTypeToAtlasIndexMap[151] = 92;
				symbolTypeToAtlasIndexMap[152] = 93;
				symbolTypeToAtlasIndexMap[135] = 94;
				symbolTypeToAtlasIndexMap[167] = 95;
				symbolTypeToAtlasIndexMap[168] = 96;
				// Colossal types: 90..97 are girls A..H, 102..109 wolves A..H, 77..84 the picture
				// and card symbols, 72 the wild, and 88 and 89 the bonus halves.
				symbolTypeToAtlasIndexMap[90] = 35;
				symbolTypeToAtlasIndexMap[91] = 36;
				symbolTypeToAtlasIndexMap[92] = 37;
				symbolTypeToAtlasIndexMap[93] = 38;
				symbolTypeToAtlasIndexMap[94] = 39;
				symbolTypeToAtlasIndexMap[95] = 40;
				symbolTypeToAtlasIndexMap[96] = 41;
				symbolTypeToAtlasIndexMap[97] = 42;
				symbolTypeToAtlasIndexMap[102] = 43;
				symbolTypeToAtlasIndexMap[103] = 44;
				symbolTypeToAtlasIndexMap[104] = 45;
				symbolTypeToAtlasIndexMap[105] = 46;
				symbolTypeToAtlasIndexMap[106] = 47;
				symbolTypeToAtlasIndexMap[107] = 48;
				symbolTypeToAtlasIndexMap[108] = 49;
				symbolTypeToAtlasIndexMap[109] = 50;
				symbolTypeToAtlasIndexMap[77] = 51;
				symbolTypeToAtlasIndexMap[78] = 52;
				symbolTypeToAtlasIndexMap[79] = 53;
				symbolTypeToAtlasIndexMap[80] = 54;
				symbolTypeToAtlasIndexMap[81] = 55;
				symbolTypeToAtlasIndexMap[82] = 56;
				symbolTypeToAtlasIndexMap[83] = 57;
				symbolTypeToAtlasIndexMap[84] = 58;
				symbolTypeToAtlasIndexMap[72] = 59;
				symbolTypeToAtlasIndexMap[88] = 60;
				symbolTypeToAtlasIndexMap[89] = 61;
				// Colossal free-spins types 212..219, 224..231, 199..206, 194, 210 and 211 follow
				// the colossal groups above, mapped into the 105..131 block.
				symbolTypeToAtlasIndexMap[212] = 105;
				symbolTypeToAtlasIndexMap[213] = 106;
				symbolTypeToAtlasIndexMap[214] = 107;
				symbolTypeToAtlasIndexMap[215] = 108;
				symbolTypeToAtlasIndexMap[216] = 109;
				symbolTypeToAtlasIndexMap[217] = 110;
				symbolTypeToAtlasIndexMap[218] = 111;
				symbolTypeToAtlasIndexMap[219] = 112;
				symbolTypeToAtlasIndexMap[224] = 113;
				symbolTypeToAtlasIndexMap[225] = 114;
				symbolTypeToAtlasIndexMap[226] = 115;
				symbolTypeToAtlasIndexMap[227] = 116;
				symbolTypeToAtlasIndexMap[228] = 117;
				symbolTypeToAtlasIndexMap[229] = 118;
				symbolTypeToAtlasIndexMap[230] = 119;
				symbolTypeToAtlasIndexMap[231] = 120;
				symbolTypeToAtlasIndexMap[199] = 121;
				symbolTypeToAtlasIndexMap[200] = 122;
				symbolTypeToAtlasIndexMap[201] = 123;
				symbolTypeToAtlasIndexMap[202] = 124;
				symbolTypeToAtlasIndexMap[203] = 125;
				symbolTypeToAtlasIndexMap[204] = 126;
				symbolTypeToAtlasIndexMap[205] = 127;
				symbolTypeToAtlasIndexMap[206] = 128;
				symbolTypeToAtlasIndexMap[194] = 129;
				symbolTypeToAtlasIndexMap[210] = 130;
				symbolTypeToAtlasIndexMap[211] = 131;

				//
				//Clusters
				//
				int clusterOffset = 0;
				// Cluster ranges, each mapped in order: types 68..71 to 27..30, 114..121 to
				// 62..69, 190..193 to 97..100 and 236..243 to 132..139. For example, cluster ID 62
				// is written at entry 114 + 0.
				for (int cluster = 27; cluster <= 30; cluster++)
				{
					clusterOffset = cluster - 27;
					symbolTypeToAtlasIndexMap[68 + clusterOffset] = cluster;
				}
				for (int cluster = 62; cluster <= 69; cluster++)
				{
					clusterOffset = cluster - 62;
					symbolTypeToAtlasIndexMap[114 + clusterOffset] = cluster;
				}
				for (int cluster = 97; cluster <= 100; cluster++)
				{
					clusterOffset = cluster - 97;
					symbolTypeToAtlasIndexMap[190 + clusterOffset] = cluster;
				}
				for (int cluster = 132; cluster <= 139; cluster++)
				{
					clusterOffset = cluster - 132;
					symbolTypeToAtlasIndexMap[236 + clusterOffset] = cluster;
				}
			    
				mathModel.SetSymbolImageIndices(symbolTypeToAtlasIndexMap);

				//
				// NOTE: This cannot be called prior to SetSymbolImageIndices
				mathModel.InitMathVars(); 


		  }
		  /// <summary>
		  /// Runs the base init, then paylines, symbol pays, reels, reel probabilities, saved reels
		  /// and bonus coordinates in that order. Reel probabilities are set after the reels exist.
		  /// </summary>
		  public override void Init()
		  {
				base.Init();
				InitPaylineRenderer();
				InitSymbolPays();
			    InitReels();
			    InitReelProbs();
				SetSavedReels();
			    InitBonusCoords();
		  }
			
			/// <summary>
			/// Stores the revision keyword string and logs it at trivial debug level.
			/// </summary>
			protected override void InitRevInfo()
			{
				revKeywordSubstitionIdString = "$Id: LilRedSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
			}
				
				
			/// <summary>
			/// Gives the picture and card symbols 16..21 ranks 2..7, with the same ranks on the
			/// colossal reels. symbolPays is handed to the math model only after the ranks are set.
			/// </summary>
			public override void InitSymbolPays()
			{
				base.InitSymbolPays();
				
				iSymbolRank[ LR_SYMBOL_AXEMAN ]  = 2; 
				iSymbolRank[ LR_SYMBOL_GRANDMA ]  = 3; 
				iSymbolRank[ LR_SYMBOL_BASKET ]  = 4; 
				iSymbolRank[ LR_SYMBOL_FLOWERS ]  = 5; 
				iSymbolRank[ LR_SYMBOL_SPADE ]  = 6; 
				iSymbolRank[ LR_SYMBOL_HEART ]  = 7; 


			    iSymbolRank[ LR_SYMBOL_COL_AXEMAN ]  = 2; 
			    iSymbolRank[ LR_SYMBOL_COL_GRANDMA ] = 3; 
			    iSymbolRank[ LR_SYMBOL_COL_BASKET ]  = 4; 
			    iSymbolRank[ LR_SYMBOL_COL_FLOWERS ] = 5; 
			    iSymbolRank[ LR_SYMBOL_COL_SPADE ]   = 6; 
			    iSymbolRank[ LR_SYMBOL_COL_HEART ]   = 7; 
			    

				mathModel.InitSymbolPays(symbolPays);
			}

			
			public override void InitReelProbs()
			{
				base.InitReelProbs();
				
				// The base sets its reel probabilities first, then the math model fills slotReels.
				mathModel.InitReelProbs(slotReels);
			}

			
			public override void InitFreeSpinReelProbs()
			{
				base.InitFreeSpinReelProbs();
				
				// Free-spins counterpart; UpdateFreeSpinsTriggeredState calls it after saving the
				// base reels.
				mathModel.InitFreeSpinReelProbs(slotReels);
			}
			#endregion
			
			#region Functions
			
			/// <summary>
			/// No storyboard music for this game; returns null.
			/// </summary>
			public override PhantomSample GetStoryboardMusicFilename()
			{ 
				return null;
			}
			
			
			/// <summary>
			/// Returns null whether or not the current bonus is the free-spins ID, so no stinger
			/// plays when a feature triggers.
			/// </summary>
			public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
			{ switch (GetCurrentBonusID())
				{
		  				case LR_MY_BONUS_FS: return null; //bonus won't play a stinger sound
				}
				
				return null;
			}
			
			/// <summary>
			/// Beat time in ms for the credit counter loop: 125 for the generic ding and any
			/// unlisted type, 500 for the normal and both jackpot loops.
			/// </summary>
			public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
			{
				switch(eType)
				{
					case CreditCounterLoopTypes.GENERIC_DING:	return 125.0f;
					case CreditCounterLoopTypes.NORMAL:		    return 500.0f;
					case CreditCounterLoopTypes.SMALL_JACKPOT:	return 500.0f;
					case CreditCounterLoopTypes.LARGE_JACKPOT:	return 500.0f;
				}//eo-switch
				return 125.0f;
			}
			
			/// <summary>
			/// Per-spin reset after the base reset. It re-points the math model's reveal symbol for
			/// the current mode, re-arms the one-shot wild animation, zeroes the bonus landing
			/// count and the free-spins trigger flag, silences payout music in free spins, clears
			/// the full-reel-wild flags and hides all 260 landing sprites.
			/// </summary>
			public override void ResetSpinBasedVariables()
			{
				base.ResetSpinBasedVariables();

				// Called every spin because m_bDoingFreeSpins may have changed since the previous
				// spin.
				mathModel.SetRevealSymbol(m_bDoingFreeSpins);
				
				bAnimateSymbolsOncePerSpin = true;

				//Used to track when to play the TriggeredFeature SFX
				bonusSymbolsLanded = 0;
				
				//
				//Free Spins
				//    
				bFreeSpinsTriggered = false;

				// In free spins, the looping payout music started by StartFreeSpinMusic stays at
				// volume 0 until PlayPayingOutSound fades it in.
				if (m_bDoingFreeSpins)
				{ payoutMusic.SetVolume(0);}

				
	        for (int ixReel=0; ixReel < 5; ++ixReel)
	        {  bFullReelWild[ixReel] = false; }

				// Reels 0..9 (LR_SYMBOL_WOLF_C is 10) by rows 0..12, covering both landing-sprite
				// arrays entirely.
				for (int reel = 0; reel < LR_SYMBOL_WOLF_C; ++reel)
				{
					for (int row = 0; row < 13; ++row)
			  	    {
			  		    pSprite_Main_BonusLandingAnim[reel,row].SetFadeLevel(0.0f);
			  	        pSprite_Col_BonusLandingAnim[reel,row].SetFadeLevel(0.0f);
					}
				}
			}
			
			
			/// <summary>
			/// True for both halves of the bonus symbol in all four blocks: 25, 26, 60, 61, 95, 96,
			/// 130 and 131. The literal 96 is the value of LR_SYMBOL_FS_BONUS_BOT.
			/// </summary>
			private bool SymbolIsBonus(int symbol)
			{ 
				return (symbol == LR_SYMBOL_BONUS_TOP || symbol == LR_SYMBOL_BONUS_BOT || symbol == LR_SYMBOL_COL_BONUS_TOP || symbol == LR_SYMBOL_COL_BONUS_BOT || symbol == LR_SYMBOL_FS_BONUS_TOP || symbol == 96 || symbol == LR_SYMBOL_COL_FS_BONUS_TOP || symbol == LR_SYMBOL_COL_FS_BONUS_BOT);
			}

			/// <summary>
			/// Wild for the current mode: 24 in the base game and 94 in free spins.
			/// </summary>
			public override int GetWildSymbol()
			{
				if (m_bDoingFreeSpins)
				{ return GetFSWildSymbol(); }
				
				return LR_SYMBOL_WILD; 
			}

			public override int GetFSWildSymbol()
			{
				return LR_SYMBOL_FS_WILD;
			}
			
			/// <summary>
			/// Colossal wild for the current mode: 59 in the base game and 129 in free spins.
			/// </summary>
			public override int GetColossalWildSymbol()
			{
				if (m_bDoingFreeSpins)
				{ return GetFSColossalWildSymbol(); }
				
				return LR_SYMBOL_COL_WILD;
			}

			public override int GetFSColossalWildSymbol()
			{
				return LR_SYMBOL_COL_FS_WILD;
			}
			
			/// <summary>
			/// Scatter and free-spin symbols both return -1, a value no symbol ID uses.
			/// </summary>
			public override int GetScatterSymbol(){ return -1; }
			     public override int GetFreeSpinSymbol(){ return -1; }
			     /// <summary>
			     /// Bonus halves switch with the mode: the top is 25 or 95 and the bottom 26 or 96.
			     /// The colossal getters below give 60 or 130 and 61 or 131.
			     /// </summary>
			     public override int GetBonusSymbolTop()
			{
				if (!m_bDoingFreeSpins)
				{
					return LR_SYMBOL_BONUS_TOP;
				}
			     	
				return LR_SYMBOL_FS_BONUS_TOP;
			}
			public override int GetBonusSymbolBottom()
			{
				if (!m_bDoingFreeSpins)
				{
					return LR_SYMBOL_BONUS_BOT;
				}
				
				return LR_SYMBOL_FS_BONUS_BOT;
			}

			public override int GetColossalBonusSymbolTop()
			{
				if (!m_bDoingFreeSpins)
				{
					return LR_SYMBOL_COL_BONUS_TOP;
				}
			   	
				return LR_SYMBOL_COL_FS_BONUS_TOP;
			}

			public override int GetColossalBonusSymbolBottom()
			{
				if (!m_bDoingFreeSpins)
				{
					return LR_SYMBOL_COL_BONUS_BOT;
				}
			   	
				return LR_SYMBOL_COL_FS_BONUS_BOT;
			}
			
			/// <summary>
			/// Returns 130, the colossal free-spins bonus top, while GetSymbolCount returns 140.
			/// </summary>
			public override int GetLastSymbol(){ return LR_SYMBOL_COL_FS_BONUS_TOP; }
			public override int GetSymbolCount(){ return FD_SYMBOL_COUNT; }
			
			
			/// <summary>
			/// Queues the free-spins award or a retrigger before pays, based on the number of bonus
			/// reels counted while the reels landed. Three or more start free spins from the base
			/// game (bonus ID 0) or a retrigger during free spins (bonus ID 4). Both events collect
			/// every visible bonus half on the reels as symbols of interest and are pushed to the
			/// front of the relevant task queue, ahead of what is already there.
			/// </summary>
			protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
			{
				base.AddPrePayBonusRoundsToQueue(theQueue);

				// The count is m_nBonusTriggerSoundsPlayed, raised once per eligible reel on which
				// a bonus half landed.
				if (GetNumberOfReelsWithBonusSymbols() >= 3)
				{
					if (!m_bDoingFreeSpins)
					{
						BonusInformation newStackEvent = new BonusInformation();
						newStackEvent.eTaskType = BonusRoundTasks.FREE_SPINS;
						newStackEvent.iUniqueID = 0;
						// Shown for 2300 ms, or 5 ms with insta spins.
						// UpdateFreeSpinsTriggeredState compares the elapsed time with the last
						// event's value before starting the flame transition.
						newStackEvent.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 2300.0f;
						newStackEvent.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5 : 100.0f;
						newStackEvent.m_bUsePayoutTaskQueue = true;
						newStackEvent.bHideHUDItems = false;
						newStackEvent.bNeedsToShowPaylineInfo = false;
						// Spins awarded by count: 3 gives 8, 4 gives 12, and 5 or 6 gives 20.
						newStackEvent.iFreeSpinCount = GetForDragFreeSpinsWon();
						// A 20-spin award also broadcasts a special event with the arguments 0 and
						// 5.
						if(newStackEvent.iFreeSpinCount == 20)
						{
							SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 5));
						}
						newStackEvent.line.winningSymbolCount = this.GetTotalNumberOfSymbolsOnReels(LR_SYMBOL_BONUS_TOP);
						newStackEvent.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						for (int reel = 0; reel < LR_SYMBOL_WOLF_C; reel++)
						{
							// Rows 1 up to the row count are scanned: the base row count on reels
							// 0..4 and the colossal row count on reels 5..9.
							int lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
							if (reel > 4)
							{
								lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
							}
							for (int row = 1; row < lastRowIndexOnThisReel; row++)
							{
								int symbolImageTypeOnScreen = GetSymbolImageIndexIgnoringOverlays(reel, row);
								// Quick check using the client image type
								if ( symbolImageTypeOnScreen == LR_SYMBOL_BONUS_TOP      ||
							         symbolImageTypeOnScreen == LR_SYMBOL_BONUS_BOT      ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_BONUS_TOP  ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_BONUS_BOT  ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_FS_BONUS_TOP   ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_FS_BONUS_BOT   ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_FS_BONUS_TOP ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_FS_BONUS_BOT
							         )
							  	{
							         newStackEvent.line.AddSymbolOfInterest(reel, row);
							  	}
							}
						}
						// The winning symbol is the base bonus top whatever the mode; the symbols
						// of interest above already cover every block.
						newStackEvent.line.AddWinningSymbol(LR_SYMBOL_BONUS_TOP);
						newStackEvent.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						this.GetRelevantTaskQueue().PushFront(newStackEvent);
						if (!bInstaSpinsEnabled)
						{
							this.pSample_ZBELL_03a2.Play();
						}
					}
					else
					{
						// Retrigger during free spins: bonus ID 4 (LR_MY_RETRIG), shown for 3000
						// ms or 10 ms with insta spins, and not routed through the payout queue.
						// InitBonus adds the extra spins when this bonus starts.
						BonusInformation newStackEvent = new BonusInformation();
						newStackEvent.eTaskType = BonusRoundTasks.BONUS;
						newStackEvent.iUniqueID = 4;
						newStackEvent.fTimeToShowTriggered = bInstaSpinsEnabled ? 10 : 3000.0f;
						newStackEvent.m_bUsePayoutTaskQueue = false;
						newStackEvent.bHideHUDItems = false;
						newStackEvent.bNeedsToShowPaylineInfo = false;
						newStackEvent.line.winningSymbolCount = this.GetTotalNumberOfSymbolsOnReels(LR_SYMBOL_BONUS_TOP);
						newStackEvent.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						// This loop runs up to m_iTotalNumberOfReels, using the same base and
						// colossal row limits.
						for (int reel = 0; reel < m_iTotalNumberOfReels; reel++)
						{
							int lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
							if (reel > 4)
								lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
							for (int row = 1; row < lastRowIndexOnThisReel; row++)
							{
								int symbolImageTypeOnScreen = GetSymbolImageIndexIgnoringOverlays(reel, row);
								// Quick check using the client image type
								if ( symbolImageTypeOnScreen == LR_SYMBOL_BONUS_TOP      ||
							         symbolImageTypeOnScreen == LR_SYMBOL_BONUS_BOT      ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_BONUS_TOP  ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_BONUS_BOT  ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_FS_BONUS_TOP   ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_FS_BONUS_BOT   ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_FS_BONUS_TOP ||  
							         symbolImageTypeOnScreen == LR_SYMBOL_COL_FS_BONUS_BOT
							         )
							     {
							         newStackEvent.line.AddSymbolOfInterest(reel, row);
							     }
							}
						}
						newStackEvent.line.AddWinningSymbol(LR_SYMBOL_BONUS_TOP);
						newStackEvent.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						this.GetRelevantTaskQueue().PushFront(newStackEvent);
					}
				}
			}
			
			protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
			{
			    // When free spins have run out (0 left) and this spin did not retrigger (fewer
			    // than three bonus reels), queues bonus ID 3, the transition out with the tally
			    // screen.
			    if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && GetNumberOfReelsWithBonusSymbols() < 3)
			    {
			        BonusInformation newStackEvent = new BonusInformation();
			        newStackEvent.eTaskType = BonusRoundTasks.BONUS;
			        newStackEvent.iUniqueID = 3;
			        newStackEvent.fTimeToShowTriggered = 0.0f;
			        newStackEvent.bHideHUDItems = false;
			        newStackEvent.bNeedsToShowPaylineInfo = false;
			        //
			        //Some FS Bonus games may have a 100% progressive win, so we run the bonus in Insta mode....
			        //
			        if (!bInstaSpinsEnabled)
					{
						AddBonusToQueue(newStackEvent, theQueue);
					}
			        
			    }
			}
			
			
			
			/// <summary>
			/// Maps m_nBonusTriggerSoundsPlayed to an award: 4 gives 12, 5 and 6 give 20, and 3 or
			/// any other value gives 8.
			/// </summary>
			protected int GetForDragFreeSpinsWon()
			{
				int retNumFreeSpins = 0;
				switch (this.m_nBonusTriggerSoundsPlayed)
				{
						case 3:
						default:
							retNumFreeSpins = 8;
							break;
						case 4:
							retNumFreeSpins = 12;
							break;
						case 5:
							retNumFreeSpins = 20;
							break;
						case 6:
							retNumFreeSpins = 20;
							break;
				}
				return retNumFreeSpins;
			}
			
			/// <summary>
			/// Returns m_nBonusTriggerSoundsPlayed directly; HandleReelLandedEvent builds that
			/// count up as the reels land.
			/// </summary>
			private int GetNumberOfReelsWithBonusSymbols()
			{
				int retNum = 0;


				retNum = this.m_nBonusTriggerSoundsPlayed;
				
				return retNum;
			}
			
			/// <summary>
			/// Only reels 0, 2 and 4 of the base set and 5, 7 and 9 of the colossal set can carry a
			/// bonus; every other reel returns false.
			/// </summary>
			private bool IsAnEligibleReelForBonusSymbol(int reel)
			{
				bool retVal = true;
				if (reel != 0 && reel != 2 && reel != 4 && reel != 5 && reel != 7 && reel != 9)
				{
					retVal = false;
				}
				return retVal;
			}
			
			/// <summary>
			/// Checks one reel for a bonus half of the current mode. It looks at rows 1..4 on a
			/// base reel and rows 1..12 on a colossal reel, where it also checks under overlays.
			/// Ineligible reels return false at once, and the scan keeps going after a hit but the
			/// result stays true.
			/// </summary>
			private bool DidABonusSymbolLand(int reel)
			{
				
				int currentRow = 0;
				
				bool bonusTopOrBottomLanded = false;
				
				if (!IsAnEligibleReelForBonusSymbol(reel))
				{
					return false;
				}
				
				if (reel < 5)
				{
					currentRow = 1;
					for ( ; currentRow < 5; currentRow++)
					{
						if (this.GetSymbolImageIndex(reel, currentRow) == this.GetBonusSymbolTop() ||
						    this.GetSymbolImageIndex(reel, currentRow) == this.GetBonusSymbolBottom())
				    	{
				    		bonusTopOrBottomLanded = true;
				    	}
					}
				}
				else
				{
					currentRow = 1;
					for ( ; currentRow < 13; currentRow++)
					{
						if (this.GetSymbolImageIndex(reel, currentRow) == this.GetColossalBonusSymbolTop() ||
						    this.GetSymbolImageIndex(reel, currentRow) == this.GetColossalBonusSymbolBottom() ||
							this.GetSymbolImageIndexIgnoringOverlays(reel, currentRow) == this.GetColossalBonusSymbolTop() ||
							this.GetSymbolImageIndexIgnoringOverlays(reel, currentRow) == this.GetColossalBonusSymbolBottom())
				    	{
				    		bonusTopOrBottomLanded = true;
				    	}
					}
				}
				
				return bonusTopOrBottomLanded;
			}
			
			/// <summary>
			/// Returns the same count as GetNumberOfReelsWithBonusSymbols.
			/// </summary>
			private int GetForDragBonusCount()
			{
				int retNum = this.m_nBonusTriggerSoundsPlayed;
				return retNum;
			}
			
			/// <summary>
			/// For all five of this game's bonus IDs, draws the full reel scene in layer order:
			/// plate, case, banners, buttons, symbols, saved symbols, overlays, paylines, credit
			/// text, skittles when configured, then the game overlay. The reels therefore stay
			/// visible under the bonus graphics.
			/// </summary>
			public override void RenderBonusRound()
			{
				base.RenderBonusRound();

			
		        if (GetCurrentBonusID() == LR_MY_ON_REELS ||
		            GetCurrentBonusID() == LR_MY_BONUS_FS ||
		            GetCurrentBonusID() == LR_MY_TRANS_IN ||
		            GetCurrentBonusID() == LR_MY_TRANS_OUT ||
		            GetCurrentBonusID() == LR_MY_RETRIG )
	    		{
					this.RenderReelPlateLayer();
					
					this.RenderCaseDenomination();
					this.RenderGameLogoAndInfoBanners();
					
					this.RenderSlotCaseButtons();
					this.RenderPreSymbolLayer();
					this.RenderSymbolsLayer();
					this.RenderSavedSymbolsLayer();
					this.RenderSymbolOverlayLayer();
					this.RenderPaylineLayer();
					this.RenderPaylineOverlayLayer();
					this.RenderCreditAndBetInformation();
					this.RenderDashboardInformationText();
					
					if (CONFIG_drawSkittles)
					{ RenderSkittles(); }
					
					this.RenderGameOverlay();
				}
			}
			
			public override string GetLinePayText(int paylineIndex, long creditsWon)
			{
				return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			}
			
			/// <summary>
			/// Draws the current paychart page scaled to 0.8 by 0.843, then the button panel. It
			/// redraws a button in its pressed look while the left mouse button is held over that
			/// button's hit rectangle. Hit tests are checked in order (previous, return, next), so
			/// at most one button shows pressed.
			/// </summary>
			public override void RenderPaycharts()
			{
				RenderTransform myTransform   = new RenderTransform();
				myTransform.xScale            = 0.800f;
				myTransform.yScale            = 0.843f;
				
				if (useBaseClassFunctionality)
				{
					base.RenderPaycharts();
				}
				else
				{
					// Indices 0..6 draw the seven pages built in InitPhantomTextures.
					if (m_iCurrentPaychartIndex == 0)
					{
						payglass1Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 1)
					{
						payglass2Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 2)
					{
						payglass3Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 3)
					{
						payglass4Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 4)
					{
						payglass5Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 5)
					{
						payglass6Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 6)
					{
						payglass7Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 7)
					{
						payglass8Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 8)
					{
						payglass9Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 9)
					{
						payglass10Drawable.Draw(paychartDrawRect, myTransform);
					}
					else if (m_iCurrentPaychartIndex == 10)
					{
						payglass11Drawable.Draw(paychartDrawRect, myTransform);
					}
					paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, (RenderTransform) null);
					PhantomPoint mouseResults = PhantomUtil.GetCurrentMouseCoord();
					
					if (paychartPrevButtonHitRect.Contains(mouseResults))
					{
						if (Input.GetMouseButton(0))
						{ paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, (RenderTransform) null); }
					}
					else if (paychartReturnButtonHitRect.Contains(mouseResults))
					{
						if (Input.GetMouseButton(0))
						{ paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, (RenderTransform) null); }
					}
					else if (paychartNextButtonHitRect.Contains(mouseResults))
					{
						if (Input.GetMouseButton(0))
						{ paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, (RenderTransform) null); }
					}
				}
				
				
			}
			
			/// <summary>
			/// Requests the special symbols layer while a retrigger (bonus ID 4) is being shown or
			/// run during free spins. This method only sets the flag and never clears it.
			/// </summary>
			public override void DrawSpecialCasesForSpecialSymbols()
			{ if (m_bDoingFreeSpins && m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED && GetCurrentBonusID() == 4)
			  	{ bNeedToDrawSpecialSymbolsLayer = true; }
			
			  if (m_bDoingFreeSpins && m_eGameState == GameStates.DOING_BONUS && GetCurrentBonusID() == 4)
			  	{ bNeedToDrawSpecialSymbolsLayer = true; }
			}
			
			#region Rendering / Updating sections of screen
			
			/// <summary>
			/// Updates and draws bonus overlays after the base overlay, from back to front:
			/// more-spins placard, awarded placard and count, start button, tally box, credits won,
			/// tally text, and the flame sheet on top. The transition dummy is only updated, which
			/// lets its queued timer run.
			/// </summary>
			public override void RenderGameOverlay()
			{
				base.RenderGameOverlay();
				
				pSprite_TransitionDummy.Update();
				
				pSprite_MoreFreeSpins.Update();
				pSprite_MoreFreeSpins.Draw();
				
				pSprite_FreeSpinsAwarded.Update();
				pSprite_FreeSpinsAwarded.Draw();
				
				pSprite_TextFSAwarded.Update();
				pSprite_TextFSAwarded.Draw();
				
				touchToStartButton.Update();
				touchToStartButton.Draw();
				
				pSprite_TallyBox.Update();
				pSprite_TallyBox.Draw();
				
				pSprite_CreditsWon.Update();
				pSprite_CreditsWon.Draw();
				
				pSprite_TextTally.Update();
				pSprite_TextTally.Draw();
				
				pSprite_TransitionSheet.Update();
				pSprite_TransitionSheet.Draw();
			}
			
			public override void RenderSymbolsLayer()
			{
				base.RenderSymbolsLayer();
			}
			
			#endregion	
			
			#region Animations
			/// <summary>
			/// Marks winning symbols for animation and does nothing with insta spins. On its first
			/// call in a spin it starts the four wild animations and marks wilds that lie on
			/// winning paylines: rows 1..4 on base reels, and rows 1..12 on colossal reels 5..9,
			/// where the matching shrinking wild also gets a tile animation queued. Every call then
			/// animates the symbols of interest of the current winning line when it is a
			/// specific-symbols line.
			/// </summary>
			public override void SetAllWinningSymbolsToAnimate()
			{
				if (bInstaSpinsEnabled)
				{
					return;
				}
				
				float curTime = PhantomUtil.PhantomGetTimeMS();
				
				if (bAnimateSymbolsOncePerSpin)
				{
					bAnimateSymbolsOncePerSpin = false;
					
			        animatingSymbols[LR_SYMBOL_WILD].StartAnimating();
			        animatingSymbols[LR_SYMBOL_FS_WILD].StartAnimating();
			        
			        animatingSymbols[LR_SYMBOL_COL_WILD].StartAnimating();
			        animatingSymbols[LR_SYMBOL_COL_FS_WILD].StartAnimating();
			        
			        
			        for (int reel = 0 ; reel < 5; ++reel)
			        {
			        	for (int row = 1; row < 5; ++row)
			        	{
			        		if (   GetSymbolImageIndex(reel, row) == GetWildSymbol()
			            	    && this.DoesAWinningPaylineTouchSymbolSpot(reel, row, false))
			        		{
				            	slotReels[reel].SetSymbolToAnimate(row);
			        		}
			        	}
			        }
					
			        
			        for (int reel = 5 ; reel < LR_SYMBOL_WOLF_C; ++reel)
			        {
			        	for (int row = 1; row < 13; ++row)
			        	{
			        		if (   GetSymbolImageIndex(reel, row) == GetColossalWildSymbol()
			            	    && this.DoesAWinningPaylineTouchSymbolSpot(reel, row, false))
			        		{
				            	slotReels[reel].SetSymbolToAnimate(row);

							
								// Reel 5..9 and row 1..12 map to cell [reel - 5, row - 1]; for
								// example, reel 7 row 4 is cell [2, 3].
								shrinkingWilds[reel-5,row-1].QueueTilemapAnimationOnWildSymbol(curTime
						                                                         , 0
						                                                         , LR_SYMBOL_WILD
						                                                         , 16.0f);
			        		}
			        	}
			        }
			        

				}
				
				// Runs on every call, unlike the block above, so bonus symbols animate each time
				// their line becomes the current one.
				WinningLineInfo curLine = currentWinningLines[m_iCurrentWinningLineIndex];
				if (curLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					SlotSymbolPosition sspCurrent;
					for (int ixSymbol = 0; ixSymbol < curLine.symbolsOfInterest.Size(); ixSymbol++)
					{
						sspCurrent = curLine.symbolsOfInterest[ixSymbol];
						slotReels[sspCurrent.reel].SetSymbolToAnimate(sspCurrent.row);
					}
				}
			}
			
			/// <summary>
			/// Decides whether any winning line covers (reel, row). Normal paylines are split by
			/// index: an index divisible by 4 belongs to the base reels, any other to the colossal
			/// reels, whose reel number is shifted down by 5 first. For example, payline 8 covers
			/// reel 2 if at least 3 symbols won and the shape's row for reel 2 equals row; payline
			/// 9 on reel 7 checks shape position 2. When asked, scatter lines check base reels for
			/// a winning symbol type at that spot.
			/// </summary>
			public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
			{
				int ixSymbolOfInterest;
				bool bWasSymbolFound = false;
				for (int ixLine = 0; (!bWasSymbolFound) && ixLine < currentWinningLines.Size(); ixLine++)
				{
					//
					// If this line is a Payline
					//
					if (currentWinningLines[ixLine].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						if (reel < 5)  // Main reels
						{ if (currentWinningLines[ixLine].paylineIndex % 4 == 0)
				          { 
							for (ixSymbolOfInterest = 0;
								(!bWasSymbolFound) && ixSymbolOfInterest < currentWinningLines[ixLine].winningSymbolCount;
								ixSymbolOfInterest++)
				              {
				                   // Find which of the reels & rows we are dealing with
				                  if ( (ixSymbolOfInterest == reel) && (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[ixLine].paylineIndex, m_eSlotType).GetRowForReel(ixSymbolOfInterest) == row))
				                  {
				                  	  bWasSymbolFound = true;
				                  }
				              }
				          }
						}
						else
						{ 
							if (currentWinningLines[ixLine].paylineIndex % 4 != 0)
				          {
							for (ixSymbolOfInterest = 0;
								(!bWasSymbolFound) && ixSymbolOfInterest < currentWinningLines[ixLine].winningSymbolCount;
								ixSymbolOfInterest++)
				              {
				                   // Find which of the reels & rows we are dealing with
				                  if ( (ixSymbolOfInterest == (reel-5)) && (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[ixLine].paylineIndex, m_eSlotType).GetRowForReel(ixSymbolOfInterest) == row))
				                  {
				                  	  bWasSymbolFound = true;
				                  }
				              }
				          	}
						}
					}
					else if (bCheckScatteredLines && (currentWinningLines[ixLine].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS))
					{
						//
						// If This line is from a scatter pay of some type...
						//
						for (int i = 0; (!bWasSymbolFound) && i < m_iNumberOfReels; i++)
						{
							// The scatter check covers rows 1 to the base row count on the first
							// m_iNumberOfReels (5) reels only.
							for (ixSymbolOfInterest = 1; (!bWasSymbolFound) && ixSymbolOfInterest < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ixSymbolOfInterest++)
							{
								for (int ixSymbolOtherType = 0; (!bWasSymbolFound) && ixSymbolOtherType < currentWinningLines[ixLine].GetWinningSymbolTypeCount(); ixSymbolOtherType++)
								{
									if (currentWinningLines[ixLine].GetWinningSymbol(ixSymbolOtherType) == GetSymbolImageIndex(i, ixSymbolOfInterest))
									{
									  if (i == reel && ixSymbolOfInterest == row)
									  {
										bWasSymbolFound = true;
									  }
									}
								}
							}   
						}
					}
				}       
			
			
				return bWasSymbolFound;
			}
			#endregion
			
			/// <summary>
			/// Runs the reel-cover timers. Once a reel flagged in bNeedToChangeSymbols has a
			/// finished timer, rows 1..4 of that base reel become the current wild and the flag is
			/// cleared. UpdateBonus calls this every frame of a bonus.
			/// </summary>
			public override void UpdateGameOverlayLayer()
			{
				pSprite_ForDragDummySprite.Update();
				
				for (int reel = 0; reel < 5; reel++)
				{
					pSprite_ReelCoverDown[reel].Update();
					pSprite_ReelCoverUp[reel].Update();
					pSprite_ReelCoverTimer[reel].Update();
					
					if (bNeedToChangeSymbols[reel] == true)
					{
						if (pSprite_ReelCoverTimer[reel].ActionsComplete() == true)
						{
							bNeedToChangeSymbols[reel] = false;
							for ( int i = 1; i < 5; i++ )
							{
			        			// In free spins, GetWildSymbol returns the free-spins wild, 94.
			        			slotReels[reel].SetSymbolType(i, GetWildSymbol());
							}
						}
					}
				}
			}
			
			
			public override void HandleBonusInput()
			{
				if (GetCurrentBonusID() == LR_MY_ON_REELS)
				{
				}
			}
			
			/// <summary>
			/// Bonus halves of every block draw over the wild-transfer animation; all other symbols
			/// do not.
			/// </summary>
			public override bool SymbolDrawsOverWildTransfer(int symbol)
			{
				return SymbolIsBonus(symbol);
			}

			/// <summary>
			/// Sets up the bonus that just started. For the transition out it builds a tally
			/// sequence on one clock: overlay darkens to 0.85, then the tally box, credits label
			/// and text scale from 0 to 1.2 while fading in, settle to 1.0, hold, and fade out from
			/// 4000 ms. For the retrigger it shows the more-spins placard and count for about 2
			/// seconds, adds the spins and starts a 4000 ms timer.
			/// </summary>
			public override void InitBonus()
			{
		        base.InitBonus();

				float fCurTimeInMs = PhantomUtil.PhantomGetTimeMS();
				
				if (GetCurrentBonusID() == LR_MY_ON_REELS)
				{
					
				}
		        else if (GetCurrentBonusID() == LR_MY_BONUS_FS)
		        {
		        }
		        else if (GetCurrentBonusID() == LR_MY_TRANS_IN)
		        {
		        }
		        else if (GetCurrentBonusID() == LR_MY_TRANS_OUT)
		        {
		            pSprite_DarkOverlay.QueueFade(fCurTimeInMs, 0.0f, 0.85f, 100);
		            
		            pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
		            
		            pSprite_TextTally.SetFadeLevel(0.0f);
		            // Shows the free-spins winnings plus iFreeSpinWinOffset; for example, 1500 won
		            // with an offset of 0 shows the credits string for 1500.
		            pSprite_TextTally.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset , m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
		            pSprite_ForDragDummySprite.QueuePlaySound(fCurTimeInMs, pSample_LilRedBonusEnd, false);
					
		            pSprite_TallyBox.QueueScale(fCurTimeInMs, 0.0f, 1.2f, 250);
					pSprite_CreditsWon.QueueScale(fCurTimeInMs, 0.0f, 1.2f, 250);
					
					pSprite_TextTally.QueueScale(fCurTimeInMs, 0.0f, 1.2f, 250);
		            pSprite_TallyBox.QueueFade(fCurTimeInMs, 0.0f, 1.0f, 250);
					pSprite_CreditsWon.QueueFade(fCurTimeInMs, 0.0f, 1.0f, 250);
					
					pSprite_TextTally.QueueFade(fCurTimeInMs, 0.0f, 1.0f, 250);
					
		            // Now at t0 + 250 ms, when the scale-in and fade-in end; the settle from 1.2
		            // to 1.0 takes the next 350 ms.
		            fCurTimeInMs += 250.0f;
		            
		            pSprite_TallyBox.QueueScale(fCurTimeInMs, 1.2f, 1.0f, 350);
					pSprite_CreditsWon.QueueScale(fCurTimeInMs, 1.2f, 1.0f, 350);
					
					pSprite_TextTally.QueueScale(fCurTimeInMs, 1.2f, 1.0f, 350);
		            
		            // Now at t0 + 250 + 3750 = t0 + 4000 ms. The dummy action queued here is what
		            // UpdateBonus waits on before calling CheckPayoutStatus.
		            fCurTimeInMs += 3750.0f;
		            
		            pSprite_TransitionDummy.QueueDummyAction(fCurTimeInMs, 1.0f);
					
		            pSprite_TallyBox.QueueFade(fCurTimeInMs, 1.0f, 0.0f, 500);
					pSprite_CreditsWon.QueueFade(fCurTimeInMs, 1.0f, 0.0f, 500);
					
					pSprite_TextTally.QueueFade(fCurTimeInMs, 1.0f, 0.0f, 250);

					this.StopFreeSpinMusic();
		        }
		        else if (GetCurrentBonusID() == LR_MY_RETRIG)
		        {
		            this.pSample_ZBELL_03a2.Play();
		            
		            pSprite_MoreFreeSpins.QueueFade(fCurTimeInMs, 0.0f, 1.0f, 250);
		            pSprite_MoreFreeSpins.QueueFade(fCurTimeInMs + 2000f, 1.0f, 0.0f, 250);
		            
		            // The displayed count and the added spins both come from
		            // GetForDragFreeSpinsWon, for example 12 when four bonus reels were counted.
		            pSprite_TextFSAwarded.SetText(GetForDragFreeSpinsWon().ToString());
		            pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.31f);
		            
		            pSprite_TextFSAwarded.QueueFade(fCurTimeInMs, 0.0f, 1.0f, 250);
		            pSprite_TextFSAwarded.QueueFade(fCurTimeInMs + 2000f, 1.0f, 0.0f, 250);
		            
		            AdjustNumberOfFreeSpins(GetForDragFreeSpinsWon(), true);
		            
		            // A 4000 ms timer; UpdateBonus calls CheckPayoutStatus once it has finished.
		            pSprite_ForDragDummySprite.QueueDummyAction(fCurTimeInMs, 4000.0f); 
		        }
			}
			
			
			/// <summary>
			/// Per-frame bonus update: reel-cover timers first, then the base update. For the
			/// transition out and the retrigger, it ends the bonus by calling CheckPayoutStatus
			/// once the matching timer sprite has finished its actions.
			/// </summary>
			public override void UpdateBonus()
			{
				UpdateGameOverlayLayer();
				base.UpdateBonus();
		        if (GetCurrentBonusID() == LR_MY_ON_REELS)
				{
				}
		        else if  (GetCurrentBonusID() == LR_MY_BONUS_FS)
		        {
		        }
		        else if (GetCurrentBonusID() == LR_MY_TRANS_IN)
		        {
		        }
		        else if (GetCurrentBonusID() == LR_MY_TRANS_OUT)
		        {
		            if (pSprite_TransitionDummy.ActionsComplete())
					{
						CheckPayoutStatus();
					}
		        }
		        else if (GetCurrentBonusID() == LR_MY_RETRIG)
		        {
		            if (pSprite_ForDragDummySprite.ActionsComplete())
					{
						CheckPayoutStatus();
					}
		        }
			}
			
			/// <summary>
			/// No triggered-bonus text for this game.
			/// </summary>
			public override string GetTriggeredBonusText()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// Reacts to one reel stopping: starts bonus landing animations, counts bonus reels,
			/// plays the trigger sound, asks for anticipation on the next reel and records
			/// full-wild reels. In free spins, when reel 4 lands, it also schedules reel covers
			/// that later turn reels holding free-spins wilds fully wild. The base handler runs
			/// last.
			/// </summary>
			public override void HandleReelLandedEvent(int reel, int row)
			{
		        int ixReel;
		        float curTime = PhantomUtil.PhantomGetTimeMS();
			         
		        bool bNeedToLandCDA = false;
	
	           // Reel 7 is skipped until one bonus reel has been seen, and reel 9 until two have,
	           // so landings there neither animate nor add to bonusSymbolsLanded before that.
	           if (bonusSymbolsLanded < 1 && reel == 7) { }
	           else if (bonusSymbolsLanded < 2 && reel == 9) { }
				 else if ((GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_BONUS_TOP, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_BONUS_BOT, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_COL_BONUS_TOP, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_COL_BONUS_BOT, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_FS_BONUS_TOP, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_FS_BONUS_BOT, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_COL_FS_BONUS_TOP, false) > 0)
				 ||  (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, LR_SYMBOL_COL_FS_BONUS_BOT, false) > 0))
				 {
			           // Counted once per reel that shows any bonus half, from whichever block.
			           bonusSymbolsLanded++;
			           // Two bonus reels by the time reel 4 lands asks for anticipation on reel 5.
			           if (bonusSymbolsLanded >= 2 && reel == 4) { bNeedToLandCDA = true; }
			           //
			           int bonusFinalRow = 4; //Default it to a normal reel
			           // Colossal reels are scanned down to row 12, base reels down to row 4.
			           if (reel >= 5) {  bonusFinalRow = 12;}
			
			          int curReel = reel;
					    // Walks the rows. For each bonus half found it starts the landing
					    // animation on both sprite sets, which are clipped to their reel areas
					    // when drawn. Then, except on reel 9, it moves curReel to the next reel,
					    // while on reel 9 it skips the next row.
					    for (int row2 = 1 ; row2 <= bonusFinalRow ; row2++)
					    {
					      int symbolImageIndex = GetSymbolImageIndex(curReel, row2);
					      if (SymbolIsBonus(symbolImageIndex))
					      {
								if (!bInstaSpinsEnabled)
								{
						          // Animate the Lil Bonus, and then Top Bonus
						          pSprite_Main_BonusLandingAnim[curReel, row2].SetFadeLevel(1.0f);
						          // Frames run at 16 fps from frame 0, with LR_SYMBOL_CLUB's
						          // value, 22, passed as the next argument. The fade-out is queued
						          // at curTime + 62.5 × 23 = curTime + 1437.5 ms and lasts 250 ms.
						          pSprite_Main_BonusLandingAnim[curReel, row2].QueueTileMapAnimation(curTime, 0, LR_SYMBOL_CLUB, 16.0f);
						          pSprite_Main_BonusLandingAnim[curReel, row2].QueueFade(curTime + (1000.0f / 16.0f) * 23.0f, 0.0f, 250.0f);
				
						          pSprite_Col_BonusLandingAnim[curReel, row2].SetFadeLevel(1.0f);
						          pSprite_Col_BonusLandingAnim[curReel, row2].QueueTileMapAnimation(curTime, 0, LR_SYMBOL_CLUB, 16.0f);
						          pSprite_Col_BonusLandingAnim[curReel, row2].QueueFade(curTime + (1000.0f / 16.0f) * 23.0f, 0.0f, 250.0f);
								}
				
				
						//  DETERMINE IF THIS IS THE TOP SYMBOL OR BOTTOM SYMBOL TO DETERMINE IF TO MOVE DOWN INDEX #
						          if (reel != 9)
						          {
						              curReel++;
						          }
						          if (reel == 9)
						          {
						              row2++;
						          }
						    }
						  }
				 } // IF EITHER IS TRUE
			
				// With two or more bonus reels, reels 3, 4, 6 and 8 ask for anticipation on the
				// reel after them.
				if (bonusSymbolsLanded >= 2)
				{
					if (reel == 3 || reel == 4 || reel == 6 || reel == 8)
					{
						bNeedToLandCDA = true;
					}
				}  
			           
				int numSoundsLeft = 3;
				
				
				numSoundsLeft -= m_nBonusTriggerSoundsPlayed;
				
				// m_nBonusTriggerSoundsPlayed counts eligible reels with a bonus half;
				// AddPrePayBonusRoundsToQueue tests it against 3.
				if (this.DidABonusSymbolLand(reel))
				{
					m_nBonusTriggerSoundsPlayed++;
					// Reels up to 6 always play the sound for the new count. Reel 7 plays it only
					// from the second bonus reel, and reel 9 only from the third.
					if (reel <= 6)
					{
						pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
					}
					else if (reel == 7 && m_nBonusTriggerSoundsPlayed >= 2)
					{
						pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
					}
					else if (reel == 9 && m_nBonusTriggerSoundsPlayed >= 3)
					{
						pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
					}
				}
			           
		        // Anticipation is skipped in insta-spin mode.
		        if (bNeedToLandCDA && !bInstaSpinsEnabled)
		        {
		            DoReelAnticipation(reel + 1);
		        }
		        
		        // All four rows of a base reel showing the current wild (24, or 94 in free spins)
		        // mark it as a full wild reel.
		        if (reel < 5 && GetNumberOfSymbolsOnReel(reel, GetWildSymbol(),true) == 4)
		        {
		        	bFullReelWild[reel] = true;
		        }
		         
		        // After reels 0..3 land, two or more full wild reels so far ask for anticipation
		        // on the next reel. For example, full wilds on reels 0 and 2 when reel 2 lands
		        // start anticipation for reel 3.
		        if (reel <= 3)
		        {
		         int numFullReelWildsLandedSoFar = 0;
		         for (ixReel = 0; ixReel <= reel; ++ixReel)
		          { if (bFullReelWild[ixReel] == true) {       ++numFullReelWildsLandedSoFar; }      }
		         
		         
		          if (numFullReelWildsLandedSoFar > 1 && !bInstaSpinsEnabled)
		          {
		           DoReelAnticipation(reel + 1);
		          }
		        }

		        // In free spins, when reel 4 (the last base reel) lands, every base reel with at
		        // least one free-spins wild gets a cover animation and a flag that turns it wild,
		        // staggered 500 ms apart. This runs only if at least one reel holds 1..3 such
		        // wilds.
		        if (m_bDoingFreeSpins && reel == 4)
		        {
		          float totaldelay = 0;
		          bool bSomethingWillNudge = false;
		          int numNudges = 0;
		          bSomethingWillNudge = this.CanWeNudgeOnAtLeastOneReel();
		         
		          // The loop condition includes bSomethingWillNudge, so no reel is processed when
		          // none can nudge.
		          for (ixReel = 0; ixReel < 5 && bSomethingWillNudge; ++ixReel)
		          {
		          	  float coverAnimDelay = 0.0f;
		          	  int numFSWilds = GetNumberOfSymbolsOnReel(ixReel, GetFSWildSymbol(),true);
		          	  if (numFSWilds > 0)
		          	  {
		          	  	   numNudges++;

								if (!bInstaSpinsEnabled)
								{
						              // A wild in the top row selects the flipped Down cover,
						              // otherwise the Up cover. Either plays the bonus-open sound,
						              // runs for 1368.421 ms and then fades out over 50 ms.
						              if (GetSymbolImageIndex(ixReel, 1) == GetWildSymbol())
						              {
						                  pSprite_ReelCoverDown[ixReel].QueueFade(curTime + totaldelay, 0.0f, 1.0f, 1.0f );
						                  pSprite_ReelCoverDown[ixReel].QueueStartAnimation(curTime + totaldelay);
						                  pSprite_DummySprite.QueuePlaySound(curTime + totaldelay, pSample_LilRedBonusOpen, false);
						                  coverAnimDelay = 1368.421f;
						                   
						                  pSprite_ReelCoverDown[ixReel].QueueStopAnimation(curTime + coverAnimDelay + totaldelay);
						                  pSprite_ReelCoverDown[ixReel].QueueFade(curTime + coverAnimDelay + totaldelay, 1.0f, 0.0f, 50.0f );
						              }
						              else
						              {
						                  pSprite_ReelCoverUp[ixReel].QueueFade(curTime + totaldelay, 0.0f, 1.0f, 1.0f );
						                  pSprite_ReelCoverUp[ixReel].QueueStartAnimation(curTime + coverAnimDelay + totaldelay);
						                  pSprite_DummySprite.QueuePlaySound(curTime + totaldelay, pSample_LilRedBonusOpen, false);
						                  coverAnimDelay = 1368.421f;
						                  
						                  pSprite_ReelCoverUp[ixReel].QueueStopAnimation(curTime + coverAnimDelay + totaldelay);
						                  pSprite_ReelCoverUp[ixReel].QueueFade(curTime + coverAnimDelay + totaldelay, 1.0f, 0.0f, 50.0f);
						              }
						          
						              // A 700 ms timer; when it completes, UpdateGameOverlayLayer
						              // turns this reel wild.
						              pSprite_ReelCoverTimer[ixReel].QueueDummyAction(curTime + totaldelay, 700.0f);
								}
	
				              bNeedToChangeSymbols[ixReel] = true;
				              
				              // Worked example: wilds on reels 1 and 3 start covers at +0 and +500
				              // ms, totaldelay ends at 1000, and the nudge and transfer delays are
				              // both set to 1500 (transfer 5 with insta spins).
				              totaldelay += 500.0f;
				              SetNudgeDelayAmount(totaldelay + 500.0f);
				              SetDelayTimeForTransferingSymbols(bInstaSpinsEnabled ? 5.0f : totaldelay + 500.0f);
		          	  }
		          }

		          // Shrinking wilds wait 500 ms longer than the transfer delay, for example 2000
		          // ms in the case above. If no reel was processed, the transfer delay kept from
		          // earlier is used.
		          for (int ixFSReel = 0; ixFSReel < 5; ixFSReel++)
		          {
		          	for (int fsReelRow = 0; fsReelRow < 12; fsReelRow++)
		          	{
		          		shrinkingWilds[ixFSReel, fsReelRow].SetDelayTime(GetDelayTimeForTransferingSymbols() + 500.0f);
		          	}
		          }
		        }

		        base.HandleReelLandedEvent(reel, row);
			}
			
			
			public virtual void SetDelayTimeForTransferingSymbols(float timeToDelay)
			{
				this.timeToDelayTransferingSymbols = timeToDelay;
			}
			
			public virtual float GetDelayTimeForTransferingSymbols()
			{
				return this.timeToDelayTransferingSymbols;
			}
			
			/// <summary>
			/// True as soon as one base reel holds between 1 and 3 free-spins wilds; a reel with 0
			/// or all 4 does not count.
			/// </summary>
			public bool CanWeNudgeOnAtLeastOneReel()
			{
			  int ixReel;
			  bool result = false; 
			  for (ixReel = 0; ixReel < 5; ++ixReel)
			  {
			  	  int numFSWilds = GetNumberOfSymbolsOnReel(ixReel, GetFSWildSymbol(),true);
			  	  if (numFSWilds > 0 && numFSWilds < 4)
			  	  {
			  		result = true;
			  		break;
			  	  }
			  }
			
			  return result;
			}
			
			/// <summary>
			/// Every payline pays at multiplier 1.
			/// </summary>
			public override int GetMultiplierForPayline(int payline)
			{
			  return 1;
			}
			
			
			
			/// <summary>
			/// Scatter pay for bonus symbols. Each reel adds one for a base-size bonus half and one
			/// for a colossal bonus half, the count is clamped to 0..5, and the pay is the
			/// bonus-top symbol pay for that count times the total bet. For example, three reels
			/// give GetSymbolPayout(top, 3) × total bet, and a result of 0 adds no line. The line
			/// then applies the payout and power multipliers, lists one symbol of interest per reel
			/// with a bonus half, and broadcasts a scatter-pay event.
			/// </summary>
			public override void SetScatterPayout()
			{
		      WinningLineInfo winningForDrags = new WinningLineInfo();
		      int scattersAppear = 0;
		      int lastScatterIndex = m_iTotalNumberOfReels;

		      for (int scatterCount = 0; scatterCount < m_iTotalNumberOfReels; scatterCount++)
		      {
		      	  if ( GetNumberOfSymbolsOnReelIgnoringOverlays(scatterCount,GetBonusSymbolTop(), false)
					 + GetNumberOfSymbolsOnReelIgnoringOverlays(scatterCount,GetBonusSymbolBottom(), false)  > 0 )
		          {
		              scattersAppear++;
		          }
		          if ( GetNumberOfSymbolsOnReelIgnoringOverlays(scatterCount,GetColossalBonusSymbolTop(), false) 
		          	 + GetNumberOfSymbolsOnReelIgnoringOverlays(scatterCount,GetColossalBonusSymbolBottom(), false)  > 0 )
		          {
		              scattersAppear++;
		          }
		      }
		      
		      // Clamp keeps the count within 0..5 even if more than five reel checks hit.
		      scattersAppear = Mathf.Clamp(scattersAppear, 0, 5);
		      long scatterTotalWin = GetSymbolPayout(GetBonusSymbolTop(), scattersAppear) * GetTotalBetAmount(false);
		      
		      if (scatterTotalWin > 0)
		      {
		          winningForDrags.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		          winningForDrags.paylineIndex = -1;
		          winningForDrags.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
		          winningForDrags.creditsWon = scatterTotalWin * this.GetMultiplierForPayout() * m_iPowerMultiplier;
		          winningForDrags.winningSymbolCount = scattersAppear;
		          winningForDrags.ClearWinningSymbols();
		          winningForDrags.AddWinningSymbol(GetBonusSymbolTop());
		
		          for (int currentReel = 0; currentReel < lastScatterIndex; currentReel++)
		          {
		          	  bool bReelHasOne = false;
			          int lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
			          if (currentReel > 4)
			          {
			              lastRowIndexOnThisReel = (int) SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
			          }
		              // Stops at the first bonus half on each reel, so every reel adds at most one
		              // symbol of interest.
		              for (int currentRow = 1; !bReelHasOne && currentRow < lastRowIndexOnThisReel; currentRow++)
		              {
		              	 int symbolImageTypeOnScreen = GetSymbolImageIndexIgnoringOverlays(currentReel, currentRow);
		                  if ( symbolImageTypeOnScreen == GetBonusSymbolTop()      
		                    || symbolImageTypeOnScreen == GetBonusSymbolBottom()	
		                    || symbolImageTypeOnScreen == GetColossalBonusSymbolTop()    
		                    || symbolImageTypeOnScreen == GetColossalBonusSymbolBottom()
					         )
					      {
			              	bReelHasOne = true;
			              	winningForDrags.AddSymbolOfInterest(currentReel, currentRow);
					      }
		              }
		          }
		          winningForDrags.text = GetScatterPaidText(winningForDrags.creditsWon);
		          AddWinningLine(winningForDrags);
		          
		          SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scattersAppear, m_bDoingFreeSpins, winningForDrags.creditsWon));
		      }
		  }

			/// <summary>
			/// Treats different variants of one family as matching within a single block: base
			/// girls A..D, base wolves A..D, free-spins girls and wolves A..D, and colossal and
			/// colossal free-spins girls and wolves A..H. Symbols from different blocks never
			/// match. A control symbol is not in its own list, so an identical pair returns false
			/// here.
			/// </summary>
			public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
			{
				switch (controlSymbol)
				{
					//
					//Main Reels
					//
					case LR_SYMBOL_GIRL_A:
				    	if (candidateSymbol == LR_SYMBOL_GIRL_B || candidateSymbol == LR_SYMBOL_GIRL_C || candidateSymbol == LR_SYMBOL_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_GIRL_B:
				    	if (candidateSymbol == LR_SYMBOL_GIRL_A || candidateSymbol == LR_SYMBOL_GIRL_C || candidateSymbol == LR_SYMBOL_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_GIRL_C:
				    	if (candidateSymbol == LR_SYMBOL_GIRL_A || candidateSymbol == LR_SYMBOL_GIRL_B || candidateSymbol == LR_SYMBOL_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_GIRL_D:
				    	if (candidateSymbol == LR_SYMBOL_GIRL_A || candidateSymbol == LR_SYMBOL_GIRL_B || candidateSymbol == LR_SYMBOL_GIRL_C)
				    	{ return true; } 
				    break;
				    
				    
				    case LR_SYMBOL_WOLF_A:
				    	if (candidateSymbol == LR_SYMBOL_WOLF_B || candidateSymbol == LR_SYMBOL_WOLF_C || candidateSymbol == LR_SYMBOL_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_WOLF_B:
				    	if (candidateSymbol == LR_SYMBOL_WOLF_A || candidateSymbol == LR_SYMBOL_WOLF_C || candidateSymbol == LR_SYMBOL_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_WOLF_C:
				    	if (candidateSymbol == LR_SYMBOL_WOLF_A || candidateSymbol == LR_SYMBOL_WOLF_B || candidateSymbol == LR_SYMBOL_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_WOLF_D:
				    	if (candidateSymbol == LR_SYMBOL_WOLF_A || candidateSymbol == LR_SYMBOL_WOLF_B || candidateSymbol == LR_SYMBOL_WOLF_C)
				    	{ return true; } 
				    break;



				    //
				    //Main Reels FreeSpins!
				    //
					case LR_SYMBOL_FS_GIRL_A:
				    	if (candidateSymbol == LR_SYMBOL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_FS_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_GIRL_B:
				    	if (candidateSymbol == LR_SYMBOL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_FS_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_GIRL_C:
				    	if (candidateSymbol == LR_SYMBOL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_FS_GIRL_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_GIRL_D:
				    	if (candidateSymbol == LR_SYMBOL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_FS_GIRL_C)
				    	{ return true; } 
				    break;
				    
				    
				    case LR_SYMBOL_FS_WOLF_A:
				    	if (candidateSymbol == LR_SYMBOL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_FS_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_WOLF_B:
				    	if (candidateSymbol == LR_SYMBOL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_FS_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_WOLF_C:
				    	if (candidateSymbol == LR_SYMBOL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_FS_WOLF_D)
				    	{ return true; } 
				    break;
				    case LR_SYMBOL_FS_WOLF_D:
				    	if (candidateSymbol == LR_SYMBOL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_FS_WOLF_C)
				    	{ return true; } 
				    break;



				    //
				    //Colossal Main Reel Symbols
				    //
					case LR_SYMBOL_COL_GIRL_A:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_B:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_A || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_C:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_A || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_D:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_A
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_E:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_A || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_F:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_A || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_G:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_A
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_GIRL_H:
				    	if (   candidateSymbol == LR_SYMBOL_COL_GIRL_B || candidateSymbol == LR_SYMBOL_COL_GIRL_C || candidateSymbol == LR_SYMBOL_COL_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_E || candidateSymbol == LR_SYMBOL_COL_GIRL_F || candidateSymbol == LR_SYMBOL_COL_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_GIRL_A)
				    	{ return true; }
				    break;
				    
				    
				    
				    
				    case LR_SYMBOL_COL_WOLF_A:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_B:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_A || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_C:                                                                                               
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_A || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_D:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_A
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_E:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_A || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_F:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_A || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_G:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_A
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_WOLF_H:
				    	if (   candidateSymbol == LR_SYMBOL_COL_WOLF_B || candidateSymbol == LR_SYMBOL_COL_WOLF_C || candidateSymbol == LR_SYMBOL_COL_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_E || candidateSymbol == LR_SYMBOL_COL_WOLF_F || candidateSymbol == LR_SYMBOL_COL_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_WOLF_A)
				    	{ return true; }
				    break;



				    //
				    //Colossal FreeSpin Reels
				    //
					case LR_SYMBOL_COL_FS_GIRL_A:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_B:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_C:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_D:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_E:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_F:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_G:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_GIRL_H:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_GIRL_B || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_C || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_E || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_F || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_GIRL_A)
				    	{ return true; }
				    break;
				    
				    
				    
				    
				    case LR_SYMBOL_COL_FS_WOLF_A:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_B:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_C:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A  || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_D:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_E:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_F:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_G:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_H)
				    	{ return true; }
				    break;

				    case LR_SYMBOL_COL_FS_WOLF_H:
				    	if (   candidateSymbol == LR_SYMBOL_COL_FS_WOLF_B || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_C || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_D
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_E || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_F || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_G
				    	    || candidateSymbol == LR_SYMBOL_COL_FS_WOLF_A)
				    	{ return true; }
				    break;
				}
			
				return false;
			}
	
			/// <summary>
			/// Family pays for mixed variants, by count: any girl pays 25, 50 and 250 for 3, 4 and
			/// 5, and any wolf pays 20, 40 and 200, in all four blocks. Other counts and other
			/// symbols fall through to 0.
			/// </summary>
			public override int GetAnySymbolPay(int symbolType, int count)
			{
				switch (symbolType)
				{
				    // MAIN REELS  -  NORMAL (girl)
					case LR_SYMBOL_GIRL_A:
				    case LR_SYMBOL_GIRL_B:
				    case LR_SYMBOL_GIRL_C:
				    case LR_SYMBOL_GIRL_D:
				    case LR_SYMBOL_COL_GIRL_A:
				    case LR_SYMBOL_COL_GIRL_B:
				    case LR_SYMBOL_COL_GIRL_C:
				    case LR_SYMBOL_COL_GIRL_D:
				    case LR_SYMBOL_COL_GIRL_E:
				    case LR_SYMBOL_COL_GIRL_F:
				    case LR_SYMBOL_COL_GIRL_G:
				    case LR_SYMBOL_COL_GIRL_H:
				    
						switch (count)
						{
							case 3:
								return 25;
							case 4:
								return 50;
							case 5:
								return 250;
						}
				    break;
	
	
					//MAIN REELS - PREMIUM (Wolf!)
				    case LR_SYMBOL_WOLF_A:
				    case LR_SYMBOL_WOLF_B:
				    case LR_SYMBOL_WOLF_C:
				    case LR_SYMBOL_WOLF_D:
				    case LR_SYMBOL_COL_WOLF_A:
				    case LR_SYMBOL_COL_WOLF_B:
				    case LR_SYMBOL_COL_WOLF_C:
				    case LR_SYMBOL_COL_WOLF_D:
				    case LR_SYMBOL_COL_WOLF_E:
				    case LR_SYMBOL_COL_WOLF_F:
				    case LR_SYMBOL_COL_WOLF_G:
				    case LR_SYMBOL_COL_WOLF_H:
				    
						switch (count)
						{
							case 3:
								return 20;
							case 4:
								return 40;
							case 5:
								return 200;
						}	
				    break;
	
				    
				    
				    // FREE SPINS  - NORMAL (girl)
				    case LR_SYMBOL_FS_GIRL_A:
				    case LR_SYMBOL_FS_GIRL_B:
				    case LR_SYMBOL_FS_GIRL_C:
				    case LR_SYMBOL_FS_GIRL_D:
						
						switch (count)
						{
							case 3:
								return 25;
							case 4:
								return 50;
							case 5:
								return 250;
						}
						break;
	
	
					// FREE SPINS -  PREMIUM (wolf)
				    case LR_SYMBOL_FS_WOLF_A:
				    case LR_SYMBOL_FS_WOLF_B:
				    case LR_SYMBOL_FS_WOLF_C:
				    case LR_SYMBOL_FS_WOLF_D:
				    
						switch (count)
						{
							case 3:
								return 20;
							case 4:
								return 40;
							case 5:
								return 200;
						}	
				    break;
	
				    
				    // COLOSSAL FREE SPINS  - NORMAL (girl)
				    case LR_SYMBOL_COL_FS_GIRL_A:
				    case LR_SYMBOL_COL_FS_GIRL_B:
				    case LR_SYMBOL_COL_FS_GIRL_C:
				    case LR_SYMBOL_COL_FS_GIRL_D:
				    case LR_SYMBOL_COL_FS_GIRL_E:
				    case LR_SYMBOL_COL_FS_GIRL_F:
				    case LR_SYMBOL_COL_FS_GIRL_G:
				    case LR_SYMBOL_COL_FS_GIRL_H:
						
						switch (count)
						{
							case 3:
								return 25;
							case 4:
								return 50;
							case 5:
								return 250;
						}
						break;
	
	
					// COLOSSAL FREE SPINS-  PREMIUM (wolf)
				    case LR_SYMBOL_COL_FS_WOLF_A:
				    case LR_SYMBOL_COL_FS_WOLF_B:
				    case LR_SYMBOL_COL_FS_WOLF_C:
				    case LR_SYMBOL_COL_FS_WOLF_D:
				    case LR_SYMBOL_COL_FS_WOLF_E:
				    case LR_SYMBOL_COL_FS_WOLF_F:
				    case LR_SYMBOL_COL_FS_WOLF_G:
				    case LR_SYMBOL_COL_FS_WOLF_H:
				    
						switch (count)
						{
							case 3:
								return 20;
							case 4:
								return 40;
							case 5:
								return 200;
						}	
				    break;

				}
				
				return 0;
			}
		
			
			/// <summary>
			/// Family rank for mixed pays: girls 0 and wolves 1 on the base and colossal reels.
			/// Free-spins variants and every other symbol give -1.
			/// </summary>
			public override int GetAnyPaySymbolRank(int payingSymbolType)
			{
				switch (payingSymbolType)
				{
				    
					//MAIN REELS -  NORMAL LITTLE GIRLS
				    case LR_SYMBOL_GIRL_A:
				    case LR_SYMBOL_GIRL_B:
				    case LR_SYMBOL_GIRL_C:
				    case LR_SYMBOL_GIRL_D:
						return 0;
	
	
					//MAIN REELS -  PREMIUM LITTLE WOLFS
				    case LR_SYMBOL_WOLF_A:
				    case LR_SYMBOL_WOLF_B:
				    case LR_SYMBOL_WOLF_C:
				    case LR_SYMBOL_WOLF_D:
						return 1;

					//COLOSSAL REELS -  NORMAL LITTLE GIRLS
				    case LR_SYMBOL_COL_GIRL_A:
				    case LR_SYMBOL_COL_GIRL_B:
				    case LR_SYMBOL_COL_GIRL_C:
				    case LR_SYMBOL_COL_GIRL_D:
				    case LR_SYMBOL_COL_GIRL_E:
				    case LR_SYMBOL_COL_GIRL_F:
				    case LR_SYMBOL_COL_GIRL_G:
				    case LR_SYMBOL_COL_GIRL_H:
						return 0;
	
	
					//COLOSSAL REELS -  PREMIUM LITTLE WOLFS
				    case LR_SYMBOL_COL_WOLF_A:
				    case LR_SYMBOL_COL_WOLF_B:
				    case LR_SYMBOL_COL_WOLF_C:
				    case LR_SYMBOL_COL_WOLF_D:
				    case LR_SYMBOL_COL_WOLF_E:
				    case LR_SYMBOL_COL_WOLF_F:
				    case LR_SYMBOL_COL_WOLF_G:
				    case LR_SYMBOL_COL_WOLF_H:
						return 1;
				}
				
				return -1;
			}
	
				
			/// <summary>
			/// Outside free spins it uses the base sound. In free spins it derives a level from the
			/// win in units of bet per line; for example, 5000 won at 10 per line gives 500, which
			/// is above 281, so level 10. The level moves up one for a high bet or down one for a
			/// low bet and is clamped to 1..16. It then sets the music fade-in delay, starts the
			/// payout music fade-in and records where the credit counter starts and ends.
			/// </summary>
			public override void PlayPayingOutSound()
			{
				if (!m_bDoingFreeSpins)
				{ 
					base.PlayPayingOutSound();
				}
				else
				{
			        // Integer division: a win of 999 at 10 per line gives 99, which is level 4.
			        long betPerLine = GetTotalWinAmount() / m_iBetPerLine;
			        int soundIndex = 0;
			        
			        if (betPerLine > 10000000)
					{
			        	soundIndex = 16;
					}
			        else if (betPerLine > 1500)
					{
			            soundIndex = 15;
			        }
			        else if (betPerLine > 1250)
					{
			            soundIndex = 14;
			        }
			        else if (betPerLine > 1000)
					{
			            soundIndex = 13;
			        }
			        else if (betPerLine > 800)
					{
			            soundIndex = 12;
			        }
			        else if (betPerLine > 520)
					{
			            soundIndex = 11;
			        }
			        else if (betPerLine > 281)                                                                                                                           
					{
			            soundIndex = 10;
			        }
			        else if (betPerLine > 241)
					{
			            soundIndex = 9;
			        }
			        else if (betPerLine > 201)
					{
			            soundIndex = 8;
			        }
			        else if (betPerLine > 161)
					{
			            soundIndex = 6;
			        }
			        else if (betPerLine > 129)
					{
			            soundIndex = 5;
			        }
			        else if (betPerLine > 97)
					{
			            soundIndex = 4;
			        }
			        else if (betPerLine > 65)
					{
			            soundIndex = 3;
			        }
			        else if (betPerLine > 41)
					{
			            soundIndex = 2;
			        }
					else
					{
						soundIndex = 1;
					}
			        
			        // The total bet is bet per line times 100 lines. With a maximum of 5 per line,
			        // two thirds is 100 × 5 × 2/3 ≈ 333, so 4 per line (400) adds one, and 1 per
			        // line (100, under 166.7) subtracts one.
			        if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * this.GetMaxBetPerLine() * (2.0/3.0))
					{
						// +1 if max Bet
			            soundIndex += 1;
			        }
					else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * this.GetMaxBetPerLine() * (1.0/3.0))
					{
						// -1 if low bet
			            soundIndex -= 1;
			        }
			
			        if (soundIndex <= 0)
			        {
			            soundIndex = 1;
			        }
			        else if (soundIndex > 16)
			        {
			            soundIndex = 16;
			        }
			        if (!bShowingBigWin && !m_bDoingFreeSpins)
			        {
			            switch (soundIndex)
			            {
			                case 1:
			                default:                        m_fFreeSpinsMusicFadeInDelay = 000f;break;
			                case 2:                         m_fFreeSpinsMusicFadeInDelay = 000f;break;
			                case 3:                         m_fFreeSpinsMusicFadeInDelay = 450f;break;
			                case 4:                         m_fFreeSpinsMusicFadeInDelay = 900f;break;
			                case 5:                         m_fFreeSpinsMusicFadeInDelay = 1200f;break;
			                case 6:                         m_fFreeSpinsMusicFadeInDelay = 1500f;break;
			                case 7:                         m_fFreeSpinsMusicFadeInDelay = 2400f;break;
			                case 8:                         m_fFreeSpinsMusicFadeInDelay = 2800f;break;
			                case 9:                         m_fFreeSpinsMusicFadeInDelay = 3500f;break;
			                case 10:                        m_fFreeSpinsMusicFadeInDelay = 3700f;break;
			                case 11:                        m_fFreeSpinsMusicFadeInDelay = 5400f;break;
			                case 12:                        m_fFreeSpinsMusicFadeInDelay = 6800f;break;
			                case 13:                        m_fFreeSpinsMusicFadeInDelay = 9800f;break;
			                case 14:                        m_fFreeSpinsMusicFadeInDelay = 15500f;break;
			                case 15:                        m_fFreeSpinsMusicFadeInDelay = 22250f;break;
			                case 16:                        m_fFreeSpinsMusicFadeInDelay = 28000f;break;
			                case 17:                        m_fFreeSpinsMusicFadeInDelay = 34000f;break;
			                case 18:                        m_fFreeSpinsMusicFadeInDelay = 39500f;break;
			                case 19:                        m_fFreeSpinsMusicFadeInDelay = 48000f;break;
			            }
			        }
			        else if (!bShowingBigWin && m_bDoingFreeSpins)
			        {
			            // With no big win showing, the free-spins table sets the delay from the
			            // level; for example, level 10 gives 3700 ms, and levels 1 and 2 give 25
			            // ms.
			            switch (soundIndex)
			            {
			                case 1:
			                default:                        m_fFreeSpinsMusicFadeInDelay = 25f;break;
			                case 2:                         m_fFreeSpinsMusicFadeInDelay = 25f;break;
			                case 3:                         m_fFreeSpinsMusicFadeInDelay = 450f;break;
			                case 4:                         m_fFreeSpinsMusicFadeInDelay = 900f;break;
			                case 5:                         m_fFreeSpinsMusicFadeInDelay = 1200f;break;
			                case 6:                         m_fFreeSpinsMusicFadeInDelay = 1500f;break;
			                case 7:                         m_fFreeSpinsMusicFadeInDelay = 2400f;break;
			                case 8:                         m_fFreeSpinsMusicFadeInDelay = 2800f;break;
			                case 9:                         m_fFreeSpinsMusicFadeInDelay = 3500f;break;
			                case 10:                        m_fFreeSpinsMusicFadeInDelay = 3700f;break;
			                case 11:                        m_fFreeSpinsMusicFadeInDelay = 5400f;break;
			                case 12:                        m_fFreeSpinsMusicFadeInDelay = 6800f;break;
			                case 13:                        m_fFreeSpinsMusicFadeInDelay = 9800f;break;
			                case 14:                        m_fFreeSpinsMusicFadeInDelay = 15500f;break;
			                case 15:                        m_fFreeSpinsMusicFadeInDelay = 22250f;break;
			                case 16:                        m_fFreeSpinsMusicFadeInDelay = 28000f;break;
			                case 17:                        m_fFreeSpinsMusicFadeInDelay = 34000f;break;
			                case 18:                        m_fFreeSpinsMusicFadeInDelay = 39500f;break;
			                case 19:                        m_fFreeSpinsMusicFadeInDelay = 48000f;break;

			            }
			        }
			        else if (bShowingBigWin)
			        {
			        	// A big win uses a fixed 15500 ms delay whatever the level.
			        	m_fFreeSpinsMusicFadeInDelay = 15500f;
			        }
			        if (!bShowingBigWin)
			        {
			            // Payout music, started silent by StartFreeSpinMusic, fades in over 25.
			            payoutMusic.SetFadeIn(25f);
			        }
			        m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			        // In free spins the counter starts from the free-spins total, otherwise from
			        // the credits.
			        if (m_bDoingFreeSpins)
			        {
			            m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			        }
			        else
			        {
			            m_iCreditCounterStartValue = m_iCredits;
			        }
			        m_iCreditCounterWinValue = GetTotalWinAmount();
			        m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			        m_bShouldDoFreeSpinMusicFadeIn = true;
			    }
			}

			
			#region Free Spins Functions
			
			/// <summary>
			/// Starts the entry state machine once the base has handled the trigger.
			/// </summary>
			public override void InitFreeSpinsTriggered()
			{
	        	base.InitFreeSpinsTriggered();
				m_eSubGameState = (int) LilRedTransitionStates.FD_WaitingForEndBonusHighlight;
			}

			
			/// <summary>
			/// Runs while leaving free spins. Once the transition dummy has finished, or in insta
			/// mode, it fades the overlay, cross-fades back to the saved base reels, updates stats,
			/// broadcasts the end event with the free-spins total, restores base reel probabilities
			/// and reels, clears pending winnings and music, and rechecks payout status.
			/// </summary>
			public override void UpdateTransitionOutOfFreeSpinMode()
			{
		        if (pSprite_TransitionDummy.ActionsComplete() || bInstaSpinsEnabled)
					{
						pSprite_DarkOverlay.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.85f, 0.0f, 250);
						
						SetReelsToFadeOut(25f);
						SetSavedReelsToFadeIn(25f);
						m_bDoingFreeSpins = false;

						// Stats and the end event come after m_bDoingFreeSpins is cleared but
						// before the winnings are zeroed, so the event still carries
						// m_i64FreeSpinWinAmount.
						AdjustFreeSpinStats();
						SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int) m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
						
						ClearWinningLines();
						InitReelProbs();
						RestoreSavedReels();
					
						//
						// Clear Winnings out
						//
						m_i64CreditsToPayout = 0;
						m_iWinAmount = 0;
						
						StopFreeSpinMusic();
						
						m_bPaidOutThisSpin = false;
						CheckPayoutStatus();
					}
				
			}
			
			/// <summary>
			/// Free-spins entry state machine, called each frame while the trigger is shown. Each
			/// branch waits on a timer sprite or a click before moving m_eSubGameState to the next
			/// step, and insta spins skip every wait and animation.
			/// </summary>
			public override void UpdateFreeSpinsTriggeredState()
			{
				float curTime = PhantomUtil.PhantomGetTimeMS();
		       if (m_eSubGameState == (int) LilRedTransitionStates.FD_WaitingForEndBonusHighlight)
		       {
				//Bonus round calculated win round was over about now....

		           if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered || bInstaSpinsEnabled)
		           {
						if (!bInstaSpinsEnabled)
						{
			               pSprite_TransitionSheet.QueuePlaySound(curTime, pSample_LilRedBonusOpen, false);
			               // Flame sheet plays its frames from 0 at 14 fps, with
			               // LR_SYMBOL_BONUS_BOT's value, 26, also passed, and fades in over 50
			               // ms.
			               pSprite_TransitionSheet.QueueTileMapAnimation(curTime, 0,LR_SYMBOL_BONUS_BOT,14.0f);
			               pSprite_TransitionSheet.QueueFade(curTime, 0.0f, 1.0f, 50.0f);
			               curTime += 500.0f;
			               
			
			               
			               curTime += 1500.0f;
			               // An 800 ms timer from now gates the next step. The other dummy gets
			               // 3250 ms starting 2000 ms later, since curTime moved by 500 and then
			               // 1500.
			               pSprite_TransitionDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 800f);
			               pSprite_DummySprite.QueueDummyAction(curTime, 3250.0f);
						}
			               
			               m_eSubGameState = (int) LilRedTransitionStates.FD_TransitionReels;
					}
			   }
			   else if (m_eSubGameState == (int) LilRedTransitionStates.FD_PopFreeSpinsEarned)
			   {
			       
			       // Advances to TransitionReels once the general dummy sprite's actions are done.
			       if (pSprite_DummySprite.ActionsComplete() || bInstaSpinsEnabled)
			       {
			           m_eSubGameState = (int) LilRedTransitionStates.FD_TransitionReels;
			       }
			   }
			   else if (m_eSubGameState == (int) LilRedTransitionStates.FD_TransitionReels)
			   {
			   	// Once the 800 ms timer ends, switches to free spins: saves the base reels, loads
			   	// free-spin probabilities, cross-fades the reels over 50 ms, hides win highlights,
			   	// stows any active shrinking wilds, and shows the awarded count with the start
			   	// button.
			   	if (pSprite_TransitionDummy.ActionsComplete() || bInstaSpinsEnabled)
			   	{
					if (!bInstaSpinsEnabled)
					{
				       // Flame sheet fade-out queued 9000 ms ahead, and intro music started at 250
				       // ms with looping on. A second fade-out at 3000 ms is queued further down.
				       pSprite_TransitionSheet.QueueFade(curTime + 9000.0f, 1.0f, 0.0f, 50.0f);
				       
				       pSprite_DummySprite.QueuePlaySound(curTime + 250.0f, pSample_Little_Red_Intro, true);
					}
			           m_bDoingFreeSpins = true;
			           SetAllSymbolsState(SymbolStates.IDLE);
			           ClearWinningLines();
			           
			           SetSavedReels();
			           InitFreeSpinReelProbs();
			           
			           SetSavedReelsToFadeOut(bInstaSpinsEnabled ? 5 : 50f);
			           SetReelsToFadeIn(bInstaSpinsEnabled ? 5 : 50f);
			           
			           m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			           m_bShouldDoFreeSpinMusicFadeIn = true;
			
			           for (int reel = 0; reel < 5; reel++)
			           {
			               pBigWinScatter[reel].SetFadeLevel(0.0f);
			               pColossalWinScatter[reel].SetFadeLevel(0.0f);
				           // Rows 0 up to the colossal row count. Base highlights are touched only
				           // up to the base row count, hence the extra check.
				           for (int row = 0; row < (int) SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++row)
				           {
					           if (row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					           { pSprite_BigWinSmall[   reel, row].SetFadeLevel(0.0f); }
				           		   pSprite_ColossalWinSmall[reel, row].SetFadeLevel(0.0f);
				           }
			               
			               //
			               //Reset the Shrinking Wilds
			               //      
			               if (shrinkingWilds[reel,0].GetIsActive())
			               {
			               	  // Remembers that this reel had shrinking wilds, so
			               	  // TransitionOutOfFreeSpins can bring them back after free spins; all
			               	  // 12 cells are then turned off.
			               	  bSavedShrinkingWilds[reel] = true;
			                  for (int ixRow = 0; ixRow < 12; ++ixRow)
			               	  {
				                  shrinkingWilds[reel, ixRow].Deactivate();
				              }
			               }
			           }
			           
			           if (!bInstaSpinsEnabled)
			           {
			           	pSprite_TransitionSheet.QueueFade(curTime + 3000.0f, 1.0f, 0.0f, 625.0f);
					   }
					   else
					   {
					   	pSprite_TransitionSheet.SetFadeLevel(0.0f);
					   }

			           touchToStartButton.SetVisible(true);
			           touchToStartButton.SetEnabled(true);
			           touchToStartButton.SetFadeLevel(1.0f);
			           
			           pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
			           // Count from the last bonus event, for example 12 for four bonus reels.
			           pSprite_TextFSAwarded.SetText(this.m_CurrentBonusStack.Last().iFreeSpinCount.ToString());
			           
			           pSprite_FreeSpinsAwarded.SetFadeLevel(1.0f);
			           pSprite_TextFSAwarded.SetFadeLevel(1.0f);
			           pSprite_DarkOverlay.SetFadeLevel(0.6f);
			           
			            if (!bInstaSpinsEnabled)
						{
			           // Clicks are accepted only after this 1500 ms timer and the
			           // FadingOutWhiteFlash step.
			           pSprite_TransitionDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1500f);
						}
			            m_eSubGameState = (int) LilRedTransitionStates.FD_FadingOutWhiteFlash;
			       }
			   }
			   else if (m_eSubGameState == (int) LilRedTransitionStates.FD_FadingOutWhiteFlash)
			   {
			       if ((pSprite_TransitionDummy.ActionsComplete() || bInstaSpinsEnabled))
			       {
			           m_eSubGameState = (int) LilRedTransitionStates.FD_WaitForClickToStartFreeSpins;
			       }
			   }
			   else if (m_eSubGameState == (int) LilRedTransitionStates.FD_WaitForClickToStartFreeSpins)
			   {
			       // Detect MouseDown
			       if ((Input.GetMouseButtonUp(0) && pSprite_TransitionDummy.ActionsComplete()) || bInstaSpinsEnabled)
					{
			           // Freespins are triggered
			           		StartFreeSpinMusic();
			           		// The intro sample is stopped directly and also by a stop queued on
			           		// the dummy sprite at the current time.
			           		pSample_Little_Red_Intro.Stop();
			           		pSprite_DummySprite.QueueStopSound(curTime, pSample_Little_Red_Intro, false);
			           	
							touchToStartButton.SetVisible(false);
			                touchToStartButton.SetEnabled(false);
			                
			                pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
			                pSprite_TextFSAwarded.SetFadeLevel(0.0f);
			                pSprite_DarkOverlay.SetFadeLevel(0.0f);
			
			                m_eSubGameState = (int) LilRedTransitionStates.FD_END_Transition;
			        }
			    }
			    else if (m_eSubGameState ==  (int) LilRedTransitionStates.FD_END_Transition)
				{
			        // Final step: resets the sub-state, hands control to the payout state with
			        // free spins on, broadcasts the start event and restarts the state and payout
			        // timers.
			        m_eSubGameState = (int) LilRedTransitionStates.FD_Initial;
			        m_eGameState = GameStates.SHOWING_PAYOUTS;
			        
			        m_bDoingFreeSpins = true;
			        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
			        m_bShownAllWinningPaylines = true;
			        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			        
			        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			    }
			}

			
			/// <summary>
			/// Music played through m_pSampleFreeSpinMusic during free spins.
			/// </summary>
			public override PhantomSample GetFreeSpinMusicSoundFilename()
			{
				//This is the Free Spin Music
			    return pSample_Little_Red_Music;
			}
			
			/// <summary>
			/// Swaps in the free-spins music sample if none is playing, giving it the music type
			/// and a fade-in. It then loops the bang-up sample as payout music at volume 0, for
			/// PlayPayingOutSound to fade in.
			/// </summary>
			public override void StartFreeSpinMusic()
			{
			    if (this.GetFreeSpinMusicSoundFilename() != null)
			    {
			        // A null holder is first created so Stop can be called on it; the field is
			        // then replaced by the free-spins sample.
			        if (m_pSampleFreeSpinMusic == null || !m_pSampleFreeSpinMusic.IsPlaying(0))
			        {
			          if (m_pSampleFreeSpinMusic == null)
			          {
			              m_pSampleFreeSpinMusic = new PhantomSample();
			          }
			
			          m_pSampleFreeSpinMusic.Stop();
			
			          m_pSampleFreeSpinMusic = this.GetFreeSpinMusicSoundFilename();
			          m_pSampleFreeSpinMusic.SetSampleType(PhantomSample.PHANTOM_SAMPLE_TYPE_MUSIC);
			          m_pSampleFreeSpinMusic.SetFadeIn(50.00f, 100, 2);
			        }
			    }
			
			    payoutMusic.Loop(pSample_LilRedBangups, null,125.0f);
			    payoutMusic.SetVolume(0);
			}
			
			/// <summary>
			/// Plays the bang-up end sound as the stinger.
			/// </summary>
			public override void PlayStinger()
			{
				pSample_LilRed_BangupEnd.Play();
			}
			
			public override void RenderGameLogoAndInfoBanners()
			{ //Default Background information persists, not messing with it
			
				base.RenderGameLogoAndInfoBanners();
				
			    // The free-spins logo and the banner are drawn over the base banners only while
			    // free spins run.
			    if (m_bDoingFreeSpins)
			    {
			        pSprite_FSInfoText.Update();
			        pSprite_FSInfoText.Draw();
					
			        pSprite_BonusReelsInPlay.Update();
			        pSprite_BonusReelsInPlay.Draw();
			    }
			}
			
			/// <summary>
			/// Starts leaving free spins: re-arms the wild animation, resets info and free-spin
			/// variables, clears winning lines, sets the transition state and timer, and hides the
			/// gold boxes. With shrinking wilds in use, every active wild from free spins is
			/// written into its colossal cell as a wild symbol and deactivated. Reels whose wilds
			/// were stowed at the start of free spins then get them back at once.
			/// </summary>
			public override void TransitionOutOfFreeSpins()
			{
				bAnimateSymbolsOncePerSpin = true;
				
				m_iInfoToDisplay = 0;
			    m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			    ResetFreeSpinSpecificVariables();
			
			    ClearWinningLines();
			    
			    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			    SetGoldBoxesFadeLevel(0.0f);
			
				if (usesShrinkingWilds)
				{
				    // Turn off shrinking wilds
				    for (int reel = 0 ; reel < 5 ; ++reel)
				    {
					for (int row = 0; row < 12; ++row)
					{
				           if (shrinkingWilds[reel, row].GetIsActive())
				           {
				               // Cell [reel, row] is colossal reel reel + 5 and row row + 1; for
				               // example, cell [0, 11] writes row 12 of reel 5.
				               slotReels[reel+5].SetSymbolType(row + 1, GetColossalWildSymbol());
				               shrinkingWilds[reel, row].Deactivate();
				           }
					}//eo-for
				    }
				    
				    for (int reel = 0; reel < 5; ++reel)
				    {
				        if (bSavedShrinkingWilds[reel] == true)
				        {
				            // Restores every row up to the colossal row count, passing 10 to
				            // InstantActivate, and clears the saved flag so the restore happens
				            // once.
				            for (int ixRow=0; ixRow < (int) SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++ixRow)
				            { shrinkingWilds[reel,ixRow].InstantActivate(10.0f); }
				            
				            bSavedShrinkingWilds[reel] = false;
				        }
				    }
				}
			}
			#endregion
		  
			/// <summary>
			/// Draws the case and then one or two reel plates, by state. While the free-spins
			/// trigger is shown, the base plate is drawn and the free-spins plate goes on top from
			/// FD_FadingOutWhiteFlash onward. While leaving free spins, the free-spins plate fades
			/// over the base plate from alpha 1 to 0 across 2000 ms, for example 0.75 at 500 ms. In
			/// free spins the free-spins plate is drawn, falling back to the base plate if it is
			/// null; otherwise only the base plate is drawn.
			/// </summary>
			public override void RenderReelPlateLayer()
			{
				if (CONFIG_drawCaseTexture)
				{
				    slotCaseDrawable.DrawMid((0.5f), (0.50f)
			                         , (RenderTransform) null);
				}
			
				RenderTransform dwxfm = new RenderTransform();
				dwxfm.xScale = FiveReelSlotGame.reelPlateXScale;
				dwxfm.yScale = FiveReelSlotGame.reelPlateYScale;
				
				
				
				RenderTransform fsxfm       = new RenderTransform();
				fsxfm.xScale                = FiveReelSlotGame.reelPlateXScale;
				fsxfm.yScale                = FiveReelSlotGame.reelPlateYScale;
				
				if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			    {
			        dwxfm.color.a = 1.0f;
			        if (reelPlateDrawable != null)
					{ reelPlateDrawable.DrawMid(  (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
					                            , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
					                            , fsxfm); }
					if (m_eSubGameState == (int) LilRedTransitionStates.FD_FadingOutWhiteFlash 
					 ||		m_eSubGameState == (int) LilRedTransitionStates.FD_WaitForClickToStartFreeSpins 
					 ||		m_eSubGameState == (int) LilRedTransitionStates.FD_END_Transition)
					{
			            if (freeSpinReelPlateDrawable != null)
			            { freeSpinReelPlateDrawable.DrawMid( (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
					                                       , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
					                                       , fsxfm); }
					}
			    }
			    else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			    {
			        // The maximum over a one-element array is the value itself, so alpha = 1 -
			        // min(t / 2000, 1), where t is the time since the state started.
			        dwxfm.color.a = 1.0f - Mathf.Min(Mathf.Max(new float[] { GetLastStateUpdateTimeMS() / 2000.0f } ), 1.0f);
			        if (reelPlateDrawable != null)
					{ reelPlateDrawable.DrawMid(  (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
					                            , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
					                            , fsxfm); }
					                            
			        if (freeSpinReelPlateDrawable != null)
			        { freeSpinReelPlateDrawable.DrawMid( (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
			                                           , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
			                                           , dwxfm); }
			    }
			    else if (m_bDoingFreeSpins)
			    {
				//
				// Overwritten here to allow us for a different reel plate
				//
			        if (freeSpinReelPlateDrawable != null)
			        { freeSpinReelPlateDrawable.DrawMid( (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
			                                           , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
			                                           , fsxfm); }
			        else if (reelPlateDrawable != null)
			        { reelPlateDrawable.DrawMid( (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
			                                   , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
			                                   , fsxfm); }
			    }
			    else
			    { 
			        if (reelPlateDrawable != null)
			        { reelPlateDrawable.DrawMid( (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset)
			                                   , (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset)
			                                   , fsxfm); }
			    }
			}
				
				
				
			/// <summary>
			/// Positions, updates and draws the bonus landing sprites, then the base overlay, then
			/// the reel covers on top. Each frame, positions come from each row's midpoint plus the
			/// reel's current scroll offset: +0.0493 for a base top half, -0.0493 for a base bottom
			/// half, and ±0.0326 on the colossal reels. A reel with no bonus half keeps its last
			/// position.
			/// </summary>
			public override void RenderSymbolOverlayLayer()
			{
			    //Controls how the landing animations are drawn
		        for (int reel = 0; reel < LR_SYMBOL_WOLF_C; ++reel)
		        { 
					for (int row = 0; row < 13; ++row)
					{
						#region Set Bonus Positions
						
						//Bonus Top Positions
			        	    if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbolTop(), false) > 0)
						{
				        	// Each row overwrites the reel's stored point before its own sprite is
				        	// placed, so sprite [reel, row] ends up at row row's midpoint.
				        	pPoint_Main_BonusLandingPositions[reel] = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
				            pPoint_Main_BonusLandingPositions[reel].y += 0.049305554f +
			                                                             slotReels[reel].fCurrentYOffset;
						}
			            else if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbolBottom(), false) > 0 &&
			                     GetNumberOfSymbolsOnReel(reel, GetBonusSymbolTop(), false) == 0)
						{
							//Bonus Bottom Positions
				        	pPoint_Main_BonusLandingPositions[reel] = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
				            pPoint_Main_BonusLandingPositions[reel].y += -0.049305554f +
			                                                             slotReels[reel].fCurrentYOffset;
						}
			
						//Colossal Bonus Top
						if (GetNumberOfSymbolsOnReel(reel, GetColossalBonusSymbolTop(), false) > 0)
						{
				        	pPoint_Col_BonusLandingPositions[reel] = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
				            pPoint_Col_BonusLandingPositions[reel].y += 0.03263889f +
			                                                            slotReels[reel].fCurrentYOffset;
						}
						else if ( ( GetNumberOfSymbolsOnReel(reel, GetColossalBonusSymbolBottom(), false) > 0 )
			                    && ( GetNumberOfSymbolsOnReel(reel, GetColossalBonusSymbolTop(), false) == 0 ))
						{
				        	// Colossal bottom halves use the row where that symbol sits instead of
				        	// the loop row.
				        	pPoint_Col_BonusLandingPositions[reel] = SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, GetColossalBonusSymbolBottom()), m_eSlotType);
				            pPoint_Col_BonusLandingPositions[reel].y += -0.03263889f +
			                                                                slotReels[reel].fCurrentYOffset;
						}
				
				        pSprite_Main_BonusLandingAnim[reel,row].SetMidPosition(pPoint_Main_BonusLandingPositions[reel]);
				        pSprite_Col_BonusLandingAnim[reel,row].SetMidPosition(pPoint_Col_BonusLandingPositions[reel]);
						#endregion
					}
				}
				
				#region Do Bonus Animation 
				
		        for (int reel = 0; reel < LR_SYMBOL_WOLF_C; ++reel)
				{
					for (int row = 0; row < 13; ++row)
					{
				        pSprite_Main_BonusLandingAnim[reel,row].Update();
				        pSprite_Col_BonusLandingAnim[reel,row].Update();
					}
				}
				//
				// Set the Rectagles to clip off so they do not draw over the other reels
				//
		        DrawUtils.SetClipRect(pRect_MainReels);
					//-- DRAW -- 5 reels (not Row 0) x 4 Rows
			        for (int reel = 0; reel < 5; ++reel)
			        { 
			    	    // Only base reels 0..4, rows 1..4, are drawn from the main set, clipped to
			    	    // the base-reel rectangle.
			    	    for (int row = 1; row < 5; ++row)
			    	    {
					        pSprite_Main_BonusLandingAnim[reel,row].Draw();
						}
					}
		       DrawUtils.UnSetClipRect();
		       
		        // All ten reels' colossal sprites, rows 1..12, are drawn clipped to the colossal
		        // rectangle, so only the parts inside that area show.
		        DrawUtils.SetClipRect(pRect_ColReels);
				    //-- DRAW -- 10 reels (not Row 0) x 12 Rows
			        for (int reel = 0; reel < LR_SYMBOL_WOLF_C; ++reel)
			        {
			    	    for (int row = 1; row < 13; ++row)
			    	    {
					        pSprite_Col_BonusLandingAnim[reel,row].Draw();
						}
					}
		       DrawUtils.UnSetClipRect();
				#endregion
		
				base.RenderSymbolOverlayLayer();
				
				// Covers are drawn last, over the symbols and the landing animations.
				for (int ixReel=0; ixReel < 5; ++ixReel)
				{
					 pSprite_ReelCoverDown[ixReel].Draw();
					 pSprite_ReelCoverUp[ixReel].Draw();
				}
			
			}
				
			/// <summary>
			/// After the base flush, flushes the bundle as well.
			/// </summary>
			public override void FlushAllTextures(float fTime)
			{
				base.FlushAllTextures(fTime);
				bundle.Flush();
			}
			
			
			#endregion
		}
	}
}
