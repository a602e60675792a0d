/*
 * Builds a reel set from JSON text plus caller-supplied symbols, clip rectangles, payline
 * configuration and per-reel probabilities. The JSON is first stripped of whitespace outside
 * quotes and then read for the set ID, reel count, visible symbols per reel, set type and an
 * animation flag. Each built set gets its own ReelLandingController and ReelSetPaylineMultiplier,
 * stored by set ID so callers can configure them afterwards. Reels are added and the set's
 * attributes attached before Init is called last.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Reelset builder builds a reel set based on the given parameters.
    /// </summary>
    public class ReelSetBuilder
    {
        /// <summary>
        /// SetType values from the JSON: 1 picks the colossal set, while 0 and any other value pick
        /// the standard one.
        /// </summary>
        private const int STANDARD_REEL_SET = 0;
        private const int COLOSSAL_REEL_SET = 1;

        private JSONObject jsonObject_PrimaryObject;

        private Dictionary<int, ReelLandingController> reelLandingControllers_BySetID;
        private Dictionary<int, ReelSetPaylineMultiplier> reelsetPaylineMultipliers_BySetID;

        public ReelSetBuilder()
        {
            reelsetPaylineMultipliers_BySetID = new Dictionary<int, ReelSetPaylineMultiplier>();
            reelLandingControllers_BySetID = new Dictionary<int, ReelLandingController>();
        }

        public Dictionary<int, ReelLandingController> ReelLandingControllers
        {
            get
            {
                return reelLandingControllers_BySetID;
            }
        }

        public Dictionary<int, ReelSetPaylineMultiplier> ReelSetPaylineMultipliers
        {
            get
            {
                return reelsetPaylineMultipliers_BySetID;
            }
        }


        public HydraReelSet BuildReelSet(HydraSymbol[] symbols_SymbolsForSet, PhantomRect[] rects_ReelClipRects, HydraPaylineRenderer paylineRenderer_ToUse,
                                        PaylineConfigData paylineConfig_ToUse, long lBetPerLine, string sJsonText, int[][] iReelProbs, int iPaylinesBetCount = 0)

        {     
            jsonObject_PrimaryObject = new JSONObject(FormatJSONString(sJsonText));

            int iReelSetID = jsonObject_PrimaryObject.getInteger("SetID");
            int iReelCount = jsonObject_PrimaryObject.getInteger("ReelCount");
            int[] iVisSymbolsPerReel = GetIntArray(jsonObject_PrimaryObject, "VisSymbolsPerReel");

            HydraReelSet reelSet = GetSetForSetType((int)jsonObject_PrimaryObject.getInteger("SetType"));        
            ReelLandingController reelLandingController = new ReelLandingController(reelSet);

            ReelSetPaylineMultiplier multiplierController = new ReelSetPaylineMultiplier(reelSet);

            // Dictionary.Add throws on a duplicate key, so building two sets with the same SetID
            // on one builder fails here.
            reelLandingControllers_BySetID.Add(iReelSetID, reelLandingController);
            reelsetPaylineMultipliers_BySetID.Add(iReelSetID, multiplierController);

            // Add a reel to the reelset for each reel
            for (int iReelID = 0; iReelID < iReelCount; iReelID++)
            {
                // Create the reel and add it to the reelset                        
                HydraSlotReel reel = new HydraSlotReel(iReelID, symbols_SymbolsForSet, iReelProbs[iReelID], iVisSymbolsPerReel[iReelID], rects_ReelClipRects[iReelID], true);
                // Each reel takes the entry at its own index from iReelProbs, VisSymbolsPerReel
                // and rects_ReelClipRects, so each of these needs at least ReelCount entries.
                reelSet.Add(reel);
            }

            reelSet.SetShouldStopAnimationsWhenCyclingPaylines((bool)jsonObject_PrimaryObject.getBoolean("ShouldStopAnimationsWhenCyclingPaylines"));

            // Set reelset attributes
            reelSet.SetReelSetID(iReelSetID);
            reelSet.AttachPaylineShapes(paylineConfig_ToUse.GetPaylineShapes());
            reelSet.AttachPaylineColors(paylineConfig_ToUse.GetPaylineColors());
            // Attach the renderer
            reelSet.AttachPaylineRenderer(paylineRenderer_ToUse);
            // Hook up the bet per line (construction only...)
            reelSet.SetBetPerLine(lBetPerLine);
            // A positive iPaylinesBetCount overrides the default, which is the number of payline
            // shapes in the config.
            reelSet.SetPaylinesBetCount(iPaylinesBetCount > 0 ? iPaylinesBetCount : paylineConfig_ToUse.GetPaylineShapes().Length);
            

            // Init the reel set...        
            reelSet.Init();
            return reelSet;
        }

        private HydraReelSet GetSetForSetType(int iSetType)
        {
            switch (iSetType)
            {
                case COLOSSAL_REEL_SET:
                    return new HydraColossalReelSet();

                case STANDARD_REEL_SET:
                default:
                    return new HydraReelSet();
            }
        }

        /// <summary>
        /// Reads a JSON array field as ints, truncating each numeric value toward zero; 3.0, for
        /// example, becomes 3.
        /// </summary>
        private int[] GetIntArray(JSONObject jsonObj_PrimeObject, string sObjectNameToGet)
        {   
            int[] iValues;

            JSONObject jsonObj_ToGet = jsonObj_PrimeObject.getObject(sObjectNameToGet);
            
            iValues = new int[jsonObj_ToGet.list.Count];   

            for (int i = 0; i < iValues.Length; i++)
            {
                iValues[i] = (int)jsonObj_ToGet.getIndex(i).f;
            }

            return iValues;
        }

        /// <summary>
        /// removes unwanted whitespace
        /// </summary>
        /// <param name="sJsonText"></param>
        /// <returns></returns>
        private string FormatJSONString(string sJsonText)
        {
            // Builds the result one character at a time: spaces are kept only inside quotes, and
            // form feeds, newlines, returns, vertical tabs and tabs are always dropped; { "a b" :
            // 1 }, for example, becomes {"a b":1}.
            string sFormattedString = string.Empty;
            int iCurChar;

            bool bInQuotes = false;

            for (iCurChar = 0; iCurChar < sJsonText.Length; iCurChar++)
            {
                switch (sJsonText[iCurChar])
                {
                    case ' ':
                        if (bInQuotes)
                        {
                            sFormattedString += sJsonText[iCurChar];
                        }
                        break;
                    case '\f':
                        break;

                    case '\n':
                        break;

                    case '\r':
                        break;

                    case '\v':
                        break;

                    case '\t':
                        break;

                    // Every double quote flips the in-quotes flag and is kept in the output.
                    case '\"':
                        bInQuotes = !bInQuotes; // toggle in quotes
                        sFormattedString += sJsonText[iCurChar];
                        break;

                    default:
                        sFormattedString += sJsonText[iCurChar];
                        break;
                }

            }
            return sFormattedString;
        }
    }
}
