/*
 * Lists the bundled files this game needs and then turns the loaded data into help pages, a reel
 * plate, symbol animations, sound samples, a math loader and a coordinate loader. InitAssetConfigs
 * queues files into a single asset config for the bundle. InitializeAssets later looks up the
 * loaded data by name, so every key it uses, such as "GTM_SLOT_INTRO" or "GreatTut96", must match
 * an entry queued earlier. The slot game reads the public fields only after both steps have run.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries{
using System;

public class GreatTutMysteriesAssetMap : AssetMap
{
    /// <summary>
    /// Sets the length of pTextures_HelpScreen and the number of NonAlpha JSON files queued. The
    /// two Alpha files do not depend on it.
    /// </summary>
    const Int32 iNumPages = 4;
	public PhantomTexture pTexture_Reelplate;
	public PhantomTexture [] pTextures_HelpScreen = new PhantomTexture[iNumPages];
	
	public PhantomSample pSample_SlotIntro = new PhantomSample();
	public PhantomSample pSample_MusicLoop = new PhantomSample();
	public PhantomSample pSample_Start = new PhantomSample();
	public PhantomSample pSample_End = new PhantomSample();
	
	/// <summary>
	/// Holds one entry per symbol id from GreatTutMysteriesSlotEnums, in the same order. Entry 0,
	/// the wild, in the main set is the 32-frame WildAnim map, not a single image.
	/// </summary>
	public AnimatingTileMap [] pAnims_Main;
	public AnimatingTileMap [] pAnims_Free;
	public AnimatingTileMap pAnim_Bonus;
	public AnimatingTileMap pAnim_BonusHit;
	
	public MathLoader ml_GreatTutMysteries;
	public CoordLoader cl_GreatTutMysteries;
	
	public GreatTutMysteriesAssetMap(Atlas atlas) : base(atlas)
	{
		
	}
	
	/// <summary>
	/// Fills every slot with baseName, an underscore and a one-based number padded to two digits.
	/// With "Bonus" and length 24, index 8 gives "Bonus_09" and index 9 gives "Bonus_10", with no
	/// zero added. Indexes of 99 or more give three digits with no padding.
	/// </summary>
	private static void PopulateStringArray(String [] strArray, String baseName)
	{
		for (int iAnimIndex = 0; iAnimIndex < strArray.Length; iAnimIndex++)
		{
			strArray[iAnimIndex] = baseName + "_";
			
			// Index values below 9 stand for the numbers 1–9, so only these get the leading zero.
			if (iAnimIndex < 9)
			{
				strArray[iAnimIndex] += "0";
			}
			
			strArray[iAnimIndex] = strArray[iAnimIndex] + (iAnimIndex + 1).ToString();
		}
	}
	
	/// <summary>
	/// Calls the base method first, then adds one config for "GreatTutMysteries.unity3d". It queues
	/// two Alpha and four NonAlpha JSON files, four audio clips and two text files.
	/// </summary>
	protected override void InitAssetConfigs()
	{
		base.InitAssetConfigs();

        AssetConfig assetConfig = new AssetConfig("GreatTutMysteries.unity3d");

        // The count of two Alpha files is fixed here and does not follow iNumPages.
        int iPageIndex = 1;
        for (; iPageIndex <= 2; iPageIndex++)
        {
            assetConfig.AddFileToLoad(new JsonAssetData("Alpha" + iPageIndex.ToString()));
        }

        // The first loop leaves iPageIndex at 3, so it must be reset before the NonAlpha numbering
        // starts again at 1.
        iPageIndex = 1;
        for(; iPageIndex <= iNumPages; iPageIndex++)
        {
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha" + iPageIndex.ToString()));
        }
		
		// Each audio key queued here is fetched by the same name through GetPhantomSample in
		// InitializeAssets.
		assetConfig.AddFileToLoad(new AssetData("GTM_SLOT_INTRO", "GTM_SLOT_INTRO", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("TUT_LOOP", "TUT_LOOP", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("tut_unbranded_start", "tut_unbranded_start", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("tut_unbranded_end", "tut_unbranded_end", AssetType.Audio));
		
		// These two text assets become the math loader and the coordinate loader at the end of
		// InitializeAssets.
		assetConfig.AddFileToLoad(new AssetData("GreatTut96", AssetType.Text));
        assetConfig.AddFileToLoad(new AssetData("GPlusDeluxe5x4_GreatTutankhamunsMysteries_Unity", AssetType.Text));

        // Until this Add call, none of the files queued above is part of assetConfigs.
        assetConfigs.Add(assetConfig);
	}

    /// <summary>
    /// Runs the base method first, then builds the fields from the loaded JSON, audio and text
    /// data. The help pages are named "Page1" to "Page4", one for each element of
    /// pTextures_HelpScreen.
    /// </summary>
    protected override void InitializeAssets()
    {
        base.InitializeAssets();

        for (Int32 iPageIndex = 0; iPageIndex < pTextures_HelpScreen.Length; iPageIndex++)
        {
			pTextures_HelpScreen[iPageIndex] = GetPhantomTextureFromJSON("Page" + (iPageIndex+1).ToString());
        }
		
		pTexture_Reelplate = GetPhantomTextureFromJSON("Background");
		
		// Positions follow the symbol ids: 0 is the wild, 1–10 are the paying symbols, 11 is the
		// mystery symbol and 12 is the bonus symbol. The array has 13 entries because both symbol
		// loops in the game index it up to SYMBOL_COUNT.
		String [] sNormalAnimNames = new String[13] {"WildSymbol", 
                                                    "CleopatraSymbol", 
                                                    "SphynxSymbol", 
                                                    "SnakeSymbol", 
                                                    "CrookSymbol", 
                                                    "ASymbol", 
                                                    "KSymbol", 
                                                    "QSymbol", 
                                                    "JSymbol", 
                                                    "10Symbol", 
                                                    "9Symbol", 
                                                    "9Symbol",
													"BlankSymbol"};
													
		// This set is used for free spins. It keeps the same plain "WildSymbol" image at index 0,
		// and the other names carry FS.
		String [] sGlowAnimNames = new String[13] {"WildSymbol", 
                                                    "CleopatraFSSymbol", 
                                                    "SphynxFSSymbol", 
                                                    "SnakeFSSymbol", 
                                                    "CrookFSSymbol", 
                                                    "AFSSymbol", 
                                                    "KFSSymbol", 
                                                    "QFSSymbol", 
                                                    "JFSSymbol", 
                                                    "10FSSymbol", 
                                                    "9FSSymbol", 
                                                    "9FSSymbol",
													"BlankFSSymbol"};
                                  
        // Yields WildAnim_01 through WildAnim_32.
        String [] sWildAnimNames = new String[32];
        PopulateStringArray(sWildAnimNames, "WildAnim");

        PhantomTileMap mainWild = GetPhantomTileMap(sWildAnimNames);
		
		String [] sBonusAnimNames = new String[24];
        PopulateStringArray(sBonusAnimNames, "Bonus");
		PhantomTileMap bonusMap = GetPhantomTileMap(sBonusAnimNames);
		// The same tile map is passed in both map positions, and sBonusAnimNames.Length - 1 (23)
		// is passed as well. The wild animation below follows the same pattern.
		pAnim_Bonus = new AnimatingTileMap(bonusMap, bonusMap, 0, 0, sBonusAnimNames.Length - 1, 16, false, 0f, 0, 0);
		
		// Yields BonusHit_01 through BonusHit_09 for the hit overlay.
		String [] sHitAnimNames = new String[9];
        PopulateStringArray(sHitAnimNames, "BonusHit");
		PhantomTileMap bonusHitMap = GetPhantomTileMap(sHitAnimNames);
		pAnim_BonusHit = new AnimatingTileMap(bonusHitMap, bonusHitMap, 0, 0, sHitAnimNames.Length - 1, 16, false, 0f, 0, 0);
		
		pAnims_Main = new AnimatingTileMap[sNormalAnimNames.Length];
		pAnims_Free = new AnimatingTileMap[sGlowAnimNames.Length];
		
		for (Int32 i = 0; i < sNormalAnimNames.Length; i++)
        {
			String[] theNames = {sNormalAnimNames[i]};
			PhantomTileMap actualMap = GetPhantomTileMap(theNames);
			
			// Only the main-set wild is replaced by the 32-frame map. Every other main symbol uses
			// the shorter constructor with its single-image map and null as the second map.
			if (i == 0)
			{
				pAnims_Main[i] = new AnimatingTileMap(mainWild, mainWild, 0, 0, sWildAnimNames.Length - 1, 16, false, 0f, 0, 0);
			}
			else
			{
				pAnims_Main[i] = new AnimatingTileMap(actualMap, null, 0, 0, 0, 16);
			}
    }
		
		// In the free-spin set every symbol gets a single-image map, including the wild at index
		// 0.
		for (Int32 i = 0; i < sGlowAnimNames.Length; i++)
        {
			String[] theNames = {sGlowAnimNames[i]};
			PhantomTileMap actualMap = GetPhantomTileMap(theNames);
			pAnims_Free[i] = new AnimatingTileMap(actualMap, null, 0, 0, 0, 16);
    }
    
		pSample_SlotIntro = GetPhantomSample("GTM_SLOT_INTRO", true);
		pSample_MusicLoop = GetPhantomSample("TUT_LOOP", true);
		pSample_Start = GetPhantomSample("tut_unbranded_start", true);
		pSample_End = GetPhantomSample("tut_unbranded_end", true);

        // The keys passed here must match the two text assets queued in InitAssetConfigs.
        ml_GreatTutMysteries = GetMathLoader("GreatTut96", false, false);
        cl_GreatTutMysteries = GetCoordLoader("GPlusDeluxe5x4_GreatTutankhamunsMysteries_Unity");
    }
}

}
