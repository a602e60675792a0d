namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    /// <summary>
    /// The four spoken win calls of the shared Original IP celebrations, in rising order: 
    /// OriginalIPSlotCelebrations2015 gives levels 6, 7, 8 and 9 the calls 0, 3, 1 and 2.
    /// MAX sizes the name and sample arrays of OriginalIP2015AssetMap.
    /// </summary>
    public enum WINTYPE
    {
        GOOD = 0,
        AMAZING = 1,
        INCREDIBLE = 2,
        EXCELLENT = 3,
        MAX = 4
    }

    /// <summary>
    /// The voices the win calls come in, in the order of OriginalIP2015AssetMap's name list.
    /// </summary>
    public enum CELEBVOICETYPE
    {
        AMFEMALE = 0,
        AMMALE = 1,
        BRITISHFEMALE = 2,
        BRITISHMALE = 3,
        EPICMALE = 4,
        GAMESHOW = 5,
        YOUNGMALE = 6,
        MAX = 7
    }

    /// <summary>
    /// Celebration levels 0-9 as indices of the win meter particle array.
    /// </summary>
    public enum CELEBRATION_METER_TYPE
    {
        LEVEL_0 = 0,
        LEVEL_1 = 1,
        LEVEL_2 = 2,
        LEVEL_3 = 3,
        LEVEL_4 = 4,
        LEVEL_5 = 5,
        LEVEL_6 = 6,
        LEVEL_7 = 7,
        LEVEL_8 = 8,
        LEVEL_9 = 9
    }

    /// <summary>
    /// The states of a button that play a sound; index of OriginalIP2015AssetMap.pSample_ButtonSounds.
    /// </summary>
    public enum ButtonSoundStates
    {
        NONE = 0,
        OVER = 1,
        DOWN = 2,
        UP = 3
    }
}
