namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
    // Token: 0x020000C9 RID: 201
    public class Zeus1000HDSlotEnums
    {
        // Token: 0x040004D0 RID: 1232
        public const int REEL_SET_UPGRADE = 2;

        // Token: 0x040004DE RID: 1246
        public const int MAIN_SYMBOL_WILD = 0;

        // Token: 0x040004DF RID: 1247
        public const int MAIN_SYMBOL_A_ZEUS = 1;

        // Token: 0x040004E0 RID: 1248
        public const int MAIN_SYMBOL_B_THRONE = 2;

        // Token: 0x040004E1 RID: 1249
        public const int MAIN_SYMBOL_C_PEGASUS = 3;

        // Token: 0x040004E2 RID: 1250
        public const int MAIN_SYMBOL_D_CHARIOT = 4;

        // Token: 0x040004E3 RID: 1251
        public const int MAIN_SYMBOL_E_HELMET = 5;

        // Token: 0x040004E4 RID: 1252
        public const int MAIN_SYMBOL_F_VASE = 6;

        // Token: 0x040004E5 RID: 1253
        public const int MAIN_SYMBOL_G_ACE = 7;

        // Token: 0x040004E6 RID: 1254
        public const int MAIN_SYMBOL_H_KING = 8;

        // Token: 0x040004E7 RID: 1255
        public const int MAIN_SYMBOL_I_QUEEN = 9;

        // Token: 0x040004E8 RID: 1256
        public const int MAIN_SYMBOL_J_JACK = 10;

        // Token: 0x040004E9 RID: 1257
        public const int MAIN_SYMBOL_ZEUS_ADDED = 11;

        // Token: 0x040004EA RID: 1258
        public const int MAIN_SYMBOL_BONUS_1 = 12;

        // Token: 0x040004EB RID: 1259
        public const int MAIN_SYMBOL_BONUS_2 = 13;

        // Token: 0x040004EC RID: 1260
        public const int MAIN_SYMBOL_COUNT = 14;

        // Token: 0x040004ED RID: 1261
        public const int COLOSSAL_SYMBOL_WILD = 14;

        // Token: 0x040004EE RID: 1262
        public const int COLOSSAL_SYMBOL_A_ZEUS = 15;

        // Token: 0x040004EF RID: 1263
        public const int COLOSSAL_SYMBOL_B_THRONE = 16;

        // Token: 0x040004F0 RID: 1264
        public const int COLOSSAL_SYMBOL_C_PEGASUS = 17;

        // Token: 0x040004F1 RID: 1265
        public const int COLOSSAL_SYMBOL_D_CHARIOT = 18;

        // Token: 0x040004F2 RID: 1266
        public const int COLOSSAL_SYMBOL_E_HELMET = 19;

        // Token: 0x040004F3 RID: 1267
        public const int COLOSSAL_SYMBOL_F_VASE = 20;

        // Token: 0x040004F4 RID: 1268
        public const int COLOSSAL_SYMBOL_G_ACE = 21;

        // Token: 0x040004F5 RID: 1269
        public const int COLOSSAL_SYMBOL_H_KING = 22;

        // Token: 0x040004F6 RID: 1270
        public const int COLOSSAL_SYMBOL_I_QUEEN = 23;

        // Token: 0x040004F7 RID: 1271
        public const int COLOSSAL_SYMBOL_J_JACK = 24;

        // Token: 0x040004F8 RID: 1272
        public const int COLOSSAL_SYMBOL_ZEUS_ADDED = 25;

        // Token: 0x040004F9 RID: 1273
        public const int COLOSSAL_SYMBOL_BONUS_1 = 26;

        // Token: 0x040004FA RID: 1274
        public const int COLOSSAL_SYMBOL_BONUS_2 = 27;

        // Token: 0x040004FB RID: 1275
        public const int COLOSSAL_SYMBOL_BONUS_1_WILD = 28;

        // Token: 0x040004FC RID: 1276
        public const int COLOSSAL_SYMBOL_BONUS_2_WILD = 29;

        // Token: 0x040004FD RID: 1277
        public const int SYMBOL_COUNT_TOTAL = 30;

        // Token: 0x040004FE RID: 1278
        public const int COLOSSAL_SYMBOL_COUNT = 16;

        // Token: 0x0400050F RID: 1295
        public const int REEL_MAIN = 0;

        // Token: 0x04000510 RID: 1296
        public const int REEL_COLOSSAL = 1;

        // Token: 0x04000512 RID: 1298
        public const int NUM_OF_INFOTEXTS = 4;

        // Token: 0x04000513 RID: 1299
        public const int NUM_OF_PAYCHARTS = 7;

        // Token: 0x04000515 RID: 1301
        public const int BONUS_SUPER_ZEUS = 80;

        // Token: 0x04000516 RID: 1302
        public const int MAX_BONUS_SAMPLES = 6;

        // Token: 0x04000517 RID: 1303
        public const int INFO_TEXT_HIDDEN = 0;

        // Token: 0x04000518 RID: 1304
        public const int INFO_TEXT_SETTOSHOW = 1;

        // Token: 0x04000519 RID: 1305
        public const int INFO_TEXT_VISIBLE = 2;

        // Token: 0x04000521 RID: 1313
        public const int NUM_OF_SUPER_ZEUS_REELS = 9;

        // Token: 0x0400052D RID: 1325
        public const int SUPER_ZEUS_AWARDED_000 = 0;

        // Token: 0x0400052E RID: 1326
        public const int SUPER_ZEUS_AWARDED_400 = 1;

        // Token: 0x0400052F RID: 1327
        public const int SUPER_ZEUS_AWARDED_500 = 2;

        // Token: 0x04000530 RID: 1328
        public const int SUPER_ZEUS_AWARDED_600 = 3;

        // Token: 0x04000531 RID: 1329
        public const int SUPER_ZEUS_AWARDED_700 = 4;

        // Token: 0x04000532 RID: 1330
        public const int SUPER_ZEUS_AWARDED_800 = 5;

        // Token: 0x04000533 RID: 1331
        public const int SUPER_ZEUS_AWARDED_900 = 6;

        // Token: 0x04000534 RID: 1332
        public const int SUPER_ZEUS_AWARDED_1000 = 7;

        // Token: 0x04000536 RID: 1334
        public const int FIST_TOP_MAIN = 0;

        // Token: 0x04000537 RID: 1335
        public const int FIST_BOT_MAIN = 1;

        // Token: 0x04000538 RID: 1336
        public const int FIST_TOP_COL = 2;

        // Token: 0x04000539 RID: 1337
        public const int FIST_BOT_COL = 3;

        // Token: 0x04000547 RID: 1351
        public const int COORDS_ColReel1 = 0;

        // Token: 0x04000548 RID: 1352
        public const int COORDS_ColReel2 = 1;

        // Token: 0x04000549 RID: 1353
        public const int COORDS_ColReel3 = 2;

        // Token: 0x0400054A RID: 1354
        public const int COORDS_ColReel4 = 3;

        // Token: 0x0400054B RID: 1355
        public const int COORDS_ColReel5 = 4;

        // Token: 0x0400054C RID: 1356
        public const int COORDS_gameWindow = 5;

        // Token: 0x0400054D RID: 1357
        public const int COORDS_Coord_PLT_XX = 6;

        // Token: 0x0400054E RID: 1358
        public const int COORDS_Coord_MainReelFrame = 7;

        // Token: 0x0400054F RID: 1359
        public const int COORDS_Coord_ColossalReelFrame = 8;

        // Token: 0x04000550 RID: 1360
        public const int COORDS_Coord_CEL_BG_Winstack = 9;

        // Token: 0x04000551 RID: 1361
        public const int COORDS_Coord_CEL_INF_text = 10;

        // Token: 0x04000552 RID: 1362
        public const int COORDS_Coord_Counter_Tally = 11;

        // Token: 0x04000553 RID: 1363
        public const int COORDS_Coord_Counter_Tally_Numbers = 12;

        // Token: 0x04000554 RID: 1364
        public const int COORDS_Coord_Counter_Tally_Face = 13;

        // Token: 0x04000555 RID: 1365
        public const int COORDS_Coord_SYM_BG = 14;

        // Token: 0x04000556 RID: 1366
        public const int COORDS_Coord_SYM_Col = 15;

        // Token: 0x04000557 RID: 1367
        public const int COORDS_Coord_CEL_BigWin = 16;

        // Token: 0x04000558 RID: 1368
        public const int COORDS_Coord_SYM_FistMainWhole = 17;

        // Token: 0x04000559 RID: 1369
        public const int COORDS_Coord_SYM_FistColossalWhole = 18;

        // Token: 0x0400055A RID: 1370
        public const int COORDS_Coord_SYM_FistColossalHalf = 19;

        // Token: 0x0400055B RID: 1371
        public const int COORDS_Coord_SYM_FistMainHalf = 20;

        // Token: 0x0400055C RID: 1372
        public const int COORDS_COUNT = 21;
    }
}
