/*
 * Defines integer symbol ids, the symbol type and payline combos, and builds a state machine from
 * a combo set that evaluates paylines. The machine's constructor starts from a root state that
 * holds every combo. For each non-leaf state and each symbol in the symbol set, it derives the
 * child state of combos that still match after that symbol, and FindChild merges children that
 * compare equal. PerformLookup then walks the states one reel at a time, reading the screen's
 * symbol for a payline, and returns the first combo left at the leaf it reaches. Symbol int values
 * index each state's child table, so symbol values and matching must agree.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
//======================================================================================================================
// Enum that lists the symbols in the model.
//======================================================================================================================
public class PhantomMathModelEnums
{
   /// <summary>
   /// Symbol ids are used directly as indexes into each evaluator state's child table, so they must
   /// stay small, dense and non-negative. The payline state machine finds the slot in a combo that
   /// accepts any symbol by IsTheAnySymbol, not by id.
   /// </summary>
   public const int SYMBOL_WILD = 0;
   /// <summary>
   /// The ids run one after another from 0 up to 247 with no gaps, grouped as base wilds, letter,
   /// number, tall, mixed, bonus, feature, scatter and multiplier symbols.
   /// </summary>
   public const int SYMBOL_WILD_MULT = 1;
   public const int SYMBOL_WILD_MULT_2X = 2;
   public const int SYMBOL_WILD_MULT_3X = 3;
   public const int SYMBOL_WILD_MULT_4X = 4;
   public const int SYMBOL_WILD_MULT_5X = 5;
   public const int SYMBOL_WILD_MULT_10X = 6;
   public const int SYMBOL_OVERLAY_WILD = 7;
   public const int SYMBOL_A = 8;
   public const int SYMBOL_B = 9;
   public const int SYMBOL_C = 10;
   public const int SYMBOL_D = 11;
   public const int SYMBOL_E = 12;
   public const int SYMBOL_F = 13;
   public const int SYMBOL_G = 14;
   public const int SYMBOL_H = 15;
   public const int SYMBOL_I = 16;
   public const int SYMBOL_J = 17;
   public const int SYMBOL_K = 18;
   public const int SYMBOL_L = 19;
   public const int SYMBOL_NUM_0 = 20;
   public const int SYMBOL_NUM_1 = 21;
   public const int SYMBOL_NUM_2 = 22;
   public const int SYMBOL_NUM_3 = 23;
   public const int SYMBOL_NUM_4 = 24;
   public const int SYMBOL_NUM_5 = 25;
   public const int SYMBOL_NUM_6 = 26;
   public const int SYMBOL_NUM_7 = 27;
   public const int SYMBOL_NUM_8 = 28;
   public const int SYMBOL_NUM_9 = 29;
   public const int SYMBOL_NUM_10 = 30;
   public const int SYMBOL_NUM_11 = 31;
   public const int SYMBOL_SPECIAL_TALL_TOP = 32;
   public const int SYMBOL_SPECIAL_TALL_MIDDLE_A = 33;
   public const int SYMBOL_SPECIAL_TALL_MIDDLE_B = 34;
   public const int SYMBOL_SPECIAL_TALL_BOTTOM = 35;
   public const int SYMBOL_MIXED_A = 36;
   public const int SYMBOL_MIXED_B = 37;
   public const int SYMBOL_MIXED_C = 38;
   public const int SYMBOL_MIXED_D = 39;
   public const int SYMBOL_MIXED_E = 40;
   public const int SYMBOL_BLANK = 41;
   public const int SYMBOL_BONUS = 42;
   public const int SYMBOL_BONUS_TRIGGER = 43;
   public const int SYMBOL_BONUS_TOP = 44;
   public const int SYMBOL_BONUS_BOTTOM = 45;
   public const int SYMBOL_FREE_SPIN = 46;
   public const int SYMBOL_SPECIAL_ON_REEL_FEATURE = 47;
   public const int SYMBOL_SPECIAL_ON_REEL_FEATURE_A = 48;
   public const int SYMBOL_SPECIAL_ON_REEL_FEATURE_B = 49;
   public const int SYMBOL_SPECIAL_ON_REEL_FEATURE_C = 50;
   public const int SYMBOL_SCATTER = 51;
   public const int SYMBOL_MULTIPLIER_1X = 52;
   public const int SYMBOL_MULTIPLIER_2X = 53;
   public const int SYMBOL_MULTIPLIER_3X = 54;
   public const int SYMBOL_MULTIPLIER_4X = 55;
   public const int SYMBOL_MULTIPLIER_5X = 56;
   public const int SYMBOL_MULTIPLIER_10X = 57;
   public const int SYMBOL_MULTIPLIER_20X = 58;
   public const int SYMBOL_MULTIPLIER_50X = 59;
   /// <summary>
   /// Each stacked family has four ids, 0 to 3, for A, B and CLUSTER. The column-stacked families
   /// below have twelve ids each, 0 to 11.
   /// </summary>
   public const int STACKED_0_SYMBOL_A = 60;
   public const int STACKED_1_SYMBOL_A = 61;
   public const int STACKED_2_SYMBOL_A = 62;
   public const int STACKED_3_SYMBOL_A = 63;
   public const int STACKED_0_SYMBOL_B = 64;
   public const int STACKED_1_SYMBOL_B = 65;
   public const int STACKED_2_SYMBOL_B = 66;
   public const int STACKED_3_SYMBOL_B = 67;
   public const int STACKED_0_SYMBOL_CLUSTER = 68;
   public const int STACKED_1_SYMBOL_CLUSTER = 69;
   public const int STACKED_2_SYMBOL_CLUSTER = 70;
   public const int STACKED_3_SYMBOL_CLUSTER = 71;
   public const int COL_SYMBOL_WILD = 72;
   public const int COL_SYMBOL_WILD_MULT = 73;
   public const int COL_SYMBOL_OVERLAY_WILD = 74;
   public const int COL_SYMBOL_A = 75;
   public const int COL_SYMBOL_B = 76;
   public const int COL_SYMBOL_C = 77;
   public const int COL_SYMBOL_D = 78;
   public const int COL_SYMBOL_E = 79;
   public const int COL_SYMBOL_F = 80;
   public const int COL_SYMBOL_G = 81;
   public const int COL_SYMBOL_H = 82;
   public const int COL_SYMBOL_I = 83;
   public const int COL_SYMBOL_J = 84;
   public const int COL_SYMBOL_K = 85;
   public const int COL_SYMBOL_L = 86;
   public const int COL_SYMBOL_BONUS = 87;
   public const int COL_SYMBOL_BONUS_TOP = 88;
   public const int COL_SYMBOL_BONUS_BOTTOM = 89;
   public const int COL_STACKED_0_SYMBOL_A = 90;
   public const int COL_STACKED_1_SYMBOL_A = 91;
   public const int COL_STACKED_2_SYMBOL_A = 92;
   public const int COL_STACKED_3_SYMBOL_A = 93;
   public const int COL_STACKED_4_SYMBOL_A = 94;
   public const int COL_STACKED_5_SYMBOL_A = 95;
   public const int COL_STACKED_6_SYMBOL_A = 96;
   public const int COL_STACKED_7_SYMBOL_A = 97;
   public const int COL_STACKED_8_SYMBOL_A = 98;
   public const int COL_STACKED_9_SYMBOL_A = 99;
   public const int COL_STACKED_10_SYMBOL_A = 100;
   public const int COL_STACKED_11_SYMBOL_A = 101;
   public const int COL_STACKED_0_SYMBOL_B = 102;
   public const int COL_STACKED_1_SYMBOL_B = 103;
   public const int COL_STACKED_2_SYMBOL_B = 104;
   public const int COL_STACKED_3_SYMBOL_B = 105;
   public const int COL_STACKED_4_SYMBOL_B = 106;
   public const int COL_STACKED_5_SYMBOL_B = 107;
   public const int COL_STACKED_6_SYMBOL_B = 108;
   public const int COL_STACKED_7_SYMBOL_B = 109;
   public const int COL_STACKED_8_SYMBOL_B = 110;
   public const int COL_STACKED_9_SYMBOL_B = 111;
   public const int COL_STACKED_10_SYMBOL_B = 112;
   public const int COL_STACKED_11_SYMBOL_B = 113;
   public const int COL_STACKED_0_SYMBOL_CLUSTER = 114;
   public const int COL_STACKED_1_SYMBOL_CLUSTER = 115;
   public const int COL_STACKED_2_SYMBOL_CLUSTER = 116;
   public const int COL_STACKED_3_SYMBOL_CLUSTER = 117;
   public const int COL_STACKED_4_SYMBOL_CLUSTER = 118;
   public const int COL_STACKED_5_SYMBOL_CLUSTER = 119;
   public const int COL_STACKED_6_SYMBOL_CLUSTER = 120;
   public const int COL_STACKED_7_SYMBOL_CLUSTER = 121;
   public const int COL_STACKED_8_SYMBOL_CLUSTER = 122;
   public const int COL_STACKED_9_SYMBOL_CLUSTER = 123;
   public const int COL_STACKED_10_SYMBOL_CLUSTER = 124;
   public const int COL_STACKED_11_SYMBOL_CLUSTER = 125;
   /// <summary>
   /// The bar and seven symbols exist only in this base range and have no FS_ counterpart below.
   /// </summary>
   public const int SYMBOL_SINGLE_BAR = 126;
   public const int SYMBOL_DOUBLE_BAR = 127;
   public const int SYMBOL_TRIPLE_BAR = 128;
   public const int SYMBOL_RED_SEVEN = 129;
   public const int SYMBOL_SINGLE_BAR_2X = 130;
   public const int SYMBOL_DOUBLE_BAR_2X = 131;
   public const int SYMBOL_TRIPLE_BAR_2X = 132;
   public const int SYMBOL_RED_SEVEN_2X = 133;
   public const int SYMBOL_RED_SEVEN_5X = 134;
   /// <summary>
   /// The FS_ range repeats most base names but skips some, such as SYMBOL_FREE_SPIN and the bar
   /// symbols. So no single offset maps a base id to its FS_ id: SYMBOL_WILD 0 becomes 135, while
   /// SYMBOL_BONUS 42 becomes 165.
   /// </summary>
   public const int FS_SYMBOL_WILD = 135;
   public const int FS_SYMBOL_WILD_MULT = 136;
   public const int FS_SYMBOL_WILD_MULT_2X = 137;
   public const int FS_SYMBOL_WILD_MULT_3X = 138;
   public const int FS_SYMBOL_WILD_MULT_4X = 139;
   public const int FS_SYMBOL_WILD_MULT_5X = 140;
   public const int FS_SYMBOL_WILD_MULT_10X = 141;
   public const int FS_SYMBOL_OVERLAY_WILD = 142;
   public const int FS_SYMBOL_A = 143;
   public const int FS_SYMBOL_B = 144;
   public const int FS_SYMBOL_C = 145;
   public const int FS_SYMBOL_D = 146;
   public const int FS_SYMBOL_E = 147;
   public const int FS_SYMBOL_F = 148;
   public const int FS_SYMBOL_G = 149;
   public const int FS_SYMBOL_H = 150;
   public const int FS_SYMBOL_I = 151;
   public const int FS_SYMBOL_J = 152;
   public const int FS_SYMBOL_K = 153;
   public const int FS_SYMBOL_L = 154;
   public const int FS_SYMBOL_SPECIAL_TALL_TOP = 155;
   public const int FS_SYMBOL_SPECIAL_TALL_MIDDLE_A = 156;
   public const int FS_SYMBOL_SPECIAL_TALL_MIDDLE_B = 157;
   public const int FS_SYMBOL_SPECIAL_TALL_BOTTOM = 158;
   public const int FS_SYMBOL_MIXED_A = 159;
   public const int FS_SYMBOL_MIXED_B = 160;
   public const int FS_SYMBOL_MIXED_C = 161;
   public const int FS_SYMBOL_MIXED_D = 162;
   public const int FS_SYMBOL_MIXED_E = 163;
   public const int FS_SYMBOL_BLANK = 164;
   public const int FS_SYMBOL_BONUS = 165;
   public const int FS_SYMBOL_BONUS_TRIGGER = 166;
   public const int FS_SYMBOL_BONUS_TOP = 167;
   public const int FS_SYMBOL_BONUS_BOTTOM = 168;
   public const int FS_SYMBOL_SPECIAL_ON_REEL_FEATURE = 169;
   public const int FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_A = 170;
   public const int FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_B = 171;
   public const int FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_C = 172;
   public const int FS_SYMBOL_SCATTER = 173;
   public const int FS_SYMBOL_MULTIPLIER_1X = 174;
   public const int FS_SYMBOL_MULTIPLIER_2X = 175;
   public const int FS_SYMBOL_MULTIPLIER_3X = 176;
   public const int FS_SYMBOL_MULTIPLIER_4X = 177;
   public const int FS_SYMBOL_MULTIPLIER_5X = 178;
   public const int FS_SYMBOL_MULTIPLIER_10X = 179;
   public const int FS_SYMBOL_MULTIPLIER_20X = 180;
   public const int FS_SYMBOL_MULTIPLIER_50X = 181;
   public const int FS_STACKED_0_SYMBOL_A = 182;
   public const int FS_STACKED_1_SYMBOL_A = 183;
   public const int FS_STACKED_2_SYMBOL_A = 184;
   public const int FS_STACKED_3_SYMBOL_A = 185;
   public const int FS_STACKED_0_SYMBOL_B = 186;
   public const int FS_STACKED_1_SYMBOL_B = 187;
   public const int FS_STACKED_2_SYMBOL_B = 188;
   public const int FS_STACKED_3_SYMBOL_B = 189;
   public const int FS_STACKED_0_SYMBOL_CLUSTER = 190;
   public const int FS_STACKED_1_SYMBOL_CLUSTER = 191;
   public const int FS_STACKED_2_SYMBOL_CLUSTER = 192;
   public const int FS_STACKED_3_SYMBOL_CLUSTER = 193;
   public const int FS_COL_SYMBOL_WILD = 194;
   public const int FS_COL_SYMBOL_WILD_MULT = 195;
   public const int FS_COL_SYMBOL_OVERLAY_WILD = 196;
   public const int FS_COL_SYMBOL_A = 197;
   public const int FS_COL_SYMBOL_B = 198;
   public const int FS_COL_SYMBOL_C = 199;
   public const int FS_COL_SYMBOL_D = 200;
   public const int FS_COL_SYMBOL_E = 201;
   public const int FS_COL_SYMBOL_F = 202;
   public const int FS_COL_SYMBOL_G = 203;
   public const int FS_COL_SYMBOL_H = 204;
   public const int FS_COL_SYMBOL_I = 205;
   public const int FS_COL_SYMBOL_J = 206;
   public const int FS_COL_SYMBOL_K = 207;
   public const int FS_COL_SYMBOL_L = 208;
   public const int FS_COL_SYMBOL_BONUS = 209;
   public const int FS_COL_SYMBOL_BONUS_TOP = 210;
   public const int FS_COL_SYMBOL_BONUS_BOTTOM = 211;
   public const int FS_COL_STACKED_0_SYMBOL_A = 212;
   public const int FS_COL_STACKED_1_SYMBOL_A = 213;
   public const int FS_COL_STACKED_2_SYMBOL_A = 214;
   public const int FS_COL_STACKED_3_SYMBOL_A = 215;
   public const int FS_COL_STACKED_4_SYMBOL_A = 216;
   public const int FS_COL_STACKED_5_SYMBOL_A = 217;
   public const int FS_COL_STACKED_6_SYMBOL_A = 218;
   public const int FS_COL_STACKED_7_SYMBOL_A = 219;
   public const int FS_COL_STACKED_8_SYMBOL_A = 220;
   public const int FS_COL_STACKED_9_SYMBOL_A = 221;
   public const int FS_COL_STACKED_10_SYMBOL_A = 222;
   public const int FS_COL_STACKED_11_SYMBOL_A = 223;
   public const int FS_COL_STACKED_0_SYMBOL_B = 224;
   public const int FS_COL_STACKED_1_SYMBOL_B = 225;
   public const int FS_COL_STACKED_2_SYMBOL_B = 226;
   public const int FS_COL_STACKED_3_SYMBOL_B = 227;
   public const int FS_COL_STACKED_4_SYMBOL_B = 228;
   public const int FS_COL_STACKED_5_SYMBOL_B = 229;
   public const int FS_COL_STACKED_6_SYMBOL_B = 230;
   public const int FS_COL_STACKED_7_SYMBOL_B = 231;
   public const int FS_COL_STACKED_8_SYMBOL_B = 232;
   public const int FS_COL_STACKED_9_SYMBOL_B = 233;
   public const int FS_COL_STACKED_10_SYMBOL_B = 234;
   public const int FS_COL_STACKED_11_SYMBOL_B = 235;
   public const int FS_COL_STACKED_0_SYMBOL_CLUSTER = 236;
   public const int FS_COL_STACKED_1_SYMBOL_CLUSTER = 237;
   public const int FS_COL_STACKED_2_SYMBOL_CLUSTER = 238;
   public const int FS_COL_STACKED_3_SYMBOL_CLUSTER = 239;
   public const int FS_COL_STACKED_4_SYMBOL_CLUSTER = 240;
   public const int FS_COL_STACKED_5_SYMBOL_CLUSTER = 241;
   public const int FS_COL_STACKED_6_SYMBOL_CLUSTER = 242;
   public const int FS_COL_STACKED_7_SYMBOL_CLUSTER = 243;
   public const int FS_COL_STACKED_8_SYMBOL_CLUSTER = 244;
   public const int FS_COL_STACKED_9_SYMBOL_CLUSTER = 245;
   public const int FS_COL_STACKED_10_SYMBOL_CLUSTER = 246;
   public const int FS_COL_STACKED_11_SYMBOL_CLUSTER = 247;
   /// <summary>
   /// Equals the number of ids above, one more than the highest id, 247.
   /// </summary>
   public const int COUNT = 248;
}

//======================================================================================================================
// Class that represents a Symbol in the model.
//======================================================================================================================
public class PhantomMathSymbol
{
   //--------------------------------------------------------------------------
   // Constructor/Destructor
   //--------------------------------------------------------------------------
   public PhantomMathSymbol( string id, int val, int symbolImageIndex, bool isAnySymbol )
   {
      // The string and int identifiers are kept separately. Equality uses both, while Matches and
      // the int IsWildFor work on the int value alone. The image index and the any-symbol flag
      // take no part in equality.
      this.identifier = id;
      this.identifier2 = val;
      this.imageIndex = symbolImageIndex;
      this.bIsAnySymbol = isAnySymbol;
   }
   
   //--------------------------------------------------------------------------
   // To String
   //--------------------------------------------------------------------------
   public override string ToString() { return identifier; }

   //--------------------------------------------------------------------------
   // Operator Overloads
   //--------------------------------------------------------------------------
   public static bool operator == (PhantomMathSymbol lhs, PhantomMathSymbol rhs)
   {
      // Compares both identifiers and both wild-match lists. Two symbols that differ only in image
      // index or any-symbol flag compare equal.
      return lhs.identifier == rhs.identifier
      && lhs.identifier2 == rhs.identifier2
      && lhs.wildMatches.Equals( rhs.wildMatches )
      && lhs.wildMatches2.Equals( rhs.wildMatches2 );
   }

   /// <summary>
   /// Exactly the negation of the == condition above, term by term.
   /// </summary>
   public static bool operator != (PhantomMathSymbol lhs, PhantomMathSymbol rhs)
   {
      return lhs.identifier != rhs.identifier
      || lhs.identifier2 != rhs.identifier2
      || lhs.wildMatches.Equals( rhs.wildMatches ) != true
      || lhs.wildMatches2.Equals( rhs.wildMatches2 ) != true;
   }

   public override bool Equals(object obj)
   {
      // Only this overload treats the null marker (empty string, -1, -1) as unequal to everything.
      // Equals(PhantomMathSymbol) compares the fields directly, with no IsNull test.
      if ( obj == null || ((PhantomMathSymbol)obj).IsNull() )
      {
         return false;
      }
      else
      {
         PhantomMathSymbol pSymbol = obj as PhantomMathSymbol;
         if ( (object) pSymbol == null )
         {
            return false;
         }
         else
         {
            return this.identifier == pSymbol.identifier
               && this.identifier2 == pSymbol.identifier2
               && this.wildMatches.Equals( pSymbol.wildMatches )
               && this.wildMatches2.Equals( pSymbol.wildMatches2 );
         }
      }
   }

   public bool Equals( PhantomMathSymbol pSymbol )
   {
      if ( (object) pSymbol == null )
      {
         return false;
      }

      return identifier == pSymbol.identifier
         && identifier2 == pSymbol.identifier2
         && wildMatches.Equals( pSymbol.wildMatches )
         && wildMatches2.Equals( pSymbol.wildMatches2 );
   }

   /// <summary>
   /// All three fields must hold their marker values. A symbol with an empty string and -1 but
   /// image index 0 is not the null marker.
   /// </summary>
   public bool IsNull()
   {
      return this.identifier == string.Empty
             && this.identifier2 == -1
             && this.imageIndex == -1;
   }

   /// <summary>
   /// XORs the same four parts that equality compares, so changing the image index or the
   /// any-symbol flag leaves the hash unchanged.
   /// </summary>
   public override int GetHashCode()
   {
      return this.identifier.GetHashCode() ^ this.identifier2 ^ this.wildMatches.GetHashCode() ^ this.wildMatches2.GetHashCode();
   }

   //--------------------------------------------------------------------------
   // Methods
   //--------------------------------------------------------------------------
   public bool Matches( PhantomMathSymbol symbol )
   {
      // The receiver is the symbol drawn, and the argument is the symbol required. Only the
      // argument's int value is used.
      return this.Matches( symbol.GetIntValue() );
   }
   
   public bool Matches(int id)
   {
      // True if the int values are equal, or if this symbol is wild for that value. For example, a
      // wild whose int wild list holds 8 matches SYMBOL_A.
      return this.Equals( id ) || this.IsWildFor( id );
   }

   public bool Equals(string id)
   {
      return this.identifier.Equals( id ) == true;
   }
   
   public bool Equals(int id)
   {
      return this.identifier2 == id;
   }
   
   //--------------------------------------------------------------------------

   public bool IsWildFor( string id )
   {
      // Checks only the string wild list and does not depend on IsWildSymbol.
      return this.wildMatches.Contains( id );
   }
   
   public bool IsWildFor(int id)
   {
      // IsWildSymbol looks at the string list, so int wild matches take effect only after at least
      // one string wild match has been added. A symbol given only int wild matches never acts as
      // wild here.
      if ( this.IsWildSymbol() == true )
      {
         return this.wildMatches2.Contains( id );
      }
      return false;
   }
   
   //--------------------------------------------------------------------------
   
   public bool IsWildSymbol() { return this.wildMatches.Size() > 0; }
   /// <summary>
   /// The overload is chosen by argument type. A wild that must match by int value needs both a
   /// string and an int entry, as described for IsWildFor above.
   /// </summary>
   public void AddWildMatch( string wildMatch ) { this.wildMatches.Add( wildMatch ); }
   public void AddWildMatch( int wildMatch ) { this.wildMatches2.Add( wildMatch ); }

   //--------------------------------------------------------------------------
   
   public int GetIntValue() { return this.identifier2; }

   public void SetSymbolImageIndex( int symbolImageIndex ) { this.imageIndex = symbolImageIndex; }
   public int GetSymbolImageIndex() { return this.imageIndex; }
   
   /// <summary>
   /// Marks the placeholder that pads combo reels after the paying symbols. MakeChild lets a combo
   /// survive any drawn symbol when its symbol on that reel carries this flag.
   /// </summary>
   public bool IsTheAnySymbol() { return this.bIsAnySymbol; }
   
   //--------------------------------------------------------------------------
   // Data
   //--------------------------------------------------------------------------
   private string identifier;
   /// <summary>
   /// The int value that Matches, IsWildFor(int) and the evaluator's child tables use as the
   /// symbol's index.
   /// </summary>
   private int identifier2;
   private int imageIndex;

   /// <summary>
   /// Its size alone decides whether the symbol counts as wild.
   /// </summary>
   private PhantomArrayList<string> wildMatches = new PhantomArrayList<string>() ;
   /// <summary>
   /// Holds the int values this symbol substitutes for, checked only when the string list is
   /// non-empty.
   /// </summary>
   private PhantomArrayList<int> wildMatches2 = new PhantomArrayList<int>() ;
   
   private bool bIsAnySymbol;
}

//======================================================================================================================
// Class that represents a Combo in the model.
//======================================================================================================================
public class PhantomPaylineCombo : PhantomCombo
{
   //--------------------------------------------------------------------------
   // Constructor/Destructor
   //--------------------------------------------------------------------------
   public PhantomPaylineCombo( int comboId, int groupID, long payoutValue )
   {
      // These fields are declared on the base combo class. The -1 values used for the evaluator's
      // null combo pass through here unchanged.
      this.comboID = comboId;
      this.groupID = groupID;
      this.comboValue = payoutValue;
   }
   
   //--------------------------------------------------------------------------
   // Methods
   //--------------------------------------------------------------------------
   public void AddSymbolsForCombo(int nPayingSymbols, int nReels, PhantomMathSymbol symbolToAdd, PhantomMathSymbol anySymbol)
   {
      // Fills the leading reels with the paying symbol, then pads the rest with the any-symbol.
      // For example, nPayingSymbols 3 and nReels 5 gives S, S, S, Any, Any.
      for( int i = 0; i < nPayingSymbols; i++ )
         this.AddSymbol( symbolToAdd );

      // If nPayingSymbols is nReels or more, this loop runs zero times and the combo's length is
      // nPayingSymbols.
      for( int i = 0; i < (nReels - nPayingSymbols); i++ )
         this.AddSymbol( anySymbol );
   }
}

//======================================================================================================================
// Class that represents a ComboSet - a list of combos.
//======================================================================================================================
public class PhantomPaylineComboSet : PhantomComboSet
{
   //--------------------------------------------------------------------------
   // Constructor/Destructor
   //--------------------------------------------------------------------------
   public PhantomPaylineComboSet() 
   {
   } 
   
   //--------------------------------------------------------------------------
   
   public PhantomArrayList<PhantomPaylineCombo> GetListCombos() { return this.pListCombos; }
   
   //--------------------------------------------------------------------------

   public void AddCombo( PhantomPaylineCombo pCombo )
   {
      // Order matters: GetMatch returns the first surviving combo, so a combo added earlier wins
      // over later ones that match the same line.
      pListCombos.Add( pCombo );
   }
   
   //--------------------------------------------------------------------------

   public void SetSymbols( PhantomSymbolSet symSet )
   {
      for ( int i = 0; i < pListCombos.Size(); i++ )
      {
         for ( int j = 0; j < pListCombos[i].GetComboListSize(); j++ )
         {
         }
      }
   }

   private PhantomArrayList<PhantomPaylineCombo> pListCombos = new PhantomArrayList<PhantomPaylineCombo>();
}

//======================================================================================================================
// The state a payoutevaluator is in.
//======================================================================================================================
public class PhantomPayoutEvaluatorState
{
   //--------------------------------------------------------------------------
   private static PhantomPaylineCombo NullPhantomPaylineCombo = new PhantomPaylineCombo( -1, -1, -1 );
   /// <summary>
   /// The reel whose symbol is read next, which is also the number of symbols consumed on the way
   /// to this state. The root is 0.
   /// </summary>
   private int reel;
   /// <summary>
   /// When true, PerformLookup stops here and the state is not expanded further.
   /// </summary>
   private bool bLeafFlag;
   
   /// <summary>
   /// Combos still consistent with every symbol read so far, kept in combo-set order.
   /// </summary>
   private PhantomArrayList<PhantomPaylineCombo> pListPossibleMatches = new PhantomArrayList<PhantomPaylineCombo>();
   /// <summary>
   /// Indexed by symbol int value. Each entry is an index into the machine's state list. Padding
   /// entries are 0, the root's index.
   /// </summary>
   private PhantomArrayList<int> pListChildren = new PhantomArrayList<int>();

   //--------------------------------------------------------------------------
   public PhantomPayoutEvaluatorState( int reel )
   {
      this.reel = reel;
      // Starts as a leaf, so a child that receives no surviving combos stays terminal and GetMatch
      // returns the null combo.
      bLeafFlag = true;
   }

   /// <summary>
   /// Used for the root: reel is 0 and bLeafFlag starts false until AddMatch recomputes it.
   /// </summary>
   public PhantomPayoutEvaluatorState()
   {
   }

   //--------------------------------------------------------------------------
   public override string ToString()
   {
      // Builds a debugging dump of the reel, leaf flag, child indexes and possible matches.
      string strPM = "POSSIBLE MATCHES\n";
      for ( int i = 0; i < pListPossibleMatches.Size(); i++ )
      {
         strPM += "\t\t" + pListPossibleMatches[i].ToString() + "\n";
      }

      string strChildren = string.Empty;
      for ( int j = 0; j < pListChildren.Size(); j++ )
      {
         strChildren += pListChildren[j].ToString();
         if ( j != pListChildren.Size() - 1 )
         {
            strChildren += ", ";
         }
         else
         {
            strChildren += ".";
         }
      }

      string str = string.Empty;
      str += "\treel: " + reel.ToString() + "\n";
      str += "\tbLeafFlag: " + bLeafFlag.ToString() + "\n";        
      str += "\tpListChildren: " + strChildren + "\n";        
      str += "\tpListPossibleMatches: " + strPM + "\n";
      return str;
   }
   
   //--------------------------------------------------------------------------
   public bool Equals( PhantomPayoutEvaluatorState pState )
   {
      // Used by FindChild to merge states. Child tables are not compared, so states reached by
      // different symbol paths share one entry when their reel, leaf flag and match lists compare
      // equal.
      if ( pState == null )
      {
         return false;
      }
      return this.reel == pState.reel
             && this.bLeafFlag == pState.bLeafFlag
             && this.pListPossibleMatches.Equals( pState.pListPossibleMatches );
   }
   
   //--------------------------------------------------------------------------
   public void AddChild( PhantomMathSymbol newSymbol, int childID )
   {
      // Pads with zeros until the symbol's int value is a valid index. For example, with 10
      // entries and symbol id 42, 33 zeros are added, giving 43 entries, and then index 42 is set.
      while (newSymbol.GetIntValue() >= pListChildren.Size())
      {
         pListChildren.Add(0);
      }
      pListChildren[newSymbol.GetIntValue()] = childID;
   }
   
   //--------------------------------------------------------------------------
   public void AddMatch( PhantomPaylineCombo newCombo )
   {
      pListPossibleMatches.Add( newCombo );
      // Recomputed on every add from the combo added last. The state becomes a leaf once its reel
      // equals that combo's length, for example reel 5 for five-symbol combos.
      bLeafFlag = pListPossibleMatches.Size() < 1
                  || reel == newCombo.GetComboListSize();
   }
   
   //--------------------------------------------------------------------------
   public bool IsLeaf()
   {
      return bLeafFlag;
   }
   
   //--------------------------------------------------------------------------
   public PhantomPayoutEvaluatorState MakeChild( PhantomMathSymbol childSymbol )
   {
      // The child reads the next reel. It starts as a leaf until a surviving combo is added.
      PhantomPayoutEvaluatorState newState = new PhantomPayoutEvaluatorState( this.reel + 1 );

      for ( int i = 0; i < this.pListPossibleMatches.Size(); i++ )
      {
         // The symbol this combo requires on the reel this state reads.
         PhantomMathSymbol symbol = this.pListPossibleMatches[i].GetSymbol( this.reel );
         // A combo survives if the drawn symbol matches its symbol on this reel, counting wilds,
         // or if its symbol here is the any-symbol placeholder, which accepts anything.
         if ( childSymbol.Matches( symbol ) || symbol.IsTheAnySymbol() )
         {
            // Appended in the parent's order, so combo precedence is kept all the way down to the
            // leaf.
            newState.AddMatch( this.pListPossibleMatches[i] );
         }
      }

      return newState;
   }

   //--------------------------------------------------------------------------
   public int GetChild( PhantomMathSymbol symbolToFind )
   {
      // Not range-checked: the symbol's int value must be below the padded table's size. Ids that
      // were only padded lead back to state 0.
      return pListChildren[symbolToFind.GetIntValue()];
   }

   //--------------------------------------------------------------------------
   public int GetReel()
   {
      return reel;
   }

   //--------------------------------------------------------------------------
   public PhantomPaylineCombo GetMatch()
   {
      // Returns the first remaining combo, or the shared null combo with id, group and value -1
      // when none survived.
      return ( pListPossibleMatches.Size() > 0 ? this.pListPossibleMatches.First() : NullPhantomPaylineCombo );
   }

}

//======================================================================================================================
// The actual state machine thing that evaluates a screen.
//======================================================================================================================
public class PhantomPayoutEvaluatorStateMachine
{
   //--------------------------------------------------------------------------
   // Constructor/Destructor
   //--------------------------------------------------------------------------
   public PhantomPayoutEvaluatorStateMachine( PhantomPaylineComboSet pComboSet, PhantomSymbolSet pSymbolSet )
   {
      // The parameterless constructor gives reel 0, so the root reads the first reel.
      PhantomPayoutEvaluatorState root = new PhantomPayoutEvaluatorState();
      PhantomArrayList<PhantomPaylineCombo> listCombos = pComboSet.GetListCombos();
      PhantomArrayList<PhantomMathSymbol> listSymbols = pSymbolSet.GetListSymbols();

      // Every combo starts as possible, in combo-set order.
      for ( int i = 0; i < listCombos.Size(); i++ )
      {
         root.AddMatch( listCombos[i] );
      }


      pListStateTree.Add( root );
      // The bound is re-read on each pass, so states appended by FindChild during expansion are
      // expanded in turn, one after another.
      for ( int i = 0; i < pListStateTree.Size(); i++ )
      {
         if ( pListStateTree[i].IsLeaf() == false )
         {
            // Each symbol in the set gets a child entry. PerformLookup can therefore follow any
            // symbol of the set from a non-leaf state.
            for ( int j = 0; j < listSymbols.Size(); j++ )
            {
               PhantomPayoutEvaluatorState newChild = pListStateTree[i].MakeChild( listSymbols[j] );
               // Returns an existing equal state's index or the index of the newly appended state,
               // so shared child states are built once.
               int childId = FindChild( newChild );
               pListStateTree[i].AddChild( listSymbols[j], childId );
            }
         }
      }
   }
   
   //--------------------------------------------------------------------------
   public override string ToString()
   {
      string theString = string.Empty;
      for ( int i = 0; i < pListStateTree.Size(); i++ )
      {
         theString += "NODE " + i.ToString() + " \n" + pListStateTree[i].ToString() + "\n";   
      }
      
      return "The State Tree: \n" + theString;
   }
   
   //--------------------------------------------------------------------------
   // Methods
   //--------------------------------------------------------------------------
   public int FindChild( PhantomPayoutEvaluatorState child )
   {
      int i = 0;
      
      // A linear scan over all states, so construction cost grows with the square of the state
      // count.
      for ( i = 0; i < pListStateTree.Size(); i++ )
      {
         if ( pListStateTree[i].Equals( child ) )
         {
            return i;
         }
      }

      //couldn't find it, so add it
      pListStateTree.Add( child );

      // When no match is found, i equals the old size, which is the new state's index. For
      // example, with 7 states the child is appended at index 7 and 7 is returned.
      return i;
   }

   //--------------------------------------------------------------------------
   
   public PhantomPaylineCombo PerformLookup( PhantomScreen screen, int lineNum )
   {
      // Starts at the root. One step is always taken before the leaf test, so the root's own leaf
      // flag is never checked here.
      int currentStateIndex = 0;
      while ( true )
      {
         // Reads the screen's symbol for this payline at the reel the current state expects, then
         // moves to that symbol's child state.
         currentStateIndex = pListStateTree[currentStateIndex].GetChild( screen.GetSymbolForPayline( lineNum, pListStateTree[currentStateIndex].GetReel() ) );
         if ( pListStateTree[currentStateIndex].IsLeaf() )
         {
            break;
         }
      }

      // Yields the winning combo, or the null combo with id -1 when the line matched nothing.
      return pListStateTree[currentStateIndex].GetMatch();
   }

   //--------------------------------------------------------------------------
   // Data
   //--------------------------------------------------------------------------
   private PhantomArrayList<PhantomPayoutEvaluatorState> pListStateTree = new PhantomArrayList<PhantomPayoutEvaluatorState>();
}

}
