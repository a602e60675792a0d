/*
 * Defines serializable prizes and prize lists. A plain prize holds a value; the pick prize adds a
 * type and the wheel prize a wedge. The generic list hands prizes out one by one through a cursor,
 * each as a clone. Shuffle reorders the list and Reset rewinds the cursor.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;

/// <summary>
/// With OptIn serialization only members marked JsonProperty are written: the base value and the
/// prize type.
/// </summary>
[JsonObject( MemberSerialization.OptIn )]
public class PhantomPickemPrize : PhantomPrize, IPrize<PhantomPickemPrize>
{
   [JsonProperty]
   protected int _iPrizeType;

   public PhantomPickemPrize( long iValueIn, int iTypeIn ) : base( iValueIn )
   {
      _iPrizeType = iTypeIn;
   }

   public int iPrizeType
   {
      get { return _iPrizeType; }
   }

   public virtual PhantomPickemPrize Clone()
   {
      // Returns a fresh object with the same value and type.
      return new PhantomPickemPrize( _iPrizeValue, _iPrizeType );
   }

   /// <summary>
   /// Prize types of a free spin pick: five free spin counts, then the multiplier and the bonus
   /// spins that are added to the count.
   /// </summary>
   public static class PrizeType
   {
      public const int FREE_SPINS_UP_7 = 0;
      public const int FREE_SPINS_UP_15 = 1;
      public const int FREE_SPINS_UP_20 = 2;
      public const int FREE_SPINS_UP_30 = 3;
      public const int FREE_SPINS_UP_50 = 4;
      public const int FREE_SPIN_MULTIPLIER_x2 = 5;
      public const int BONUS_FREE_SPINS = 6;
   }

}

/// <summary>
/// A prize won on a wheel: its value and the wedge the wheel stops on.
/// </summary>
[JsonObject( MemberSerialization.OptIn )]
public class PhantomWheelPrize : PhantomPrize, IPrize<PhantomWheelPrize>
{
   [JsonProperty]
   protected int _iWedge;

   public PhantomWheelPrize( long iValueIn, int iWedgeIn ) : base( iValueIn )
   {
      _iWedge = iWedgeIn;
   }

   public int iWedge
   {
      get { return _iWedge; }
   }

   /// <summary>
   /// This hides the base Clone rather than overriding it. A call through a PhantomPrize reference
   /// builds a plain PhantomPrize without the wedge.
   /// </summary>
   public new PhantomWheelPrize Clone()
   {
      return new PhantomWheelPrize( _iPrizeValue, _iWedge );
   }
}

namespace RENNOTIA.Foundation.Slot
{
public class PhantomPickemPrizeList : PhantomPrizeList <PhantomPickemPrize>
{
   public PhantomPickemPrizeList() : base()
   {
   }

   public override void Add( PhantomPickemPrize iPrize )
   {
      _prizes.Add( iPrize );
   }

   public void AddPrize( int iPrizeValue, int iPrizeModifier )
   {
      // The int value widens to long, and the modifier becomes the prize type.
      PhantomPickemPrize newPrize = new PhantomPickemPrize( iPrizeValue, iPrizeModifier );
      Add( newPrize );
   }

   public PhantomPickemPrizeList Clone()
   {
      // The clone's cursor starts at 0, whatever the source's cursor was.
      PhantomPickemPrizeList iClone = new PhantomPickemPrizeList();
      foreach( PhantomPickemPrize iPrize in _prizes )
         iClone.Add( iPrize.Clone() );

      return iClone;
   }
}
}


[JsonObject( MemberSerialization.OptIn )]
public class PhantomPrize : IPrize<PhantomPrize>
{
   [JsonProperty]
   protected long _iPrizeValue;

   public PhantomPrize( long iValueIn )
   {
      _iPrizeValue = iValueIn;
   }

   public long iPrizeValue
   {
      get { return _iPrizeValue; }
   }

   public PhantomPrize Clone()
   {
      return new PhantomPrize( _iPrizeValue );
   }
}

namespace RENNOTIA.Foundation.Slot
{

[JsonObject( MemberSerialization.OptIn )]
public class PhantomPrizeList <T>
   where T:IPrize<T>
{
   [JsonProperty]
   protected List<T> _prizes = new List<T>();

   /// <summary>
   /// Not a JsonProperty, so the cursor is not serialized.
   /// </summary>
   protected int iPickEnumerator;

   public PhantomPrizeList()
   {
      iPickEnumerator = 0;
   }

   public List<T> prizes
   {
      get { return _prizes; }
   }

   public virtual void Add( T iPrize )
   {
      _prizes.Add( iPrize );
   }

   public virtual void Clear()
   {
      // Rewinds the cursor as well as emptying the list.
      Reset();
      _prizes.Clear();
   }

   public bool IsEmpty()
   {
      return _prizes.Count == 0;
   }

   public T GetNext()
   {
      if ( iPickEnumerator < _prizes.Count )
      {
         // Returns a clone and advances the cursor. Past the end it returns default(T), which is
         // null for class types.
         return _prizes[ iPickEnumerator++ ].Clone();
      }
      else
      {
         return default(T);
      }
   }

   public T CheckNext()
   {
      // Same as GetNext but leaves the cursor where it is.
      int iEnum = iPickEnumerator;
      if ( iEnum < _prizes.Count )
      {
         return _prizes[ iEnum ].Clone();
      }
      else
      {
         return default(T);
      }
   }

   public void Reset()
   {
      iPickEnumerator = 0;
   }

   public void Shuffle()
   {
      int n = _prizes.Count;
      // This is a Fisher–Yates shuffle. The int Range excludes its maximum, so r falls in 0..i.
      // The cursor is not reset.
      for ( int i = n - 1; 0 < i; i-- )
      {
         int r = UnityEngine.Random.Range( 0, i + 1 );
         T tmp = _prizes[r];
         _prizes[r] = _prizes[i];
         _prizes[i] = tmp;
      }
   }

   public virtual PhantomPrizeList<T> Clone()
   {
      PhantomPrizeList<T> prizeListClone = new PhantomPrizeList<T>();
      foreach( T prize in _prizes )
         prizeListClone.Add( prize.Clone() );

      return prizeListClone;
   }
}
}
