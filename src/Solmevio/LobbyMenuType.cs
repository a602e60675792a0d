/*
 * Two lobby menu types at 0 and 1, followed by a count constant of 2.
 */
namespace Solmevio
{
    public enum LobbyMenuType
    {
        MAIN_LOBBY = 0,
        CLASSIC_REELS,
        LOBBY_MENU_TYPE_COUNT
    }
}
