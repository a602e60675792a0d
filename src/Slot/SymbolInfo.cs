/*
 * Fixed identity of one symbol on the reels: reel set, reel, sub-reel, stop, symbol, row and size,
 * plus a replaceable renderable. Instances come only from the static factories, since the
 * constructor is private. The IDs are packed into UInt32 keys that CollectablesFilter and
 * CollectablesSlotInfo use for lookups. SUID and RRSUID are packed once at construction, while
 * RSUID and SSUID are derived on each read. The renderable is never null: it starts as
 * NullSlotRenderables and returns to one on a null assignment or ClearRenderable.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    ///
    /// VariableProperty
    public class SymbolInfo
    {
        public const int MAX_SET_ID = 254;
        public const int MAX_REEL_ID = 62;
        public const int MAX_SUBREEL_ID = 62;
        public const int MAX_SYMBOL_ID = 65534;
        public const int MAX_STOP_ID = 65534;
        public const int MAX_ROW_ID = 254;

        /// <summary>
        /// Dummy IDs sit one above each maximum, so they cannot clash with a valid ID in range.
        /// </summary>
        public const int DUMMY_SET_ID = 255;
        public const int DUMMY_REEL_ID = 63;
        public const int DUMMY_SUBREEL_ID = 63;
        public const int DUMMY_SYMBOL_ID = 65535;
        /// <summary>
        /// Works out to 65535, one above MAX_STOP_ID as well as MAX_SYMBOL_ID.
        /// </summary>
        public const int DUMMY_STOP_ID = MAX_SYMBOL_ID + 1;
        public const int DUMMY_ROW_ID = 255;

        /// VariableProperty
        private int m_iSetID;
        private int m_iReelID;
        private int m_iSubReelID;
        private int m_iStopID;
        private int m_iSymbolID;

        /// FixedProperty
        private int m_iRow;

        private UInt32 m_SUID;
        private UInt32 m_RRSUID;	//Reel(Set(s) Specific) Row Specific Unique ID

        private float m_width;
        private float m_height;

        private ISlotRenderable m_slotRenderable;

        private SymbolInfo( int SetID, int ReelID, int SubReelID, int StopID, int RowID, int SymbolID, float Width, float Height)
        {
            ///VariableProperty
            m_iSetID = SetID;
            m_iReelID = ReelID;
            m_iSubReelID = SubReelID;
            m_iStopID = StopID;
            m_iSymbolID = SymbolID;

            /// FixedProperty
            m_iRow = RowID;

            m_width = Width;
            m_height = Height;

            m_SUID = MakeSUID( StopID, SetID, ReelID, SubReelID);   ///StopID, SetID, ReelID, SubReelID

            m_RRSUID = MakeRRSUID(SetID, ReelID, RowID);			// for checking filter

            m_slotRenderable = new NullSlotRenderables();
        }

        /// <summary>
        /// A null assignment is replaced with a new NullSlotRenderables, so Draw can be called on
        /// the getter's result without a null check.
        /// </summary>
        public ISlotRenderable slotRenderable
        {
            get{ return m_slotRenderable; }

            set
            {
                m_slotRenderable = value;

                if(value == null)
                    m_slotRenderable = new NullSlotRenderables();
            }
        }

        public int iSetID    { get { return m_iSetID; } }
        public int iReelID   { get { return m_iReelID; } }
        public int iSubReelID{ get { return m_iSubReelID; } }
        public int iStopID   { get { return m_iStopID; } }
        public int iSymbolID { get { return m_iSymbolID; } }
        public int iRowID	 { get { return m_iRow;} }
        public UInt32 SUID	 { get { return m_SUID; } }

        /// <summary>
        /// The set shifted left 16 plus the symbol: set 1, symbol 7 gives 65543, the same key
        /// SymbolFilterAdd builds for that pair.
        /// </summary>
        public UInt32 SSUID
        {
            get
            {
                return MakeSSUID( m_iSetID, m_iSymbolID);
            }
        }

        public float width { get{ return m_width;} }
        public float height { get{ return m_height;} }

        /// <summary>
        /// Shifting out the 16 stop bits turns sub-reel into shift 4 and set into shift 8, so set
        /// 1, reel 2, sub-reel 0, stop 5 gives SUID 16908293 and RSUID 258, the key
        /// ReelFilterAdd(1, 2) stores.
        /// </summary>
        public UInt32 RSUID
        {
            get
            {
                return m_SUID >> 16;
            }
        }
	
        public UInt32 RRSUID
        {
            get{ return m_RRSUID;}
        } 

        public static SymbolInfo Create( int SetID, int ReelID, int SubReelID, int StopID, int RowID, int SymbolID, float Width, float Height)
        {
            SymbolInfo info = new SymbolInfo( SetID, ReelID, SubReelID, StopID, RowID, SymbolID, Width, Height);
            return info;
        }

        /// <summary>
        /// Dummy IDs everywhere and zero size, for an entry that refers to no real symbol position.
        /// </summary>
        public static SymbolInfo CreateDummy()
        {
            return new SymbolInfo( DUMMY_SET_ID, DUMMY_REEL_ID, DUMMY_SUBREEL_ID, DUMMY_STOP_ID, DUMMY_ROW_ID, DUMMY_SYMBOL_ID, 0.0f, 0.0f);
        }

        /// <summary>
        /// Keeps the dummy position IDs but carries a real symbol ID and size, so its SSUID is
        /// built with set 255.
        /// </summary>
        public static SymbolInfo CreateTemp( int SymbolID, float Width, float Height)
        {
            return new SymbolInfo( DUMMY_SET_ID, DUMMY_REEL_ID, DUMMY_SUBREEL_ID, DUMMY_STOP_ID, DUMMY_ROW_ID, SymbolID, Width, Height);
        }

        /// 
        /// V2 - [Reel/SubReel/Set/Stop]
        public static UInt32 MakeSUID( int StopID, int SetID, int ReelID, int SubReelID = 0)
        {
            // Stop ID in the low 16 bits, then reel shifted 16, sub-reel shifted 20 and set
            // shifted 24: set 1, reel 2, sub-reel 0, stop 5 gives 16777216 + 131072 + 5 =
            // 16908293.
            return (UInt32)(StopID + (ReelID << 16) + (SubReelID << 20) + (SetID << 24));
        }

        public static UInt32 MakeRSUID(int SetID, int ReelID, int SubReelID = DUMMY_ROW_ID)
        {
            return (UInt32)(ReelID + (SubReelID << 4) + (SetID << 8));
        }

        public static UInt32 MakeSSUID(int SetID, int SymbolID)
        {
            return (UInt32)((SetID << 16) + SymbolID);
        }

        public static UInt32 MakeRRSUID( int SetID, int ReelID, int RowID)
        {
            // Row plus set shifted 8 plus reel shifted 16: row 2, set 1, reel 3 gives 2 + 256 +
            // 196608 = 196866.
            return (UInt32)(RowID + (SetID << 8) + (ReelID << 16));
        }
	
        public void ClearRenderable()
        {
            m_slotRenderable = new NullSlotRenderables();
        }

        private static bool IsOutOfBounds(int number, int Max)
        {
            return (number < 0 | number > Max);
        }
    }

    ///
    /// SymbolRenderInfo

    public class SymbolRenderInfo
    {
        public Vector2 symbolCenter;
        public Vector2 symbolSize;
    }
}
