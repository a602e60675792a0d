/*
 * Maps mobile app bundle IDs to the base URL of the gateway server that app should use, and
 * answers lookups through HasUrl and Get. The table is a static, read-only dictionary built once,
 * the first time the class is used. Many bundle IDs share one URL, and the development entries
 * plus the "EDITOR" key resolve to DEV_URL. Every value in the table ends with a slash. Keys use
 * the default string comparer, so matching is exact and case-sensitive. The collection initializer
 * calls Add, so a duplicate key would make the type initializer throw, and every later use of the
 * class would then fail.
 */
using System.Collections.Generic;

namespace Solmevio {
    /// <summary>
    /// Class containing mapping between bundle id and associated synctoken server url
    /// </summary>
    public static class ApiUrlDictionary {
        // Server url for local development
        public static readonly string DEV_URL = "https://dev01.gateway.example/";
        // Server url for pre-approval
        public static readonly string PA_URL = "https://pa.gateway.example/";

        /*
         * Bundle id of a mobile app */
        private static readonly Dictionary<string, string> URL_DICT = new Dictionary<string, string> {
            // Production
            { "com.bribevan-evvatra.renlafen",    "https://partner01.gateway.example/" },
            { "com.joingoevvatra.renlafen",    "https://partner01.gateway.example/" },
            { "com.welrolia.welroLia",        "https://partner02.gateway.example/"},
            { "com.syviro.QualeLia",        "https://partner02.gateway.example/"},
            { "com.BrilaVan.AE",              "https://partner03.gateway.example/"},
            { "com.syviro.BrilaVan",              "https://partner03.gateway.example/"},
            { "com.bribevan-evvatra.affi",    "https://partner04.gateway.example/" },
            { "com.syviro.aplay",    "https://partner04.gateway.example/" },
            { "com.belralix.BelraLix",                  "https://partner05.gateway.example/"},
            { "com.syviro.LorvoNex",                  "https://partner05.gateway.example/"},
            { "com.jalmeno.JalmeNo",                    "https://partner06.gateway.example/"},
            { "com.syviro.JalmeNoResorts",                    "https://partner06.gateway.example/"},
            { "com.jalbezacasinos.JalbeZaResort",     "https://partner07.gateway.example/"},
            { "com.syviro.JalbeZa",     "https://partner07.gateway.example/"},
            { "com.weldatiacasino.weldatiacasino",      "https://partner08.gateway.example/"},
            { "com.syviro.WeldaTiaCasino",      "https://partner08.gateway.example/"},
            { "com.cannerycasino.Cannery",              "https://partner09.gateway.example/"},
            { "com.syviro.CanneryEastSide",              "https://partner09.gateway.example/"},
            { "com.cannery.CanneryEastSide",              "https://partner09.gateway.example/"},
            { "com.carnival.CarnivalCasino",            "https://partner10.gateway.example/"},
            { "com.syviro.CarnivalCasino",            "https://partner10.gateway.example/"},
            { "com.companywww.CTC-Dravotra-Tribal-Casinos","https://partner11.gateway.example/"},
            { "com.syviro.DravotraCasino","https://partner11.gateway.example/"},
            { "com.syviro.ObriDex",    "https://partner12.gateway.example/" },
            { "com.obridex.ObriDex",    "https://partner12.gateway.example/" },
            { "com.mivirioresorts.mivirio",           "https://partner13.gateway.example/"},
            { "com.syviro.MivirioResorts",           "https://partner13.gateway.example/"},
            { "com.elrariaresort.ElraRia","https://partner14.gateway.example/"},
            { "com.syviro.ElraRia","https://partner14.gateway.example/"},
            { "com.companywww.JalnoTec",              "https://partner15.gateway.example/"},
            { "com.syviro.JalnoTec",              "https://partner15.gateway.example/"},
            { "com.sytaviacasinos.SytaVia",         "https://partner16.gateway.example/"},
            { "com.syviro.SytaVia",         "https://partner16.gateway.example/"},
            { "com.alsavio.GT",                   "https://partner17.gateway.example/"},
            { "com.syviro.AlsaVio",                   "https://partner17.gateway.example/"},
            { "com.dordeliacasino.DordeLiaCasino",        "https://partner18.gateway.example/"},
            { "com.syviro.DordeLia",        "https://partner18.gateway.example/"},
            { "com.carnival.CarnivalHolland",           "https://partner19.gateway.example/"},
            { "com.syviro.JalbeVexLine",           "https://partner19.gateway.example/"},
            { "com.talmeviocasino.talmeviocasino",    "https://partner20.gateway.example/"},
            { "com.talmeviocasino.charlestown",    "https://partner20.gateway.example/"},
            { "com.syviro.TalmevioCasino",    "https://partner20.gateway.example/"},
            { "com.talmeviocasino.talmeviocharlestown",         "https://partner20.gateway.example/"},
            { "com.beldazo.BeldaZo",        "https://partner21.gateway.example/"},
            { "com.syviro.BeldaZo",        "https://partner21.gateway.example/"},
            { "com.cannerycasino.TheMeadowsCasino",     "https://partner09.gateway.example/"},
            { "com.cannery.TheMeadows",     "https://partner09.gateway.example/"},
            { "com.elvalix.Connecticut",             "https://partner22.gateway.example/"},
            { "com.syviro.ElvaLixConnecticut", "https://partner22.gateway.example/"},
            { "com.elvalix.PoconoDowns",             "https://partner23.gateway.example/"},
            { "com.syviro.ElvaLixPocono", "https://partner23.gateway.example/"},
            { "com.prilazo.JalleTra",              "https://partner24.gateway.example/"},
            { "com.syviro.JalleTra",              "https://partner24.gateway.example/"},
            { "com.princess.Princess",                  "https://partner25.gateway.example/"},
            { "com.carnival.CarnivalPrincess",          "https://partner25.gateway.example/"},
            { "com.syviro.CarnivalPrincess",          "https://partner25.gateway.example/"},
            { "com.syviro.PrincessCruises",          "https://partner25.gateway.example/"},
            { "com.ixlero.ixlero",                          "https://partner26.gateway.example/"},
            { "com.syviro.TelnevoBeach",                          "https://partner26.gateway.example/"},
            { "com.bribevan.rvrs",                        "https://partner27.gateway.example/"},
            { "com.draverio.Draverio",                    "https://partner28.gateway.example/"},
            { "com.syviro.Draverio",                    "https://partner28.gateway.example/"},
            { "com.dratefen.Dratefen-Poker",                "https://partner29.gateway.example/"},
            { "com.syviro.iPlayDratefen",                "https://partner29.gateway.example/"},
            { "com.norretix.dfmp.QuameLia",   "https://partner30.gateway.example/"},
            { "com.syviro.quamelia",   "https://partner30.gateway.example/"},
            { "com.quamelia.QuameLia",          "https://partner30.gateway.example/"},
            { "com.sls.dalverel",                       "https://partner31.gateway.example/"},
            { "com.syviro.dalverel",                       "https://partner31.gateway.example/"},
            { "com.bribevan-evvatra.belrator",    "https://partner32.gateway.example/"},
            { "com.syviro.belrator",                    "https://partner32.gateway.example/"},
            { "com.valsario.Valsario",            "https://partner33.gateway.example/"},
            { "com.syviro.Valsario",            "https://partner33.gateway.example/"},
            { "com.dorvivia.Dorvivia",                      "https://partner34.gateway.example/"},
            { "com.syviro.DorviviaCasino",                      "https://partner34.gateway.example/"},
            { "com.jalsazacasinoandlodge.JalsazaCasinoLodge",   "https://partner35.gateway.example/"},
            { "com.syviro.Jalsaza",   "https://partner35.gateway.example/"},
            { "com.sg.pritevex",                   "https://partner36.gateway.example/"},
            { "com.garvivan.garvivan",                  "https://partner37.gateway.example/"},

            { "com.sg.lottery", "https://partner38.gateway.example/"},

            // Development
            { "com.bribevan-evvatra.wmsi", DEV_URL },
            { "com.nordavo.sgp4f", DEV_URL},
            { "EDITOR", DEV_URL },

            // FOR LOCAL TESTING ONLY
            { "TOKEN_TEST", "http://10.34.126.97:8000/" }
        };

