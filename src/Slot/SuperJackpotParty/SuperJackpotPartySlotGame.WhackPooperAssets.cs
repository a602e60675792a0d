/*
 * Builds the textures and sprites for the whack feature in one pass. InitWhackPooperAssets cuts
 * four textures out of one shared sheet and assembles a ten-image mallet tile map, but only when
 * reduced graphics are off. It then fills a frame table for each of six tile maps, each from its
 * own source texture. Tile map i is wrapped in pooper sprite i, which is paired with an empty text
 * sprite for a prize, and both are placed along with the meter's two number sprites. Every sprite
 * built here starts at fade level 0.0. The arrays, fonts and source textures it reads must already
 * exist when it runs.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    namespace SuperJackpotParty
    {
        public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
        {
            /// <summary>
            /// Writes into fields and array slots and returns nothing, so calling it again replaces
            /// every object it built before with new ones. The three arrays are indexed, not
            /// allocated, here. If m_pWhackPooperTilemap, m_pWhackPooperSprite or
            /// m_pWhackPrizeSprite is null, the first store into it throws NullReferenceException,
            /// and everything assigned before that point stays assigned. Each array needs at least
            /// six slots, or IndexOutOfRangeException is thrown at index 5. The order inside
            /// matters in one place: all six tile maps are filled before the loop that wraps them
            /// in sprites.
            /// </summary>
            public void InitWhackPooperAssets()
            {
                // Declared at the top of the method but read only by the six-step loop further
                // down. The extra brace block below opens no scope that anything depends on.
                int i;
                {
                    // All four textures built from textureSuperJackpotPArtyWhack take rectangles
                    // from that one sheet, and the rectangles sit side by side. The background
                    // spans x from 0.001953125 to about 0.543. The meter starts at x 0.5449219 and
                    // ends at y of about 0.157. The gray and colored extra-whack pieces both start
                    // at y 0.15917969, just under the meter. For this texture, 0.4328125 /
                    // 0.5410156 = 0.8 and 0.754166639 / 0.53027344 ≈ 1.422, the same two ratios
                    // the meter and gray textures show.
                    m_pWhackBackgroundTexture = new PhantomTexture(textureSuperJackpotPArtyWhack, 0.432812500f, 0.754166639f, new PhantomRect(0.001953125f, 0.001953125f, 0.5410156f, 0.53027344f));
                    
                    // The sprite is built from the texture object created just above. Replacing
                    // m_pWhackBackgroundTexture later does not change which texture this sprite
                    // was given.
                    m_pWhackBackgroundSprite = new PhantomSprite(m_pWhackBackgroundTexture);
                    // Fade level 0.0 is the starting value for this sprite and for every other
                    // sprite created in this method.
                    m_pWhackBackgroundSprite.SetFadeLevel(0.0f);
                    // Placed at x 0.49921876, y 0.4125. The six pooper sprites set later all have
                    // mid positions between x 0.367 and 0.602 and between y 0.377 and 0.561, so
                    // they fall around this point.
                    m_pWhackBackgroundSprite.SetMidPosition(0.49921876f, 0.4125f);

                    // Colored extra-whack piece. Its rectangle starts at x 0.6972656, about two
                    // thousandths past where the gray piece ends (0.5449219 + 0.15039062 ≈
                    // 0.6953), so the two cuts do not overlap.
                    m_pExtraWhackTexture = new PhantomTexture(textureSuperJackpotPArtyWhack, 0.165789470f, 0.177272722f, new PhantomRect(0.6972656f, 0.15917969f, 0.123046875f, 0.11425781f));
                    // Only stored in its field. No sprite is built from it here, so any later
                    // switch to the gray look has to pass this texture to an existing sprite.
                    m_pExtraWhackGrayTexture = new PhantomTexture(textureSuperJackpotPArtyWhack, 0.120312500f, 0.190277785f, new PhantomRect(0.5449219f, 0.15917969f, 0.15039062f, 0.13378906f));
                    // The sprite starts out showing the colored texture from two lines above, not
                    // the gray one.
                    m_pExtraWhackSprite = new PhantomSprite(m_pExtraWhackTexture);

                    // Only the fade level is set. Unlike the background and the meter, this sprite
                    // gets no mid position in this method.
                    m_pExtraWhackSprite.SetFadeLevel(0.0f);

                    // The meter rectangle takes the top of the sheet's right-hand column. Its x of
                    // 0.5449219 matches the gray piece's x, and its bottom edge at 0.001953125 +
                    // 0.15527344 ≈ 0.157 sits just above the y 0.15917969 where both extra-whack
                    // pieces begin.
                    m_pWhackMeterTexture = new PhantomTexture(textureSuperJackpotPArtyWhack, 0.358593762f, 0.220833328f, new PhantomRect(0.5449219f, 0.001953125f, 0.4482422f, 0.15527344f));
                    m_pWhackMeterSprite = new PhantomSprite(m_pWhackMeterTexture);
                    m_pWhackMeterSprite.SetFadeLevel(0.0f);
                    // The meter's mid y is 0.7125 and half its 0.220833328 texture height is about
                    // 0.110. The picks and win text sprites placed at the end of the method, at y
                    // 0.75 and 0.7528, therefore fall within that band.
                    m_pWhackMeterSprite.SetMidPosition(0.4921875f, 0.7125f);

                    // Under reduced graphics this whole block is skipped. m_pWhackMalletTilemap
                    // and m_pWhackMalletSprite then keep whatever they held before, which is null
                    // if nothing assigned them. Any code that uses the mallet has to allow for
                    // that.
                    if (!CONFIG_useReducedGraphics)
                    {
                        // The first two floats follow the same ratio as the 650 and 600 passed
                        // after them: 650 / 0.5078125 = 1280 and 600 / 0.833333313 ≈ 720. The
                        // pooper tile maps show the same ratio with 325 and 275. Where the pooper
                        // maps pass 1 marked as fps, this call passes 0, and its last two values
                        // repeat the frame size instead of a 1024-wide size.
                        m_pWhackMalletTilemap = new PhantomTileMap(textureMalletHole1_000, 0.507812500f, 0.833333313f, 650.0f, 600.0f, 1, 1, 0, 650.0f, 600.0f);
                        // Nine AddTexture calls follow the texture given to the constructor,
                        // giving ten images, _000 through _009. Each call repeats the
                        // constructor's 1×1 grid and 650×600 size.
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_001, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_002, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_003, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_004, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_005, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_006, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_007, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_008, 1, 1, 650.0f, 600.0f);
                        m_pWhackMalletTilemap.AddTexture(textureMalletHole1_009, 1, 1, 650.0f, 600.0f);

                        // Built only after all ten images are added, so the sprite wraps a tile
                        // map whose image list is already complete.
                        m_pWhackMalletSprite = new PhantomSprite(m_pWhackMalletTilemap);
                        m_pWhackMalletSprite.SetFadeLevel(0.0f);
                        m_pWhackMalletSprite.SetMidPosition(0.5593750f, 0.419444442f);
                    }

                    // All six pooper tile maps pass the same first eight arguments: 0.25390625 ×
                    // 0.381944448, a 325×275 frame, a 3×3 grid and 1 fps. They differ only in
                    // source texture and in the last pair, which is 1024×512 here and for maps 1
                    // and 4, and 1024×1024 for maps 2, 3 and 5. In this sheet every rectangle
                    // coordinate is a whole multiple of 1/1024 across and 1/512 down, for example
                    // 0.08300781 × 1024 ≈ 85 and 0.2734375 × 512 = 140.
                    m_pWhackPooperTilemap[0] = new PhantomTileMap(textureAlienWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 512.0f);
                    // Each ResetTexture call gives a frame index, a source rectangle in the sheet,
                    // two points and a trailing 0, which is 0 in every call here. In this frame
                    // the second point has the same size as the rectangle: width 0.036132812 ×
                    // 1024 ≈ 37 and 0.02890625 × 1280 = 37, height 0.037109375 × 512 = 19 and
                    // 0.02638889 × 720 = 19. The factors 1280 and 720 are the constructor ratios
                    // 325 / 0.25390625 and 275 / 0.381944448.
                    m_pWhackPooperTilemap[0].ResetTexture(0, new PhantomRect(000.0009765625f, 0.001953125f, 0.036132812f, 0.037109375f), new PhantomPoint(0.11875f, 0.23888889f), new PhantomPoint(0.02890625f, 0.02638889f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(1, new PhantomRect(00000.08300781f, 0.001953125f, 0.05078125f, 0.2734375f), new PhantomPoint(0.10859375f, 0.07083333f), new PhantomPoint(0.040625f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(2, new PhantomRect(00000.46777344f, 0.001953125f, 0.095703125f, 0.29296875f), new PhantomPoint(0.08984375f, 0.056944445f), new PhantomPoint(0.0765625f, 0.20833333f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(3, new PhantomRect(000.37304688f, 0.001953125f, 0.09375f, 0.29101562f), new PhantomPoint(0.0890625f, 0.058333334f), new PhantomPoint(0.075f, 0.20694445f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(4, new PhantomRect(000.5830078f, 0.296875f, 0.22460938f, 0.38476562f), new PhantomPoint(0.03828125f, 0.058333334f), new PhantomPoint(0.1796875f, 0.2736111f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(5, new PhantomRect(0.0009765625f, 000.68359375f, 0.26367188f, 0.2734375f), new PhantomPoint(0.021875f, 0.15416667f), new PhantomPoint(0.2109375f, 0.19444445f), 0);
                    // This is the widest frame in this map. Its rectangle is 0.3017578 × 1024 ≈
                    // 309 wide, and its second point, 0.24140625 × 1280 = 309, gives the same
                    // width.
                    m_pWhackPooperTilemap[0].ResetTexture(6, new PhantomRect(000.265625f, 000.68359375f, 0.3017578f, 0.2890625f), new PhantomPoint(0.00546875f, 0.15277778f), new PhantomPoint(0.24140625f, 0.20555556f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(7, new PhantomRect(0.0009765625f, 000.296875f, 0.13867188f, 0.12695312f), new PhantomPoint(0.08125f, 0.18333334f), new PhantomPoint(0.1109375f, 0.090277776f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(8, new PhantomRect(0000.78125f, 0.001953125f, 0.11425781f, 0.23632812f), new PhantomPoint(0.0875f, 0.097222224f), new PhantomPoint(0.09140625f, 0.16805555f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(9, new PhantomRect(000.6689453f, 0.001953125f, 0.111328125f, 0.27539062f), new PhantomPoint(0.08359375f, 0.06944445f), new PhantomPoint(0.0890625f, 0.19583334f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(10, new PhantomRect(000.5644531f, 0.001953125f, 0.103515625f, 0.27539062f), new PhantomPoint(0.08828125f, 0.068055555f), new PhantomPoint(0.0828125f, 0.19583334f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(11, new PhantomRect(00.43164062f, 0.296875f, 0.15039062f, 0.35546875f), new PhantomPoint(0.04921875f, 0.011111111f), new PhantomPoint(0.1203125f, 0.25277779f), 0);
                    // The two WHACK_STATE constants are used directly as frame indices, so their
                    // values decide which two slots get these rectangles. In all six maps they
                    // appear between the literal indices 11 and 14.
                    m_pWhackPooperTilemap[0].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(00.28222656f, 0.296875f, 0.1484375f, 0.35742188f), new PhantomPoint(0.0484375f, 0.009722223f), new PhantomPoint(0.11875f, 0.25416666f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(00.140625f, 0.296875f, 0.140625f, 0.35546875f), new PhantomPoint(0.05390625f, 0.011111111f), new PhantomPoint(0.1125f, 0.25277779f), 0);
                    // Frames 14 and 15 use the same size and both points but different rectangle x
                    // values (0.20703125 and 0.29003906), so they show two different images of the
                    // same size at the same spot.
                    m_pWhackPooperTilemap[0].ResetTexture(14, new PhantomRect(000.20703125f, 0.001953125f, 0.08203125f, 0.28515625f), new PhantomPoint(0.09375f, 0.06111111f), new PhantomPoint(0.065625f, 0.20277777f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(15, new PhantomRect(000.29003906f, 0.001953125f, 0.08203125f, 0.28515625f), new PhantomPoint(0.09375f, 0.06111111f), new PhantomPoint(0.065625f, 0.20277777f), 0);
                    m_pWhackPooperTilemap[0].ResetTexture(16, new PhantomRect(000.13476562f, 0.001953125f, 0.07128906f, 0.2578125f), new PhantomPoint(0.09765625f, 0.08055556f), new PhantomPoint(0.05703125f, 0.18333334f), 0);
                    // The last index set in this map is 17, for 18 calls in all. The other maps go
                    // up to 18, 26, 29, 28 and 29, so each map has a different number of frames
                    // filled.
                    m_pWhackPooperTilemap[0].ResetTexture(17, new PhantomRect(00.038085938f, 0.001953125f, 0.043945312f, 0.15820312f), new PhantomPoint(0.10625f, 0.15138888f), new PhantomPoint(0.03515625f, 0.1125f), 0);

                    // Same constructor arguments as map 0, including the 1024×512 pair. Only the
                    // source texture differs.
                    m_pWhackPooperTilemap[1] = new PhantomTileMap(textureBossWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 512.0f);
                    // Rectangle x values here are multiples of 1/1024 and y values multiples of
                    // 1/512, the same as map 0, for example 0.26953125 × 512 = 138.
                    m_pWhackPooperTilemap[1].ResetTexture(0, new PhantomRect(000.0009765625f, 0.001953125f, 0.043945312f, 0.064453125f), new PhantomPoint(0.10234375f, 0.24027778f), new PhantomPoint(0.03515625f, 0.045833334f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(1, new PhantomRect(000.1171875f, 00.26953125f, 0.10253906f, 0.2734375f), new PhantomPoint(0.08046875f, 0.09166667f), new PhantomPoint(0.08203125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(2, new PhantomRect(00.46679688f, 00.26953125f, 0.125f, 0.29882812f), new PhantomPoint(0.06953125f, 0.07361111f), new PhantomPoint(0.1f, 0.2125f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(3, new PhantomRect(00.34375f, 00.26953125f, 0.12207031f, 0.29882812f), new PhantomPoint(0.07109375f, 0.07361111f), new PhantomPoint(0.09765625f, 0.2125f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(4, new PhantomRect(00.3955078f, 000.578125f, 0.21875f, 0.38085938f), new PhantomPoint(0.034375f, 0.07361111f), new PhantomPoint(0.175f, 0.27083334f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(5, new PhantomRect(00.36816406f, 0.001953125f, 0.25683594f, 0.26367188f), new PhantomPoint(0.01796875f, 0.18194444f), new PhantomPoint(0.20546874f, 0.1875f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(6, new PhantomRect(00.62597656f, 0.001953125f, 0.29296875f, 0.265625f), new PhantomPoint(0.003125f, 0.18055555f), new PhantomPoint(0.234375f, 0.18888889f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(7, new PhantomRect(00.045898438f, 0.001953125f, 0.15332031f, 0.16015625f), new PhantomPoint(0.0640625f, 0.18472221f), new PhantomPoint(0.12265625f, 0.11388889f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(8, new PhantomRect(000.0009765625f, 00.26953125f, 0.115234375f, 0.26953125f), new PhantomPoint(0.075f, 0.094444446f), new PhantomPoint(0.0921875f, 0.19166666f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(9, new PhantomRect(00.84277344f, 00.26953125f, 0.12207031f, 0.30664062f), new PhantomPoint(0.07265625f, 0.068055555f), new PhantomPoint(0.09765625f, 0.21805556f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(10, new PhantomRect(00.71777344f, 00.26953125f, 0.12402344f, 0.30273438f), new PhantomPoint(0.071875f, 0.07083333f), new PhantomPoint(0.09921875f, 0.21527778f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(11, new PhantomRect(00.59277344f, 00.26953125f, 0.12402344f, 0.29882812f), new PhantomPoint(0.071875f, 0.07361111f), new PhantomPoint(0.09921875f, 0.2125f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(000.0009765625f, 000.578125f, 0.13085938f, 0.34765625f), new PhantomPoint(0.06640625f, 0.03888889f), new PhantomPoint(0.1046875f, 0.24722221f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(000.26171875f, 000.578125f, 0.1328125f, 0.34960938f), new PhantomPoint(0.06484375f, 0.0375f), new PhantomPoint(0.10625f, 0.24861111f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(14, new PhantomRect(000.1328125f, 000.578125f, 0.12792969f, 0.34960938f), new PhantomPoint(0.06875f, 0.0375f), new PhantomPoint(0.10234375f, 0.24861111f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(15, new PhantomRect(00.22070312f, 00.26953125f, 0.12207031f, 0.28320312f), new PhantomPoint(0.07109375f, 0.08472222f), new PhantomPoint(0.09765625f, 0.2013889f), 0);
                    // Frame 16 repeats frame 15 exactly, rectangle and both points, so moving from
                    // 15 to 16 shows the same image again.
                    m_pWhackPooperTilemap[1].ResetTexture(16, new PhantomRect(00.22070312f, 00.26953125f, 0.12207031f, 0.28320312f), new PhantomPoint(0.07109375f, 0.08472222f), new PhantomPoint(0.09765625f, 0.2013889f), 0);
                    m_pWhackPooperTilemap[1].ResetTexture(17, new PhantomRect(00.25390625f, 0.001953125f, 0.11328125f, 0.25976562f), new PhantomPoint(0.075f, 0.10138889f), new PhantomPoint(0.090625f, 0.18472221f), 0);
                    // Index 18 is the highest one set in this map, one more than map 0.
                    m_pWhackPooperTilemap[1].ResetTexture(18, new PhantomRect(00.20019531f, 0.001953125f, 0.052734375f, 0.21679688f), new PhantomPoint(0.10625f, 0.13194445f), new PhantomPoint(0.0421875f, 0.15416667f), 0);

                    // This map and maps 3 and 5 end with 1024×1024 instead of 1024×512. Both
                    // coordinates in these rectangles step in 1/1024 units, for example 0.00390625
                    // × 1024 = 4 and 0.16601562 × 1024 = 170.
                    m_pWhackPooperTilemap[2] = new PhantomTileMap(textureNerdWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 1024.0f);
                    m_pWhackPooperTilemap[2].ResetTexture(0, new PhantomRect(00.001953125f, 00.00390625f, 0.04296875f, 0.033203125f), new PhantomPoint(0.11015625f, 0.25555557f), new PhantomPoint(0.034375f, 0.023611112f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(1, new PhantomRect(00.29296875f, 00.16601562f, 0.06347656f, 0.20117188f), new PhantomPoint(0.0984375f, 0.13611111f), new PhantomPoint(0.05078125f, 0.14305556f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(2, new PhantomRect(00.4501953f, 00.16601562f, 0.06738281f, 0.24023438f), new PhantomPoint(0.0953125f, 0.108333334f), new PhantomPoint(0.05390625f, 0.17083333f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(3, new PhantomRect(00.796875f, 00.16601562f, 0.06347656f, 0.26171875f), new PhantomPoint(0.09609375f, 0.093055554f), new PhantomPoint(0.05078125f, 0.18611111f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(4, new PhantomRect(00.51953125f, 00.16601562f, 0.06347656f, 0.25f), new PhantomPoint(0.09609375f, 0.10138889f), new PhantomPoint(0.05078125f, 0.17777778f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(5, new PhantomRect(000.734375f, 000.43359375f, 0.23046875f, 0.33984375f), new PhantomPoint(0.03515625f, 0.10277778f), new PhantomPoint(0.184375f, 0.24166666f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(6, new PhantomRect(000.072265625f, 000.43359375f, 0.27148438f, 0.27734375f), new PhantomPoint(0.08125f, 0.1736111f), new PhantomPoint(0.2171875f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(7, new PhantomRect(000.34570312f, 000.43359375f, 0.31054688f, 0.27929688f), new PhantomPoint(0.07109375f, 0.17222223f), new PhantomPoint(0.2484375f, 0.19861111f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(8, new PhantomRect(000.21679688f, 00.00390625f, 0.12988281f, 0.13476562f), new PhantomPoint(0.0375f, 0.19305556f), new PhantomPoint(0.10390625f, 0.09583333f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(9, new PhantomRect(000.35839844f, 00.16601562f, 0.08984375f, 0.23242188f), new PhantomPoint(0.075f, 0.11388889f), new PhantomPoint(0.071875f, 0.16527778f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(10, new PhantomRect(000.6582031f, 000.43359375f, 0.07421875f, 0.28515625f), new PhantomPoint(0.09375f, 0.07638889f), new PhantomPoint(0.059375f, 0.20277777f), 0);
                    // Frame 11 repeats frame 10 exactly.
                    m_pWhackPooperTilemap[2].ResetTexture(11, new PhantomRect(000.6582031f, 000.43359375f, 0.07421875f, 0.28515625f), new PhantomPoint(0.09375f, 0.07638889f), new PhantomPoint(0.059375f, 0.20277777f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(00.001953125f, 000.43359375f, 0.068359375f, 0.27539062f), new PhantomPoint(0.10546875f, 0.083333336f), new PhantomPoint(0.0546875f, 0.19583334f), 0);
                    // The TRANS_OUT slot repeats the SELECTING slot in every argument. Frames 20
                    // and 21 match each other later in this map, and so do frames 22 and 23.
                    m_pWhackPooperTilemap[2].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(00.001953125f, 000.43359375f, 0.068359375f, 0.27539062f), new PhantomPoint(0.10546875f, 0.083333336f), new PhantomPoint(0.0546875f, 0.19583334f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(14, new PhantomRect(00.8623047f, 00.16601562f, 0.08984375f, 0.26367188f), new PhantomPoint(0.10625f, 0.09166667f), new PhantomPoint(0.071875f, 0.1875f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(15, new PhantomRect(000.18554688f, 00.16601562f, 0.10546875f, 0.18164062f), new PhantomPoint(0.10546875f, 0.15f), new PhantomPoint(0.084375f, 0.12916666f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(16, new PhantomRect(000.48046875f, 00.00390625f, 0.10839844f, 0.14648438f), new PhantomPoint(0.10546875f, 0.17638889f), new PhantomPoint(0.08671875f, 0.104166664f), 0);
                    // Frame 17 differs from frame 16 only in the first point's x: 0.1046875 here
                    // against 0.10546875.
                    m_pWhackPooperTilemap[2].ResetTexture(17, new PhantomRect(000.48046875f, 00.00390625f, 0.10839844f, 0.14648438f), new PhantomPoint(0.1046875f, 0.17638889f), new PhantomPoint(0.08671875f, 0.104166664f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(18, new PhantomRect(000.3486328f, 00.00390625f, 0.12988281f, 0.14648438f), new PhantomPoint(0.096875f, 0.17638889f), new PhantomPoint(0.10390625f, 0.104166664f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(19, new PhantomRect(00.046875f, 00.00390625f, 0.16796875f, 0.1328125f), new PhantomPoint(0.096875f, 0.19861111f), new PhantomPoint(0.134375f, 0.094444446f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(20, new PhantomRect(00.640625f, 00.00390625f, 0.17773438f, 0.15820312f), new PhantomPoint(0.096875f, 0.19027779f), new PhantomPoint(0.1421875f, 0.1125f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(21, new PhantomRect(00.8203125f, 00.00390625f, 0.17773438f, 0.15820312f), new PhantomPoint(0.096875f, 0.19027779f), new PhantomPoint(0.1421875f, 0.1125f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(22, new PhantomRect(00.001953125f, 00.16601562f, 0.18164062f, 0.16992188f), new PhantomPoint(0.096875f, 0.1875f), new PhantomPoint(0.1453125f, 0.12083333f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(23, new PhantomRect(00.001953125f, 00.16601562f, 0.18164062f, 0.16992188f), new PhantomPoint(0.096875f, 0.1875f), new PhantomPoint(0.1453125f, 0.12083333f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(24, new PhantomRect(00.58496094f, 00.16601562f, 0.13867188f, 0.25585938f), new PhantomPoint(0.0953125f, 0.09861111f), new PhantomPoint(0.1109375f, 0.18194444f), 0);
                    m_pWhackPooperTilemap[2].ResetTexture(25, new PhantomRect(00.72558594f, 00.16601562f, 0.06933594f, 0.25585938f), new PhantomPoint(0.0953125f, 0.09861111f), new PhantomPoint(0.05546875f, 0.18194444f), 0);
                    // The highest index in this map is 26, for 27 calls.
                    m_pWhackPooperTilemap[2].ResetTexture(26, new PhantomRect(00.5908203f, 00.00390625f, 0.047851562f, 0.14648438f), new PhantomPoint(0.096875f, 0.17638889f), new PhantomPoint(0.03828125f, 0.104166664f), 0);

                    // Also 1024×1024. The smallest coordinates here are 0.0009765625, one 1/1024
                    // step, where map 2 used 0.001953125.
                    m_pWhackPooperTilemap[3] = new PhantomTileMap(texturePunkWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 1024.0f);
                    m_pWhackPooperTilemap[3].ResetTexture(0, new PhantomRect(000.0009765625f, 000.0009765625f, 0.049804688f, 0.0546875f), new PhantomPoint(0.1125f, 0.2f), new PhantomPoint(0.03984375f, 0.07777778f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(1, new PhantomRect(0000.15625f, 00.17089844f, 0.056640625f, 0.13671875f), new PhantomPoint(0.1109375f, 0.083333336f), new PhantomPoint(0.0453125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(2, new PhantomRect(0000.61328125f, 00.30859375f, 0.08886719f, 0.15820312f), new PhantomPoint(0.09296875f, 0.05277778f), new PhantomPoint(0.07109375f, 0.225f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(3, new PhantomRect(0000.76171875f, 00.30859375f, 0.095703125f, 0.15820312f), new PhantomPoint(0.08984375f, 0.05277778f), new PhantomPoint(0.0765625f, 0.225f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(4, new PhantomRect(000.0009765625f, 00.4736328f, 0.21777344f, 0.20410156f), new PhantomPoint(0.04140625f, 0.05f), new PhantomPoint(0.17421874f, 0.29027778f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(5, new PhantomRect(000.21972656f, 00.4736328f, 0.25683594f, 0.13183594f), new PhantomPoint(0.028125f, 0.17777778f), new PhantomPoint(0.20546874f, 0.1875f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(6, new PhantomRect(000.47753906f, 00.4736328f, 0.2939453f, 0.1328125f), new PhantomPoint(0.084375f, 0.17638889f), new PhantomPoint(0.23515625f, 0.18888889f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(7, new PhantomRect(000.77246094f, 00.4736328f, 0.14648438f, 0.07714844f), new PhantomPoint(0.04375f, 0.175f), new PhantomPoint(0.1171875f, 0.10972222f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(8, new PhantomRect(000.0009765625f, 00.67871094f, 0.11230469f, 0.12695312f), new PhantomPoint(0.025f, 0.097222224f), new PhantomPoint(0.08984375f, 0.18055555f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(9, new PhantomRect(00.051757812f, 000.0009765625f, 0.09082031f, 0.16015625f), new PhantomPoint(0.09375f, 0.05f), new PhantomPoint(0.07265625f, 0.22777778f), 0);
                    // Frame 10 repeats frame 9 exactly.
                    m_pWhackPooperTilemap[3].ResetTexture(10, new PhantomRect(00.051757812f, 000.0009765625f, 0.09082031f, 0.16015625f), new PhantomPoint(0.09375f, 0.05f), new PhantomPoint(0.07265625f, 0.22777778f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(11, new PhantomRect(00.14355469f, 000.0009765625f, 0.0859375f, 0.16308594f), new PhantomPoint(0.09609375f, 0.045833334f), new PhantomPoint(0.06875f, 0.23194444f), 0);
                    // Same rectangle and same second point as frame 11. Only the first point's x
                    // changes, from 0.09609375 to 0.0984375.
                    m_pWhackPooperTilemap[3].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(00.14355469f, 000.0009765625f, 0.0859375f, 0.16308594f), new PhantomPoint(0.0984375f, 0.045833334f), new PhantomPoint(0.06875f, 0.23194444f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(00.23046875f, 000.0009765625f, 0.095703125f, 0.16894531f), new PhantomPoint(0.10390625f, 0.0375f), new PhantomPoint(0.0765625f, 0.24027778f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(14, new PhantomRect(00.32714844f, 000.0009765625f, 0.14941406f, 0.10644531f), new PhantomPoint(0.096875f, 0.13333334f), new PhantomPoint(0.11953125f, 0.15138888f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(15, new PhantomRect(00.47753906f, 000.0009765625f, 0.16992188f, 0.060546875f), new PhantomPoint(0.09609375f, 0.20833333f), new PhantomPoint(0.1359375f, 0.08611111f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(16, new PhantomRect(00.6484375f, 000.0009765625f, 0.15820312f, 0.07421875f), new PhantomPoint(0.09765625f, 0.18333334f), new PhantomPoint(0.1265625f, 0.10555556f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(17, new PhantomRect(00.8076172f, 000.0009765625f, 0.15234375f, 0.078125f), new PhantomPoint(0.09453125f, 0.17777778f), new PhantomPoint(0.121875f, 0.11111111f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(18, new PhantomRect(000.0009765625f, 00.17089844f, 0.15429688f, 0.07519531f), new PhantomPoint(0.0921875f, 0.17638889f), new PhantomPoint(0.1234375f, 0.10694444f), 0);
                    // Frames 19 to 23 share one size and both points. Their rectangle x steps by
                    // 0.15527343 each time, which equals the 0.15429688 width plus 0.0009765625,
                    // for example 0.21386719 + 0.15527343 = 0.36914062.
                    m_pWhackPooperTilemap[3].ResetTexture(19, new PhantomRect(00.21386719f, 00.17089844f, 0.15429688f, 0.076171875f), new PhantomPoint(0.0921875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(20, new PhantomRect(00.36914062f, 00.17089844f, 0.15429688f, 0.076171875f), new PhantomPoint(0.0921875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(21, new PhantomRect(00.52441406f, 00.17089844f, 0.15429688f, 0.076171875f), new PhantomPoint(0.0921875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(22, new PhantomRect(00.6796875f, 00.17089844f, 0.15429688f, 0.076171875f), new PhantomPoint(0.0921875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(23, new PhantomRect(00.83496094f, 00.17089844f, 0.15429688f, 0.076171875f), new PhantomPoint(0.0921875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    // Frames 24 and 25 continue the same size on the next band down the sheet, at
                    // y 0.30859375. Their first point's x moves to 0.09296875.
                    m_pWhackPooperTilemap[3].ResetTexture(24, new PhantomRect(000.0009765625f, 00.30859375f, 0.15429688f, 0.076171875f), new PhantomPoint(0.09296875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(25, new PhantomRect(000.15625f, 00.30859375f, 0.15429688f, 0.076171875f), new PhantomPoint(0.09296875f, 0.175f), new PhantomPoint(0.1234375f, 0.108333334f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(26, new PhantomRect(00.31152344f, 00.30859375f, 0.15722656f, 0.1640625f), new PhantomPoint(0.09296875f, 0.05f), new PhantomPoint(0.12578125f, 0.23333333f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(27, new PhantomRect(00.46972656f, 00.30859375f, 0.08300781f, 0.15722656f), new PhantomPoint(0.0984375f, 0.054166667f), new PhantomPoint(0.06640625f, 0.22361112f), 0);
                    m_pWhackPooperTilemap[3].ResetTexture(28, new PhantomRect(00.55371094f, 00.30859375f, 0.05859375f, 0.15625f), new PhantomPoint(0.10859375f, 0.055555556f), new PhantomPoint(0.046875f, 0.22222222f), 0);
                    // The highest index in this map is 29, for 30 calls.
                    m_pWhackPooperTilemap[3].ResetTexture(29, new PhantomRect(000.703125f, 00.30859375f, 0.057617188f, 0.09863281f), new PhantomPoint(0.11171875f, 0.1375f), new PhantomPoint(0.04609375f, 0.14027777f), 0);

                    // Back to the 1024×512 pair, like maps 0 and 1. Rectangle y values step in
                    // 1/512 units, for example 0.32226562 × 512 = 165.
                    m_pWhackPooperTilemap[4] = new PhantomTileMap(textureSargeantWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 512.0f);
                    m_pWhackPooperTilemap[4].ResetTexture(0, new PhantomRect(0.0009765625f, 0.001953125f, 0.045898438f, 0.06640625f), new PhantomPoint(0.115625f, 0.2361111f), new PhantomPoint(0.03671875f, 0.047222223f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(1, new PhantomRect(00.7470703f, 0.001953125f, 0.072265625f, 0.27539062f), new PhantomPoint(0.103125f, 0.0875f), new PhantomPoint(0.0578125f, 0.19583334f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(2, new PhantomRect(00.515625f, 00.32226562f, 0.1171875f, 0.28320312f), new PhantomPoint(0.0859375f, 0.08194444f), new PhantomPoint(0.09375f, 0.2013889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(3, new PhantomRect(00.63378906f, 00.32226562f, 0.119140625f, 0.28320312f), new PhantomPoint(0.084375f, 0.08194444f), new PhantomPoint(0.0953125f, 0.2013889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(4, new PhantomRect(00.75390625f, 00.32226562f, 0.21777344f, 0.36523438f), new PhantomPoint(0.046875f, 0.08194444f), new PhantomPoint(0.17421874f, 0.25972223f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(5, new PhantomRect(0.0009765625f, 00.6894531f, 0.25585938f, 0.26171875f), new PhantomPoint(0.03046875f, 0.18055555f), new PhantomPoint(0.2046875f, 0.18611111f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(6, new PhantomRect(00.2578125f, 00.6894531f, 0.2919922f, 0.26367188f), new PhantomPoint(0.015625f, 0.17916666f), new PhantomPoint(0.23359375f, 0.1875f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(7, new PhantomRect(00.55078125f, 00.6894531f, 0.15234375f, 0.17773438f), new PhantomPoint(0.0734375f, 0.16805555f), new PhantomPoint(0.121875f, 0.12638889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(8, new PhantomRect(00.70410156f, 00.6894531f, 0.11425781f, 0.27148438f), new PhantomPoint(0.08046875f, 0.090277776f), new PhantomPoint(0.09140625f, 0.19305556f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(9, new PhantomRect(00.047851562f, 0.001953125f, 0.078125f, 0.3125f), new PhantomPoint(0.09453125f, 0.06111111f), new PhantomPoint(0.0625f, 0.22222222f), 0);
                    // Frame 10 repeats frame 9. The same exact pairing recurs in this map for 11
                    // and SELECTING, 16 and 17, 18 and 19, 20 and 21, 22 and 23, and 25 and 26.
                    m_pWhackPooperTilemap[4].ResetTexture(10, new PhantomRect(00.047851562f, 0.001953125f, 0.078125f, 0.3125f), new PhantomPoint(0.09453125f, 0.06111111f), new PhantomPoint(0.0625f, 0.22222222f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(11, new PhantomRect(00.12695312f, 0.001953125f, 0.0859375f, 0.31835938f), new PhantomPoint(0.09296875f, 0.056944445f), new PhantomPoint(0.06875f, 0.22638889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(00.12695312f, 0.001953125f, 0.0859375f, 0.31835938f), new PhantomPoint(0.09296875f, 0.056944445f), new PhantomPoint(0.06875f, 0.22638889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(00.21386719f, 0.001953125f, 0.083984375f, 0.30664062f), new PhantomPoint(0.09921875f, 0.06527778f), new PhantomPoint(0.0671875f, 0.21805556f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(14, new PhantomRect(00.29882812f, 0.001953125f, 0.11230469f, 0.23242188f), new PhantomPoint(0.0875f, 0.11805555f), new PhantomPoint(0.08984375f, 0.16527778f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(15, new PhantomRect(00.41210938f, 0.001953125f, 0.123046875f, 0.18554688f), new PhantomPoint(0.071875f, 0.15416667f), new PhantomPoint(0.0984375f, 0.13194445f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(16, new PhantomRect(00.5361328f, 0.001953125f, 0.10839844f, 0.25585938f), new PhantomPoint(0.0828125f, 0.10138889f), new PhantomPoint(0.08671875f, 0.18194444f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(17, new PhantomRect(00.5361328f, 0.001953125f, 0.10839844f, 0.25585938f), new PhantomPoint(0.0828125f, 0.10138889f), new PhantomPoint(0.08671875f, 0.18194444f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(18, new PhantomRect(00.6455078f, 0.001953125f, 0.10058594f, 0.29101562f), new PhantomPoint(0.0890625f, 0.07638889f), new PhantomPoint(0.08046875f, 0.20694445f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(19, new PhantomRect(00.6455078f, 0.001953125f, 0.10058594f, 0.29101562f), new PhantomPoint(0.0890625f, 0.07638889f), new PhantomPoint(0.08046875f, 0.20694445f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(20, new PhantomRect(00.8203125f, 0.001953125f, 0.09765625f, 0.29882812f), new PhantomPoint(0.0953125f, 0.07083333f), new PhantomPoint(0.078125f, 0.2125f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(21, new PhantomRect(00.8203125f, 0.001953125f, 0.09765625f, 0.29882812f), new PhantomPoint(0.0953125f, 0.07083333f), new PhantomPoint(0.078125f, 0.2125f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(22, new PhantomRect(0.0009765625f, 00.32226562f, 0.10058594f, 0.29492188f), new PhantomPoint(0.0953125f, 0.07361111f), new PhantomPoint(0.08046875f, 0.20972222f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(23, new PhantomRect(0.0009765625f, 00.32226562f, 0.10058594f, 0.29492188f), new PhantomPoint(0.0953125f, 0.07361111f), new PhantomPoint(0.08046875f, 0.20972222f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(24, new PhantomRect(00.10253906f, 00.32226562f, 0.12011719f, 0.28320312f), new PhantomPoint(0.08515625f, 0.08194444f), new PhantomPoint(0.09609375f, 0.2013889f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(25, new PhantomRect(00.22363281f, 00.32226562f, 0.12011719f, 0.27734375f), new PhantomPoint(0.084375f, 0.08611111f), new PhantomPoint(0.09609375f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(26, new PhantomRect(00.22363281f, 00.32226562f, 0.12011719f, 0.27734375f), new PhantomPoint(0.084375f, 0.08611111f), new PhantomPoint(0.09609375f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[4].ResetTexture(27, new PhantomRect(00.34472656f, 00.32226562f, 0.11816406f, 0.25f), new PhantomPoint(0.0859375f, 0.10555556f), new PhantomPoint(0.09453125f, 0.17777778f), 0);
                    // The highest index in this map is 28, for 29 calls.
                    m_pWhackPooperTilemap[4].ResetTexture(28, new PhantomRect(00.4638672f, 00.32226562f, 0.05078125f, 0.1796875f), new PhantomPoint(0.11171875f, 0.15555556f), new PhantomPoint(0.040625f, 0.12777779f), 0);

                    // The last of the six maps, on a 1024×1024 sheet. This is the one whose later
                    // frames reuse earlier rectangles most heavily.
                    m_pWhackPooperTilemap[5] = new PhantomTileMap(textureWorkerWhack_000, 0.253906250f, 0.381944448f, 325.0f, 275.0f, 3, 3, 1/*fps*/, 1024.0f, 1024.0f);
                    m_pWhackPooperTilemap[5].ResetTexture(0, new PhantomRect(0.0009765625f, 0.0009765625f, 0.056640625f, 0.033203125f), new PhantomPoint(0.10390625f, 0.2361111f), new PhantomPoint(0.0453125f, 0.047222223f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(1, new PhantomRect(00.7763672f, 0.0009765625f, 0.08691406f, 0.12890625f), new PhantomPoint(0.08828125f, 0.1f), new PhantomPoint(0.06953125f, 0.18333334f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(2, new PhantomRect(00.083984375f, 00.2939453f, 0.13378906f, 0.13867188f), new PhantomPoint(0.0703125f, 0.0875f), new PhantomPoint(0.10703125f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(3, new PhantomRect(00.28710938f, 00.2939453f, 0.13964844f, 0.13964844f), new PhantomPoint(0.06640625f, 0.08611111f), new PhantomPoint(0.11171875f, 0.19861111f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(4, new PhantomRect(00.42773438f, 00.2939453f, 0.23046875f, 0.18261719f), new PhantomPoint(0.034375f, 0.08611111f), new PhantomPoint(0.184375f, 0.25972223f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(5, new PhantomRect(00.6591797f, 00.2939453f, 0.27148438f, 0.13867188f), new PhantomPoint(0.0171875f, 0.175f), new PhantomPoint(0.2171875f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(6, new PhantomRect(0.0009765625f, 00.47753906f, 0.31054688f, 0.13964844f), new PhantomPoint(0.00078125f, 0.1736111f), new PhantomPoint(0.2484375f, 0.19861111f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(7, new PhantomRect(00.3125f, 00.47753906f, 0.18457031f, 0.09082031f), new PhantomPoint(0.05078125f, 0.15972222f), new PhantomPoint(0.14765625f, 0.12916666f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(8, new PhantomRect(00.49804688f, 00.47753906f, 0.15429688f, 0.13378906f), new PhantomPoint(0.06640625f, 0.09861111f), new PhantomPoint(0.1234375f, 0.19027779f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(9, new PhantomRect(00.05859375f, 0.0009765625f, 0.14648438f, 0.13769531f), new PhantomPoint(0.065625f, 0.090277776f), new PhantomPoint(0.1171875f, 0.19583334f), 0);
                    // From here through frame 23, every rectangle is 0.14160156 × 0.13671875 with
                    // identical points. The images differ only by where the rectangle sits in the
                    // sheet.
                    m_pWhackPooperTilemap[5].ResetTexture(10, new PhantomRect(00.20605469f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(11, new PhantomRect(00.3486328f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(00.49121094f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(00.63378906f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    // Frames 14 to 17 reuse the rectangles of frames 10, 11, SELECTING and
                    // TRANS_OUT in that order. Frames 18 to 20 all reuse frame 10's rectangle.
                    m_pWhackPooperTilemap[5].ResetTexture(14, new PhantomRect(00.20605469f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(15, new PhantomRect(00.3486328f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(16, new PhantomRect(00.49121094f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(17, new PhantomRect(00.63378906f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(18, new PhantomRect(00.20605469f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(19, new PhantomRect(00.20605469f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(20, new PhantomRect(00.20605469f, 0.0009765625f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(21, new PhantomRect(0.0009765625f, 00.13964844f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(22, new PhantomRect(00.14355469f, 00.13964844f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(23, new PhantomRect(00.2861328f, 00.13964844f, 0.14160156f, 0.13671875f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.19444445f), 0);
                    // Frames 24 and 25 keep the same width but grow taller, 0.15136719 and
                    // 0.15332031. The second point's y grows to match: 0.15136719 × 1024 ≈ 155 and
                    // 0.21527778 × 720 = 155.
                    m_pWhackPooperTilemap[5].ResetTexture(24, new PhantomRect(00.42871094f, 00.13964844f, 0.14160156f, 0.15136719f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.21527778f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(25, new PhantomRect(00.57128906f, 00.13964844f, 0.14160156f, 0.15332031f), new PhantomPoint(0.06640625f, 0.08888889f), new PhantomPoint(0.11328125f, 0.21805556f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(26, new PhantomRect(00.7138672f, 00.13964844f, 0.13964844f, 0.13964844f), new PhantomPoint(0.06640625f, 0.08611111f), new PhantomPoint(0.11171875f, 0.19861111f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(27, new PhantomRect(00.8544922f, 00.13964844f, 0.12988281f, 0.13867188f), new PhantomPoint(0.07421875f, 0.093055554f), new PhantomPoint(0.10390625f, 0.19722222f), 0);
                    m_pWhackPooperTilemap[5].ResetTexture(28, new PhantomRect(0.0009765625f, 00.2939453f, 0.08203125f, 0.13085938f), new PhantomPoint(0.08984375f, 0.097222224f), new PhantomPoint(0.065625f, 0.18611111f), 0);
                    // The highest index in this map is 29, for 30 calls.
                    m_pWhackPooperTilemap[5].ResetTexture(29, new PhantomRect(00.21875f, 00.2939453f, 0.06738281f, 0.087890625f), new PhantomPoint(0.09609375f, 0.15833333f), new PhantomPoint(0.05390625f, 0.125f), 0);
                   
                    // The bound 6 matches the six tile maps assigned above. Slot i of both sprite
                    // arrays is created here and nowhere else in this method.
                    for (i = 0; i < 6; i++)
                    {
                        // Sprite i wraps tile map i, so the character shown in slot i is fixed by
                        // which texture went into m_pWhackPooperTilemap[i].
                        m_pWhackPooperSprite[i] = new PhantomSprite(m_pWhackPooperTilemap[i]);
                        m_pWhackPooperSprite[i].SetFadeLevel(0.0F);

                        // A text sprite that starts with an empty string in WhackFont. Its text is
                        // not set anywhere in this method.
                        m_pWhackPrizeSprite[i] = new PhantomSprite("", WhackFont);
                        m_pWhackPrizeSprite[i].SetFadeLevel(0.0F);
                    }

                     // Slots 0, 1 and 2 form the upper row, left to right, at y between 0.377 and
                     // 0.394.
                     m_pWhackPooperSprite[0].SetMidPosition(0.380078137f, 0.393750012f);
                    m_pWhackPooperSprite[1].SetMidPosition(0.50039065f, 0.377083331f);
                    m_pWhackPooperSprite[2].SetMidPosition(0.5925781f,  0.377083331f);
                    // Slots 3, 4 and 5 form the lower row, but the array order there is left
                    // (0.3676), right (0.6020), then middle (0.4965).
                    m_pWhackPooperSprite[3].SetMidPosition(0.367578119f, 0.552083313f);
                    m_pWhackPooperSprite[4].SetMidPosition(0.601953149f, 0.549305558f);
                    m_pWhackPooperSprite[5].SetMidPosition(0.496484369f, 0.560416639f);

                    // Each prize text lands near its own pooper sprite, for example slot 0 at x
                    // 0.3770 against the pooper's 0.3801. All prize texts in a row share one y:
                    // 0.407638878 for the upper row and 0.584027767 for the lower.
                    m_pWhackPrizeSprite[0].SetMidPosition(0.376953125f, 0.407638878f);
                    m_pWhackPrizeSprite[1].SetMidPosition(0.487109360f, 0.407638878f);
                    m_pWhackPrizeSprite[2].SetMidPosition(0.5949219f,  0.407638878f);
                    m_pWhackPrizeSprite[3].SetMidPosition(0.37304688f, 0.584027767f);
                    // Slot 5 is positioned before slot 4, and these two lines can swap freely.
                    // Slot 5 sits in the middle at x 0.4926 and slot 4 on the right at 0.6098,
                    // matching pooper 5 at 0.4965 and pooper 4 at 0.6020.
                    m_pWhackPrizeSprite[5].SetMidPosition(0.492578119f, 0.584027767f);
                    m_pWhackPrizeSprite[4].SetMidPosition(0.609765649f, 0.584027767f);

                    // Picks counter text in payInfoFont, starting as "3". It sits left of the
                    // meter's mid x of 0.4921875.
                    m_pWhackMeterPicksSprite = new PhantomSprite("3", payInfoFont);
                    m_pWhackMeterPicksSprite.SetFadeLevel(0.0f);
                    m_pWhackMeterPicksSprite.SetMidPosition(0.425f, 0.75f);

                    // Win counter text starting as "0", placed right of the meter's mid x at
                    // 0.5625. It uses the same font as the picks counter.
                    m_pWhackMeterWinSprite = new PhantomSprite("0", payInfoFont);
                    m_pWhackMeterWinSprite.SetFadeLevel(0.0f);
                    m_pWhackMeterWinSprite.SetMidPosition(0.5625f, 0.75277776f);
                }
            }
        }
    }
}
