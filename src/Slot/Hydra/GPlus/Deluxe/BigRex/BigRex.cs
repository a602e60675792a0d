/*
 * Defines the Big Rex slot's symbol IDs, loads and wires its assets, and rewrites its reel strips
 * before each spin for the mystery clump and full-reel features. BigRexAssetMap registers one
 * bundle's JSON sheets, audio clips and math text in InitAssetConfigs. InitializeAssets then looks
 * them up by the same names and turns them into textures, tile maps, animations, samples and a
 * MathLoader. Its tile maps and animation arrays are indexed by BigRexSlotEnums symbol IDs.
 * BigRexMathClass reads weight and value tables from its math loader and keeps an untouched copy
 * of each reel set's strips. On each spin it draws a clump symbol and a full-reel bitmask, then
 * rebuilds the live strips from that copy.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.BigRex
{
	/// <summary>
	/// Symbol IDs double as indexes into the SYMBOL_COUNT-sized name and animation arrays in
	/// BigRexAssetMap, so IDs 0 to 11 must stay contiguous.
	/// </summary>
	public class BigRexSlotEnums
	{
		/// <summary>
		/// This is a marker, not a drawable symbol, and it equals BigRexMathClass.CLUMP_INDEX.
		/// SetReelProbs replaces strip entries holding it with the drawn mystery symbol, so it has
		/// no slot in the animation arrays.
		/// </summary>
		public const int SYMBOL_CLUMP		= -1;
		public const int SYMBOL_WILD		= 0;
		public const int SYMBOL_TREX	    = 1;
		public const int SYMBOL_TRICERATOPS	= 2;
		public const int SYMBOL_STEGOSAURUS	= 3;
		public const int SYMBOL_ARCHAEOPTERYX = 4;
		public const int SYMBOL_ACE			= 5;
		public const int SYMBOL_KING		= 6;
		public const int SYMBOL_QUEEN		= 7;
		public const int SYMBOL_JACK		= 8;
		public const int SYMBOL_TEN			= 9;
		public const int SYMBOL_NINE		= 10;
		public const int SYMBOL_BONUS		= 11;
		
		/// <summary>
		/// Must be one more than the highest ID (SYMBOL_BONUS = 11), because it sizes anims,
		/// anims_f, pAnims_Main and pAnims_Free.
		/// </summary>
		public const int SYMBOL_COUNT		= 12;

		public const int OFFSET_NIL		= 0;
		public const int OFFSET_NEG		= 1;
		public const int OFFSET_POS		= 2;

		public const int BONUS_EXPANDING_TREX = 1;
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.BigRex
{
	public class BigRexAssetMap : AssetMap
	{
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FSReelPlateDrawable;
		/// <summary>
		/// InitializeAssets fills all four slots from Page1 to Page4, so changing this length
		/// changes how many help pages are looked up.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[4];
		
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_BonusSymbol;
		public PhantomTileMap pTileMap_WildSymbol;
		public PhantomTileMap pTileMap_WildFSSymbol;
		public PhantomTileMap pTileMap_BonusHit;
		public PhantomTileMap pTileMap_2TallTrex;
		public PhantomTileMap pTileMap_3TallTrex;
		public PhantomTileMap pTileMap_2TallFSTrex;
		public PhantomTileMap pTileMap_3TallFSTrex;
		public AnimatingTileMap[] pAnims_Main;
		public AnimatingTileMap[] pAnims_Free;
		public AnimatingTileMap pAnim_BonusHit;
		
		// samples
		public PhantomSample pSample_KMMultiplier = new PhantomSample();
		public PhantomSample pSample_MYSTERY_PRIZE = new PhantomSample();
		public PhantomSample pSample_REX_LOOP = new PhantomSample();
		public PhantomSample pSample_REX_MultipleInAWin = new PhantomSample();
		public PhantomSample pSample_rex_unbranded_end = new PhantomSample();
		public PhantomSample pSample_rex_unbranded_start = new PhantomSample();
		public PhantomSample pSample_TALLY_SCREEN_BONUS_AMOUNT = new PhantomSample();
		public PhantomSample pSample_WILD_REELS_SHRINK = new PhantomSample();
		
		
		//		Math datasets
		public MathLoader mathLoader_BR;

		public BigRexAssetMap(Atlas atlas) : base (atlas)
		{
		}

		/// <summary>
		/// Names added here are the keys InitializeAssets later passes to its lookups, so renaming
		/// an asset means changing both places.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs ();

			AssetConfig base_Config = new AssetConfig("BigRex.unity3d");
			int i;
			// Because the names use i + 1, the sheets loaded are AlphaAssets1 to AlphaAssets20 and
			// NonAlphaAssets1 to NonAlphaAssets6.
			for (i = 0; i < 20; ++i)
			{
				base_Config.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i + 1)));
			}
			for (i = 0; i < 6; ++i)
			{
				base_Config.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + (i + 1)));
			}

			// The first argument is the key that InitializeAssets passes to GetPhantomSample.
			base_Config.AddFileToLoad( new AssetData("SND_KMMultiplier", "KMMultiplier", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_MYSTERY_PRIZE", "MYSTERY_PRIZE", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_REX_LOOP", "REX_LOOP", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_REX_MultipleInAWin", "REX_MultipleInAWin", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_rex_unbranded_end", "rex_unbranded_end", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_rex_unbranded_start", "rex_unbranded_start", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_TALLY_SCREEN_BONUS_AMOUNT", "TALLY_SCREEN_BONUS_AMOUNT", AssetType.Audio ));
			base_Config.AddFileToLoad( new AssetData("SND_WILD_REELS_SHRINK", "WILD_REELS_SHRINK", AssetType.Audio ));
			

			// The same name is passed to GetMathLoader at the end of InitializeAssets.
			base_Config.AddFileToLoad( new AssetData("BigRex96MathData", AssetType.Text ));
			assetConfigs.Add(base_Config);
		}
		
		/// <summary>
		/// Tile maps are built before the animations that take them, because the wild, bonus and
		/// bonus-hit animations read GetNumFrames from their maps.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i;
			for (i = 0; i < pTextures_HelpPage.Length; i++)
			{
				pTextures_HelpPage[i] = (PhantomTexture) GetPhantomTextureFromJSON("Page" + (i + 1));
			}
			
			// The array lengths set the frame counts: 49 for the bonus and T-rex maps, 25 for the
			// two wild maps and 7 for the bonus hit.
			String[] setsBonus = new String[49]; 
			String[] setsFSBonus = new String[25];
			
			String[] setsWild = new String[25]; 
			String[] setsFSWild = new String[25];
			String[] setsBonusHit = new String[7]; 

			String[] sets2TallTrex = new String[49];
			String[] sets3TallTrex = new String[49];
			String[] sets2FSTrex = new String[49];
			String[] sets3FSTrex = new String[49];

			int i_f;
			// The i_f < 25 and i_f < 49 branches write after the i_f < 9 branch, so each list ends
			// with names of the form Name_N, N running from 1 to the list's length (for example
			// Wild_1 to Wild_25). setsBonusHit is written only in the first branch and keeps
			// BonusHit_01 to BonusHit_07.
			for (i_f = 0; i_f < 49; i_f++)
			{
				if(i_f < 7)
				{
					setsBonusHit[i_f] = "BonusHit_0" + (i_f + 1);
				}
				if(i_f < 9)
				{
					setsBonus[i_f] = "Bonus_0" + (i_f + 1);
					setsWild[i_f] = "Wild_0" + (i_f + 1);
					setsFSWild[i_f] = "FSWild_0" + (i_f + 1); 
					sets2TallTrex[i_f] = "TRexTwoTall_0" + (i_f + 1); 
					sets3TallTrex[i_f] = "TRexThreeTall_0" + (i_f + 1); 
					sets2FSTrex[i_f] = "FSTRexTwoTall_0" + (i_f + 1); 
					sets3FSTrex[i_f] = "FSTRexThreeTall_0" + (i_f + 1); 
				}
				if(i_f < 25)
				{
					setsWild[i_f] = "Wild_" + (i_f + 1);
					setsFSWild[i_f] = "FSWild_" + (i_f + 1); 
				}
				if(i_f < 49)
				{
					setsBonus[i_f] = "Bonus_" + (i_f + 1);
					sets2TallTrex[i_f] = "TRexTwoTall_" + (i_f + 1); 
					sets3TallTrex[i_f] = "TRexThreeTall_" + (i_f + 1); 
					sets2FSTrex[i_f] = "FSTRexTwoTall_" + (i_f + 1); 
					sets3FSTrex[i_f] = "FSTRexThreeTall_" + (i_f + 1); 
				}
			}

			pTileMap_BonusSymbol = (PhantomTileMap) GetPhantomTileMap(setsBonus);
			pTileMap_WildSymbol = (PhantomTileMap) GetPhantomTileMap(setsWild);
			pTileMap_WildFSSymbol = (PhantomTileMap) GetPhantomTileMap(setsFSWild);
			pTileMap_BonusHit = (PhantomTileMap) GetPhantomTileMap(setsBonusHit);
			pTileMap_2TallTrex = (PhantomTileMap) GetPhantomTileMap(sets2TallTrex);
			pTileMap_3TallTrex = (PhantomTileMap) GetPhantomTileMap(sets3TallTrex);
			pTileMap_2TallFSTrex = (PhantomTileMap) GetPhantomTileMap(sets2FSTrex);
			pTileMap_3TallFSTrex = (PhantomTileMap) GetPhantomTileMap(sets3FSTrex);

			// Entries follow symbol ID order, so frame n of pTileMap_MainStaticSymbols is symbol
			// n. The regular-symbol animations below pick their frame by that ID.
			String[] anims = new String[BigRexSlotEnums.SYMBOL_COUNT];
			{
				anims[BigRexSlotEnums.SYMBOL_WILD] = "WildSymbol";
				anims[BigRexSlotEnums.SYMBOL_TREX] = "TRexSymbol";
				anims[BigRexSlotEnums.SYMBOL_TRICERATOPS] = "TriceratopsSymbol";
				anims[BigRexSlotEnums.SYMBOL_STEGOSAURUS] = "StegosaurusSymbol";
				anims[BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX] = "ArchaeopteryxSymbol";
				anims[BigRexSlotEnums.SYMBOL_ACE] = "AceSymbol";
				anims[BigRexSlotEnums.SYMBOL_KING] = "KingSymbol";
				anims[BigRexSlotEnums.SYMBOL_QUEEN] = "QueenSymbol";
				anims[BigRexSlotEnums.SYMBOL_JACK] = "JackSymbol";
				anims[BigRexSlotEnums.SYMBOL_TEN] = "TenSymbol";
				anims[BigRexSlotEnums.SYMBOL_NINE] = "NineSymbol";
				anims[BigRexSlotEnums.SYMBOL_BONUS] ="BonusSymbol";
			}

			String[] anims_f = new String[BigRexSlotEnums.SYMBOL_COUNT];
			{
				anims_f[BigRexSlotEnums.SYMBOL_WILD] = "WildFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_TREX] = "TRexFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_TRICERATOPS] = "TriceratopsFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_STEGOSAURUS] = "StegosaurusFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX] = "ArchaeopteryxFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_ACE] = "AceFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_KING] = "KingFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_QUEEN] = "QueenFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_JACK] = "JackFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_TEN] = "TenFSSymbol";
				anims_f[BigRexSlotEnums.SYMBOL_NINE] = "NineFSSymbol";
				// Unlike every other entry in this list, free spins reuse the base BonusSymbol
				// frame.
				anims_f[BigRexSlotEnums.SYMBOL_BONUS] = "BonusSymbol";
			}

			pTileMap_MainStaticSymbols = (PhantomTileMap) GetPhantomTileMap(anims);
			pTileMap_FreeStaticSymbols = (PhantomTileMap) GetPhantomTileMap(anims_f);

			pTexture_ReelPlateDrawable = (PhantomTexture)GetPhantomTextureFromJSON("ReelPlate");
			pTexture_FSReelPlateDrawable = (PhantomTexture)GetPhantomTextureFromJSON("ReelPlate");

			pAnims_Main = new AnimatingTileMap[BigRexSlotEnums.SYMBOL_COUNT];
			// Each regular symbol gets the static map with a null second map and shows the single
			// frame whose index is its symbol ID.
			pAnims_Main[BigRexSlotEnums.SYMBOL_TREX] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TREX , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_TRICERATOPS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TRICERATOPS , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_STEGOSAURUS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_STEGOSAURUS , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_ACE] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_ACE , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_KING] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_KING , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_QUEEN] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_QUEEN , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_JACK] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_JACK , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_TEN] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TEN , 0, 0, 16f);
			pAnims_Main[BigRexSlotEnums.SYMBOL_NINE] = new AnimatingTileMap( (PhantomTileMap) pTileMap_MainStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_NINE , 0, 0, 16f);

			// Wild and bonus use their own map for both map arguments and run from frame 0 to
			// GetNumFrames() - 1. Their frame range therefore follows the name counts built above:
			// 25 for wild and 49 for bonus.
			pAnims_Main[BigRexSlotEnums.SYMBOL_WILD] = new AnimatingTileMap( (PhantomTileMap) pTileMap_WildSymbol,  pTileMap_WildSymbol, 0, 0 , pTileMap_WildSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
			pAnims_Main[BigRexSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0 , pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);

			pAnims_Free = new AnimatingTileMap[BigRexSlotEnums.SYMBOL_COUNT];
			pAnims_Free[BigRexSlotEnums.SYMBOL_TREX] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TREX , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_TRICERATOPS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TRICERATOPS , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_STEGOSAURUS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_STEGOSAURUS , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_ARCHAEOPTERYX , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_ACE] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_ACE , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_KING] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_KING , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_QUEEN] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_QUEEN , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_JACK] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_JACK , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_TEN] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_TEN , 0, 0, 16f);
			pAnims_Free[BigRexSlotEnums.SYMBOL_NINE] = new AnimatingTileMap( (PhantomTileMap) pTileMap_FreeStaticSymbols, (PhantomTileMap) null, BigRexSlotEnums.SYMBOL_NINE , 0, 0, 16f);

			pAnims_Free[BigRexSlotEnums.SYMBOL_WILD] = new AnimatingTileMap( (PhantomTileMap) pTileMap_WildFSSymbol,  pTileMap_WildFSSymbol, 0, 0 , pTileMap_WildFSSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
			// The free-spin bonus animation is built from the same base bonus map as the one in
			// pAnims_Main.
			pAnims_Free[BigRexSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap( (PhantomTileMap) pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0 , pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
			
			// With seven BonusHit names this spans frames 0 to 6.
			pAnim_BonusHit = new AnimatingTileMap( (PhantomTileMap) pTileMap_BonusHit, pTileMap_BonusHit, 0, 0 , pTileMap_BonusHit.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
			
			// PhantomSamples

			pSample_KMMultiplier = GetPhantomSample("SND_KMMultiplier", true);
			// Each key matches the first AssetData argument registered in InitAssetConfigs.
			pSample_MYSTERY_PRIZE = GetPhantomSample("SND_MYSTERY_PRIZE", true);
			pSample_REX_LOOP = GetPhantomSample("SND_REX_LOOP", true);
			pSample_REX_MultipleInAWin = GetPhantomSample("SND_REX_MultipleInAWin", true);
			pSample_rex_unbranded_end = GetPhantomSample("SND_rex_unbranded_end", true);
			pSample_rex_unbranded_start = GetPhantomSample("SND_rex_unbranded_start", true);
			pSample_TALLY_SCREEN_BONUS_AMOUNT = GetPhantomSample("SND_TALLY_SCREEN_BONUS_AMOUNT", true);
			pSample_WILD_REELS_SHRINK = GetPhantomSample("SND_WILD_REELS_SHRINK", true);
			
			// Math Data
			mathLoader_BR = GetMathLoader("BigRex96MathData", false, false);
		}
	}
}


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.BigRex
{
	/// <summary>
	/// Per-spin state lives in iClump and iBinaryFullReel, which SetReelProbs draws and then reads
	/// while rebuilding iReelProbs from iReelProbsCopy.
	/// </summary>
	public class BigRexMathClass : HydraGPlusMathClass
	{
		/// <summary>
		/// Holds one table per reel set, indexed by MAIN_REELS or FREE_REELS. Its random ID becomes
		/// the symbol written over clump markers.
		/// </summary>
		protected PhantomWeightTable[] pwtMysteryClump; 
		/// <summary>
		/// Its random ID is used as a bitmask over reels: when bit i is set, every position on reel
		/// i becomes the clump symbol.
		/// </summary>
		protected PhantomWeightTable[] pwtBinaryFullReel; 
		/// <summary>
		/// ChangeClumpSymbols sets this and GetClumpSymbol reads it, both within the same
		/// SetReelProbs call.
		/// </summary>
		protected int iClump;
		protected int iBinaryFullReel;
		
		/// <summary>
		/// Indexed by bonus-symbol count minus one, not by reel, even though NUM_REELS sizes it.
		/// </summary>
		protected int[] iNumberFreeSpins;
		
		protected const int NUM_REELS = 5;

		
		protected const int MAIN_REELS = 0;
		protected const int FREE_REELS = 1;
		protected const int REEL_COUNT = 2;

		/// <summary>
		/// Has the same value as BigRexSlotEnums.SYMBOL_CLUMP; strip entries equal to it are clump
		/// placeholders.
		/// </summary>
		protected const int CLUMP_INDEX = -1;

		
		public BigRexMathClass () : base()
		{
		}

		public override void InitMathVars() 
		{
			// This must exist before CreateReelProbs and CreateFreeSpinReelProbs run, since they
			// fill its MAIN_REELS and FREE_REELS slots.
			iReelProbsCopy = new int[REEL_COUNT][][];

			base.InitMathVars ();

			iNumberFreeSpins = new int[NUM_REELS];
			for (int i = 0; i < NUM_REELS; i++)
			{
				// Entries 0 and 1 stay zero, and entry i for i of 2 or more takes element i - 2 of
				// Free_Spins_Awarded. So three bonus symbols read element 0 and five read element
				// 2, which needs at least three values in that table.
				iNumberFreeSpins[i] = (i > 1) ? mathLoader.GetValueTable("Free_Spins_Awarded").At(i-2) : 0;
			}
		}
		
		public override void InitWeightTables()
		{
			base.InitWeightTables ();
			pwtMysteryClump = new PhantomWeightTable[REEL_COUNT]; 
			// Both tables are drawn from once per spin in SetReelProbs, using whichever reel set
			// the spin uses.
			pwtMysteryClump[MAIN_REELS] = mathLoader.GetWeightTable ("Myst_Symbol_Base");
			pwtMysteryClump[FREE_REELS] = mathLoader.GetWeightTable ("FreeGames_MysterySymbol");

			pwtBinaryFullReel = new PhantomWeightTable[REEL_COUNT]; 
			pwtBinaryFullReel[MAIN_REELS] = mathLoader.GetWeightTable ("Full_Reels_Base");
			pwtBinaryFullReel[FREE_REELS] = mathLoader.GetWeightTable ("FullReelTable");
		}
		
		protected override void CreateReelProbs()
		{
			// Deep-copies the main strips, clump markers included, because SetReelProbs overwrites
			// iReelProbs on every spin and rebuilds it from this copy. Without the copy, the first
			// replacement would erase the markers.
			iReelProbs[MAIN_REELS] = mathLoader.GetReelProbs ("Main");
			iReelProbsCopy[MAIN_REELS] = new int[iReelProbs[MAIN_REELS].Length][];
			for(int j = 0; j < iReelProbs[MAIN_REELS].Length; j++) 
			{
				iReelProbsCopy[MAIN_REELS][j] = new int[iReelProbs[MAIN_REELS][j].Length];
				for(int k = 0; k < iReelProbs[MAIN_REELS][j].Length; k++) 
				{
					iReelProbsCopy[MAIN_REELS][j][k] = iReelProbs[MAIN_REELS][j][k];
				}
			}
		}

		
		protected override void CreateFreeSpinReelProbs()
		{
			// Takes the same deep copy for the free-spin strips, for the same reason.
			iReelProbs[FREE_REELS] = mathLoader.GetReelProbs ("Free");
			iReelProbsCopy[FREE_REELS] = new int[iReelProbs[FREE_REELS].Length][];
			for(int j = 0; j < iReelProbs[FREE_REELS].Length; j++) 
			{
				iReelProbsCopy[FREE_REELS][j] = new int[iReelProbs[FREE_REELS][j].Length];
				for(int k = 0; k < iReelProbs[FREE_REELS][j].Length; k++) 
				{
					iReelProbsCopy[FREE_REELS][j][k] = iReelProbs[FREE_REELS][j][k];
				}
			}
		}


		protected override void SetReelProbs(Boolean bDoingFreeSpins ) 
		{
			int i, j, iReelSetId;
			
			if(bDoingFreeSpins) 
			{
				iReelSetId = FREE_REELS;
			} 
			else 
			{
				iReelSetId = MAIN_REELS;
			}

			// Both draws must happen before the loop, which reads iBinaryFullReel and iClump for
			// every position.
			SetBinaryFullReel( bDoingFreeSpins );

			ChangeClumpSymbols(iReelSetId, CLUMP_INDEX);

			for(i = 0; i < iReelProbs[iReelSetId].Length; i++) 
			{
				for(j = 0; j < iReelProbs[iReelSetId][i].Length; j++) 
				{
					// If GetBinaryFullReel() is 5 (binary 101), reels 0 and 2 become entirely the
					// clump symbol. On other reels copy entries pass through, except -1, which
					// becomes iClump. A mask of 0 keeps every reel as its copy with only the
					// markers replaced.
					iReelProbs[iReelSetId][i][j] = GetClumpSymbol( ( ( ( GetBinaryFullReel() >> i) & 1 ) == 1 ) ? CLUMP_INDEX : iReelProbsCopy[iReelSetId][i][j], iReelSetId);
				}
			}
		}
		
		public override int ChangeClumpSymbols(int iReelSetId, int iClumpIndex) 
		{
			// Only the reel set chooses the table. The drawn ID is stored in iClump for
			// GetClumpSymbol and also returned.
			return iClump = pwtMysteryClump[iReelSetId].GetRandomID();
		}
		
		protected override int GetClumpSymbol(int iClumpIndex, int iReelSetId) 
		{
			// Values other than the marker pass through unchanged, and iReelSetId does not affect
			// the result.
			return (iClumpIndex == CLUMP_INDEX ? iClump : iClumpIndex);
		}

		protected void SetBinaryFullReel( Boolean bDoingFreeSpins )
		{
			// Drawn fresh on every SetReelProbs call, from the free-spin table during free spins
			// and from the base table otherwise.
			iBinaryFullReel = pwtBinaryFullReel[ bDoingFreeSpins ? FREE_REELS : MAIN_REELS ].GetRandomID ();
		}
		
		protected int GetBinaryFullReel()
		{
			return iBinaryFullReel;
		}
		
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols) 
		{
			// Valid for 1 to 5 bonus symbols, where 1 or 2 give 0. Any other count falls outside
			// iNumberFreeSpins and throws IndexOutOfRangeException.
			return iNumberFreeSpins[nBonusSymbols-1];
		}
		
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols) 
		{
			// Only exactly three bonus symbols retrigger, giving the same award as an initial
			// trigger; four or five give 0.
			return nBonusSymbols == 3 ? GetNumberOfInitialFreeSpins(nBonusSymbols) : 0;
		}
	}
}
