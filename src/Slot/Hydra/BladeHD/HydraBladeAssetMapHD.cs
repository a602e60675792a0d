/*
 * Declares the sound, font, particle, texture and coordinate assets one slot game takes from the
 * bundle "HydraBladeHD.unity3d", and binds them to public fields. InitAssetConfigs registers every
 * file name to load in a single AssetConfig. InitializeAssets then looks up those same names and
 * stores the results, so each name fetched there must be registered first. Several groups of clips
 * are built from name patterns in matching loops. The multiplier table is written out in both
 * methods, so the two copies and the fixed array sizes on the fields must change together.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
  public class HydraBladeAssetMapHD : AssetMap
  {
    public CoordLoader pCoords;
    /// <summary>
    /// Filled by InitializeAssets in clip order: index 0 holds "NorvaTix1_Blade2Point0" and index 8
    /// holds "NorvaTix9_Blade2Point0".
    /// </summary>
    public PhantomArrayList<PhantomSample> pSamples_BladeNorvatix;
    public PhantomSample pSample_ReelStop;
    public PhantomSample pSample_Bells;
    /// <summary>
    /// Both 21-slot arrays are indexed like the multiplier table in InitializeAssets: slot i holds
    /// the clip for numArray[i], so slot 10 is the 12X bang-up or its stinger.
    /// </summary>
    public PhantomSample[] pSamples_BladeBangUps = new PhantomSample[21];
    public PhantomSample[] pSamples_BladeStingers = new PhantomSample[21];
    /// <summary>
    /// Slot i holds "BTriggerNewBB3EQ" + (i + 1), so slot 0 is EQ1 and slot 5 is EQ6.
    /// </summary>
    public PhantomSample[] pSamples_BladeBonusTrigs = new PhantomSample[6];
    /// <summary>
    /// These initial objects are replaced when InitializeAssets assigns the samples fetched under
    /// the SND_ names.
    /// </summary>
    public PhantomSample pSample_BTriggerNewBB3EQ1 = new PhantomSample();
    public PhantomSample pSample_BTriggerNewBB3EQ2 = new PhantomSample();
    public PhantomSample pSample_BTriggerNewBB3EQ3 = new PhantomSample();
    public PhantomSample pSample_BTriggerNewBB3EQ4 = new PhantomSample();
    public PhantomSample pSample_BTriggerNewBB3EQ5 = new PhantomSample();
    public PhantomSample pSample_BTriggerNewBB3EQ6 = new PhantomSample();
    public PhantomSample pSample_CoinsForBangups20To50x = new PhantomSample();
    public PhantomSample pSample_CoinsForBangups50To100x = new PhantomSample();
    public PhantomSample pSample_CoinsForBangups100To200x = new PhantomSample();
    /// <summary>
    /// InitializeAssets replaces this array with one holding the same three references as the coin
    /// fields above, in ascending range order.
    /// </summary>
    public PhantomSample[] pSample_Coins = new PhantomSample[3];
    public PhantomFont pFont_Meter;
    public PhantomFont pFont_Blue;
    public PhantomFont pFont_BigWinFont;
    public NewPhantomParticleSystem pParticle_CoinSpray;
    public NewPhantomParticleSystem pParticle_Jewels;
    public NewPhantomParticleSystem pParticle_BladeHoG;
    public NewPhantomParticleSystem pParticle_BladeWinMeter;
    public PhantomTexture pTexture_WinMeterFlash;
    public PhantomTexture pTexture_BigWinMeter;
    public PhantomTexture pTexture_BonusGuarantee;

    public HydraBladeAssetMapHD(Atlas atlas)
      : base((ILoader) atlas)
    {
    }

    protected override void InitAssetConfigs()
    {
      // All files for this map are registered in this one config, which is added to the inherited
      // config list only at the end.
      AssetConfig assetConfig = new AssetConfig("HydraBladeHD.unity3d");
      assetConfig.AddFileToLoad(new AssetData("BladeHDCoords", AssetType.Text));
      assetConfig.AddFileToLoad((AssetData) new JsonAssetData("Alpha"));
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BladeCoinspray", typeof (NewPhantomParticleSystem)));
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BladeJewels", typeof (NewPhantomParticleSystem)));
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BladeWinMeter", typeof (NewPhantomParticleSystem)));
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BladeHoG", typeof (NewPhantomParticleSystem)));
      // Indices 1 to 9 give nine reel spin clips, "NorvaTix1_Blade2Point0" to
      // "NorvaTix9_Blade2Point0". InitializeAssets must use the same range.
      for (int index = 1; index < 10; ++index)
      {
        string str = "NorvaTix" + index.ToString() + "_Blade2Point0";
        assetConfig.AddFileToLoad(new AssetData(str, AssetType.Audio));
      }
      // Multipliers used to build the bang-up names. This table must match the copy in
      // InitializeAssets entry for entry and keep 21 entries, because the target arrays on the
      // fields are sized 21.
      int[] numArray = new int[21]
      {
        1,
        2,
        3,
        4,
        5,
        6,
        7,
        8,
        9,
        10,
        12,
        15,
        20,
        30,
        40,
        50,
        75,
        100,
        150,
        200,
        300
      };
      // Each multiplier registers two clips, for example 12 gives "BB3Bangup_12X" and
      // "BB3Bangup_12X_Stinger", so 42 clips in all.
      for (int index = 0; index < numArray.Length; ++index)
      {
        string str = "BB3Bangup_" + numArray[index].ToString() + "X";
        assetConfig.AddFileToLoad(new AssetData(str, AssetType.Audio));
        string assetFilename = str + "_Stinger";
        assetConfig.AddFileToLoad(new AssetData(assetFilename, AssetType.Audio));
      }
      for (int index = 1; index < 7; ++index)
      {
        string str = "BTriggerNewBB3EQ" + index.ToString();
        assetConfig.AddFileToLoad(new AssetData(str, AssetType.Audio));
      }
      assetConfig.AddFileToLoad(new AssetData("ReelStopBB3v2", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("BellMedium1", AssetType.Audio));
      assetConfig.AddFileToLoad((AssetData) new JsonAssetData("Fonts"));
      // The first string is the name InitializeAssets looks up. The trigger clips are already
      // registered under their plain names by the loop above, so each of the six is listed twice,
      // once per name.
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ1", "BTriggerNewBB3EQ1", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ2", "BTriggerNewBB3EQ2", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ3", "BTriggerNewBB3EQ3", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ4", "BTriggerNewBB3EQ4", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ5", "BTriggerNewBB3EQ5", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ6", "BTriggerNewBB3EQ6", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_CoinsForBangups20To50x", "CoinsForBangups20To50x", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_CoinsForBangups50To100x", "CoinsForBangups50to100", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_CoinsForBangups100To200x", "CoinsForBangups100To200x", AssetType.Audio));
      // Without this step, none of the files registered above reach the map's config list.
      this.assetConfigs.Add(assetConfig);
    }

    protected override void InitializeAssets()
    {
      this.pSamples_BladeNorvatix = new PhantomArrayList<PhantomSample>();
      for (int index = 1; index < 10; ++index)
      {
        string name = "NorvaTix" + index.ToString() + "_Blade2Point0";
        this.pSamples_BladeNorvatix.Add(this.GetPhantomSample(name, true));
      }
      int[] numArray = new int[21]
      {
        1,
        2,
        3,
        4,
        5,
        6,
        7,
        8,
        9,
        10,
        12,
        15,
        20,
        30,
        40,
        50,
        75,
        100,
        150,
        200,
        300
      };
      // A table with more than 21 entries would throw IndexOutOfRangeException here, since both
      // arrays are fixed at 21.
      for (int index = 0; index < numArray.Length; ++index)
      {
        string name = "BB3Bangup_" + numArray[index].ToString() + "X";
        this.pSamples_BladeBangUps[index] = this.GetPhantomSample(name, true);
        string str = name + "_Stinger";
        this.pSamples_BladeStingers[index] = this.GetPhantomSample(str, true);
      }
      // The index is zero-based here while the loop in InitAssetConfigs runs from 1 to 6, so index
      // + 1 rebuilds the same names.
      for (int index = 0; index < 6; ++index)
      {
        string name = "BTriggerNewBB3EQ" + (index + 1).ToString();
        this.pSamples_BladeBonusTrigs[index] = this.GetPhantomSample(name, true);
      }
      this.pSample_ReelStop = this.GetPhantomSample("ReelStopBB3v2", true);
      this.pSample_Bells = this.GetPhantomSample("BellMedium1", true);
      // These fetch by the SND_ names, not the plain names the array above used.
      this.pSample_BTriggerNewBB3EQ1 = this.GetPhantomSample("SND_BTriggerNewBB3EQ1", true);
      this.pSample_BTriggerNewBB3EQ2 = this.GetPhantomSample("SND_BTriggerNewBB3EQ2", true);
      this.pSample_BTriggerNewBB3EQ3 = this.GetPhantomSample("SND_BTriggerNewBB3EQ3", true);
      this.pSample_BTriggerNewBB3EQ4 = this.GetPhantomSample("SND_BTriggerNewBB3EQ4", true);
      this.pSample_BTriggerNewBB3EQ5 = this.GetPhantomSample("SND_BTriggerNewBB3EQ5", true);
      this.pSample_BTriggerNewBB3EQ6 = this.GetPhantomSample("SND_BTriggerNewBB3EQ6", true);
      this.pSample_CoinsForBangups20To50x = this.GetPhantomSample("SND_CoinsForBangups20To50x", true);
      this.pSample_CoinsForBangups50To100x = this.GetPhantomSample("SND_CoinsForBangups50To100x", true);
      this.pSample_CoinsForBangups100To200x = this.GetPhantomSample("SND_CoinsForBangups100To200x", true);
      // Element 0 is the 20-50x clip, element 1 the 50-100x clip and element 2 the 100-200x clip;
      // the elements are the same objects as the three fields.
      this.pSample_Coins = new PhantomSample[3]
      {
        this.pSample_CoinsForBangups20To50x,
        this.pSample_CoinsForBangups50To100x,
        this.pSample_CoinsForBangups100To200x
      };
      // Each font comes from the "Fonts" JSON registered in InitAssetConfigs, each with a
      // different name prefix.
      this.pFont_Meter = this.GetPhantomFont("Fonts", "MeterFont_");
      this.pFont_Blue = this.GetPhantomFont("Fonts", "BlueFont_");
      this.pFont_BigWinFont = this.GetPhantomFont("Fonts", "BigWinFont_");
      // These names match the four WrappedAssetData particle systems registered in
      // InitAssetConfigs.
      this.pParticle_CoinSpray = this.GetNewParticleSystem("BladeCoinspray");
      this.pParticle_Jewels = this.GetNewParticleSystem("BladeJewels");
      this.pParticle_BladeHoG = this.GetNewParticleSystem("BladeHoG");
      this.pParticle_BladeWinMeter = this.GetNewParticleSystem("BladeWinMeter");
      this.pTexture_BonusGuarantee = this.GetPhantomTextureFromJSON("BonusGuarantee");
      this.pTexture_BigWinMeter = this.GetPhantomTextureFromJSON("BigWinMeter");
      // Reads the "BladeHDCoords" text asset, the first file registered in InitAssetConfigs.
      this.pCoords = this.GetCoordLoader("BladeHDCoords");
    }
  }
}