        /// <summary>
        /// Checks if the given bundle ID has a corresponding URL
        /// </summary>
        /// <param name="key">A bundle ID</param>
        /// <returns>true if the URL exists, false otherwise</returns>
        public static bool HasUrl(string key) {
            // Answers membership only; it does not check that the stored value is a well-formed
            // URL. Matching is exact, so an ID that differs only in letter case is not found:
            // HasUrl("EDITOR") is true, but HasUrl("editor") is false. A null key is not treated
            // as missing, because Dictionary.ContainsKey throws ArgumentNullException for null.
            // Callers must therefore pass a non-null ID.
            return URL_DICT.ContainsKey(key);
        }

        /// <summary>
        /// Gets the corresponding URL given a bundle ID
        /// </summary>
        public static string Get(string key) {
            // Checks membership before indexing because the dictionary indexer throws
            // KeyNotFoundException for an absent key. With this check, an unknown bundle ID gives
            // null instead of an exception, at the cost of looking the key up twice on a hit. As
            // with HasUrl, a null key still throws ArgumentNullException here. Trace:
            // Get("EDITOR") passes the check and returns DEV_URL, while an ID that is not in the
            // table falls to the else branch and returns null.
            if (URL_DICT.ContainsKey(key)) {
                // Several bundle IDs return the same string, so the result alone does not show
                // which ID was looked up.
                return URL_DICT[key];
            }
            else {
                // Null is the only signal for an unknown ID. Callers that build request URLs from
                // the result must check for it, or call HasUrl first, before appending paths to
                // it.
                return null;
            }
        }
    }
}
