/*
 * Builds the sprite-sheet animation maps this slot game uses and stores them in fields of the
 * class, running after the inherited maps are set up. Each map is created from its first sheet
 * with a frame size given twice: first as fractions of the screen, then in pixels. The constructor
 * also takes a column and row count, an extra flag and the sheet's pixel size, and AddTexture
 * appends further sheets to the same map. For sheets packed irregularly, ResetTexture then gives
 * single frame indices their own sheet rectangle, an offset point, a size and the index of the
 * sheet they are cut from. CONFIG_useReducedGraphics switches between lighter and fuller assets,
 * so code that draws from these fields depends on which branch ran.
 */
namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
    using RENNOTIA.Foundation.Slot;
    using UnityEngine;
    using UnityEngine.UI;

    public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Called once to fill the tile-map fields; it only assigns fields and returns nothing, so
        /// callers read the results from the fields afterwards.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            // The inherited setup runs first, so whatever the base method builds is in place
            // before this game's own maps are assigned, and it cannot overwrite them afterwards.
            base.InitPhantomTileMaps();
            // The two fractions are the pixel size over a fixed screen scale: 151 (0x97) /
            // 0.11796875 = 1280 and 153 (0x99) / 0.2125 = 720, the same ratios every map here
            // uses. The grid of 6 columns by 5 rows fits the 1024×1024 sheet: 6×151 = 906 and
            // 5×153 = 765.
            this.m_pBalloonsAnimTilemap = new PhantomTileMap(this.textureBalloonsAnim_000, 0.11796875f, 0.2125f, 0x97, 0x99, 6, 5, 0, 1024f, 1024f);
            // One of the few maps in this block created with a flag of 1 rather than 0. The
            // 191×224 frames (0xbf, 0xe0) in 5 columns and 3 rows fill 955×672 of the 1024 sheet.
            this.m_pBillyPartyTilemap = new PhantomTileMap(this.textureBillyAnims_000, 0.14921875f, 0.31111112f, 0xbf, 0xe0, 5, 3, 1, 1024f, 1024f);
            // The four bonus presents use array slots 0 to 3, one map per present. This one has
            // 82×74 frames in a 3×3 grid that fits its 256 sheet: 3×82 = 246 and 3×74 = 222.
            this.m_pBonusPresentTilemap[0] = new PhantomTileMap(this.texturePresent1_000, 0.0640625f, 0.10277778f, 0x52, 0x4a, 3, 3, 0, 256f, 256f);
            this.m_pBonusPresentTilemap[1] = new PhantomTileMap(this.texturePresent2_000, 0.0609375f, 0.094444446f, 0x4e, 0x44, 3, 3, 0, 256f, 256f);
            // Unlike the other presents, the third is laid out as one strip of 10 frames on a
            // 1024×128 sheet: 10×76 = 760 wide, and its 74 px height fits the 128 px rows.
            this.m_pBonusPresentTilemap[2] = new PhantomTileMap(this.texturePresent3_000, 0.059375f, 0.10277778f, 0x4c, 0x4a, 10, 1, 0, 1024f, 128f);
            this.m_pBonusPresentTilemap[3] = new PhantomTileMap(this.texturePresent4_000, 0.05859375f, 0.094444446f, 0x4b, 0x44, 3, 3, 0, 256f, 256f);
            this.m_pCindyPartyTilemap = new PhantomTileMap(this.textureCindyAnims_000, 0.14453125f, 0.3125f, 0xb9, 0xe1, 5, 3, 0, 1024f, 1024f);
            // The 126×114 frames in an 8×6 grid use 1008×684 of the 1024 sheet, leaving 16 px
            // spare across.
            this.m_pDiscoBallAnimTilemap = new PhantomTileMap(this.textureDiscoBallAnim_000, 0.0984375f, 0.15833333f, 0x7e, 0x72, 8, 6, 0, 1024f, 1024f);
            // Reduced graphics keeps the info banner to one sheet holding 2 frames, while the full
            // path builds it from four sheets of 10 frames each.
            if (CONFIG_useReducedGraphics)
            {
                // The banner frame is 556×82 px (0x22c, 0x52); 556/1280 gives the 0.434375 width
                // fraction. One column by two rows uses 164 px of the 256 px sheet height.
                this.m_pInfoBannerTilemap = new PhantomTileMap(this.textureInfoText_000, 0.434375f, 0.11388889f, 0x22c, 0x52, 1, 2, 0, 1024f, 256f);
            }
            else
            {
                // Here the width fraction is 1f paired with SCREEN_WIDTH, which ties the first
                // fraction of every constructor to the screen width. Each sheet is one column of
                // 10 rows of 96 px, 960 px of the 1024 height.
                this.m_pInfoBannerTilemap = new PhantomTileMap(this.textureInfoText_000, 1f, 0.13333334f, SCREEN_WIDTH, 96f, 1, 10, 0, 1024f, 1024f);
                // Each AddTexture call appends another 1×10 sheet to the same map, so the four
                // banner sheets together give 40 frame cells in the order they are added.
                this.m_pInfoBannerTilemap.AddTexture(this.textureInfoText_001, 1, 10, 1024f, 1024f);
                this.m_pInfoBannerTilemap.AddTexture(this.textureInfoText_002, 1, 10, 1024f, 1024f);
                this.m_pInfoBannerTilemap.AddTexture(this.textureInfoText_003, 1, 10, 1024f, 1024f);
            }
            // 181×105 frames (0xb5, 0x69) in 5 columns by 4 rows: 905×420, inside the 1024×512
            // sheet.
            this.m_pJackpot7AnimTilemap = new PhantomTileMap(this.textureJackpot7Anim_000, 0.14140625f, 0.14583333f, 0xb5, 0x69, 5, 4, 0, 1024f, 512f);
            // The reduced branch is empty, so under reduced graphics this method leaves the John,
            // Jordy and Tiffany fields untouched.
            if (CONFIG_useReducedGraphics)
            {
            }
            else
            {
                // 228×220 px frames, 4 across and 3 down: 912×660 of the 1024 sheet.
                this.m_pJohnPartyTilemap = new PhantomTileMap(this.textureJohnAnims_000, 0.178125f, 0.30555555f, 0xe4, 220, 4, 3, 0, 1024f, 1024f);
                // Jordy's frames are wider than tall, 323×241 (0x143, 0xf1), so the grid is 3
                // columns by 4 rows: 969×964, just inside 1024.
                this.m_pJordyPartyTilemap = new PhantomTileMap(this.textureJordyAnims_000, 0.25234374f, 0.33472222f, 0x143, 0xf1, 3, 4, 0, 1024f, 1024f);
                this.m_pTiffanyPartyTilemap = new PhantomTileMap(this.textureTiffanyAnims_000, 0.16640624f, 0.3125f, 0xd5, 0xe1, 4, 3, 0, 1024f, 1024f);
            }
            // 0.8 and 0.7111111 match 1024×512 px at the 1280×720 scale. The map is built from
            // three sheets, the third 1024×512. The ResetTexture calls below give frames 0 to 14
            // their own cut-out rectangles and say which of the three sheets each comes from.
            this.m_pPartyGuyAnimTilemap = new PhantomTileMap(this.texturePartyAnimalAnim_000, 0.8f, 0.7111111f, 1024f, 512f, 1, 2, 0, 1024f, 1024f);
            // The sheets must be added in this order, because the last ResetTexture argument
            // refers to them by position: 0 for the constructor's sheet, then 1 and 2 for the two
            // added here.
            this.m_pPartyGuyAnimTilemap.AddTexture(this.texturePartyAnimalAnim_001, 1, 2, 1024f, 1024f);
            this.m_pPartyGuyAnimTilemap.AddTexture(this.texturePartyAnimalAnim_002, 1, 1, 1024f, 512f);
            // Rectangle values are fractions of the source sheet, and the last point is the same
            // size in screen fractions. For frame 0: 0.12402344×1024 = 127 px wide =
            // 0.09921875×1280, and 0.11425781×1024 = 117 px tall = 0.1625×720. The middle point is
            // an offset of about (9, 237) px.
            this.m_pPartyGuyAnimTilemap.ResetTexture(0, new PhantomRect(0.48242188f, 0.85253906f, 0.12402344f, 0.11425781f), new PhantomPoint(0.00703125f, 0.32916668f), new PhantomPoint(0.09921875f, 0.1625f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(1, new PhantomRect(0.48242188f, 0.7373047f, 0.12402344f, 0.11425781f), new PhantomPoint(0.00703125f, 0.32916668f), new PhantomPoint(0.09921875f, 0.1625f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(2, new PhantomRect(0.48242188f, 0.6220703f, 0.12402344f, 0.11425781f), new PhantomPoint(0.00703125f, 0.32916668f), new PhantomPoint(0.09921875f, 0.1625f), 0);
            // Frames 0 to 4 share size and offset and differ only in sheet position. Frames 0, 1
            // and 2 step up the sheet by 0.1152×1024 = 118 px, which is the 117 px height plus 1
            // px of spacing.
            this.m_pPartyGuyAnimTilemap.ResetTexture(3, new PhantomRect(0.390625f, 0.35351562f, 0.12402344f, 0.11425781f), new PhantomPoint(0.00703125f, 0.32916668f), new PhantomPoint(0.09921875f, 0.1625f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(4, new PhantomRect(0.375f, 0.4921875f, 0.12402344f, 0.11425781f), new PhantomPoint(0.00703125f, 0.32916668f), new PhantomPoint(0.09921875f, 0.1625f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(5, new PhantomRect(0.24316406f, 0.4921875f, 0.13085938f, 0.1171875f), new PhantomPoint(0.00703125f, 0.325f), new PhantomPoint(0.1046875f, 0.16666667f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(6, new PhantomRect(0.24316406f, 0.35351562f, 0.14648438f, 0.13769531f), new PhantomPoint(0.00625f, 0.29583332f), new PhantomPoint(0.1171875f, 0.19583334f), 0);
            // From frame 5 on the frames grow, so each gets its own offset and size. Frame 7
            // starts at x = 0.0009765625, one pixel in from the sheet's edge (1/1024).
            this.m_pPartyGuyAnimTilemap.ResetTexture(7, new PhantomRect(0.0009765625f, 0.35351562f, 0.24121094f, 0.22265625f), new PhantomPoint(0f, 0.175f), new PhantomPoint(0.19296876f, 0.31666666f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(8, new PhantomRect(0.5595703f, 0.33007812f, 0.3232422f, 0.29101562f), new PhantomPoint(0f, 0.07777778f), new PhantomPoint(0.25859374f, 0.4138889f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(9, new PhantomRect(0.5595703f, 0.0009765625f, 0.40234375f, 0.328125f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.321875f, 0.46666667f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(10, new PhantomRect(0.0009765625f, 0.6220703f, 0.48046875f, 0.34570312f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.384375f, 0.49166667f), 0);
            this.m_pPartyGuyAnimTilemap.ResetTexture(11, new PhantomRect(0.0009765625f, 0.0009765625f, 0.5576172f, 0.3515625f), new PhantomPoint(0.0015625f, 0.004166667f), new PhantomPoint(0.44609374f, 0.5f), 0);
            // The two named constants are used as frame indices in the slots between 11 and 14,
            // and both frames come from sheet 1. Check: 0.63964844×1024 = 655 px =
            // 0.51171875×1280.
            this.m_pPartyGuyAnimTilemap.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.0009765625f, 0.49023438f, 0.63964844f, 0.43554688f), new PhantomPoint(0.0015625f, 0.033333335f), new PhantomPoint(0.51171875f, 0.61944443f), 1);
            this.m_pPartyGuyAnimTilemap.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.0009765625f, 0.0009765625f, 0.71972656f, 0.48828125f), new PhantomPoint(0.0015625f, 0.08888889f), new PhantomPoint(0.5757812f, 0.6944444f), 1);
            // Frame 14 is cut from sheet 2, which is 1024×512, so its vertical fractions are
            // relative to 512. 0.6035156×512 = 309 px = 0.42916667×720, and the width is
            // 0.6230469×1024 = 638 px = 0.4984375×1280.
            this.m_pPartyGuyAnimTilemap.ResetTexture(14, new PhantomRect(0.0009765625f, 0.001953125f, 0.6230469f, 0.6035156f), new PhantomPoint(0.0015625f, 0.2375f), new PhantomPoint(0.4984375f, 0.42916667f), 2);
            // 284×253 frames in a 3×4 grid use 852×1012 of the first sheet. The added 900×250
            // sheet contributes one more row of 3 frames.
            this.m_pPartyHornAnimTilemap = new PhantomTileMap(this.texturePartyHornAnim_000, 0.221875f, 0.3513889f, 0x11c, 0xfd, 3, 4, 0, 1024f, 1024f);
            this.m_pPartyHornAnimTilemap.AddTexture(this.texturePartyHornAnim_001, 3, 1, 900f, 250f);
            // The constructor gives a 392×372 frame (0x188, 0x174) on a 2×2 grid. All 18
            // ResetTexture calls below use sheet 0, so every frame of this map is cut from that
            // one sheet.
            this.m_pPresentAnimTilemap = new PhantomTileMap(this.texturePresentAnim_000, 0.30625f, 0.51666665f, 0x188, 0x174, 2, 2, 0, 1024f, 1024f);
            // Frame 0 is 0.10839844×1024 = 111 px wide, which equals 0.08671875×1280 in the size
            // point. The same pairing holds for each frame that follows.
            this.m_pPresentAnimTilemap.ResetTexture(0, new PhantomRect(0.8876953f, 0.3857422f, 0.10839844f, 0.103515625f), new PhantomPoint(0.11015625f, 0.2777778f), new PhantomPoint(0.08671875f, 0.14722222f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(1, new PhantomRect(0.0009765625f, 0.43164062f, 0.11230469f, 0.1015625f), new PhantomPoint(0.1078125f, 0.28333333f), new PhantomPoint(0.08984375f, 0.14444445f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(2, new PhantomRect(0.5859375f, 0.7050781f, 0.12988281f, 0.083984375f), new PhantomPoint(0.1015625f, 0.31111112f), new PhantomPoint(0.10390625f, 0.119444445f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(3, new PhantomRect(0.7441406f, 0.3857422f, 0.14257812f, 0.078125f), new PhantomPoint(0.09609375f, 0.32222223f), new PhantomPoint(0.1140625f, 0.11111111f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(4, new PhantomRect(0.7441406f, 0.29882812f, 0.1484375f, 0.0859375f), new PhantomPoint(0.09375f, 0.31527779f), new PhantomPoint(0.11875f, 0.12222222f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(5, new PhantomRect(0.0009765625f, 0.7080078f, 0.11621094f, 0.2109375f), new PhantomPoint(0.10546875f, 0.12638889f), new PhantomPoint(0.09296875f, 0.3f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(6, new PhantomRect(0.7548828f, 0.0009765625f, 0.20019531f, 0.296875f), new PhantomPoint(0.0703125f, 0.0027777778f), new PhantomPoint(0.16015625f, 0.42222223f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(7, new PhantomRect(0.31054688f, 0.41503906f, 0.27441406f, 0.2919922f), new PhantomPoint(0.03828125f, 0.009722223f), new PhantomPoint(0.21953125f, 0.41527778f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(8, new PhantomRect(0.0009765625f, 0.20898438f, 0.30859375f, 0.22167969f), new PhantomPoint(0.0203125f, 0.10972222f), new PhantomPoint(0.246875f, 0.31527779f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(9, new PhantomRect(0.3779297f, 0.19335938f, 0.36523438f, 0.22070312f), new PhantomPoint(0.0015625f, 0.2f), new PhantomPoint(0.2921875f, 0.31388888f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(10, new PhantomRect(0.0009765625f, 0.0009765625f, 0.37597656f, 0.20703125f), new PhantomPoint(0.00546875f, 0.21944444f), new PhantomPoint(0.30078125f, 0.29444444f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(11, new PhantomRect(0.3779297f, 0.0009765625f, 0.37597656f, 0.19140625f), new PhantomPoint(0f, 0.24444444f), new PhantomPoint(0.30078125f, 0.27222222f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.7236328f, 0.640625f, 0.2626953f, 0.16015625f), new PhantomPoint(0.0734375f, 0.2888889f), new PhantomPoint(0.21015625f, 0.22777778f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.7236328f, 0.49023438f, 0.2705078f, 0.14941406f), new PhantomPoint(0.07109375f, 0.29027778f), new PhantomPoint(0.21640626f, 0.2125f), 0);
            // Frames 14, 15 and 16 share size and offset and step up the sheet by 0.0967×1024 = 99
            // px: the 98 px height (0.095703125×1024) plus 1 px spacing.
            this.m_pPresentAnimTilemap.ResetTexture(14, new PhantomRect(0.5859375f, 0.60839844f, 0.13671875f, 0.095703125f), new PhantomPoint(0.09921875f, 0.29027778f), new PhantomPoint(0.109375f, 0.13611111f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(15, new PhantomRect(0.5859375f, 0.51171875f, 0.13671875f, 0.095703125f), new PhantomPoint(0.09921875f, 0.29027778f), new PhantomPoint(0.109375f, 0.13611111f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(16, new PhantomRect(0.5859375f, 0.41503906f, 0.13671875f, 0.095703125f), new PhantomPoint(0.09921875f, 0.29027778f), new PhantomPoint(0.109375f, 0.13611111f), 0);
            this.m_pPresentAnimTilemap.ResetTexture(17, new PhantomRect(0.11816406f, 0.43164062f, 0.11425781f, 0.09472656f), new PhantomPoint(0.1078125f, 0.29027778f), new PhantomPoint(0.09140625f, 0.13472222f), 0);
            // The 126 px width matches the disco ball frames, but the height is 116 px
            // (0.16111112×720) against 114. The 8×2 grid fills 1008×232 of the 1024×256 sheet.
            this.m_pStaticSymbolTilemap = new PhantomTileMap(this.textureAloneSymbols_000, 0.0984375f, 0.16111112f, 0x7e, 0x74, 8, 2, 0, 1024f, 256f);
            // All nine dance maps share one 175×144 frame (0.13671875×1280, 0.2×720) and differ
            // only in grid and sheet size. This one is 5×4, so 20 cells using 875×576 px.
            this.ptmDanceArmUpAnim = new PhantomTileMap(this.textureDanceArm_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 4, 0, 1024f, 1024f);
            this.ptmDanceCabbagePatchAnim = new PhantomTileMap(this.textureDanceCabbagePatchAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 4, 0, 1024f, 1024f);
            this.ptmDanceChinAnim = new PhantomTileMap(this.textureDanceChinAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 2, 0, 1024f, 512f);
            // A single column of 7 frames on a 256×1024 sheet: 175 px wide and 7×144 = 1008 px
            // tall.
            this.ptmDanceHeadAnim = new PhantomTileMap(this.textureDanceHeadAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 1, 7, 0, 256f, 1024f);
            this.ptmDanceOuchAnim = new PhantomTileMap(this.textureDanceOuchAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 4, 0, 1024f, 1024f);
            this.ptmDancePoseAnim = new PhantomTileMap(this.textureDancePoseAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 2, 0, 1024f, 512f);
            this.ptmDanceRunningAnim = new PhantomTileMap(this.textureDanceRunning_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 6, 0, 1024f, 1024f);
            // The shortest dance map: one column of 3 frames, 432 px of the 512 px sheet height.
            this.ptmDanceSpinAnim = new PhantomTileMap(this.textureDanceSpinAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 1, 3, 0, 256f, 512f);
            this.ptmDancetongueAnim = new PhantomTileMap(this.textureDancetongueAnim_000, 0.13671875f, 0.2f, 0xaf, 0x90, 5, 2, 0, 1024f, 512f);
            // The 400×300 maps from here to ptmUpAnim all use 0.3125 and 0.41666666 (400/1280,
            // 300/720) and a flag of 1. Most then get per-frame rectangles from ResetTexture.
            this.ptmExitFromWapAnim = new PhantomTileMap(this.textureExitFromWapAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 2, 1, 1024f, 1024f);
            // The 2×3 grid of 400×300 cells would need 900 px of height, more than this 1024×512
            // sheet has. Frame geometry for this map therefore comes from the ResetTexture calls
            // that follow.
            this.ptmGetReadyAnim = new PhantomTileMap(this.textureGetReadyAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 512f);
            // Vertical fractions here are relative to the 512 px sheet height: 0.4921875×512 = 252
            // px = 0.35×720. The width is 0.22460938×1024 = 230 px = 0.1796875×1280.
            this.ptmGetReadyAnim.ResetTexture(0, new PhantomRect(0.34472656f, 0.001953125f, 0.22460938f, 0.4921875f), new PhantomPoint(0f, 0.068055555f), new PhantomPoint(0.1796875f, 0.35f), 0);
            this.ptmGetReadyAnim.ResetTexture(1, new PhantomRect(0.0009765625f, 0.53125f, 0.19433594f, 0.4609375f), new PhantomPoint(0f, 0.090277776f), new PhantomPoint(0.15546875f, 0.32777777f), 0);
            this.ptmGetReadyAnim.ResetTexture(2, new PhantomRect(0.17285156f, 0.001953125f, 0.17089844f, 0.5214844f), new PhantomPoint(0f, 0.047222223f), new PhantomPoint(0.13671875f, 0.37083334f), 0);
            this.ptmGetReadyAnim.ResetTexture(3, new PhantomRect(0.0009765625f, 0.001953125f, 0.17089844f, 0.52734375f), new PhantomPoint(0f, 0.043055557f), new PhantomPoint(0.13671875f, 0.375f), 0);
            this.ptmGetReadyAnim.ResetTexture(4, new PhantomRect(0.19628906f, 0.5253906f, 0.17089844f, 0.46875f), new PhantomPoint(0f, 0.08472222f), new PhantomPoint(0.13671875f, 0.33333334f), 0);
            this.ptmGetReadyAnim.ResetTexture(5, new PhantomRect(0.54003906f, 0.49609375f, 0.17089844f, 0.48046875f), new PhantomPoint(0f, 0.07638889f), new PhantomPoint(0.13671875f, 0.34166667f), 0);
            // Frames 6 and 7 get identical arguments, so those two indices show the same image.
            this.ptmGetReadyAnim.ResetTexture(6, new PhantomRect(0.36816406f, 0.49609375f, 0.17089844f, 0.48046875f), new PhantomPoint(0f, 0.07638889f), new PhantomPoint(0.13671875f, 0.34166667f), 0);
            this.ptmGetReadyAnim.ResetTexture(7, new PhantomRect(0.36816406f, 0.49609375f, 0.17089844f, 0.48046875f), new PhantomPoint(0f, 0.07638889f), new PhantomPoint(0.13671875f, 0.34166667f), 0);
            // Two 1024 sheets are registered. Frames 9 to 11 come from sheet 1, and the others
            // from sheet 0.
            this.ptmGetWapBoardAnim = new PhantomTileMap(this.textureGetWapBoardAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            this.ptmGetWapBoardAnim.AddTexture(this.textureGetWapBoardAnim_001, 2, 3, 1024f, 1024f);
            // Frame 0 is 0.17773438×1024 = 182 px wide = 0.1421875×1280. Its offset of about (219,
            // 127) px places it within the 400×300 frame.
            this.ptmGetWapBoardAnim.ResetTexture(0, new PhantomRect(0.0009765625f, 0.0009765625f, 0.17773438f, 0.16992188f), new PhantomPoint(0.17109375f, 0.17638889f), new PhantomPoint(0.1421875f, 0.24166666f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(1, new PhantomRect(0.0009765625f, 0.28027344f, 0.1953125f, 0.19726562f), new PhantomPoint(0.15703125f, 0.1375f), new PhantomPoint(0.15625f, 0.28055555f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(2, new PhantomRect(0.19726562f, 0.28027344f, 0.13964844f, 0.16894531f), new PhantomPoint(0.2015625f, 0.17777778f), new PhantomPoint(0.11171875f, 0.24027778f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(3, new PhantomRect(0.33789062f, 0.28027344f, 0.203125f, 0.21386719f), new PhantomPoint(0.15078124f, 0.11388889f), new PhantomPoint(0.1625f, 0.30416667f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(4, new PhantomRect(0.5419922f, 0.28027344f, 0.33398438f, 0.25390625f), new PhantomPoint(0.04609375f, 0.056944445f), new PhantomPoint(0.2671875f, 0.3611111f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(5, new PhantomRect(0.0009765625f, 0.53515625f, 0.2548828f, 0.29492188f), new PhantomPoint(0.109375f, 0f), new PhantomPoint(0.20390625f, 0.41944444f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(6, new PhantomRect(0.25683594f, 0.53515625f, 0.22949219f, 0.29492188f), new PhantomPoint(0.1296875f, 0f), new PhantomPoint(0.18359375f, 0.41944444f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(7, new PhantomRect(0.4873047f, 0.53515625f, 0.20410156f, 0.24804688f), new PhantomPoint(0.15f, 0.06527778f), new PhantomPoint(0.16328125f, 0.35277778f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(8, new PhantomRect(0.6923828f, 0.53515625f, 0.28515625f, 0.21289062f), new PhantomPoint(0.08515625f, 0.115277775f), new PhantomPoint(0.228125f, 0.30277777f), 0);
            // This rectangle has the same coordinates as frame 0's, but the last argument is 1, so
            // it is cut from the second sheet and shows a different image.
            this.ptmGetWapBoardAnim.ResetTexture(9, new PhantomRect(0.0009765625f, 0.0009765625f, 0.39257812f, 0.28320312f), new PhantomPoint(0f, 0.015277778f), new PhantomPoint(0.3140625f, 0.4027778f), 1);
            this.ptmGetWapBoardAnim.ResetTexture(10, new PhantomRect(0.39453125f, 0.0009765625f, 0.36914062f, 0.28515625f), new PhantomPoint(0f, 0.0125f), new PhantomPoint(0.2953125f, 0.40555555f), 1);
            this.ptmGetWapBoardAnim.ResetTexture(11, new PhantomRect(0.0009765625f, 0.28710938f, 0.35058594f, 0.28515625f), new PhantomPoint(0f, 0.0125f), new PhantomPoint(0.28046876f, 0.40555555f), 1);
            // The named constants take the frame slots after 11, as in the other maps. These
            // frames return to sheet 0.
            this.ptmGetWapBoardAnim.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.1796875f, 0.0009765625f, 0.14453125f, 0.25390625f), new PhantomPoint(0f, 0.056944445f), new PhantomPoint(0.115625f, 0.3611111f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.3251953f, 0.0009765625f, 0.14648438f, 0.2783203f), new PhantomPoint(0f, 0.022222223f), new PhantomPoint(0.1171875f, 0.39583334f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(14, new PhantomRect(0.47265625f, 0.0009765625f, 0.15039062f, 0.25f), new PhantomPoint(0f, 0.0625f), new PhantomPoint(0.1203125f, 0.35555556f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(15, new PhantomRect(0.62402344f, 0.0009765625f, 0.15039062f, 0.25f), new PhantomPoint(0f, 0.0625f), new PhantomPoint(0.1203125f, 0.35555556f), 0);
            // Frames 14 and 15 sit 0.15136719×1024 = 155 px apart across the sheet, a 154 px width
            // plus 1 px spacing. Frames 16, 17 and 18 repeat identical arguments.
            this.ptmGetWapBoardAnim.ResetTexture(16, new PhantomRect(0.7753906f, 0.0009765625f, 0.15039062f, 0.24902344f), new PhantomPoint(0f, 0.06388889f), new PhantomPoint(0.1203125f, 0.35416666f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(17, new PhantomRect(0.7753906f, 0.0009765625f, 0.15039062f, 0.24902344f), new PhantomPoint(0f, 0.06388889f), new PhantomPoint(0.1203125f, 0.35416666f), 0);
            this.ptmGetWapBoardAnim.ResetTexture(18, new PhantomRect(0.7753906f, 0.0009765625f, 0.15039062f, 0.24902344f), new PhantomPoint(0f, 0.06388889f), new PhantomPoint(0.1203125f, 0.35416666f), 0);
            // Frames 8 to 13 share one 270×199 px size and offset, with only the sheet position
            // changing. All of them are cut from the one sheet, texture index 0.
            this.ptmIntroAnim = new PhantomTileMap(this.textureIntroAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            // Frame 0 is the smallest intro frame: 0.07519531×1024 = 77 px = 0.06015625×1280 wide,
            // and 0.1875×1024 = 192 px = 0.26666668×720 tall, offset about 109 px vertically.
            this.ptmIntroAnim.ResetTexture(0, new PhantomRect(0.0009765625f, 0.0009765625f, 0.07519531f, 0.1875f), new PhantomPoint(0f, 0.15138888f), new PhantomPoint(0.06015625f, 0.26666668f), 0);
            this.ptmIntroAnim.ResetTexture(1, new PhantomRect(0.21289062f, 0.2783203f, 0.13964844f, 0.24023438f), new PhantomPoint(0f, 0.07638889f), new PhantomPoint(0.11171875f, 0.34166667f), 0);
            this.ptmIntroAnim.ResetTexture(2, new PhantomRect(0.35351562f, 0.2783203f, 0.17578125f, 0.23828125f), new PhantomPoint(0.003125f, 0.079166666f), new PhantomPoint(0.140625f, 0.33888888f), 0);
            this.ptmIntroAnim.ResetTexture(3, new PhantomRect(0.53027344f, 0.2783203f, 0.20507812f, 0.23730469f), new PhantomPoint(0.02109375f, 0.08055556f), new PhantomPoint(0.1640625f, 0.3375f), 0);
            this.ptmIntroAnim.ResetTexture(4, new PhantomRect(0.7363281f, 0.2783203f, 0.21972656f, 0.23828125f), new PhantomPoint(0.01796875f, 0.079166666f), new PhantomPoint(0.17578125f, 0.33888888f), 0);
            this.ptmIntroAnim.ResetTexture(5, new PhantomRect(0.0009765625f, 0.55566406f, 0.22753906f, 0.23925781f), new PhantomPoint(0.00703125f, 0.07777778f), new PhantomPoint(0.18203124f, 0.3402778f), 0);
            this.ptmIntroAnim.ResetTexture(6, new PhantomRect(0.22949219f, 0.55566406f, 0.19921875f, 0.25097656f), new PhantomPoint(0f, 0.06111111f), new PhantomPoint(0.159375f, 0.35694444f), 0);
            this.ptmIntroAnim.ResetTexture(7, new PhantomRect(0.4296875f, 0.55566406f, 0.19824219f, 0.29492188f), new PhantomPoint(0.0046875f, 0f), new PhantomPoint(0.15859374f, 0.41944444f), 0);
            this.ptmIntroAnim.ResetTexture(8, new PhantomRect(0.62890625f, 0.55566406f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmIntroAnim.ResetTexture(9, new PhantomRect(0.07714844f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmIntroAnim.ResetTexture(10, new PhantomRect(0.2890625f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmIntroAnim.ResetTexture(11, new PhantomRect(0.50097656f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmIntroAnim.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.7128906f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmIntroAnim.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.0009765625f, 0.2783203f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            // Another 1024×512 sheet, so the rectangle heights below are fractions of 512. Only
            // frames 0 to 6 get their own rectangles.
            this.ptmPushFavorBoardAnim = new PhantomTileMap(this.texturePushFavorBoardAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 512f);
            // 0.5019531×512 = 257 px tall = 0.35694444×720. The width is 0.14355469×1024 = 147 px.
            this.ptmPushFavorBoardAnim.ResetTexture(0, new PhantomRect(0.0009765625f, 0.001953125f, 0.14355469f, 0.5019531f), new PhantomPoint(0f, 0.06111111f), new PhantomPoint(0.11484375f, 0.35694444f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(1, new PhantomRect(0.14550781f, 0.001953125f, 0.15722656f, 0.45703125f), new PhantomPoint(0f, 0.093055554f), new PhantomPoint(0.12578125f, 0.325f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(2, new PhantomRect(0.30371094f, 0.001953125f, 0.14941406f, 0.47265625f), new PhantomPoint(0f, 0.08194444f), new PhantomPoint(0.11953125f, 0.3361111f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(3, new PhantomRect(0.45410156f, 0.001953125f, 0.15332031f, 0.47851562f), new PhantomPoint(0.03359375f, 0.07777778f), new PhantomPoint(0.12265625f, 0.3402778f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(4, new PhantomRect(0.60839844f, 0.001953125f, 0.22265625f, 0.46484375f), new PhantomPoint(0.11484375f, 0.0875f), new PhantomPoint(0.178125f, 0.33055556f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(5, new PhantomRect(0.0009765625f, 0.5058594f, 0.17773438f, 0.3515625f), new PhantomPoint(0.17109375f, 0.16805555f), new PhantomPoint(0.1421875f, 0.25f), 0);
            this.ptmPushFavorBoardAnim.ResetTexture(6, new PhantomRect(0.1796875f, 0.5058594f, 0.09863281f, 0.21289062f), new PhantomPoint(0.234375f, 0.26666668f), new PhantomPoint(0.07890625f, 0.15138888f), 0);
            // Frames 0 to 15 are all cut from sheet 0, and several indices reuse the same
            // rectangle to hold a pose.
            this.ptmSurpriseAnim = new PhantomTileMap(this.textureSurpriseAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            this.ptmSurpriseAnim.ResetTexture(0, new PhantomRect(0.0009765625f, 0.0009765625f, 0.07519531f, 0.09765625f), new PhantomPoint(0.06953125f, 0.27916667f), new PhantomPoint(0.06015625f, 0.1388889f), 0);
            // Frames 1 and 3 are identical. Frame 2 uses the same rectangle one pixel taller:
            // 0.29589844×1024 = 303 px against 302, with 0.42083332×720 = 303 in its size point.
            this.ptmSurpriseAnim.ResetTexture(1, new PhantomRect(0.16503906f, 0.23925781f, 0.22265625f, 0.29492188f), new PhantomPoint(0.02421875f, 0f), new PhantomPoint(0.178125f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(2, new PhantomRect(0.16503906f, 0.23925781f, 0.22265625f, 0.29589844f), new PhantomPoint(0.02421875f, 0f), new PhantomPoint(0.178125f, 0.42083332f), 0);
            this.ptmSurpriseAnim.ResetTexture(3, new PhantomRect(0.16503906f, 0.23925781f, 0.22265625f, 0.29492188f), new PhantomPoint(0.02421875f, 0f), new PhantomPoint(0.178125f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(4, new PhantomRect(0.38867188f, 0.23925781f, 0.23046875f, 0.29492188f), new PhantomPoint(0.0109375f, 0f), new PhantomPoint(0.184375f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(5, new PhantomRect(0.6201172f, 0.23925781f, 0.21972656f, 0.29492188f), new PhantomPoint(0.0171875f, 0f), new PhantomPoint(0.17578125f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(6, new PhantomRect(0.0009765625f, 0.53515625f, 0.2548828f, 0.29492188f), new PhantomPoint(0.00625f, 0.0027777778f), new PhantomPoint(0.20390625f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(7, new PhantomRect(0.25683594f, 0.53515625f, 0.25585938f, 0.29492188f), new PhantomPoint(0.00078125f, 0.0027777778f), new PhantomPoint(0.2046875f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(8, new PhantomRect(0.5136719f, 0.53515625f, 0.25585938f, 0.29492188f), new PhantomPoint(0.00078125f, 0.0027777778f), new PhantomPoint(0.2046875f, 0.41944444f), 0);
            this.ptmSurpriseAnim.ResetTexture(9, new PhantomRect(0.07714844f, 0.0009765625f, 0.25585938f, 0.234375f), new PhantomPoint(0.00078125f, 0.0875f), new PhantomPoint(0.2046875f, 0.33333334f), 0);
            this.ptmSurpriseAnim.ResetTexture(10, new PhantomRect(0.33398438f, 0.0009765625f, 0.25585938f, 0.23730469f), new PhantomPoint(0.00078125f, 0.083333336f), new PhantomPoint(0.2046875f, 0.3375f), 0);
            // Frames 10, 11 and the two named-constant slots all receive the same arguments, so
            // four consecutive indices show one image.
            this.ptmSurpriseAnim.ResetTexture(11, new PhantomRect(0.33398438f, 0.0009765625f, 0.25585938f, 0.23730469f), new PhantomPoint(0.00078125f, 0.083333336f), new PhantomPoint(0.2046875f, 0.3375f), 0);
            this.ptmSurpriseAnim.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.33398438f, 0.0009765625f, 0.25585938f, 0.23730469f), new PhantomPoint(0.00078125f, 0.083333336f), new PhantomPoint(0.2046875f, 0.3375f), 0);
            this.ptmSurpriseAnim.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.33398438f, 0.0009765625f, 0.25585938f, 0.23730469f), new PhantomPoint(0.00078125f, 0.083333336f), new PhantomPoint(0.2046875f, 0.3375f), 0);
            this.ptmSurpriseAnim.ResetTexture(14, new PhantomRect(0.5908203f, 0.0009765625f, 0.2548828f, 0.23632812f), new PhantomPoint(0f, 0.08472222f), new PhantomPoint(0.20390625f, 0.3361111f), 0);
            this.ptmSurpriseAnim.ResetTexture(15, new PhantomRect(0.0009765625f, 0.23925781f, 0.16308594f, 0.18652344f), new PhantomPoint(0.015625f, 0.15555556f), new PhantomPoint(0.13046876f, 0.26527777f), 0);
            // Two 1024 sheets: frames 0 to 18 are cut from sheet 0 and frames 19 to 28 from sheet
            // 1, giving 29 frames in all.
            this.ptmSurpriseBumpingAnim = new PhantomTileMap(this.textureSurpriseBumping_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            this.ptmSurpriseBumpingAnim.AddTexture(this.textureSurpriseBumping_001, 2, 3, 1024f, 1024f);
            // Frame 0 is 0.22460938×1024 = 230 px wide = 0.1796875×1280, and 0.14746094×1024 = 151
            // px tall = 0.20972222×720.
            this.ptmSurpriseBumpingAnim.ResetTexture(0, new PhantomRect(0.7138672f, 0.74121094f, 0.22460938f, 0.14746094f), new PhantomPoint(0f, 0.20833333f), new PhantomPoint(0.1796875f, 0.20972222f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(1, new PhantomRect(0.0009765625f, 0.24902344f, 0.24804688f, 0.21582031f), new PhantomPoint(0f, 0.11111111f), new PhantomPoint(0.1984375f, 0.30694443f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(2, new PhantomRect(0.6357422f, 0.0009765625f, 0.20019531f, 0.23046875f), new PhantomPoint(0f, 0.090277776f), new PhantomPoint(0.16015625f, 0.32777777f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(3, new PhantomRect(0.3544922f, 0.7548828f, 0.17578125f, 0.2421875f), new PhantomPoint(0f, 0.07361111f), new PhantomPoint(0.140625f, 0.34444445f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(4, new PhantomRect(0.4267578f, 0.21875f, 0.17578125f, 0.2607422f), new PhantomPoint(0f, 0.047222223f), new PhantomPoint(0.140625f, 0.37083334f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(5, new PhantomRect(0.0009765625f, 0.4658203f, 0.17578125f, 0.26660156f), new PhantomPoint(0f, 0.03888889f), new PhantomPoint(0.140625f, 0.37916666f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(6, new PhantomRect(0.0009765625f, 0.73339844f, 0.17578125f, 0.26367188f), new PhantomPoint(0f, 0.043055557f), new PhantomPoint(0.140625f, 0.375f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(7, new PhantomRect(0.6035156f, 0.23242188f, 0.17578125f, 0.25195312f), new PhantomPoint(0f, 0.059722222f), new PhantomPoint(0.140625f, 0.35833332f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(8, new PhantomRect(0.17773438f, 0.75878906f, 0.17578125f, 0.23339844f), new PhantomPoint(0f, 0.08611111f), new PhantomPoint(0.140625f, 0.33194444f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(9, new PhantomRect(0.25f, 0.24902344f, 0.17578125f, 0.23925781f), new PhantomPoint(0f, 0.07777778f), new PhantomPoint(0.140625f, 0.3402778f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(10, new PhantomRect(0.78027344f, 0.24511719f, 0.17578125f, 0.24023438f), new PhantomPoint(0f, 0.07638889f), new PhantomPoint(0.140625f, 0.34166667f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(11, new PhantomRect(0.0009765625f, 0.0009765625f, 0.390625f, 0.24707031f), new PhantomPoint(0.00078125f, 0.06666667f), new PhantomPoint(0.3125f, 0.3513889f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.39257812f, 0.0009765625f, 0.2421875f, 0.21679688f), new PhantomPoint(0.11953125f, 0.10972222f), new PhantomPoint(0.19375f, 0.30833334f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.53125f, 0.74902344f, 0.18164062f, 0.23046875f), new PhantomPoint(0.16796875f, 0.090277776f), new PhantomPoint(0.1453125f, 0.32777777f), 0);
            // Frames 14 to 21 share a 162 px width (0.15820312×1024 = 0.1265625×1280) and an x
            // offset of 0.18671875×1280 = 239 px. Only the height and vertical offset change from
            // frame to frame.
            this.ptmSurpriseBumpingAnim.ResetTexture(14, new PhantomRect(0.83691406f, 0.0009765625f, 0.15820312f, 0.24316406f), new PhantomPoint(0.18671875f, 0.072222225f), new PhantomPoint(0.1265625f, 0.34583333f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(15, new PhantomRect(0.49609375f, 0.48535156f, 0.15820312f, 0.2626953f), new PhantomPoint(0.18671875f, 0.044444446f), new PhantomPoint(0.1265625f, 0.37361112f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(16, new PhantomRect(0.17773438f, 0.4892578f, 0.15820312f, 0.2685547f), new PhantomPoint(0.18671875f, 0.036111113f), new PhantomPoint(0.1265625f, 0.38194445f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(17, new PhantomRect(0.33691406f, 0.4892578f, 0.15820312f, 0.26464844f), new PhantomPoint(0.18671875f, 0.041666668f), new PhantomPoint(0.1265625f, 0.37638888f), 0);
            this.ptmSurpriseBumpingAnim.ResetTexture(18, new PhantomRect(0.65527344f, 0.48632812f, 0.15820312f, 0.25390625f), new PhantomPoint(0.18671875f, 0.056944445f), new PhantomPoint(0.1265625f, 0.3611111f), 0);
            // From here the last argument is 1, so these frames are cut from the second sheet
            // added above. Rectangle positions restart in that sheet's own space.
            this.ptmSurpriseBumpingAnim.ResetTexture(19, new PhantomRect(0.33007812f, 0.76171875f, 0.15820312f, 0.234375f), new PhantomPoint(0.18671875f, 0.08472222f), new PhantomPoint(0.1265625f, 0.33333334f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(20, new PhantomRect(0.33007812f, 0.5205078f, 0.15820312f, 0.24023438f), new PhantomPoint(0.18671875f, 0.07638889f), new PhantomPoint(0.1265625f, 0.34166667f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(21, new PhantomRect(0.22949219f, 0.2783203f, 0.15820312f, 0.24121094f), new PhantomPoint(0.18671875f, 0.075f), new PhantomPoint(0.1265625f, 0.34305555f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(22, new PhantomRect(0.2626953f, 0.0009765625f, 0.15722656f, 0.24121094f), new PhantomPoint(0.1875f, 0.075f), new PhantomPoint(0.12578125f, 0.34305555f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(23, new PhantomRect(0.17480469f, 0.54003906f, 0.15429688f, 0.2607422f), new PhantomPoint(0.18984374f, 0.047222223f), new PhantomPoint(0.1234375f, 0.37083334f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(24, new PhantomRect(0.0009765625f, 0.54003906f, 0.17285156f, 0.2607422f), new PhantomPoint(0.175f, 0.047222223f), new PhantomPoint(0.13828126f, 0.37083334f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(25, new PhantomRect(0.0009765625f, 0.2783203f, 0.22753906f, 0.2607422f), new PhantomPoint(0.13125f, 0.047222223f), new PhantomPoint(0.18203124f, 0.37083334f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(26, new PhantomRect(0.0009765625f, 0.0009765625f, 0.2607422f, 0.2763672f), new PhantomPoint(0.1046875f, 0.025f), new PhantomPoint(0.20859376f, 0.39305556f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(27, new PhantomRect(0.38867188f, 0.24316406f, 0.21191406f, 0.20996094f), new PhantomPoint(0.140625f, 0.119444445f), new PhantomPoint(0.16953126f, 0.2986111f), 1);
            this.ptmSurpriseBumpingAnim.ResetTexture(28, new PhantomRect(0.0009765625f, 0.8017578f, 0.13378906f, 0.14746094f), new PhantomPoint(0.165625f, 0.20833333f), new PhantomPoint(0.10703125f, 0.20972222f), 1);
            // A single 1024 sheet. ResetTexture defines frames 0 to 18, all from sheet 0.
            this.ptmThrowsMalletAnim = new PhantomTileMap(this.textureThrowsMalletAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            // 0.16308594×1024 = 167 px wide = 0.13046876×1280. The offset x of 0 is kept by every
            // frame of this map except 18.
            this.ptmThrowsMalletAnim.ResetTexture(0, new PhantomRect(0.15820312f, 0.0009765625f, 0.16308594f, 0.24511719f), new PhantomPoint(0f, 0.06944445f), new PhantomPoint(0.13046876f, 0.34861112f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(1, new PhantomRect(0.5292969f, 0.0009765625f, 0.21386719f, 0.19726562f), new PhantomPoint(0f, 0.1375f), new PhantomPoint(0.17109375f, 0.28055555f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(2, new PhantomRect(0.2265625f, 0.24707031f, 0.20410156f, 0.22460938f), new PhantomPoint(0f, 0.09861111f), new PhantomPoint(0.16328125f, 0.31944445f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(3, new PhantomRect(0.32226562f, 0.0009765625f, 0.20605469f, 0.20800781f), new PhantomPoint(0f, 0.12222222f), new PhantomPoint(0.16484375f, 0.29583332f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(4, new PhantomRect(0.43847656f, 0.4091797f, 0.20800781f, 0.18652344f), new PhantomPoint(0f, 0.15277778f), new PhantomPoint(0.16640624f, 0.26527777f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(5, new PhantomRect(0.4296875f, 0.67871094f, 0.20800781f, 0.18847656f), new PhantomPoint(0f, 0.15f), new PhantomPoint(0.16640624f, 0.26805556f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(6, new PhantomRect(0.7441406f, 0.19335938f, 0.20800781f, 0.18847656f), new PhantomPoint(0f, 0.15f), new PhantomPoint(0.16640624f, 0.26805556f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(7, new PhantomRect(0.7441406f, 0.0009765625f, 0.20800781f, 0.19140625f), new PhantomPoint(0f, 0.14583333f), new PhantomPoint(0.16640624f, 0.27222222f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(8, new PhantomRect(0.43164062f, 0.20996094f, 0.15625f, 0.19824219f), new PhantomPoint(0f, 0.13611111f), new PhantomPoint(0.125f, 0.28194445f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(9, new PhantomRect(0.31152344f, 0.47265625f, 0.12597656f, 0.20507812f), new PhantomPoint(0f, 0.12638889f), new PhantomPoint(0.10078125f, 0.29166666f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(10, new PhantomRect(0.0009765625f, 0.5078125f, 0.09277344f, 0.23535156f), new PhantomPoint(0f, 0.083333336f), new PhantomPoint(0.07421875f, 0.33472222f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(11, new PhantomRect(0.20019531f, 0.5078125f, 0.11035156f, 0.22753906f), new PhantomPoint(0f, 0.094444446f), new PhantomPoint(0.08828125f, 0.3236111f), 0);
            // The named constants again fill the slots between 11 and 14, here with small frames
            // about 107 px wide.
            this.ptmThrowsMalletAnim.ResetTexture(WHACK_STATE_SELECTING, new PhantomRect(0.09472656f, 0.5078125f, 0.10449219f, 0.23339844f), new PhantomPoint(0f, 0.08611111f), new PhantomPoint(0.08359375f, 0.33194444f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(WHACK_STATE_TRANS_OUT, new PhantomRect(0.0009765625f, 0.7441406f, 0.10546875f, 0.234375f), new PhantomPoint(0f, 0.08472222f), new PhantomPoint(0.084375f, 0.33333334f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(14, new PhantomRect(0.107421875f, 0.7421875f, 0.107421875f, 0.23144531f), new PhantomPoint(0f, 0.08888889f), new PhantomPoint(0.0859375f, 0.32916668f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(15, new PhantomRect(0.0009765625f, 0.0009765625f, 0.15625f, 0.2529297f), new PhantomPoint(0f, 0.058333334f), new PhantomPoint(0.125f, 0.35972223f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(16, new PhantomRect(0.0009765625f, 0.2548828f, 0.22460938f, 0.25195312f), new PhantomPoint(0f, 0.059722222f), new PhantomPoint(0.1796875f, 0.35833332f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(17, new PhantomRect(0.21582031f, 0.7363281f, 0.21289062f, 0.20507812f), new PhantomPoint(0f, 0.12638889f), new PhantomPoint(0.1703125f, 0.29166666f), 0);
            this.ptmThrowsMalletAnim.ResetTexture(18, new PhantomRect(0.64746094f, 0.3828125f, 0.16015625f, 0.1484375f), new PhantomPoint(0.01875f, 0.20694445f), new PhantomPoint(0.128125f, 0.21111111f), 0);
            // Frames 3 to 7 of this map share one size and offset, differing only in sheet
            // position. Frames 0 to 2 are sized individually.
            this.ptmUpAnim = new PhantomTileMap(this.textureUpAnim_000, 0.3125f, 0.41666666f, 400f, 300f, 2, 3, 1, 1024f, 1024f);
            this.ptmUpAnim.ResetTexture(0, new PhantomRect(0.0009765625f, 0.0009765625f, 0.08300781f, 0.03125f), new PhantomPoint(0.06015625f, 0.37361112f), new PhantomPoint(0.06640625f, 0.044444446f), 0);
            this.ptmUpAnim.ResetTexture(1, new PhantomRect(0.08496094f, 0.0009765625f, 0.16796875f, 0.29492188f), new PhantomPoint(0.0203125f, 0f), new PhantomPoint(0.134375f, 0.41944444f), 0);
            this.ptmUpAnim.ResetTexture(2, new PhantomRect(0.25390625f, 0.0009765625f, 0.20898438f, 0.28710938f), new PhantomPoint(0f, 0.009722223f), new PhantomPoint(0.1671875f, 0.40833333f), 0);
            // Frames 3 and 4 sit 0.21191406×1024 = 217 px apart, which is the 216 px width
            // (0.2109375×1024) plus 1 px spacing.
            this.ptmUpAnim.ResetTexture(3, new PhantomRect(0.4638672f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmUpAnim.ResetTexture(4, new PhantomRect(0.67578125f, 0.0009765625f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmUpAnim.ResetTexture(5, new PhantomRect(0.0009765625f, 0.296875f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmUpAnim.ResetTexture(6, new PhantomRect(0.21289062f, 0.296875f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            this.ptmUpAnim.ResetTexture(7, new PhantomRect(0.4248047f, 0.296875f, 0.2109375f, 0.2763672f), new PhantomPoint(0f, 0.025f), new PhantomPoint(0.16875f, 0.39305556f), 0);
            // Reduced graphics makes five still images (alien, boss, cop, nerd, punk) from one
            // shared sheet. The full path builds seven multi-sheet animations in
            // m_pPooperAnimationTilemap, adding nun and sargeant. Each path fills only its own
            // fields.
            if (CONFIG_useReducedGraphics)
            {
                // Each still is a PhantomTexture over texturePoopers with a screen size and a
                // sheet rectangle. The numbers agree for a 512 px sheet: 0.28515625×512 = 146 px =
                // 0.1140625×1280, and 0.44921875×512 = 230 px = 0.31944445×720.
                this.pTextureAlien = new PhantomTexture(this.texturePoopers, 0.1140625f, 0.31944445f, new PhantomRect(0.421875f, 0.00390625f, 0.28515625f, 0.44921875f));
                this.pTextureBoss = new PhantomTexture(this.texturePoopers, 0.1671875f, 0.31805557f, new PhantomRect(0.47851562f, 0.45703125f, 0.41796875f, 0.44726562f));
                this.pTextureCop = new PhantomTexture(this.texturePoopers, 0.18828125f, 0.32916668f, new PhantomRect(0.00390625f, 0.48632812f, 0.47070312f, 0.46289062f));
                this.pTextureNerd = new PhantomTexture(this.texturePoopers, 0.07578125f, 0.22916667f, new PhantomRect(0.7109375f, 0.00390625f, 0.18945312f, 0.32226562f));
                this.pTexturePunk = new PhantomTexture(this.texturePoopers, 0.165625f, 0.3402778f, new PhantomRect(0.00390625f, 0.00390625f, 0.4140625f, 0.47851562f));
            }
            else
            {
                // Slot 0 of seven. Frames are 200×300, 5 columns by 3 rows on a 1024×950 sheet:
                // 1000×900 px. Unlike the maps above, each sheet is wrapped in a new
                // PhantomTexture here.
                this.m_pPooperAnimationTilemap[0] = new PhantomTileMap(new PhantomTexture(this.textureAlien_000), 0.15625f, 0.41666666f, 200f, 300f, 5, 3, 1, 1024f, 950f);
                // The second alien sheet adds 5×2 cells, so this map holds 15 + 10 = 25 frame
                // cells. The 650 px sheet height fits 2×300 = 600.
                this.m_pPooperAnimationTilemap[0].AddTexture(new PhantomTexture(this.textureAlien_001), 5, 2, 1024f, 650f);
                // The 275×275 frames in 3×3 fill 825×825 of the 850 px sheet. The added 3×2 sheet
                // brings the boss total to 15 cells.
                this.m_pPooperAnimationTilemap[1] = new PhantomTileMap(new PhantomTexture(this.textureBoss_000), 0.21484375f, 0.38194445f, 275f, 275f, 3, 3, 1, 850f, 850f);
                this.m_pPooperAnimationTilemap[1].AddTexture(new PhantomTexture(this.textureBoss_001), 3, 2, 850f, 600f);
                // The cop map is built from three sheets: 9 + 9 + 2 = 20 cells. The last sheet is
                // 600×300 for a 2×1 row of 275 px frames.
                this.m_pPooperAnimationTilemap[2] = new PhantomTileMap(new PhantomTexture(this.texturecop_000), 0.21484375f, 0.38194445f, 275f, 275f, 3, 3, 1, 900f, 850f);
                this.m_pPooperAnimationTilemap[2].AddTexture(new PhantomTexture(this.texturecop_001), 3, 3, 900f, 850f);
                this.m_pPooperAnimationTilemap[2].AddTexture(new PhantomTexture(this.texturecop_002), 2, 1, 600f, 300f);
                // The nerd map is the only character map with one sheet: 200×200 frames
                // (0.2777778×720 = 200) in a 5×4 grid on 1024×850, so 1000×800 px and 20 cells.
                this.m_pPooperAnimationTilemap[3] = new PhantomTileMap(new PhantomTexture(this.texturenerd_000), 0.15625f, 0.2777778f, 200f, 200f, 5, 4, 1, 1024f, 850f);
                // The nun map has four sheets, 9 + 9 + 9 + 2 = 29 cells, the most of the seven
                // character maps.
                this.m_pPooperAnimationTilemap[4] = new PhantomTileMap(new PhantomTexture(this.textureNun_000), 0.21484375f, 0.38194445f, 275f, 275f, 3, 3, 1, 850f, 850f);
                this.m_pPooperAnimationTilemap[4].AddTexture(new PhantomTexture(this.textureNun_001), 3, 3, 850f, 850f);
                this.m_pPooperAnimationTilemap[4].AddTexture(new PhantomTexture(this.textureNun_002), 3, 3, 850f, 850f);
                this.m_pPooperAnimationTilemap[4].AddTexture(new PhantomTexture(this.textureNun_003), 2, 1, 550f, 300f);
                // 250×275 frames (0.1953125×1280 = 250) in a 4×3 grid: 1000×825 on the first
                // sheet. The two added sheets bring the punk map to 12 + 12 + 2 = 26 cells.
                this.m_pPooperAnimationTilemap[5] = new PhantomTileMap(new PhantomTexture(this.texturePunk_000), 0.1953125f, 0.38194445f, 250f, 275f, 4, 3, 1, 1024f, 850f);
                this.m_pPooperAnimationTilemap[5].AddTexture(new PhantomTexture(this.texturePunk_001), 4, 3, 1000f, 850f);
                this.m_pPooperAnimationTilemap[5].AddTexture(new PhantomTexture(this.texturePunk_002), 2, 1, 550f, 350f);
                // 275×300 frames in 3×3 fill 825×900 of the 875×925 sheet. With the added 3×3 and
                // 3×2 sheets, the sargeant map holds 24 cells.
                this.m_pPooperAnimationTilemap[6] = new PhantomTileMap(new PhantomTexture(this.textureSargeant_000), 0.21484375f, 0.41666666f, 275f, 300f, 3, 3, 1, 875f, 925f);
                this.m_pPooperAnimationTilemap[6].AddTexture(new PhantomTexture(this.textureSargeant_001), 3, 3, 875f, 925f);
                this.m_pPooperAnimationTilemap[6].AddTexture(new PhantomTexture(this.textureSargeant_002), 3, 2, 875f, 650f);
            }
        }
    }
}
