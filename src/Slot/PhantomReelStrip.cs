/*
 * Holds a reel strip's symbols with a weight per stop. Spin draws a weighted stop index or uses a
 * given stop, and the position is kept for GetReelStop.
 */
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot
{
public class PhantomReelStrip
{
   private string str_Identifier;
   private int position;
   private PhantomWeightTable pwtVirtualArray = new PhantomWeightTable();
   private PhantomArrayList<PhantomMathSymbol> pList_ReelStrip = new PhantomArrayList<PhantomMathSymbol>() ;
   
   public PhantomReelStrip()
   {
     
   }
   
   public void AddSymbol(PhantomMathSymbol pNewSymbol, int iWeightForThisReelStop)
   {
      // The weight entry's id is the stop's index before the add, so weight-table ids equal list
      // positions.
      pwtVirtualArray.Add(pList_ReelStrip.Size(), iWeightForThisReelStop);
      pList_ReelStrip.Add(pNewSymbol);
   }

   public void SetIdentifier( string identifier ) { this.str_Identifier = identifier; }
   public string GetIdentifier() { return this.str_Identifier; }

   public int Size() { return this.pList_ReelStrip.Size(); }
   
   /// <summary>
   /// Wraps the index. With 20 stops, index 22 gives stop 2.
   /// </summary>
   public PhantomMathSymbol GetSymbolAtIndex( int index ) { return this.pList_ReelStrip[ index % this.pList_ReelStrip.Size() ]; }
   
   public int GetSymbolImageIndex( int pos ) { return this.pList_ReelStrip[pos].GetSymbolImageIndex(); }
   public int GetReelStop() { return this.position; }
   
   public int Spin()
   {
      position = pwtVirtualArray.GetRandomID();
      
      return position;
   }

   public int Spin(bool bIsCheatSpin, int iCheatStop)
   {
      int iSpinResult = -1;
      if(bIsCheatSpin == true)
      {
         // The cheat stop is stored as given, with no weight-table draw.
         position = iCheatStop;
         iSpinResult = position;
      }
      else
      {
         iSpinResult = Spin();
      }
     
      return iSpinResult;
   }
}

}
