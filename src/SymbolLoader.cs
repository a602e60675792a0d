/*
 * Reads symbol definitions from a JSON string and turns them into configured HydraSymbol objects.
 * The constructor first strips whitespace outside string literals and parses the result. Load then
 * looks up one object for each known key, which is "Symbol" followed by a letter or a bonus or
 * wild name, and stores a SymbolData for each key found under its symbolID. GetSymbols later walks
 * those IDs and builds each HydraSymbol from its art or composition, its behaviors, its particle
 * pools and its pays from the math model, placing it in the array at the same index.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation
{
	public class SymbolLoader
	{		
		//---------------------------------------------------------------------
		private JSONObject  jsonObject_PrimaryObject;
		/// <summary>
		/// Keyed by the symbolID read from the JSON, not by position in sSymbolLetters; a repeated
		/// ID makes Dictionary.Add throw.
		/// </summary>
		private Dictionary<int, SymbolData> symbolData_BySymbolIndex;
		//---------------------------------------------------------------------

		private string symbolBase = "Symbol";
		/// <summary>
		/// This order only sets the order of lookups, and keys missing from the JSON are skipped.
		/// </summary>
		private string[] sSymbolLetters = {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z","Bonus","BonusOne","BonusTwo","Wild","WildOne","WildTwo","WildThree","WildFour"};
		
		//---------------------------------------------------------------------

        public SymbolLoader(string jsonData)
		{
			symbolData_BySymbolIndex = new Dictionary<int, SymbolData>();
			// Whitespace is stripped before parsing, so the parser only ever sees compact JSON.
			jsonData = FormatJSONString(jsonData);
			jsonObject_PrimaryObject = new JSONObject(jsonData);
			Load();			
		}
		
		//---------------------------------------------------------------------
		
		public SymbolData GetDataForSymbolIndex( int iSymbolIndex )
		{
			// The indexer throws KeyNotFoundException for any ID that was not loaded.
			return( symbolData_BySymbolIndex[iSymbolIndex] );
		}
		
        public HydraSymbol[] GetSymbols( int symCount, int startIndex, AssetMap pAssetMap, PhantomMathModel pMathModel, PhantomRect symbolRect )
        {
	        HydraSymbol[] hydraSymbols = new HydraSymbol[symCount];
			// Symbol IDs serve directly as array indices, so every ID from startIndex to symCount
			// - 1 has to exist in the dictionary.
			for( int index = startIndex; index < symCount; index++ )
			{
				SymbolData symbolData = symbolData_BySymbolIndex[index];
			
				AnimatingTileMap animatingTileMap = null;
				// A symbol uses either a tile map built from all of its asset names or, when
				// bUseAECompAsSymbol is set, the composition named by its first asset name, in
				// which case the tile map stays null.
				if( symbolData.bUseAECompAsSymbol == false )
				{
					animatingTileMap = pAssetMap.GetSymbolAnimTileMapFromStringArray( symbolData.sSymbolAssetNames );
				}
				
	            HydraSymbol hydraSymbol = new HydraSymbol( symbolData.iSymbolID, animatingTileMap,  symbolRect.w, symbolRect.h );

				if( symbolData.bUseAECompAsSymbol == true )
				{
					hydraSymbol.SetAECompAsSymbolAnimation(pAssetMap.GetAeComposition(symbolData.sSymbolAssetNames[0]));
				}
				
				// Each behavior array needs at least two entries, because elements 0 and 1 are
				// passed as the two flags.
				hydraSymbol.SetRenderBehavior( symbolData.bRenderBehaviors[0], symbolData.bRenderBehaviors[1] );
				hydraSymbol.SetWildBehavior( symbolData.bWildBehaviors[0], symbolData.bWildBehaviors[1] );
				
				hydraSymbol.SetIsBonusSymbol( symbolData.bIsBonusSymbol );
				hydraSymbol.SetIsScatterSymbol( symbolData.bIsScatterSymbol);
				hydraSymbol.SetScatterCountingBehavior( symbolData.bOneScatterPerReel );
				
				AttachPoolsToSymbol( HydraSymbol.PARTICLE_LAYER_PRE_SYMBOL, symbolData.sPreSymbolPoolNames, pAssetMap, hydraSymbol );
				AttachPoolsToSymbol( HydraSymbol.PARTICLE_LAYER_MID_SYMBOL, symbolData.sMidSymbolPoolNames, pAssetMap, hydraSymbol );
				AttachPoolsToSymbol( HydraSymbol.PARTICLE_LAYER_AFTER_SYMBOL, symbolData.sPostSymbolPoolNames, pAssetMap, hydraSymbol );
				
				hydraSymbol.SetSymbolPay( pMathModel.GetHydraSymbolPays( index ) );
				
				hydraSymbols[index] = hydraSymbol;
			}
			
			return hydraSymbols;
        }
			
		//---------------------------------------------------------------------
		
		private void AttachPoolsToSymbol( int iLayer, string[] pools, AssetMap pAssetMap, HydraSymbol pSymbol )
		{
			// An empty list, or one whose first name is empty, attaches nothing; otherwise every
			// name in it must resolve to a pool.
			if( pools.Length > 0 && pools[0] != String.Empty )
			{
				for( int i = 0; i < pools.Length; i++ )
				{
					pSymbol.ParticlePoolDictionary[iLayer].Add( pAssetMap.GetAssetPoolForAsset( pools[i] ) );
				}
			}
		}
		
		
		//---------------------------------------------------------------------
				
        private void Load()
        {
 			for( int iLetter = 0; iLetter < sSymbolLetters.Length; iLetter++ )
			{
				string sSymbolKey = symbolBase + (sSymbolLetters[iLetter]);
				
				JSONObject jsonObject_Symbol = jsonObject_PrimaryObject.getObject( sSymbolKey );
				
				// A missing key is not an error; only the symbols present in the JSON are loaded.
				if( jsonObject_Symbol == null )
					continue;

				SymbolData symbolData   = new SymbolData();
				symbolData.sSymbolName  = jsonObject_Symbol.getString( "symbolName" );			
				symbolData.iSymbolID    = jsonObject_Symbol.getInteger( "symbolID" ); 
				symbolData.bIsBonusSymbol    = jsonObject_Symbol.getBoolean( "isBonusSymbol" ); 
				symbolData.bOneScatterPerReel    = jsonObject_Symbol.getBoolean( "oneScatterPerReel" ); 
				symbolData.bIsScatterSymbol    = jsonObject_Symbol.getBoolean( "isScatterSymbol" ); 
			
				symbolData.sSymbolAssetNames = BuildStringArray( jsonObject_Symbol.getObject( "symbolAsset" ) ); 
				symbolData.bUseAECompAsSymbol = jsonObject_Symbol.getBoolean("useAECompForAnimation");
				
				// The optional arrays are assigned only when present, so SymbolData keeps its own
				// values for any that are absent.
				if( jsonObject_Symbol.getObject( "renderBehavior" ) != null )
					symbolData.bRenderBehaviors = BuildBoolArray( jsonObject_Symbol.getObject( "renderBehavior" ) ); 
				if( jsonObject_Symbol.getObject( "wildBehavior" ) != null )
					symbolData.bWildBehaviors = BuildBoolArray( jsonObject_Symbol.getObject( "wildBehavior" ) ); 

				if( jsonObject_Symbol.getObject( "preSymbolPools" ) != null )
					symbolData.sPreSymbolPoolNames = BuildStringArray( jsonObject_Symbol.getObject( "preSymbolPools" ) ); 
				if( jsonObject_Symbol.getObject( "midSymbolPools" ) != null )
					symbolData.sMidSymbolPoolNames = BuildStringArray( jsonObject_Symbol.getObject( "midSymbolPools" ) ); 
				if( jsonObject_Symbol.getObject( "postSymbolPools" ) != null )
					symbolData.sPostSymbolPoolNames = BuildStringArray( jsonObject_Symbol.getObject( "postSymbolPools" ) ); 
				
				// add the symbol data with the symbolID as the key
				symbolData_BySymbolIndex.Add( symbolData.iSymbolID, symbolData );
				
			}
        }
		
		//---------------------------------------------------------------------
		
		private bool[] BuildBoolArray( JSONObject jsonObject_Object )
		{
			bool[] boolArray = new bool[jsonObject_Object.list.Count];
			for( int i = 0; i < boolArray.Length; i++ )
			{
				// The element's string is compared case-insensitively, so anything other than
				// "true" becomes false.
				boolArray[i] = jsonObject_Object.getIndex(i).str.ToLower() == "true" ? true : false;
			}
			return boolArray;
		}
		
		//---------------------------------------------------------------------
		
		private string[] BuildStringArray( JSONObject jsonObject_Object )
		{
			string[] stringArray = new string[jsonObject_Object.list.Count];
			for( int i = 0; i < stringArray.Length; i++ )
			{
				stringArray[i] = jsonObject_Object.getIndex(i).str;
			}
			return stringArray;
		}
		
		//---------------------------------------------------------------------
		
		private string FormatJSONString( string sJsonString )
		{
			// Drops tab, line feed, vertical tab, form feed and carriage return everywhere, and
			// drops spaces outside double-quoted text; each double quote flips bInsideQuotes. For
			// example, {"a b": 1} becomes {"a b":1}.
			string sReturn = String.Empty;
			bool   bInsideQuotes = false;
			for( int i = 0; i < sJsonString.Length; i++ )
			{
				char c = sJsonString[i];
				switch ( c )
				{
					case '\x020':
						if ( bInsideQuotes )
						{
							sReturn += sJsonString[i];
						}
					break;
					case '\x00C':
						break;
					case '\x00A':
						break;
					case '\x00D':
						break;
					case '\x00B':
						break;
					case  '\x009':
						break;
					case '\x022':
						bInsideQuotes = !bInsideQuotes;
						sReturn += sJsonString[i];
					break;
					default:
						sReturn += sJsonString[i];
					break;
				}
			}

			return sReturn;
		}
	}
}
