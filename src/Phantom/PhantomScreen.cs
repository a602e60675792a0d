using System.Collections.Generic;
using System.Text;

namespace RENNOTIA.Foundation.Slot
{
//======================================================================================================================
// The window of symbols the reels show, as the payout evaluation engine reads it: for each reel, the symbols at its
// stop plus each of that reel's row offsets. Overridden symbols replace what a reel shows at one row until they are
// reset; they are applied when the screen is refreshed.
//======================================================================================================================
public class PhantomScreen
{
   //--------------------------------------------------------------------------
   public PhantomScreen()
   {
   }

   //--------------------------------------------------------------------------
   public void Initialize( PhantomReelStripSet reelStripSet, PhantomArrayList<PhantomArrayList<int>> screenOffsets, SlotPaylineConfiguration paylineConfig )
   {
      this.pScreenOffsets = screenOffsets;
      this.pPaylineConfig = paylineConfig;
      this.pOverriddenSymbols.Clear();
      this.RefreshScreen( reelStripSet );
   }

   //--------------------------------------------------------------------------
   // Reads each reel's symbols at its current stop, then lays the overridden symbols over them.
   //--------------------------------------------------------------------------
   public void RefreshScreen( PhantomReelStripSet reelStripSet )
   {
      int numReels = reelStripSet.Size();
      this.pSymbols = new PhantomMathSymbol[numReels][];
      for( int reel = 0; reel < numReels; reel++ )
      {
         PhantomReelStrip strip = reelStripSet.GetReelStrip( reel );
         PhantomArrayList<int> offsets = this.pScreenOffsets[reel];
         this.pSymbols[reel] = new PhantomMathSymbol[offsets.Size()];
         for( int row = 0; row < offsets.Size(); row++ )
         {
            // Offsets may point above the stop, so the index wraps round the strip both ways.
            int index = ( strip.GetReelStop() + offsets[row] ) % strip.Size();
            if( index < 0 )
            {
               index += strip.Size();
            }
            this.pSymbols[reel][row] = strip.GetSymbolAtIndex( index );
         }
      }

      foreach( KeyValuePair<int, PhantomMathSymbol> pair in this.pOverriddenSymbols )
      {
         int reel = pair.Key / ROWS_PER_KEY;
         int row = pair.Key % ROWS_PER_KEY;
         if( reel < this.pSymbols.Length && row < this.pSymbols[reel].Length )
         {
            this.pSymbols[reel][row] = pair.Value;
         }
      }
   }

   //--------------------------------------------------------------------------
   public void SetOverriddenSymbol( PhantomMathSymbol symbol, int reel, int offset )
   {
      this.pOverriddenSymbols[reel * ROWS_PER_KEY + offset] = symbol;
   }

   //--------------------------------------------------------------------------
   public void ResetOverriddenSymbols()
   {
      this.pOverriddenSymbols.Clear();
   }

   //--------------------------------------------------------------------------
   // The symbol a payline crosses on a reel: the row comes from the payline's shape.
   //--------------------------------------------------------------------------
   public PhantomMathSymbol GetSymbolForPayline( int lineNum, int reel )
   {
      return this.pSymbols[reel][this.pPaylineConfig.GetRowForPaylineShape( lineNum, reel )];
   }

   //--------------------------------------------------------------------------
   // The window a reel shows, top row first (the live array): scatter sets count their symbols
   // over the whole window.
   //--------------------------------------------------------------------------
   public int GetNumberOfReels()
   {
      return this.pSymbols.Length;
   }

   public PhantomMathSymbol[] GetSymbolsOnReel( int reel )
   {
      return this.pSymbols[reel];
   }

   //--------------------------------------------------------------------------
   // Row by row, the reels' symbols separated by spaces.
   //--------------------------------------------------------------------------
   public override string ToString()
   {
      StringBuilder text = new StringBuilder();
      if( this.pSymbols == null )
      {
         return string.Empty;
      }
      int rows = 0;
      foreach( PhantomMathSymbol[] reelSymbols in this.pSymbols )
      {
         rows = System.Math.Max( rows, reelSymbols.Length );
      }
      for( int row = 0; row < rows; row++ )
      {
         for( int reel = 0; reel < this.pSymbols.Length; reel++ )
         {
            if( reel > 0 )
            {
               text.Append( ' ' );
            }
            text.Append( row < this.pSymbols[reel].Length ? this.pSymbols[reel][row].ToString() : "-" );
         }
         text.Append( '\n' );
      }
      return text.ToString();
   }

   //--------------------------------------------------------------------------
   // Data
   //--------------------------------------------------------------------------
   private const int ROWS_PER_KEY = 1000;
   private PhantomMathSymbol[][] pSymbols;
   private PhantomArrayList<PhantomArrayList<int>> pScreenOffsets;
   private SlotPaylineConfiguration pPaylineConfig;
   private Dictionary<int, PhantomMathSymbol> pOverriddenSymbols = new Dictionary<int, PhantomMathSymbol>();
}
}
