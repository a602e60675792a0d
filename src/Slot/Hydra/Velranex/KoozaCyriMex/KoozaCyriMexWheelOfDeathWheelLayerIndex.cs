namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
    /// <summary>
    /// The text layers of the wheel of death badge composition, after its five tinted badge layers
    /// (0 to 4). The layer numbers are made for this build.
    /// </summary>
    public enum KoozaCyriMexWheelOfDeathWheelLayerIndex
    {
        FREE_GAMES_FONT = 5,
        CONGRATULATION_FONT,
        FREE_GAMES_FONT_1,
        FREE_GAMES_FONT_2,
        FREE_GAMES_FONT_3,
        FREE_GAMES_FONT_4,
        FREE_GAMES_FONT_5,
    }
}
