/*
 * Holds one symbol's settings as plain data; by default the name is empty, the ID is -1, the wild
 * flags are false then true, both render flags are false, and each name array holds one empty
 * string.
 */
using UnityEngine;


namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Holds the settings that describe a single symbol.
    /// </summary>
    public class SymbolData
    {
        public string sSymbolName = string.Empty;
        public int iSymbolID = -1;
        public bool bIsBonusSymbol;
        public bool bIsScatterSymbol;
        public bool bOneScatterPerReel;
        public bool[] bWildBehaviors = new bool[] { false, true };
        public bool[] bRenderBehaviors = new bool[2];
        public string[] sPreSymbolPoolNames = new string[] { string.Empty };
        public string[] sMidSymbolPoolNames = new string[] { string.Empty };
        public string[] sPostSymbolPoolNames = new string[] { string.Empty };
        public string[] sSymbolAssetNames = new string[] { string.Empty };
        public bool bUseAECompAsSymbol = false;

        public SymbolData()
        {
        }
    }
}
