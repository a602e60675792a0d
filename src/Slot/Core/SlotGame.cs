using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Anticheat;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of every slot machine, the classic reel games (FiveReelSlotGame) and the Hydra games
	/// alike: the shared settings, the credits and bet state, the bet per line amounts and the hooks
	/// that the game controller and the dashboard call.
	/// </summary>
	public abstract class SlotGame : PhantomGame
	{
		// Game wide settings, set by the game controller before the game loads.
		public static bool CONFIG_usingCredits = true;
		public static bool CONFIG_drawCaseTexture = false;
		public static bool CONFIG_drawSkittles = true;
		public static bool CONFIG_enableSkillStops = false;
		public static bool CONFIG_handleCheatInputWithoutAltKey = false;
		public static bool CONFIG_AntiCheatEnabled = true;
		public static bool CONFIG_byPassBonusRounds = false;
		public static long CONFIG_defaultBetPerLine = 5;
		// The mobile layout: the dashboard offset and the larger buttons.
		public static bool CONFIG_useMobileOffset = false;
		public static bool CONFIG_useButtonScale = false;


		public const int MAX_SYMBOL_COUNT = 256;

		public Atlas atlas;

		// The stage the game is laid out for, and whether it is stretched over the whole screen.
		public Vector2 StageDimention = new Vector2( 1024f, 768f );
		public bool FitFullscreen = false;

		protected SlotTypes m_eSlotType = SlotTypes.PHANTOM_5X3;
		protected GameStates m_eGameState = GameStates.PLACING_BETS;
		protected bool bDreamWorld = false;
		protected bool m_bShowAsCash = true;

		protected int m_iNumberOfReels = 5;
		protected int m_iNumberOfPaylines = 25;
		protected long m_iBetPerLine = CONFIG_defaultBetPerLine;
		protected long m_iMaxBetPerLine = 5;
		protected long m_iLinesPerBet = 1;
		protected PhantomArrayList<long> m_iBetPerLineAmounts = new PhantomArrayList<long>( new long[] { 1, 2, 3, 4, 5 } );

		protected long m_iWinAmount = 0;
		protected int m_iCurrentWinningLineIndex = -1;

		public bool bInstaSpinsEnabled = false;
		// Spins the free spin reels in the base game, for testing the free spin math.
		public bool bTestFreeSpins = false;
		// Plays the base game only (no free spins or bonus triggers), for testing the base math.
		public bool bTestBaseGameOnly = false;

		protected HydraSlotAnalytics slotAnalytics;
		protected HydraValueTracker valueTracker;

		// The game's own collectables logic (an asset set on the game, or one that does nothing), and
		// the slot side manager that filters what reaches it.
		[SerializeField]
		protected SGCollectablesManager pClientCollectableManager;
		protected ISGSlotCollectablesManager pSlotCollectablesManager;

		public virtual SlotTypes GetSlotType()
		{
			return m_eSlotType;
		}

		/// <summary>
		/// The game's name as the app shows and records it; the games give their own.
		/// </summary>
		public virtual string GetSlotName()
		{
			return GetType().Name;
		}

		/// <summary>
		/// Settings a game of the generic classic type applies for itself; the others have none.
		/// </summary>
		public virtual void SetCustomGameSettings()
		{
		}

		#region Life cycle
		/// <summary>
		/// Sets up what every slot shares before the game's own Awake continues: the tracker of the
		/// player's values and the collectables managers.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			valueTracker = new HydraValueTracker();
			if( pClientCollectableManager == null )
			{
				pClientCollectableManager = SGCollectablesManager.CreateNull();
			}
			pSlotCollectablesManager = new SGSlotCollectablesManager();
			pSlotCollectablesManager.bEnabled = CollectablesEnabled();
		}

		public override void Start()
		{
			base.Start();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			if( pSlotCollectablesManager != null )
			{
				pSlotCollectablesManager.OnSlotDestroy();
			}
		}

		/// <summary>
		/// Whether this game spawns collectables on its reels; the games that do override this.
		/// </summary>
		public virtual bool CollectablesEnabled()
		{
			return false;
		}
		#endregion

		#region Credits and bets
		public virtual long GetBankroll()
		{
			return 0;
		}

		public virtual bool IsAMaxBetSpin()
		{
			return m_iBetPerLine == m_iMaxBetPerLine;
		}

		public virtual long GetTotalBetAmountGivenLineBet( long lineBet )
		{
			return lineBet * m_iNumberOfPaylines / m_iLinesPerBet;
		}

		/// <summary>
		/// Replaces the bet per line amounts; the default bet per line becomes newDefaultBetPerLine,
		/// and the current bet moves to it only when changeBetPerLine is set.
		/// </summary>
		public virtual void SetBetPerLineAmounts( PhantomArrayList<long> amountsArray, long newDefaultBetPerLine, bool changeBetPerLine = false )
		{
			LoadDenominations( amountsArray );
			CONFIG_defaultBetPerLine = newDefaultBetPerLine;
			if( changeBetPerLine )
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
			}
		}

		public virtual void AddBetPerLineAmount( long amount )
		{
			if( !m_iBetPerLineAmounts.Contains( amount ) )
			{
				m_iBetPerLineAmounts.Add( amount );
			}
			m_iMaxBetPerLine = m_iBetPerLineAmounts.Last();
		}

		/// <summary>
		/// New bet per line amounts (a scale of the bets); the current bet keeps its place in the list.
		/// </summary>
		public virtual void ApplyBetScaling( PhantomArrayList<long> newDenominations, long newDefaultBetPerLine )
		{
			int prevIndex = m_iBetPerLineAmounts.IndexOf( m_iBetPerLine );
			LoadDenominations( newDenominations );
			if( prevIndex >= 0 && prevIndex < m_iBetPerLineAmounts.Count )
			{
				m_iBetPerLine = m_iBetPerLineAmounts[prevIndex];
			}
			else
			{
				m_iBetPerLine = m_iBetPerLineAmounts.First();
			}
			if( m_iBetPerLineAmounts.Contains( newDefaultBetPerLine ) )
			{
				CONFIG_defaultBetPerLine = newDefaultBetPerLine;
			}
		}

		protected virtual void LoadDenominations( PhantomArrayList<long> denominations )
		{
			m_iBetPerLineAmounts.Clear();
			for( int i = 0; i < denominations.Size(); i++ )
			{
				m_iBetPerLineAmounts.Add( denominations[i] );
			}
			m_iMaxBetPerLine = m_iBetPerLineAmounts.Last();
		}

		/// <summary>
		/// The denomination (coin size) the credits are played at; the classic games keep one.
		/// </summary>
		public virtual void SetCurrentDenom( SlotMachineDenominations newDenom )
		{
		}

		public virtual void SetDreamworld( bool newDreamworld )
		{
			bDreamWorld = newDreamworld;
		}

		public virtual bool GetDreamworld()
		{
			return bDreamWorld;
		}
		#endregion

		/// <summary>
		/// Lets go of the textures not used for fTime (ms); with no time given, of all unused ones.
		/// </summary>
		public virtual void FlushAllTextures( float fTime )
		{
		}

		public void FlushAllTextures()
		{
			FlushAllTextures( 0f );
		}

		/// <summary>
		/// Where the win meter is drawn; the games with a celebration manager ask it.
		/// </summary>
		public virtual PhantomRect GetWinMeterRect()
		{
			return new PhantomRect( 0f, 0f, 0f, 0f );
		}

		#region Analytics
		protected virtual void InitSlotAnalytics()
		{
		}

		protected virtual void RecordSlotAnalyticsThisSpin()
		{
		}
		#endregion
	}
}
