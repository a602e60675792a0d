/*
 * Builds and places the sprites this slot game draws, after the base class has built its own. It
 * makes PhantomSprite objects from textures, tilemaps and fonts held in fields, then sets each
 * one's mid position, fade level, scale and starting tile. The 43 bonus presents get the most
 * work: a fixed coordinate table is nudged per colour group taken from the reds, purples and
 * yellows arrays, sprites and collision rectangles are built from the nudged points, and the red
 * and purple nudges are then undone. Bonus animations sit at a point worked out from the reel
 * plate's geometry for m_eSlotType, and the dance animations are placed relative to the dance
 * background sprite, so that sprite must exist first. CONFIG_useReducedGraphics decides which of
 * two sets of banner and character sprites gets built.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
{
    
    // Init inherited PhantomSprites.
    public override void InitPhantomSprites()
    {
        // The base call runs first, so anything it builds already exists here. Fields such as
        // creditsTextSprite and winTextSprite are assigned later in this method, which replaces
        // whatever the base stored in them.
        base.InitPhantomSprites();
        // Bonus present tile coords.
        m_pBonusPresentPosition[42] = new PhantomPoint(0.77421874f, 0.6458333f);
        m_pBonusPresentPosition[41] = new PhantomPoint(0.7054688f, 0.6458333f);
        m_pBonusPresentPosition[40] = new PhantomPoint(0.77421874f, 0.5486111f);
        m_pBonusPresentPosition[39] = new PhantomPoint(0.7054688f, 0.5486111f);
        m_pBonusPresentPosition[38] = new PhantomPoint(0.77421874f, 0.4513889f);
        m_pBonusPresentPosition[37] = new PhantomPoint(0.7054688f, 0.4513889f);
        m_pBonusPresentPosition[36] = new PhantomPoint(0.77421874f, 0.35416666f);
        m_pBonusPresentPosition[35] = new PhantomPoint(0.7054688f, 0.35416666f);
        m_pBonusPresentPosition[34] = new PhantomPoint(0.77421874f, 0.25694445f);
        m_pBonusPresentPosition[33] = new PhantomPoint(0.7054688f, 0.25694445f);
        m_pBonusPresentPosition[32] = new PhantomPoint(0.77421874f, 0.15972222f);
        m_pBonusPresentPosition[31] = new PhantomPoint(0.7054688f, 0.15972222f);
        m_pBonusPresentPosition[30] = new PhantomPoint(0.63671875f, 0.15972222f);
        m_pBonusPresentPosition[29] = new PhantomPoint(0.5679687f, 0.15972222f);
        m_pBonusPresentPosition[28] = new PhantomPoint(0.49921876f, 0.15972222f);
        m_pBonusPresentPosition[27] = new PhantomPoint(0.43046874f, 0.15972222f);
        m_pBonusPresentPosition[26] = new PhantomPoint(0.36171874f, 0.15972222f);
        m_pBonusPresentPosition[25] = new PhantomPoint(0.77421874f, 0.0625f);
        m_pBonusPresentPosition[24] = new PhantomPoint(0.7054688f, 0.0625f);
        m_pBonusPresentPosition[23] = new PhantomPoint(0.63671875f, 0.0625f);
        m_pBonusPresentPosition[22] = new PhantomPoint(0.5679687f, 0.0625f);
        m_pBonusPresentPosition[21] = new PhantomPoint(0.49921876f, 0.0625f);
        m_pBonusPresentPosition[20] = new PhantomPoint(0.43046874f, 0.0625f);
        m_pBonusPresentPosition[19] = new PhantomPoint(0.36171874f, 0.0625f);
        m_pBonusPresentPosition[18] = new PhantomPoint(0.63671875f, 0.6458333f);
        m_pBonusPresentPosition[17] = new PhantomPoint(0.5679687f, 0.6458333f);
        m_pBonusPresentPosition[16] = new PhantomPoint(0.49921876f, 0.6458333f);
        m_pBonusPresentPosition[15] = new PhantomPoint(0.43046874f, 0.6458333f);
        m_pBonusPresentPosition[14] = new PhantomPoint(0.36171874f, 0.6458333f);
        // WHACK_STATE_TRANS_OUT and WHACK_STATE_SELECTING are used as slot indices in this table
        // and in the sprite and rect tables below. Their values therefore decide which slots get
        // these two points, the purple and grey tilemaps, and the matching collision rects.
        m_pBonusPresentPosition[WHACK_STATE_TRANS_OUT] = new PhantomPoint(0.29296875f, 0.6458333f);
        m_pBonusPresentPosition[WHACK_STATE_SELECTING] = new PhantomPoint(0.29296875f, 0.5486111f);
        m_pBonusPresentPosition[11] = new PhantomPoint(0.29296875f, 0.4513889f);
        m_pBonusPresentPosition[10] = new PhantomPoint(0.29296875f, 0.35416666f);
        m_pBonusPresentPosition[9] = new PhantomPoint(0.29296875f, 0.25694445f);
        m_pBonusPresentPosition[8] = new PhantomPoint(0.29296875f, 0.15972222f);
        m_pBonusPresentPosition[7] = new PhantomPoint(0.29296875f, 0.0625f);
        m_pBonusPresentPosition[6] = new PhantomPoint(0.22421876f, 0.6458333f);
        m_pBonusPresentPosition[5] = new PhantomPoint(0.22421876f, 0.5486111f);
        m_pBonusPresentPosition[4] = new PhantomPoint(0.22421876f, 0.4513889f);
        m_pBonusPresentPosition[3] = new PhantomPoint(0.22421876f, 0.35416666f);
        m_pBonusPresentPosition[2] = new PhantomPoint(0.22421876f, 0.25694445f);
        m_pBonusPresentPosition[1] = new PhantomPoint(0.22421876f, 0.15972222f);
        m_pBonusPresentPosition[0] = new PhantomPoint(0.22421876f, 0.0625f);
        
        // These nudges change the point used for each present's sprite and collision rect. The
        // colour groups come from membership in reds, purples and yellows, not from the tilemap
        // each slot gets below. Each slot is checked against every entry in each array, so a slot
        // listed twice in one array gets that shift twice.
        for (int presentCounter = 0; presentCounter < 43; presentCounter++)
        {
            // Only the first 8 entries of reds are read, so the array needs at least that many.
            for (int redsCounter = 0; redsCounter < 8; redsCounter++)
            {
                // Red presents.
                if (presentCounter == reds[redsCounter])
                {
                    // For a slot in reds, y drops by 0.0069444445. A slot at y 0.0625 would be
                    // drawn at about 0.0555556, and its rect would start at 0.0555556 -
                    // 0.048611112 ≈ 0.0069444.
                    m_pBonusPresentPosition[presentCounter].y -= 0.0069444445f;
                }
            }
            // Only the first 14 entries of purples are read.
            for (int purplesCounter = 0; purplesCounter < 14; purplesCounter++)
            {
                // Purple presents.
                if (presentCounter == purples[purplesCounter])
                {
                    // Purple slots move up by 0.0013888889. For example, y 0.5486111 becomes about
                    // 0.55.
                    m_pBonusPresentPosition[presentCounter].y += 0.0013888889f;
                }
            }
            // Only the first 8 entries of yellows are read.
            for (int yellowCounter = 0; yellowCounter < 8; yellowCounter++)
            {
                // Yellow presents.
                if (presentCounter == yellows[yellowCounter])
                {
                    // The yellow shift of 0.00234375 in x is never undone by the revert loop
                    // further down. The stored position of a yellow slot keeps this offset, for
                    // example 0.22421876 becomes 0.22656251.
                    m_pBonusPresentPosition[presentCounter].x += 0.00234375f;
                }
            }
        }
        // Bonus present tilemaps.
        int GREY_TILEMAP_INDEX = 0;
        // These indices are ordinary locals that select the entries of m_pBonusPresentTilemap, so
        // that array needs at least four entries, 0 through 3.
        int RED_TILEMAP_INDEX = 1;
        int YELLOW_TILEMAP_INDEX = 2;
        int PURPLE_TILEMAP_INDEX = 3;
        // Every slot gets its own PhantomSprite, even when several share a tilemap. This lets each
        // present keep its own tile, fade, scale and position.
        m_pBonusPresentSprite[42] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[41] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[40] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[39] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[38] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[37] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[36] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[35] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[34] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[33] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[32] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[31] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[30] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[29] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[28] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[27] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[26] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[25] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[24] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[23] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[22] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[21] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[20] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[19] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[18] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[17] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[16] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[15] = new PhantomSprite(m_pBonusPresentTilemap[RED_TILEMAP_INDEX]);
        m_pBonusPresentSprite[14] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        // The whack-state constants pick the slots here, just as they do in the position table
        // above.
        m_pBonusPresentSprite[WHACK_STATE_TRANS_OUT] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[WHACK_STATE_SELECTING] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[11] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[10] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[9] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[8] = new PhantomSprite(m_pBonusPresentTilemap[GREY_TILEMAP_INDEX]);
        m_pBonusPresentSprite[7] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[6] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[5] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[4] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[3] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[2] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        m_pBonusPresentSprite[1] = new PhantomSprite(m_pBonusPresentTilemap[PURPLE_TILEMAP_INDEX]);
        m_pBonusPresentSprite[0] = new PhantomSprite(m_pBonusPresentTilemap[YELLOW_TILEMAP_INDEX]);
        
        // This loop reads every index from 0 to 42 of both tables, so each of those slots must
        // have been assigned above, including the two named by the whack-state constants.
        for (int counter = 0; counter < 43; counter++)
        {
            // The sprite takes the nudged point, so the red, purple and yellow offsets show on
            // screen even though red and purple are reverted in the stored positions afterwards.
            m_pBonusPresentSprite[counter].SetMidPosition(m_pBonusPresentPosition[counter]);
            // Every present starts on tile 0 of its tilemap with fade level 0 and scale 1.1. Any
            // later change of tile or fade happens on these per-slot sprites.
            m_pBonusPresentSprite[counter].SetCurrentTile(0);
            m_pBonusPresentSprite[counter].SetFadeLevel(0);
            m_pBonusPresentSprite[counter].SetScale(1.1f);
        }
        // Bonus present collision rects.
        float COLLISION_WIDTH = 0.05625f;
        // The rect does not sit evenly around the mid point. In x it spans from 0.034375 left of
        // the point to 0.021875 right of it, and in y from 0.048611112 below to about 0.0458333
        // above. The column step of 0.06875 is wider than the width of 0.05625, so rects in
        // neighbouring columns leave a gap of 0.0125.
        float COLLISION_HEIGHT = 0.09444444444f;
        float COLLISION_OFFSET_X = 0.034375f;
        float COLLISION_OFFSET_Y = 0.048611112f;
        // This is built from the position while the nudges are still applied. Slot 0, if not
        // nudged, would give a rect starting at (0.18984376, 0.013888888) and ending at about
        // (0.24609376, 0.10833333).
        m_pBonusPresentRect[42] = new PhantomRect(m_pBonusPresentPosition[42].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[42].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[41] = new PhantomRect(m_pBonusPresentPosition[41].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[41].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[40] = new PhantomRect(m_pBonusPresentPosition[40].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[40].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[39] = new PhantomRect(m_pBonusPresentPosition[39].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[39].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[38] = new PhantomRect(m_pBonusPresentPosition[38].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[38].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[37] = new PhantomRect(m_pBonusPresentPosition[37].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[37].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[36] = new PhantomRect(m_pBonusPresentPosition[36].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[36].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[35] = new PhantomRect(m_pBonusPresentPosition[35].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[35].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[34] = new PhantomRect(m_pBonusPresentPosition[34].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[34].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[33] = new PhantomRect(m_pBonusPresentPosition[33].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[33].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[32] = new PhantomRect(m_pBonusPresentPosition[32].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[32].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[31] = new PhantomRect(m_pBonusPresentPosition[31].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[31].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[30] = new PhantomRect(m_pBonusPresentPosition[30].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[30].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[29] = new PhantomRect(m_pBonusPresentPosition[29].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[29].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[28] = new PhantomRect(m_pBonusPresentPosition[28].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[28].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[27] = new PhantomRect(m_pBonusPresentPosition[27].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[27].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[26] = new PhantomRect(m_pBonusPresentPosition[26].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[26].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[25] = new PhantomRect(m_pBonusPresentPosition[25].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[25].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[24] = new PhantomRect(m_pBonusPresentPosition[24].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[24].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[23] = new PhantomRect(m_pBonusPresentPosition[23].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[23].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[22] = new PhantomRect(m_pBonusPresentPosition[22].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[22].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[21] = new PhantomRect(m_pBonusPresentPosition[21].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[21].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[20] = new PhantomRect(m_pBonusPresentPosition[20].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[20].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[19] = new PhantomRect(m_pBonusPresentPosition[19].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[19].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[18] = new PhantomRect(m_pBonusPresentPosition[18].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[18].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[17] = new PhantomRect(m_pBonusPresentPosition[17].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[17].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[16] = new PhantomRect(m_pBonusPresentPosition[16].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[16].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[15] = new PhantomRect(m_pBonusPresentPosition[15].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[15].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[14] = new PhantomRect(m_pBonusPresentPosition[14].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[14].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        // Like the sprite table, this rect's slot is chosen by the whack-state constant's value.
        m_pBonusPresentRect[WHACK_STATE_TRANS_OUT] = new PhantomRect(m_pBonusPresentPosition[WHACK_STATE_TRANS_OUT].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[WHACK_STATE_TRANS_OUT].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[WHACK_STATE_SELECTING] = new PhantomRect(m_pBonusPresentPosition[WHACK_STATE_SELECTING].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[WHACK_STATE_SELECTING].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[11] = new PhantomRect(m_pBonusPresentPosition[11].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[11].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[10] = new PhantomRect(m_pBonusPresentPosition[10].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[10].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[9] = new PhantomRect(m_pBonusPresentPosition[9].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[9].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[8] = new PhantomRect(m_pBonusPresentPosition[8].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[8].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[7] = new PhantomRect(m_pBonusPresentPosition[7].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[7].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[6] = new PhantomRect(m_pBonusPresentPosition[6].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[6].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[5] = new PhantomRect(m_pBonusPresentPosition[5].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[5].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[4] = new PhantomRect(m_pBonusPresentPosition[4].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[4].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[3] = new PhantomRect(m_pBonusPresentPosition[3].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[3].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[2] = new PhantomRect(m_pBonusPresentPosition[2].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[2].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[1] = new PhantomRect(m_pBonusPresentPosition[1].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[1].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        m_pBonusPresentRect[0] = new PhantomRect(m_pBonusPresentPosition[0].x - COLLISION_OFFSET_X,
                                                 m_pBonusPresentPosition[0].y - COLLISION_OFFSET_Y,
                                                 COLLISION_WIDTH,
                                                 COLLISION_HEIGHT);
        
        // Attach bonus present motion test positions.
        for (int presentCounter = 0; presentCounter < 43; presentCounter++)
        {
            // The red and purple y shifts are undone after sprites and rects have consumed them,
            // so m_pBonusPresentPosition returns to the table y values. The same membership test
            // is used, so a slot listed twice gets undone twice and still ends up where it
            // started.
            for (int redsCounter = 0; redsCounter < 8; redsCounter++)
            {
                // Revert red present change.
                if (presentCounter == reds[redsCounter])
                {
                    // This adds back the 0.0069444445 taken off above. The rect for this slot
                    // keeps the lowered y.
                    m_pBonusPresentPosition[presentCounter].y += 0.0069444445f;
                }
            }
            for (int purplesCounter = 0; purplesCounter < 14; purplesCounter++)
            {
                // Revert purple present change.
                if (presentCounter == purples[purplesCounter])
                {
                    // This subtracts the 0.0013888889 added above. The sprite and rect for this
                    // slot keep the raised y.
                    m_pBonusPresentPosition[presentCounter].y -= 0.0013888889f;
                }
            }
        }
        // Bonus anim position.
        PhantomPoint REEL_PLATE_MID_COORD = SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
        // The reel plate's mid coordinate and draw size depend on m_eSlotType, so the bonus
        // animation point follows whichever layout that type uses.
        float REEL_PLATE_DRAW_WIDTH = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
        float REEL_PLATE_DRAW_HEIGHT = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
        // The offsets are measured from the plate's left edge and from the edge at mid.y plus half
        // the height.
        float REEL_PLATE_OFFSET_X = 0.3125f;
        float REEL_PLATE_OFFSET_Y = 0.41666666f;
        // For example, with a mid of (0.5, 0.4), a width of 0.8 and a height of 0.6, this gives x
        // = 0.5 - 0.4 + 0.3125 = 0.4125 and y = 0.4 + 0.3 - 0.41666666 ≈ 0.2833.
        PhantomPoint bonusAnimMidPosition = new PhantomPoint(
            REEL_PLATE_MID_COORD.x - (REEL_PLATE_DRAW_WIDTH * 0.5f) + REEL_PLATE_OFFSET_X,
            REEL_PLATE_MID_COORD.y + (REEL_PLATE_DRAW_HEIGHT * 0.5f) - REEL_PLATE_OFFSET_Y);
        // Credits text.
        creditsTextSprite 
            = new PhantomSprite(
                PhantomSlotUtil.GetCreditsString(
                    m_iCredits,
                    m_eCurrentDenomination,
                    !CONFIG_usingCredits,
                    false,
                    CONFIG_usingCredits,
                    m_iBetPerLine),
                torvovanDashboardCreditsFont);
        // The text comes from m_iCredits, m_eCurrentDenomination and m_iBetPerLine as they stand
        // when this method runs, so those fields must already be set. CONFIG_usingCredits is
        // passed twice with opposite senses, once negated and once as is.
        creditsTextSprite.SetMidPosition(0.2828125f, 0.74027777f);
        creditsTextSprite.SetScale(1.2f);
        // Dim cube.
        DimCube = new PhantomSprite(new PhantomTexture(textureDimCube));
        // The dim overlay starts at fade level 1 and scale 2, unlike most sprites here, which
        // start at fade 0.
        DimCube.SetFadeLevel(1f);
        DimCube.SetScale(2.0f);
        // Multiplier bonus sprites.
        MultPickText = new PhantomSprite(m_iPresentMultiplier1.ToString(), FavorFont);
        // The label shows m_iPresentMultiplier1 as it is now. It is plain text in FavorFont, with
        // no credit formatting.
        MultPickText.SetMidPosition(0.4921875f, 0.30833334f);
        // Billy Party.
        m_pBalloonMassSprite = new PhantomSprite(m_pBalloonMassTexture);
        m_pBalloonMassSprite.SetFadeLevel(0);
        // y 1.5 lies outside the 0–1 range that most other positions in this method use. The y
        // scale alone is stretched to 1.4.
        m_pBalloonMassSprite.SetMidPosition(0.5f, 1.5f);
        m_pBalloonMassSprite.SetYScale(1.4f);
        // The sprite is built on a tilemap but no tile is chosen here. It starts at fade 0 at the
        // given point.
        m_pBillyPartySprite = new PhantomSprite(m_pBillyPartyTilemap);
        m_pBillyPartySprite.SetFadeLevel(0);
        m_pBillyPartySprite.SetMidPosition(0.5980469f, 0.4097222f);
        // Bonus credits won.
        m_pBonusCreditsWonSprite = new PhantomSprite(string.Empty, payInfoFont);
        m_pBonusCreditsWonSprite.SetFadeLevel(0);
        // Both pay-info labels start as empty strings at fade 0 on the same y, 0.77569443,
        // differing only in x. They use SetMidPositionXY where most sprites use SetMidPosition.
        m_pBonusCreditsWonSprite.SetMidPositionXY(0.6820313f, 0.77569443f);
        m_pBonusCreditsWonSprite.SetScale(1.5f);
        // This is the total-bet label, the left-hand partner of the credits-won label above, at x
        // 0.25078124.
        m_pBonusTotalBetSprite = new PhantomSprite(string.Empty, payInfoFont);
        m_pBonusTotalBetSprite.SetFadeLevel(0);
        m_pBonusTotalBetSprite.SetMidPositionXY(0.25078124f, 0.77569443f);
        m_pBonusTotalBetSprite.SetScale(1.5f);
        // Cindy Party.
        m_pCindyPartySprite = new PhantomSprite(m_pCindyPartyTilemap);
        // This is set up in the same way as the Billy sprite: a tilemap, fade 0 and a fixed point.
        m_pCindyPartySprite.SetFadeLevel(0);
        m_pCindyPartySprite.SetMidPosition(0.3894531f, 0.40625f);
        // Dance Party.
        m_pDancePartyBackgroundSprite = new PhantomSprite(m_pDancePartyBackgroundTexture);
        // The dance background, counter and meter start at fade level 1. Each of the dance
        // animations below is placed relative to this background's mid position.
        m_pDancePartyBackgroundSprite.SetFadeLevel(1);
        m_pDancePartyBackgroundSprite.SetMidPosition(0.5078125f, 0.41666666f);
        // The counter text starts as "0" in m_pDanceFont.
        m_pDancePartyCounterSprite = new PhantomSprite("0", m_pDanceFont);
        m_pDancePartyCounterSprite.SetFadeLevel(1);
        m_pDancePartyCounterSprite.SetMidPosition(0.5f, 0.69930553f);
        // The colour arguments are 0, 1, 0, 1, giving full green and full alpha.
        m_pDancePartyCounterSprite.SetColor(new PhantomColor(0, 1, 0, 1));
        m_pDancePartyMeterSprite = new PhantomSprite(m_pDancePartyMeterTexture);
        m_pDancePartyMeterSprite.SetFadeLevel(1);
        m_pDancePartyMeterSprite.SetMidPosition(0.5f, 0.7270833f);
        // Extra Balloon.
        for (int balloonCounter = 0; balloonCounter < m_pExtraBalloonSprite.Length; ++balloonCounter)
        {
            // The loop runs over m_pExtraBalloonSprite.Length and indexes m_pExtraBalloonTexture
            // with the same counter, so the texture array must be at least as long. Every balloon
            // starts at (0.5, 1.5) with fade 0, the same point as the balloon mass.
            m_pExtraBalloonSprite[balloonCounter] = new PhantomSprite(m_pExtraBalloonTexture[balloonCounter]);
            m_pExtraBalloonSprite[balloonCounter].SetFadeLevel(0);
            m_pExtraBalloonSprite[balloonCounter].SetMidPosition(0.5f, 1.5f);
        }
        // Game logo.
        m_pGameLogoSprite = new PhantomSprite(m_pGameLogoTexture);
        // The logo is centred on the reel plate's x for m_eSlotType, at a fixed y of 0.0875.
        m_pGameLogoSprite.SetMidPosition(
            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 
            0.0875f);
        // Characters at right colour sprites for reduced graphics.
        if (CONFIG_useReducedGraphics)
        {
            // Info banner sprite.
            m_pInfoBannerSprite1 = new PhantomSprite(m_pInfoBannerTilemap);
            // Only this branch creates the two numbered banner sprites and the psTiffany, psJohn
            // and psJordy sprites. Fields belonging to the other branch keep whatever they held
            // before, so code that uses them has to follow the same CONFIG_useReducedGraphics
            // flag.
            m_pInfoBannerSprite1.SetFadeLevel(0);
            m_pInfoBannerSprite1.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - 0.0045f, 0.07986111f);
            m_pInfoBannerSprite1.SetScale(1.05f);
            // Both banner sprites share one tilemap and one position. This one is set to tile 1,
            // while the first stays on its default tile.
            m_pInfoBannerSprite2 = new PhantomSprite(m_pInfoBannerTilemap);
            m_pInfoBannerSprite2.SetFadeLevel(0);
            m_pInfoBannerSprite2.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - 0.0045f, 0.07986111f);
            m_pInfoBannerSprite2.SetCurrentTile(1);
            m_pInfoBannerSprite2.SetScale(1.05f);
            // These positions are computed by dividing the tiffX/tiffY, johnX/johnY and
            // jordX/jordY fields by SCREEN_WIDTH and SCREEN_HEIGHT. Moving a character means
            // changing those fields, not this line.
            psTiffany = new PhantomSprite(ptTiffany);
            psTiffany.SetMidPosition(tiffX / SCREEN_WIDTH, tiffY / SCREEN_HEIGHT);
            psTiffany.SetFadeLevel(0);
            psJohn = new PhantomSprite(ptJohn);
            psJohn.SetMidPosition(johnX / SCREEN_WIDTH, johnY / SCREEN_HEIGHT);
            psJohn.SetFadeLevel(0);
            psJordy = new PhantomSprite(ptJordy);
            psJordy.SetMidPosition(jordX / SCREEN_WIDTH, jordY / SCREEN_HEIGHT);
            psJordy.SetFadeLevel(0);
        }
        else
        {
            // Info banner sprite.
            m_pInfoBannerSprite = new PhantomSprite(m_pInfoBannerTilemap);
            // In this branch the banner sits 0.1875 to the right of the reel plate's mid x, where
            // the reduced branch uses 0.0045 to the left.
            m_pInfoBannerSprite.SetFadeLevel(0);
            m_pInfoBannerSprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + 0.1875f, 0.07986111f);
            m_pInfoBannerSprite.SetScale(1.05f);
            // John character sprite.
            m_pJohnPartySprite = new PhantomSprite(m_pJohnPartyTilemap);
            // The John, Jordy and Tiffany party sprites are built only when reduced graphics is
            // off. Each gets a fixed point and fade 0.
            m_pJohnPartySprite.SetFadeLevel(0);
            m_pJohnPartySprite.SetMidPosition(0.5828125f, 0.40208334f);
            // Jordy character sprite.
            m_pJordyPartySprite = new PhantomSprite(m_pJordyPartyTilemap);
            m_pJordyPartySprite.SetFadeLevel(0);
            m_pJordyPartySprite.SetMidPosition(0.4519531f, 0.38819444f);
            // Tiffany character sprite.
            m_pTiffanyPartySprite = new PhantomSprite(m_pTiffanyPartyTilemap);
            m_pTiffanyPartySprite.SetFadeLevel(0);
            m_pTiffanyPartySprite.SetMidPosition(0.41132814f, 0.39791667f);
        }
        // Multiplier bonus sprites.
        m_pMultiplierBonusBackgroundSprite = new PhantomSprite(pNextPickBox_Texture);
        // The multiplier background, party favor background and party room all share the mid point
        // (0.5, 0.40555555).
        m_pMultiplierBonusBackgroundSprite.SetMidPosition(0.5f, 0.40555555f);
        // Party Favor.
        m_pPartyFavorBackgroundSprite = new PhantomSprite(pTexture_PickAPartyFavor);
        // This is the same point as the multiplier background, but it starts at fade 0. The
        // multiplier background's fade is left as set by its constructor.
        m_pPartyFavorBackgroundSprite.SetFadeLevel(0f);
        m_pPartyFavorBackgroundSprite.SetMidPosition(0.5f, 0.40555555f);
        // Party Pickem.
        m_pPartyPickemBackgroundSprite = new PhantomSprite(m_pPartyPickemBackgroundTexture);
        // The pickem background is centred on the reel plate mid for m_eSlotType, not on a fixed
        // point.
        m_pPartyPickemBackgroundSprite.SetFadeLevel(0);
        m_pPartyPickemBackgroundSprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
        // Party room.
        m_pPartyRoomSprite = new PhantomSprite(m_pPartyRoomTexture);
        m_pPartyRoomSprite.SetFadeLevel(0);
        m_pPartyRoomSprite.SetMidPosition(0.5f, 0.40555555f);
        // Character sprite.
        if (CONFIG_useReducedGraphics)
        {
            // With reduced graphics, five single-texture character sprites are made, and their
            // points are also kept in the AlienMidPos through PunkMidPos fields.
            pSprite_Alien = new PhantomSprite(pTextureAlien);
            pSprite_Boss = new PhantomSprite(pTextureBoss);
            pSprite_Cop = new PhantomSprite(pTextureCop);
            pSprite_Nerd = new PhantomSprite(pTextureNerd);
            pSprite_Punk = new PhantomSprite(pTexturePunk);
            // Each stored point is identical to the one set on the matching sprite just below.
            // Later code can read these fields to restore a sprite's spot.
            AlienMidPos = new PhantomPoint(0.71171874f, 0.69305557f);
            BossMidPos = new PhantomPoint(0.71171874f, 0.69375f);
            CopMidPos = new PhantomPoint(0.7121094f, 0.68819445f);
            NerdMidPos = new PhantomPoint(0.7121094f, 0.73819447f);
            PunkMidPos = new PhantomPoint(0.71171874f, 0.6826389f);
            pSprite_Alien.SetMidPosition(new PhantomPoint(0.71171874f, 0.69305557f));
            pSprite_Boss.SetMidPosition(new PhantomPoint(0.71171874f, 0.69375f));
            pSprite_Cop.SetMidPosition(new PhantomPoint(0.7121094f, 0.68819445f));
            pSprite_Nerd.SetMidPosition(new PhantomPoint(0.7121094f, 0.73819447f));
            pSprite_Punk.SetMidPosition(new PhantomPoint(0.71171874f, 0.6826389f));
            // m_pPooperPersonSprite is given pSprite_Alien. The fade and the (0.8, 0.7) position
            // set after this branch are applied through m_pPooperPersonSprite, while AlienMidPos
            // still holds (0.71171874, 0.69305557).
            m_pPooperPersonSprite = pSprite_Alien;
        }
        else
        {
            // Without reduced graphics, the sprite uses the first pooper animation tilemap. Entry
            // 0 must exist.
            m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[0]);
        }
        // This fade and position apply whichever branch ran above.
        m_pPooperPersonSprite.SetFadeLevel(0);
        m_pPooperPersonSprite.SetMidPosition(0.8f, 0.7f);
        // Transition letters.
        for (int letterCounter = 0; letterCounter < m_pTransitionLettersSprite.Length; ++letterCounter)
        {
            // The loop runs over m_pTransitionLettersSprite.Length and indexes
            // m_pTransitionLettersTexture with the same counter. No position is set here, only
            // fade 0.
            m_pTransitionLettersSprite[letterCounter] = new PhantomSprite(m_pTransitionLettersTexture[letterCounter]);
            m_pTransitionLettersSprite[letterCounter].SetFadeLevel(0);
        }
		
		// The three multiplier graphics share one mid point, (0.546875, 0.4722222). No fade is set
		// for them here.
		p10x_Sprite = new PhantomSprite(p10x_Texture);
		p10x_Sprite.SetMidPosition( 0.54687500f, 0.47222220f );
		p3x_Sprite = new PhantomSprite(p3x_Texture);
		p3x_Sprite.SetMidPosition( 0.54687500f, 0.47222220f );
		p5X_Sprite = new PhantomSprite(p5X_Texture);
		p5X_Sprite.SetMidPosition( 0.54687500f, 0.47222220f );
        // Bonus anims.
        psDanceArmUpAnim = new PhantomSprite(ptmDanceArmUpAnim);
        psDanceArmUpAnim.SetFadeLevel(0);
        // The position reads m_pDancePartyBackgroundSprite, so that sprite must be created earlier
        // in this method. Each dance animation sits 0.034722224 above the background's mid y, and
        // if the background is moved before this point, the animations move with it.
        psDanceArmUpAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                           m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        // All the dance animations share scale 2 and fade 0, so they overlap exactly at one point.
        psDanceArmUpAnim.SetScale(2);
        psDanceCabbagePatchAnim = new PhantomSprite(ptmDanceCabbagePatchAnim);
        psDanceCabbagePatchAnim.SetFadeLevel(0);
        psDanceCabbagePatchAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceCabbagePatchAnim.SetScale(2);
        psDanceChinAnim = new PhantomSprite(ptmDanceChinAnim);
        psDanceChinAnim.SetFadeLevel(0);
        psDanceChinAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceChinAnim.SetScale(2);
        psDanceHeadAnim = new PhantomSprite(ptmDanceHeadAnim);
        psDanceHeadAnim.SetFadeLevel(0);
        psDanceHeadAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceHeadAnim.SetScale(2);
        psDanceOuchAnim = new PhantomSprite(ptmDanceOuchAnim);
        psDanceOuchAnim.SetFadeLevel(0);
        psDanceOuchAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceOuchAnim.SetScale(2);
        psDancePoseAnim = new PhantomSprite(ptmDancePoseAnim);
        psDancePoseAnim.SetFadeLevel(0);
        psDancePoseAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDancePoseAnim.SetScale(2);
        psDanceRunningAnim = new PhantomSprite(ptmDanceRunningAnim);
        psDanceRunningAnim.SetFadeLevel(0);
        psDanceRunningAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceRunningAnim.SetScale(2);
        psDanceSpinAnim = new PhantomSprite(ptmDanceSpinAnim);
        psDanceSpinAnim.SetFadeLevel(0);
        psDanceSpinAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDanceSpinAnim.SetScale(2);
        psDancetongueAnim = new PhantomSprite(ptmDancetongueAnim);
        psDancetongueAnim.SetFadeLevel(0);
        psDancetongueAnim.SetMidPosition(m_pDancePartyBackgroundSprite.GetMidPosition().x,
                                            m_pDancePartyBackgroundSprite.GetMidPosition().y + 0.034722224f);
        psDancetongueAnim.SetScale(2);
        psExitFromWapAnim = new PhantomSprite(ptmExitFromWapAnim);
        psExitFromWapAnim.SetFadeLevel(0);
        // The WAP and intro animations use the reel-plate-derived bonusAnimMidPosition worked out
        // above, so they shift with the slot type's plate layout.
        psExitFromWapAnim.SetMidPosition(bonusAnimMidPosition);
        psExitFromWapAnim.SetScale(2);
        psGetReadyAnim = new PhantomSprite(ptmGetReadyAnim);
        psGetReadyAnim.SetFadeLevel(0);
        psGetReadyAnim.SetMidPosition(bonusAnimMidPosition);
        psGetReadyAnim.SetScale(2);
        psGetWapBoardAnim = new PhantomSprite(ptmGetWapBoardAnim);
        psGetWapBoardAnim.SetFadeLevel(0);
        psGetWapBoardAnim.SetMidPosition(bonusAnimMidPosition);
        psGetWapBoardAnim.SetScale(2);
        psIntroAnim = new PhantomSprite(ptmIntroAnim);
        psIntroAnim.SetFadeLevel(0);
        psIntroAnim.SetMidPosition(bonusAnimMidPosition);
        psIntroAnim.SetScale(2);
        psLightsOut = new PhantomSprite(ptLightsOut);
        psLightsOut.SetFadeLevel(0);
        // The lights-out sprite gets scale 3 and fade 0 but no position here.
        psLightsOut.SetScale(3);
        // No position is set for the party guy or the horn animations in this method.
        psPartyGuyAnim = new PhantomSprite(m_pPartyGuyAnimTilemap);
        psPartyGuyAnim.SetFadeLevel(0);
        // Both horn sprites are separate objects built on one shared tilemap, so each can be
        // driven on its own. psPartyHornAnim needs at least two slots.
        psPartyHornAnim[0] = new PhantomSprite(m_pPartyHornAnimTilemap);
        psPartyHornAnim[0].SetFadeLevel(0);
        psPartyHornAnim[1] = new PhantomSprite(m_pPartyHornAnimTilemap);
        psPartyHornAnim[1].SetFadeLevel(0);
        // Present prize sprite.
        for (int prizeCounter = 0; prizeCounter < presentPrizesSprites.Length; prizeCounter++)
        {
            // The loop runs over presentPrizesSprites.Length and fills presentPrizesSpritesGrey at
            // the same index, so the grey array must be at least as long. Each sprite starts with
            // empty text, in m_pPresentFont or m_pPresentFontGray.
            presentPrizesSprites[prizeCounter] = new PhantomSprite(string.Empty, m_pPresentFont);
            presentPrizesSpritesGrey[prizeCounter] = new PhantomSprite(string.Empty, m_pPresentFontGray);
        }
        // Party favor sprites.
        pSprite_Alien_Icon = new PhantomSprite(pTexture_Alien_Icon);
        pSprite_Alien_Icon_Gray = new PhantomSprite(pTexture_Alien_Icon_Gray);
        pSprite_Boss_Icon = new PhantomSprite(pTexture_Boss_Icon);
        pSprite_Boss_Icon_Gray = new PhantomSprite(pTexture_Boss_Icon_Gray);
        pSprite_Cop_Icon = new PhantomSprite(pTexture_Cop_Icon);
        pSprite_Cop_Icon_Gray = new PhantomSprite(pTexture_Cop_Icon_Gray);
        pSprite_Dance_Bonus = new PhantomSprite(pTexture_Dance_Bonus);
        pSprite_Dance_Bonus_Gray = new PhantomSprite(pTexture_Dance_Bonus_Gray);
        pSprite_Multiplier_Bonus = new PhantomSprite(pTexture_Multiplier_Bonus);
        pSprite_Multiplier_Bonus_Grey = new PhantomSprite(pTexture_Multiplier_Bonus_Grey);
        pSprite_Nerd_Icon = new PhantomSprite(pTexture_Nerd_Icon);
        pSprite_Nerd_Icon_Gray = new PhantomSprite(pTexture_Nerd_Icon_Gray);
        pSprite_Nun_Icon = new PhantomSprite(pTexture_Nun_Icon);
        pSprite_Nun_Icon_Gray = new PhantomSprite(pTexture_Nun_Icon_Gray);
        pSprite_Partybkgrnd = new PhantomSprite(pTexture_Partybkgrnd);
        pSprite_PartyFavorHat = new PhantomSprite(pTexture_PartyFavorHat);
        pSprite_PartyFavorHat.SetFadeLevel(0);
        // The hat is placed in the middle, at (0.5, 0.41666666). Its gray twin gets the same point
        // and fade 0.
        pSprite_PartyFavorHat.SetMidPosition(0.5f, 0.41666666f);
        pSprite_PartyFavorHatGray = new PhantomSprite(pTexture_PartyFavorHatGray);
        pSprite_PartyFavorHatGray.SetFadeLevel(0);
        pSprite_PartyFavorHatGray.SetMidPosition(0.5f, 0.41666666f);
        pSprite_PartyFavorHorn = new PhantomSprite(pTexture_PartyFavorHorn);
        pSprite_PartyFavorHorn.SetFadeLevel(0);
        // The four favors around the hat are mirrored about x 0.5: 0.4140625 + 0.5859375 = 1.0.
        // Horn and tickler sit at y 0.50277776, while noise and popper sit at y 0.3638889.
        pSprite_PartyFavorHorn.SetMidPosition(0.5859375f, 0.50277776f);
        pSprite_PartyFavorHornGray = new PhantomSprite(pTexture_PartyFavorHornGray);
        pSprite_PartyFavorHornGray.SetFadeLevel(0);
        pSprite_PartyFavorHornGray.SetMidPosition(0.5859375f, 0.50277776f);
        pSprite_PartyFavorNoise = new PhantomSprite(pTexture_PartyFavorNoise);
        pSprite_PartyFavorNoise.SetFadeLevel(0);
        // Each gray favor sprite repeats the point and fade of its coloured partner.
        pSprite_PartyFavorNoise.SetMidPosition(0.4140625f, 0.3638889f);
        pSprite_PartyFavorNoiseGray = new PhantomSprite(pTexture_PartyFavorNoiseGray);
        pSprite_PartyFavorNoiseGray.SetFadeLevel(0);
        pSprite_PartyFavorNoiseGray.SetMidPosition(0.4140625f, 0.3638889f);
        pSprite_PartyFavorPopper = new PhantomSprite(pTexture_PartyFavorPopper);
        pSprite_PartyFavorPopper.SetFadeLevel(0);
        pSprite_PartyFavorPopper.SetMidPosition(0.5859375f, 0.3638889f);
        pSprite_PartyFavorPopperGray = new PhantomSprite(pTexture_PartyFavorPopperGray);
        pSprite_PartyFavorPopperGray.SetFadeLevel(0);
        pSprite_PartyFavorPopperGray.SetMidPosition(0.5859375f, 0.3638889f);
        pSprite_PartyFavorTickler = new PhantomSprite(pTexture_PartyFavorTickler);
        pSprite_PartyFavorTickler.SetFadeLevel(0);
        pSprite_PartyFavorTickler.SetMidPosition(0.4140625f, 0.50277776f);
        pSprite_PartyFavorTicklerGray = new PhantomSprite(pTexture_PartyFavorTicklerGray);
        pSprite_PartyFavorTicklerGray.SetFadeLevel(0);
        pSprite_PartyFavorTicklerGray.SetMidPosition(0.4140625f, 0.50277776f);
        pSprite_PartySaver = new PhantomSprite(pTexture_PartySaver);
        // The saver pair gets only a texture, like the icons above.
        pSprite_PartySavorGray = new PhantomSprite(pTexture_PartySavorGray);
        pSprite_Party_Crowd_Surprised_Frame = new PhantomSprite(pTexture_Party_Crowd_Surprised_Frame);
        pSprite_Party_Crowd_Surprised_Frame.SetFadeLevel(0);
        // The surprised-crowd frame uses the same point, (0.5, 0.40555555), as the party room and
        // favor backgrounds.
        pSprite_Party_Crowd_Surprised_Frame.SetMidPosition(0.5f, 0.40555555f);
        pSprite_Punk_Icon = new PhantomSprite(pTexture_Punk_Icon);
        pSprite_Punk_Icon_Gray = new PhantomSprite(pTexture_Punk_Icon_Gray);
        pSprite_Serg_Icon = new PhantomSprite(pTexture_Serg_Icon);
        pSprite_Serg_Icon_Gray = new PhantomSprite(pTexture_Serg_Icon_Gray);
        // The whack pooper has three sprites, coloured, gray and yellow, each with its own
        // texture. None is positioned here.
        pSprite_Whack_Pooper = new PhantomSprite(pTexture_Whack_Pooper);
        pSprite_Whack_Pooper_Gray = new PhantomSprite(pTexture_Whack_Pooper_Gray);
        pSprite_Whack_Pooper_Yellow = new PhantomSprite(pTexture_Whack_Pooper_Yellow);
        pSprite_Worker_Icon = new PhantomSprite(pTexture_Worker_Icon);
        pSprite_Worker_Icon_Gray = new PhantomSprite(pTexture_Worker_Icon_Gray);
        psPushFavorBoardAnim = new PhantomSprite(ptmPushFavorBoardAnim);
        psPushFavorBoardAnim.SetFadeLevel(0);
        // The remaining bonus animations use bonusAnimMidPosition, scale 2 and fade 0, the same
        // setup as the intro and WAP animations.
        psPushFavorBoardAnim.SetMidPosition(bonusAnimMidPosition);
        psPushFavorBoardAnim.SetScale(2);
        psSurpriseAnim = new PhantomSprite(ptmSurpriseAnim);
        psSurpriseAnim.SetFadeLevel(0);
        psSurpriseAnim.SetMidPosition(bonusAnimMidPosition);
        psSurpriseAnim.SetScale(2);
        psSurpriseBumpingAnim = new PhantomSprite(ptmSurpriseBumpingAnim);
        psSurpriseBumpingAnim.SetFadeLevel(0);
        psSurpriseBumpingAnim.SetMidPosition(bonusAnimMidPosition);
        psSurpriseBumpingAnim.SetScale(2);
        psThrowsMalletAnim = new PhantomSprite(ptmThrowsMalletAnim);
        psThrowsMalletAnim.SetFadeLevel(0);
        psThrowsMalletAnim.SetMidPosition(bonusAnimMidPosition);
        psThrowsMalletAnim.SetScale(2);
        psUpAnim = new PhantomSprite(ptmUpAnim);
        psUpAnim.SetFadeLevel(0);
        psUpAnim.SetMidPosition(bonusAnimMidPosition);
        psUpAnim.SetScale(2);
        // Win text.
        winTextSprite = new PhantomSprite(PhantomSlotUtil.GetCreditsString(
            m_iWinAmount,
            m_eCurrentDenomination, 
            !CONFIG_usingCredits,
            false,
            CONFIG_usingCredits,
            m_iBetPerLine)
            , torvovanDashboardCreditsFont);
        // The win text is formatted from m_iWinAmount with the same denomination, flag and bet
        // arguments as the credits text. It sits at the same y, 0.74027777, to the right at x
        // 0.72265625, and uses the same 1.2 scale.
        winTextSprite.SetMidPosition(0.72265625f, 0.74027777f);
        winTextSprite.SetScale(1.2f);
    }
}
}
